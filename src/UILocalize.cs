/*
 * Localizes an NGUI label by looking up its key, or its current text when no key is set, and
 * writing the translation back through the value setter. Start runs the first lookup and sets
 * mStarted so that later OnEnable calls repeat it. After a successful write, the label's
 * textIsOverwrited flag stops a second overwrite. Static helpers decide whether a label qualifies
 * for this component and encode or decode line feeds and quotes in stored strings.
 */
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UIWidget))]
[AddComponentMenu("NGUI/UI/Localize")]
public class UILocalize : MonoBehaviour
{
    public string key;
    public static readonly string LocKeyFormtStr = "[LOC]{0}";

    private bool mStarted;
    /// <summary>
    /// Localize the widget on enable, but only if it has already started (to avoid Awake() ordering issues).
    /// </summary>
    void OnEnable() { if (mStarted) OnLocalize(); }


    /// <summary>
    /// 检查一个Label是否符合加Localize的条件
    /// </summary>
    public static bool CheckCanAddLocalizeToLabel(UILabel targetLabel, bool igonreScrollView = false)
    {
        // A label qualifies only if it is non-null, its text holds a character in the checked
        // range, and it has no UILocalize yet.
        if (targetLabel != null && CheckLabelIncludeChinese(targetLabel.text) && targetLabel.gameObject.GetComponent<UILocalize>() == null)
        {
            if (igonreScrollView)
            {
                // Passing true also searches inactive ancestors, so when igonreScrollView is set,
                // any scroll view above the label rejects it.
                UIScrollView[] scrollViews = targetLabel.gameObject.GetComponentsInParent<UIScrollView>(true);
                if (scrollViews == null || scrollViews.Length == 0)
                    return true;
                else
                    return false;
            }
            return true;
        }
        return false;
    }


    public string value
    {
        set
        {
            // Null or empty values are ignored, so the widget keeps its current content.
            if (!string.IsNullOrEmpty(value))
            {
                UIWidget wid = GetComponent<UIWidget>();

                UILabel lbl = wid as UILabel;
                UISprite sp = wid as UISprite;

                if (lbl != null)
                {
                    // Input fields should be left alone
                    UIInput input = NGUITools.FindInParents<UIInput>(lbl.gameObject);

                    // When this label belongs to an input, the translation goes to defaultText
                    // instead of the label's text.
                    if (input != null && input.label == lbl)
                    {
                        input.defaultText = value;
                    }
                    else
                    {
                        lbl.text = value;
                    }
                }
                else if (sp != null)
                {
                    // Check to see if this object is part of a button
                    UIButton btn = NGUITools.FindInParents<UIButton>(sp.gameObject);

                    if (btn != null && btn.tweenTarget == sp.gameObject)
                    {
                        // If the sprite is used for the background, it should be made into the "normal" state
                        btn.normalSprite = value;
                    }

                    // Assign the new value
                    sp.spriteName = value;
                    // Resizes the widget to the new sprite's native size.
                    sp.MakePixelPerfect();
                }
            }
        }
    }

    void Start()
    {
        mStarted = true;
        OnLocalize();
    }

    void OnLocalize()
    {
        // With no key set, the label's current text becomes the key, so the untranslated text
        // doubles as its lookup key.
        if (string.IsNullOrEmpty(key))
        {
            // If we still don't have a key, use the widget's text
            UILabel lbl = transform.GetComponent<UILabel>();

            if (lbl != null)
            {
                key = lbl.text;
            }
        }

        if (!string.IsNullOrEmpty(key))
        {
            UILabel lbl = transform.GetComponent<UILabel>();

            // The flag is set only after a successful write, so later OnEnable calls skip labels
            // already translated, while an empty lookup leaves it unset and the next call retries.
            if (lbl != null && !lbl.textIsOverwrited)
            {
                string val = Localization.Get(key, true);
                if (!string.IsNullOrEmpty(val))
                {
                    this.value = RestoreLF(val);

                    lbl.textIsOverwrited = true;
                }
            }
        }
    }

    void ReloadLabel()
    {
        // Unlike OnLocalize, this writes the label text directly, ignoring textIsOverwrited and
        // any parent input.
        UILabel lbl = transform.GetComponent<UILabel>();

        if (lbl != null)
        {
            string val = Localization.Get(key, true);

            if (!string.IsNullOrEmpty(val))
            {
                lbl.text = RestoreLF(val);
            }
        }
    }

    /// <summary>
    //检查Label是否包含中文
    /// <param name="checkLabel"></param>
    /// <returns></returns>
    public static bool CheckLabelIncludeChinese(string checkLabel)
    {
        if (string.IsNullOrEmpty(checkLabel))
        {
            return false;
        }

        char[] chars = checkLabel.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            // Returns on the first character within 0x4E00 to 0x9FEF, so "OK" returns false.
            if (chars[i] >= (char)0x4E00 && chars[i] <= (char)0x9FEF)
            {
                return true;
            }
        }
        chars = null;

        return false;
    }

    public static string ReplaceLF(string orgContent)
    {
        // Drops carriage returns and encodes line feeds and double quotes as markers, so "a\r\nb"
        // becomes "a[ASCII=10]b".
        return orgContent.Replace("\r", "").Replace("\n", "[ASCII=10]").Replace("\"", "[ASCII=34]");
    }

    public static string RestoreLF(string orgContent)
    {
        // Reverses ReplaceLF except for the removed carriage returns, so "a[ASCII=10]b" becomes
        // "a\nb".
        return orgContent.Replace("[ASCII=10]", "\n").Replace("[ASCII=34]", "\"");
    }
}
