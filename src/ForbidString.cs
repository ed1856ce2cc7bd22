/*
 * Loads a list of sensitive-word patterns from a URL and uses them to test or mask text.
 * ReqForbidConfig starts the download and registers with TickManager, whose Update calls poll
 * until the request finishes, parse the body and unregister. Until a download succeeds the list
 * stays null, so IsForbid returns false and Replace returns its input unchanged.
 */
using System;
using System.Text.RegularExpressions;

using UnityEngine;

using Common.Utils;
using GameFramework;

public class ForbidString: Tick
{
    /// <summary>
    /// One regex per non-empty line; an entry stays null when its line has no comma or its pattern
    /// fails to compile.
    /// </summary>
    private Regex[] forbidArray = null;

    private WWW _www = null;
    public void ReqForbidConfig(string url)
    {
        // A request already in flight is kept rather than restarted.
        if (_www == null)
        {
            _www = new WWW(url);
        }

        if (!TickManager.GetIns().IsRegister(this))
        {
            TickManager.GetIns().Register(this);
        }
    }

    public override void Update(float delay)
    {
        if (!_www.isDone)
        {
            return;
        }

        string err = _www.error;
        string text = _www.text;
        // Error and text are read before Dispose releases the request.
        _www.Dispose();
        _www = null;
        if (err == null)
        {
            // Splitting on either character with empty entries removed handles CRLF and LF endings
            // and drops blank lines.
            string[] tmpLs = text.Split(("\r\n").ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            forbidArray = new Regex[tmpLs.Length];
            for(int i = 0; i < tmpLs.Length; i++)
            {
                string tmpStr = tmpLs[i];
                int tmpIndex = tmpStr.IndexOf(",");
                if(tmpIndex > -1)
                {
                    // Only text after the first comma is the pattern; a line "a,b+c" yields "b+c".
                    string tmpStr1 = tmpStr.Substring(tmpIndex + 1, tmpStr.Length - (tmpIndex + 1));
                    try { forbidArray[i] = new Regex(tmpStr1); } catch (ArgumentException e) { Debug.LogError("ForbidString bad pattern: " + tmpStr + " " + e.Message); }

                }
            }
        }

        // Unregisters on success and failure alike, so a failed download is not retried here.
        TickManager.GetIns().UnRegister(this);
    }

    public bool IsForbidConfigInit()
    {
        return forbidArray != null;
    }

    /// <summary>
    /// 判断是否包含敏感词
    /// </summary>
    public bool IsForbid(string str)
    {
        if(forbidArray != null)
        {
            for(int i = 0; i < forbidArray.Length; i++)
            {
                if (forbidArray[i] != null && forbidArray[i].IsMatch(str))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 替换敏感词
    /// </summary>
    public string Replace(string str)
    {
        if(forbidArray == null)
        {
            return str;
        }

        for(int i = 0; i < forbidArray.Length; i++)
        {
            if (forbidArray[i] != null)
            {
                // Each match becomes a single "*" whatever its length; pattern "bad" turns "so
                // bad" into "so *". Patterns run in list order, so later ones see earlier
                // replacements.
                str = forbidArray[i].Replace(str, "*");
            }
        }
        
        return str;
    }
}
