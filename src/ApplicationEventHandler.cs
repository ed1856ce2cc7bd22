/*
 * Captures error and exception log messages into a newest-first history of recent errors and
 * relays Unity's quit, pause and focus messages to subscriber delegates. Each new error is also
 * passed, with a timestamp, to FileTool.WriteAllText for an errorLog file under the local cache
 * path. Init creates a single hidden GameObject that is kept across scene loads. Adding the
 * component runs Awake, which hooks the log event before Instance is set. Consecutive repeats of
 * one error are dropped, and the history restarts on every ninth new error.
 */
using System;
using System.Text;
using UnityEngine;
using Core;

public class ApplicationEventHandler : MonoBehaviour
{
    private string playerId;
    private int errorNum;
    public StringBuilder strBuilder = new StringBuilder();

    public static void Init()
    {
        // Unity objects compare equal to false when null or destroyed, so a destroyed handler is
        // recreated on the next Init.
        if (Instance == false)
        {
            GameObject go = new GameObject("ApplicationEventHandler") { hideFlags = HideFlags.HideAndDontSave };
            DontDestroyOnLoad(go);
            Instance = go.AddComponent<ApplicationEventHandler>();
        }
    }

    public static ApplicationEventHandler Instance { get; private set; }

    void Awake()
    {
        Application.logMessageReceived += _OnLogError;
    }

    // receive playerId
    public void SetPlayerId(string pId)
    {
        playerId = pId;
    }

    StringBuilder tempStrBuilder = new StringBuilder();
    string lastError = null;

    /// <summary>
    /// Only Error and Exception entries are kept. When Unity supplies no stack trace, one is cut
    /// from the message after the "stack traceback:" marker, skipping its 16 characters plus one
    /// more, while condition still holds the whole text.
    /// </summary>
    void _OnLogError(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception)
        {
            if (stackTrace.Equals(""))
            {
                int index = condition.IndexOf("stack traceback:");
                if (index != -1)
                {
                    stackTrace = condition.Substring(index + 17);
                }
            }

            // repeat occur
            if ((condition + stackTrace).Equals(lastError))
            {
                return;
            }

            tempStrBuilder.Append(condition);
            tempStrBuilder.Append(stackTrace);
            tempStrBuilder.Append("\n");
            string info = tempStrBuilder.ToString();
            tempStrBuilder.Clear();

            string logDate = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ":\t" + info;
            FileTool.WriteAllText(AssetConst.localCacheURI + "errorLog", logDate, true, null);

            ++errorNum;
            // On the ninth new error, the builder restarts holding only the previous error, so it
            // stays small.
            if (errorNum > 8)
            {
                // reset
                errorNum = 0;
                strBuilder.Clear();
                strBuilder = new StringBuilder();
                // lastError has no trailing newline, so after a restart the history holds the new
                // error's text followed directly by the previous error's text.
                strBuilder.Append(lastError);
            }
            // Inserting at position 0 keeps the newest error first.
            strBuilder.Insert(0, info);

            lastError = condition + stackTrace;
        }
    }

    public string GetLogError()
    {
        return strBuilder.ToString();
    }

    void OnApplicationQuit()
    {
        // The null-conditional invoke does nothing when no callback is registered.
        _AppQuitCallback?.Invoke();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        _AppPauseCallback?.Invoke(pauseStatus);
    }

    void OnApplicationFocus(bool focusStatus)
    {
        _AppFocusCallback?.Invoke(focusStatus);
    }

    Action _AppQuitCallback;
    Action<bool> _AppPauseCallback;
    Action<bool> _AppFocusCallback;
    /// <summary>
    /// Callbacks are multicast: adding the same delegate twice makes it run twice, and each Remove
    /// takes off one copy; removing a delegate that was never added changes nothing.
    /// </summary>
    public void AddQuitCallback(Action func)
    {
        _AppQuitCallback += func;
    }

    public void RemoveQuitCallback(Action func)
    {
        _AppQuitCallback -= func;
    }

    public void AddPauseCallback(Action<bool> func)
    {
        _AppPauseCallback += func;
    }

    public void RemovePauseCallback(Action<bool> func)
    {
        _AppPauseCallback -= func;
    }

    public void AddFocusCallback(Action<bool> func)
    {
        _AppFocusCallback += func;
    }

    public void RemoveFocusCallback(Action<bool> func)
    {
        _AppFocusCallback -= func;
    }
}
