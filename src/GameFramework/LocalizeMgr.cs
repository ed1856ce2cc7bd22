/*
 * Keeps the active language code, saved in PlayerPrefs. From it the class derives the label
 * translation table, NGUI text-layout flags and a lower-case language folder used to rewrite asset
 * paths. InitCurrLocalize refreshes all of these. Init calls it once, and the CurLocalize setter
 * calls it after saving a new choice and then notifies the registered callback. Translations come
 * from a JSON asset that maps each source string to per-language texts, and only the current
 * language's text is kept. Translation holds one string per language code.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Text;

namespace GameFramework
{
    public class LocalizeMgr
    {
        public static string Localization_Bundle = "Localization/localization";
        /// <summary>
        /// Matches a language folder segment such as "Lang_VN" (here) or "lang_vn" (below),
        /// capturing the code only when the segment is followed by a slash, backslash or the end of
        /// the string.
        /// </summary>
        public const string EditorLanguageFolderPattern = @"Lang_([A-Z]{2,4})(?=[/\\]|$)";
        public const string BundleLanguageFolderPattern = @"lang_([a-z]{2,4})(?=[/\\]|$)";


        public const string CN_Lang = "CN";
        public const string CN_End = "_CN";

        /// <summary>
        /// The CurLocalize setter and Translation's indexer accept only the codes in this list.
        /// </summary>
        public static List<string> languageList = new List<string>() { CN_Lang, "VN", "TH", "EN", "KR", "RU", "TW", "KRPC" };

        /// <summary>
        /// InitCurrLocalize sets this from fontSizeOffset for the current language, or 0 when the
        /// language has no entry.
        /// </summary>
        public static int Label_FontSize_offset = 0;
        private static Dictionary<string, int> fontSizeOffset = new Dictionary<string, int>();

        private static Dictionary<string, bool> fontSpaceLineFeedDic = new Dictionary<string, bool>();
        /// <summary>
        /// When a language is missing from one of these dictionaries, InitCurrLocalize leaves the
        /// matching NGUIText flag unchanged, so it keeps the value set for the previous language.
        /// </summary>
        private static Dictionary<string, bool> fontReduceLastWidthDic = new Dictionary<string, bool>()
        {
            {"TH",true},
        };
        private static Dictionary<string, bool> fontEastern = new Dictionary<string, bool>()
        {
            {"TH",true},
        };


        public static bool IsTranslation = false;

        private static string _curLocalize = CN_Lang;
        /// <summary>
        /// The getter calls InitCurrLocalize only when the code is null or empty. The setter acts
        /// only on a listed code that differs from the current one. Any other value, including the
        /// current code, takes the logging branch.
        /// </summary>
        public static string CurLocalize
        {
            get
            {
                if (string.IsNullOrEmpty(_curLocalize))
                {
                    InitCurrLocalize();
                }
                return _curLocalize;
            }
            set
            {
                if (value != _curLocalize && languageList.Contains(value))
                {
                    // The code is saved before InitCurrLocalize runs, because that method reads
                    // the language back from PlayerPrefs rather than from value.
                    PlayerPrefs.SetString(languageKey, value);
                    InitCurrLocalize();
                    if (UnityEngine.Application.isPlaying && _changeLanguageCallback != null)
                    {
                        _changeLanguageCallback.Invoke(_curLocalize);
                    }
                }
                else
                    Debug.LogFormat("Language List don't contain key {0}", value);
            }
        }

        //VN : VietNam    TH : Thailand
        private static string languageKey = "LanguageKey" + _curLocalize;

        /// <summary>
        /// Starts as "/Lang_CN/". InitCurrLocalize rebuilds it in lower case, for example
        /// "/lang_vn/", which is the form path rewriting searches for.
        /// </summary>
        private static string _localizeFolder = "/Lang_" + _curLocalize + "/";

        /// <summary>
        /// Maps each source string to its text in the current language. InitLabelLocalization
        /// rebuilds it.
        /// </summary>
        public static Dictionary<string, string> CurLabelLocalization { get; } = new Dictionary<string, string>();
        private static bool isInit = false;

        private static Action<string> _changeLanguageCallback = null;
        public static void SetChangeLanguageCallback(Action<string> callback)
        {
            _changeLanguageCallback = callback;
        }

        public static void Init()
        {
            // Repeated calls do nothing. The CurLocalize setter calls InitCurrLocalize directly
            // and does not depend on this flag.
            if (isInit)
                return;
            isInit = true;
            InitCurrLocalize();
        }

        public static void InitCurrLocalize()
        {
            // When no language is saved, the current value is kept, so a first run stays on "CN".
            // IsTranslation is true for every other code.
            _curLocalize = PlayerPrefs.GetString(languageKey, _curLocalize);
            IsTranslation = _curLocalize != CN_Lang;
            _localizeFolder = "/Lang_" + _curLocalize + "/";
            _localizeFolder = _localizeFolder.ToLower();

            if (!fontSizeOffset.TryGetValue(_curLocalize, out Label_FontSize_offset))
                Label_FontSize_offset = 0;

            bool b;
            if (fontSpaceLineFeedDic.TryGetValue(_curLocalize, out b))
                NGUIText.spaceLineFeed = b;

            if (fontReduceLastWidthDic.TryGetValue(_curLocalize, out b))
                NGUIText.isReduceLast_Width = b;

            if (fontEastern.TryGetValue(_curLocalize, out b))
                NGUIText.eastern = b;

            InitLabelLocalization();
        }

        /// <summary>
        ///  「LabelLocalization」文件的数据格式：
        /// {
        ///     "deformat_lang"    :   
        ///     { 
        ///         "CN" : "deformat_lang",
        ///         "TH" : "deformat_lang",
        ///         "VN" : "deformat_lang",
        ///     },
        ///     
        ///     "资源"  :
        ///     {
        ///         "CN"  :   "deformat_lang",
        ///         "TH"  :   "deformat_lang",
        ///         "VN"  :   "deformat_lang"
        ///     },
        /// }
        /// </summary>
        public static void InitLabelLocalization()
        {
            // Cleared first, so if the asset fails to load the table is left empty rather than
            // holding the previous language. Keys come from a dictionary, so Add cannot hit a
            // duplicate.
            CurLabelLocalization.Clear();
            var asset = AssetManager.Instance.GetAsset(Localization_Bundle, "LabelLocalization") as TextAsset;
            if (asset == null)
            {
                Debug.LogFormat("{0} LabelLocalization file load Failed!", Localization_Bundle);
                return;
            }
            var dic = ReadJsonByByte(asset.bytes);
            foreach (var kv in dic)
            {
                // A source string with no text for the current language is skipped, so
                // GetTranslation returns it unchanged.
                if (kv.Value.ContainsKey(CurLocalize))
                    CurLabelLocalization.Add(kv.Key, kv.Value[CurLocalize]);
            }
        }

        public static bool IsContainKey(string key)
        {
            return CurLabelLocalization.ContainsKey(key);
        }

        public static string GetTranslation(string originalStr)
        {
            // Carriage returns are stripped before the lookup, so "A\r\nB" matches the key "A\nB".
            // On a miss or an empty translation, the stripped string is returned, not the argument
            // as passed.
            originalStr = originalStr.Replace("\r", "");

            if (CurLabelLocalization.TryGetValue(originalStr, out var value))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                return originalStr;
            }
            return originalStr;
        }

        public static void SetTranslation(string originalStr, string translation)
        {
            // Only existing keys are overwritten. An unknown key is logged and ignored.
            if (CurLabelLocalization.ContainsKey(originalStr))
            {
                CurLabelLocalization[originalStr] = translation;
            }
            else
            {
                Debug.LogFormat("Error! SetTranslation originalStr isn't find!! originalStr={0}, translation={1}", originalStr, translation);
            }
        }

        /// <summary>
        /// Only for languages other than CN, and only for paths containing lower-case "/lang_".
        /// Example with VN: "ui/lang_cn/panel_cn" becomes "ui/lang_vn/panel_cn" after the regex.
        /// The "_cn" ending then has its last two characters replaced by the code, giving
        /// "ui/lang_vn/panel_VN" with the code in upper case.
        /// </summary>
        public static string TransToCurLocalizePath(string path)
        {
            if (_curLocalize != CN_Lang)
            {
                if (path.IndexOf("/lang_") >= 0)
                {
                    path = Regex.Replace(path, "/lang_\\w+/", _localizeFolder);
                    if (path.EndsWith(CN_End.ToLower()))
                        path = path.Substring(0, path.Length - 2) + _curLocalize;
                }
            }
            return path;
        }

        /// <summary>
        /// Uses the rewritten path if that bundle exists; otherwise it falls back to the original
        /// path. If the original has no language folder, one is inserted after the first segment,
        /// and that path is used only if it exists. For example, "ui/panel" under VN becomes
        /// "ui/lang_vn/panel".
        /// </summary>
        public static string GetLocalizePath(string path)
        {
            string result = TransToCurLocalizePath(path);
            if (!HasAsset(result))
            {
                result = path;
                if (path.IndexOf("/lang_") < 0)
                {
                    int bundle_index = path.IndexOf('/');
                    if (bundle_index > -1)
                    {
                        string bundle_name = path.Substring(0, bundle_index);
                        path = string.Format("{0}{1}{2}", bundle_name, _localizeFolder, path.Substring(bundle_index + 1));
                        if (HasAsset(path))
                        {
                            result = path;
                        }
                    }
                }
            }
            return result;
        }

        public static bool HasAsset(string ResPath)
        {
            return BundleCfg.HasBundle(ResPath);
        }

        public static string GetSpriteAtlasPath(string spriteAtlasName)
        {
            // Uses the Lang_CN folder whatever the current language is.
            return string.Format("NGUIAtlas/Lang_CN/{0}", spriteAtlasName);
        }

        #region tool function
        /// <summary>
        /// Removes carriage returns and encodes newlines and double quotes as tags, so 'a"b\nc'
        /// becomes 'a[ASCII=34]b[ASCII=10]c'. RestoreLF reverses this and also accepts lower-case
        /// and spaced tags. RestoreLF2 instead produces the two-character escapes \n and \".
        /// </summary>
        public static string ReplaceLF(string orgContent)
        {
            return orgContent.Replace("\r", "").Replace("\n", "[ASCII=10]").Replace("\"", "[ASCII=34]");
        }

        public static string RestoreLF(string orgContent)
        {
            return orgContent.Replace("[ASCII=10]", "\n").Replace("[ASCII = 10]", "\n").Replace("[ascii=10]", "\n").Replace("[ascii = 10]", "\n")
                .Replace("[ASCII=34]", "\"").Replace("[ASCII = 34]", "\"").Replace("[ascii=34]", "\"").Replace("[ascii = 34]", "\"");
        }

        public static string RestoreLF2(string orgContent)
        {
            return orgContent.Replace("[ASCII=10]", "\\n").Replace("[ASCII = 10]", "\\n").Replace("[ascii=10]", "\\n").Replace("[ascii = 10]", "\\n")
                .Replace("[ASCII=34]", "\\\"").Replace("[ASCII = 34]", "\\\"").Replace("[ascii=34]", "\\\"").Replace("[ascii = 34]", "\\\"");
        }

        public static Dictionary<string, Dictionary<string, string>> ReadJson(string json)
        {
            // Expects an outer object keyed by source string, each value an object mapping a
            // language code to its text, as in the format shown above. ReadJsonByByte decodes the
            // bytes as UTF-8 first.
            return JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(json);
        }

        public static Dictionary<string, Dictionary<string, string>> ReadJsonByFile(string filePath)
        {
            return ReadJson(File.ReadAllText(filePath));
        }

        public static Dictionary<string, Dictionary<string, string>> ReadJsonByByte(byte[] bytes)
        {
            return ReadJson(Encoding.UTF8.GetString(bytes));
        }

        #endregion
    }


    /// <summary>
    /// Both constructors seed an empty string for each code. The indexer throws ArgumentException
    /// for codes not in LocalizeMgr.languageList, even if the array constructor added them. Reading
    /// a listed code that the array constructor left out throws from the dictionary itself.
    /// SetValueByString silently ignores unlisted codes.
    /// </summary>
    public class Translation
    {
        public Dictionary<string, string> translations = new Dictionary<string, string>();

        public Translation()
        {
            foreach (string language in LocalizeMgr.languageList)
            {
                translations[language] = "";
            }
        }

        public Translation(string[] languageList)
        {
            foreach (string language in languageList)
            {
                translations[language] = "";
            }
        }

        public string this[string language]
        {
            get
            {
                if (LocalizeMgr.languageList.Contains(language) == false)
                    throw new System.ArgumentException("Invalid language");
                return translations[language];
            }
            set
            {
                if (LocalizeMgr.languageList.Contains(language) == false)
                    throw new System.ArgumentException("Invalid language");

                translations[language] = value;
            }
        }

        public void SetValueByString(string language, string value)
        {
            if (LocalizeMgr.languageList.Contains(language))
                translations[language] = value;
        }
    }
}
