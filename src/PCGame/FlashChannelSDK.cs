/*
 * Connects the game to a launcher-based login and payment channel through the PCChannelSDKBase
 * overrides. Init reads key=value launch arguments once; AutoLogin then sends them to a
 * token-login endpoint in a coroutine, and the response fields become the channel values that the
 * getters read. Login results reach the game through WinSDK callbacks, not through AutoLogin's
 * return value. Pay hands a URL, or a JSON object holding one, to FlashPayOverlay, a lazily
 * created persistent MonoBehaviour. The overlay dims the screen, blocks NGUI input and either
 * embeds a browser window as a child of the game window or downloads and draws a QR code image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GameFramework;
using PCGame;
using UnityEngine;
using UnityEngine.Networking;
using Common.Json;

namespace PCGame
{
    /// <summary>
    /// 蓝讯 Flash 渠道。
    /// 启动参数：token、source（及可选 fcext）；拉起 FC 使用 dw_main.exe。
    /// Token 登录：GET https://game.flash.cn/client/fc-token-login?gkey=dw&token=...&source=...
    /// </summary>
    public class FlashChannelSDK : PCChannelSDKBase
    {
        /// <summary>
        /// Single shared instance; its per-instance dictionaries and flags hold all channel state
        /// for the process.
        /// </summary>
        public static readonly FlashChannelSDK Instance = new FlashChannelSDK();

        public const string Gkey = "dw";
        /// <summary>蓝讯 Token 验证接口</summary>
        public const string TokenLoginUrl = "https://game.flash.cn/client/fc-token-login";
        /// <summary>拉起 FC 的主程序（游戏根目录下）</summary>
        public const string MainExeName = "dw_main.exe";
        /// <summary>
        /// Checked only when MainExeName is absent from the game root.
        /// </summary>
        public const string MainExeNameFallback = "xtj_main.exe";

        /// <summary>
        /// Launch arguments keyed case-insensitively, so "-Token=x" and "--token=x" fill the same
        /// entry; Init fills it.
        /// </summary>
        private readonly Dictionary<string, string> _cmdParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Values taken from a successful token-login response; until then it is empty and Uid and
        /// CallbackInfo return "".
        /// </summary>
        private readonly Dictionary<string, string> _sdkParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private bool _inited;
        /// <summary>
        /// Set before the request coroutine starts, so repeated AutoLogin calls send at most one
        /// token request.
        /// </summary>
        private bool _tokenLoginStarted;
        private bool _tokenLoginDone;
        private bool _tokenLoginSuccess;

        public string Token { get { return GetCmd("token"); } }
        public string Source { get { return GetCmd("source"); } }
        public string Fcext { get { return GetCmd("fcext"); } }
        public string Uid { get { return GetSdk("uid"); } }
        public string CallbackInfo { get { return GetSdk("callback_info"); } }

        /// <summary>
        /// Idempotent: only the first call parses the command line, and later calls return at once.
        /// </summary>
        public override void Init()
        {
            if (_inited) return;
            _inited = true;
            ParseCommandLine(Environment.GetCommandLineArgs());
            Debug.Log("[FlashChannelSDK] Init hasToken=" + !string.IsNullOrEmpty(Token) + " source=" + Source);
        }

        /// <summary>
        /// Always returns OkResult(1) at once; the real outcome arrives later through
        /// WinSDK.LoginSuccess or LoginFail. With no token argument, success is reported at once
        /// and no request is sent.
        /// </summary>
        public override string AutoLogin()
        {
            Init();
            if (string.IsNullOrEmpty(Token))
            {
                Debug.Log("[FlashChannelSDK] no token, skip fc-token-login");
                WinSDK.LoginSuccess();
                return WinSDK.OkResult(1);
            }
            if (_tokenLoginStarted)
                return WinSDK.OkResult(1);

            _tokenLoginStarted = true;
            string url = BuildTokenLoginUrl();
            // Logs only the base address, so the full query string with the token is not written
            // to the log.
            Debug.Log("[FlashChannelSDK] token login url=" + TokenLoginUrl);
            // Runs on ReflechInvoke's coroutine host because this class is not a MonoBehaviour.
            ReflechInvoke.Instance.StartCoroutine(RequestTokenLogin(url));
            return WinSDK.OkResult(1);
        }

        public override string GetOpenId()
        {
            return WinSDK.ResultJson(Uid);
        }

        /// <summary>
        /// Falls back to callback_info when no token argument was given.
        /// </summary>
        public override string GetSDKToken()
        {
            string t = Token;
            if (string.IsNullOrEmpty(t))
                t = CallbackInfo;
            return WinSDK.ResultJson(t);
        }

        public override string GetPFKey()
        {
            return WinSDK.ResultJson(CallbackInfo);
        }

        public override string GetPf()
        {
            return WinSDK.ResultJson("fc");
        }

        /// <summary>
        /// Calls Init first so the command-line values can be read before AutoLogin has run.
        /// </summary>
        public override string GetSdkParam(string key)
        {
            Init();
            return WinSDK.ResultJson(GetParam(key));
        }

        /// <summary>
        /// Accepts either a bare URL or a JSON object with url, money and qq; the JSON check looks
        /// only at the first character, so input with leading whitespace is treated as a URL.
        /// </summary>
        public override string Pay(string payData)
        {
            if (string.IsNullOrEmpty(payData))
            {
                Debug.LogError("[FlashChannelSDK] Pay url empty");
                WinSDK.PayFail();
                return WinSDK.OkResult(0);
            }
            string url = payData;
            string money = "";
            string qq = "";
            // 优先解析服务器JSON: {"url":"...","money":"...","qq":"..."}
            if (payData[0] == '{')
            {
                try
                {
                    JsonData json = JsonMapper.ToObject(payData);
                    if (json.HasKey("url"))
                        url = json["url"].ToString();
                    if (json.HasKey("money"))
                        money = json["money"].ToString();
                    if (json.HasKey("qq"))
                        qq = json["qq"].ToString();
                }
                catch (Exception e)
                {
                    // When parsing fails, url keeps the raw payData text and money and qq stay
                    // empty, so the overlay still opens.
                    Debug.LogError("[FlashChannelSDK] Pay json parse failed: " + e);
                }
            }

            FlashPayOverlay.Show(url, money, qq);
            return WinSDK.OkResult(1);
        }

        public override void OnApplicationQuit(bool shouldNotifyHall)
        {
            // Launches FC on quit only when the caller asks for the hall to be notified.
            if (!shouldNotifyHall)
                return;
            OpenFC(true);
        }

        /// <summary>
        /// Login-response values win over launch arguments for the same key; for example "source"
        /// is read from _sdkParams once login has stored it there. A null or empty key, or a key
        /// found in neither dictionary, gives "".
        /// </summary>
        public string GetParam(string key)
        {
            if (string.IsNullOrEmpty(key))
                return "";
            string v;
            if (_sdkParams.TryGetValue(key, out v))
                return v ?? "";
            if (_cmdParams.TryGetValue(key, out v))
                return v ?? "";
            return "";
        }

        /// <summary>拉起 FC（游戏根目录 dw_main.exe，找不到时用 xtj_main.exe）</summary>
        public static void OpenFC(bool hideWindow = true)
        {
            try
            {
                // Application.dataPath is the game's data folder, so its parent directory is the
                // game root that holds the executables.
                string root = Path.GetDirectoryName(Application.dataPath);
                if (string.IsNullOrEmpty(root))
                {
                    Debug.LogError("[FlashChannelSDK] OpenFC root empty");
                    return;
                }

                string fcPath = Path.Combine(root, MainExeName);
                if (!File.Exists(fcPath))
                    fcPath = Path.Combine(root, MainExeNameFallback);

                if (!File.Exists(fcPath))
                {
                    // The warning names the primary executable even though the fallback was also
                    // tried.
                    Debug.LogWarning("[FlashChannelSDK] OpenFC exe not found: " + MainExeName);
                    return;
                }

                // type=1（不传 fcext）
                string args = "{\\\"type\\\":1}";
                // A return of 0 is treated as success; any other value is logged as the failure
                // code.
                int ret = CreateProcessHelper.StartProcessByCreateProcess(fcPath, args, root, hideWindow);
                if (ret == 0)
                    Debug.Log("[FlashChannelSDK] OpenFC started: " + fcPath + " args=" + args);
                else
                    Debug.LogError("[FlashChannelSDK] OpenFC CreateProcess failed: " + ret + " path=" + fcPath);
            }
            catch (Exception e)
            {
                Debug.LogError("[FlashChannelSDK] OpenFC failed: " + e);
            }
        }

        /// <summary>
        /// Builds the query from gkey followed by every parsed launch argument, each escaped, so an
        /// argument such as fcext or an unrelated key=value is also sent.
        /// </summary>
        private string BuildTokenLoginUrl()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(TokenLoginUrl)
              .Append("?gkey=").Append(Uri.EscapeDataString(Gkey));
            foreach (KeyValuePair<string, string> kv in _cmdParams)
            {
                sb.Append("&").Append(Uri.EscapeDataString(kv.Key))
                  .Append("=").Append(Uri.EscapeDataString(kv.Value ?? ""));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each ending sets _tokenLoginDone and calls either LoginSuccess or LoginFail, so the game
        /// gets exactly one result per request.
        /// </summary>
        private IEnumerator RequestTokenLogin(string url)
        {
            using (WWW req = new WWW(url))
            {
                yield return req;

                if (!string.IsNullOrEmpty(req.error))
                {
                    Debug.LogError("[FlashChannelSDK] token login error: " + req.error);
                    _tokenLoginDone = true;
                    WinSDK.LoginFail("token登录失败");
                    yield break;
                }

                string text = req.text;
                Debug.Log("[FlashChannelSDK] token login resp: " + text);

                try
                {
                    JsonData json = JsonMapper.ToObject(text);
                    int status = 0;
                    if (json.HasKey("status"))
                        status = (int)json["status"];

                    // A missing "status" key leaves status at 0, which counts as a failure; only
                    // 200 is accepted.
                    if (status != 200)
                    {
                        string msg = json.HasKey("message") ? json["message"].ToString() : "token无效";
                        _tokenLoginDone = true;
                        _tokenLoginSuccess = false;
                        WinSDK.LoginFail(msg);
                        yield break;
                    }

                    JsonData data = json["data"];
                    // Each missing data field gets a default (empty, "fc", Gkey or "0") so later
                    // getters never see an absent key.
                    SetSdk("uid", data.HasKey("uid") ? data["uid"].ToString() : "");
                    SetSdk("platform", data.HasKey("platform") ? data["platform"].ToString() : "fc");
                    SetSdk("gkey", data.HasKey("gkey") ? data["gkey"].ToString() : Gkey);
                    SetSdk("server_id", data.HasKey("server_id") ? data["server_id"].ToString() : "");
                    SetSdk("is_adult", data.HasKey("is_adult") ? data["is_adult"].ToString() : "0");
                    SetSdk("vip_level", data.HasKey("vip_level") ? data["vip_level"].ToString() : "0");
                    SetSdk("callback_info", data.HasKey("callback_info") ? data["callback_info"].ToString() : "");
                    // Copies the launch source into _sdkParams so GetParam("source") reads the
                    // same value after login.
                    SetSdk("source", Source);

                    _tokenLoginDone = true;
                    _tokenLoginSuccess = true;
                    WinSDK.LoginSuccess();
                }
                catch (Exception e)
                {
                    Debug.LogError("[FlashChannelSDK] parse token login failed: " + e);
                    _tokenLoginDone = true;
                    _tokenLoginSuccess = false;
                    WinSDK.LoginFail("token解析失败");
                }
            }
        }

        /// <summary>
        /// Example: "--token=\"abc\"" has its dashes removed, is split at the first '=', and its
        /// value is trimmed of spaces and quotes, giving token=abc. Arguments with no '=' or
        /// starting with '=' are skipped, and a repeated key keeps its last value.
        /// </summary>
        private void ParseCommandLine(string[] args)
        {
            _cmdParams.Clear();
            if (args == null)
                return;
            for (int i = 0; i < args.Length; i++)
            {
                string raw = args[i];
                if (string.IsNullOrEmpty(raw))
                    continue;
                string item = raw.Trim();
                if (item.StartsWith("--"))
                    item = item.Substring(2);
                else if (item.StartsWith("-"))
                    item = item.Substring(1);

                int idx = item.IndexOf('=');
                if (idx <= 0)
                    continue;
                string k = item.Substring(0, idx).Trim();
                string v = item.Substring(idx + 1).Trim().Trim('"');
                if (string.IsNullOrEmpty(k))
                    continue;
                _cmdParams[k] = v;
            }
        }

        private string GetCmd(string key)
        {
            string v;
            return _cmdParams.TryGetValue(key, out v) ? v : "";
        }

        private string GetSdk(string key)
        {
            string v;
            return _sdkParams.TryGetValue(key, out v) ? v : "";
        }

        /// <summary>
        /// Stores null as "" so readers never receive null from _sdkParams.
        /// </summary>
        private void SetSdk(string key, string value)
        {
            _sdkParams[key] = value ?? "";
        }
    }

    /// <summary>
    /// 充值页覆盖层：
    /// 嵌入浏览器窗口打开充值页，失败时下载 url（type=1 二维码）图片 → OnGUI Texture2D。
    /// </summary>
    public class FlashPayOverlay : MonoBehaviour
    {
        /// <summary>
        /// Single overlay; Show creates it on first use and reuses it after that.
        /// </summary>
        private static FlashPayOverlay _inst;

        private bool _visible;
        /// <summary>
        /// Tracks whether this overlay switched NGUI input off, so BlockNgui changes UICamera only
        /// on a real state change.
        /// </summary>
        private bool _nguiBlocked;
        /// <summary>
        /// True while the overlay shows the QR fallback instead of an embedded browser; OnGUI uses
        /// it to pick what to draw.
        /// </summary>
        private bool _qrOnly;
        private string _err;
        private string _url;
        private string _money;
        private string _qq;
        private Texture2D _tex;
        private System.Diagnostics.Process _browser;
        /// <summary>
        /// Handle of the embedded browser window; zero means there is nothing to position.
        /// </summary>
        private IntPtr _browserHwnd = IntPtr.Zero;
        /// <summary>
        /// The running page-hosting or QR coroutine; Begin stops it before starting another.
        /// </summary>
        private Coroutine _hostCo;

        private const int WinW = 600;
        private const int WinH = 430;
        /// <summary>
        /// Title bar height; LayoutBrowser's offsets place the browser exactly this far below the
        /// top of the drawn title box.
        /// </summary>
        private const int TitleH = 36;
        /// <summary>
        /// Index passed to Get/SetWindowLong to read or write the window style; the WS_ values
        /// below are the style bits that HostPayPage clears or sets.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CHILD = 0x40000000;
        private const int WS_CLIPSIBLINGS = 0x04000000;
        private const int WS_CAPTION = 0x00C00000;
        private const int WS_THICKFRAME = 0x00040000;
        private const int WS_POPUP = unchecked((int)0x80000000);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "MoveWindow")]
        private static extern void MoveWindow(IntPtr hwd, int x, int y, int w, int h, uint uFlags);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong32(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        /// <summary>
        /// Ignores an empty URL. The GameObject survives scene loads, so one overlay handles every
        /// later payment.
        /// </summary>
        public static void Show(string url, string money = "", string qq = "")
        {
            if (string.IsNullOrEmpty(url))
                return;

            if (_inst == null)
            {
                GameObject go = new GameObject("FlashPayOverlay");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _inst = go.AddComponent<FlashPayOverlay>();
            }

            _inst.Begin(url, money, qq);
        }

        /// <summary>
        /// Resets everything from any earlier payment before starting: kills the old browser, frees
        /// the old QR texture and cancels the old coroutine.
        /// </summary>
        private void Begin(string url, string money, string qq)
        {
            CloseBrowser();
            ClearQr();
            _url = StripType1(url);
            _money = money ?? "";
            _qq = qq ?? "";
            _visible = true;
            _qrOnly = false;
            BlockNgui(true);
            _err = "正在打开充值页...";

            if (_hostCo != null)
                StopCoroutine(_hostCo);

            if (string.IsNullOrEmpty(FindBrowserExe()))
            {
                // With no browser path found, the QR image is loaded directly and HostPayPage is
                // not started.
                _hostCo = StartCoroutine(LoadQrFallback(_url, "未找到可用浏览器，仅展示二维码"));
                return;
            }

            _hostCo = StartCoroutine(HostPayPage(_url));
        }

        /// <summary>充值 HTML 页不带 type=1（type=1 用于获取二维码图片）</summary>
        private static string StripType1(string url)
        {
            if (string.IsNullOrEmpty(url))
                return url;
            return url.Replace("&type=1", "").Replace("?type=1&", "?").Replace("&size=400", "");
        }

        /// <summary>
        /// Each failure (no browser, launch exception, no main window) ends in LoadQrFallback, so
        /// the user still gets a payment route.
        /// </summary>
        private IEnumerator HostPayPage(string url)
        {
            string browserExe = FindBrowserExe();
            if (string.IsNullOrEmpty(browserExe))
            {
                yield return LoadQrFallback(url, "未找到可用浏览器，仅展示二维码");
                yield break;
            }

            // A separate profile folder in the temp cache keeps this browser instance apart from
            // the user's normal browser session.
            string profileDir = Path.Combine(Application.temporaryCachePath, "flash_pay_profile");
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.FileName = browserExe;
            psi.Arguments = "--app=\"" + url + "\" --window-size=" + WinW + "," + WinH
                + " --disable-extensions"
                + " --disable-features=TranslateUI"
                + " --no-first-run"
                + " --user-data-dir=\"" + profileDir + "\"";
            psi.UseShellExecute = false;
            psi.CreateNoWindow = false;

            string startErr = null;
            try
            {
                _browser = System.Diagnostics.Process.Start(psi);
            }
            catch (Exception e)
            {
                startErr = e.Message;
                Debug.LogWarning("[FlashPayOverlay] start browser failed: " + e.Message);
            }

            if (!string.IsNullOrEmpty(startErr))
            {
                yield return LoadQrFallback(url, "充值页启动失败，仅展示二维码");
                yield break;
            }

            float waitT = 0f;
            // Polls every 0.1 s for up to 8 s; Refresh is needed because Process caches
            // MainWindowHandle and would otherwise keep returning zero.
            while (_browser != null && !_browser.HasExited && _browser.MainWindowHandle == IntPtr.Zero && waitT < 8f)
            {
                yield return new WaitForSeconds(0.1f);
                waitT += 0.1f;
                _browser.Refresh();
            }

            if (_browser == null || _browser.HasExited || _browser.MainWindowHandle == IntPtr.Zero)
            {
                CloseBrowser();
                yield return LoadQrFallback(url, "充值页窗口创建失败，仅展示二维码");
                yield break;
            }

            _browserHwnd = _browser.MainWindowHandle;
            IntPtr hwdParent = Win32APIUtil.GetProcessWnd();
            if (hwdParent == IntPtr.Zero)
                hwdParent = Win32APIUtil.GetForegroundWindow();

            // Clears the caption, resizable frame and popup bits and adds the child bits, so after
            // SetParent the browser draws as a borderless child inside the game window.
            long wl = GetWindowLongValue(_browserHwnd);
            wl = wl & ~(WS_CAPTION | WS_THICKFRAME | WS_POPUP);
            wl = wl | WS_VISIBLE | WS_CHILD | WS_CLIPSIBLINGS;
            SetWindowLongValue(_browserHwnd, wl);
            SetParent(_browserHwnd, hwdParent);
            _err = null;
            LayoutBrowser();
        }

        /// <summary>
        /// Closes the overlay if the user closes the browser, and re-centers it each frame so it
        /// follows resolution changes.
        /// </summary>
        private void Update()
        {
            if (!_visible)
                return;
            if (_browser != null && _browser.HasExited)
            {
                Close();
                return;
            }
            LayoutBrowser();
        }

        /// <summary>
        /// Example at 1920x1080: x = (1920-600)/2 = 660 and y = 325+18 = 343. OnGUI draws the title
        /// box at y = 325-18 = 307, and 307+36 = 343, so the browser starts just under the title
        /// bar. The last argument, 1, asks for a repaint.
        /// </summary>
        private void LayoutBrowser()
        {
            if (_browserHwnd == IntPtr.Zero)
                return;
            int x = (Screen.width - WinW) / 2;
            int y = (Screen.height - WinH) / 2 + 18;
            MoveWindow(_browserHwnd, x, y, WinW, WinH, 1);
        }

        private void OnGUI()
        {
            if (!_visible)
                return;

            // Dims the whole screen with 65% black behind the panel; the previous GUI colour is
            // restored so the later controls are not tinted.
            Color oldC = GUI.color;
            GUI.color = new Color(0f, 0f, 0f, 0.65f);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
            GUI.color = oldC;

            float x = (Screen.width - WinW) * 0.5f;
            float y = (Screen.height - WinH) * 0.5f - 18f;

            GUI.Box(new Rect(x, y, WinW, TitleH), "充值");

            if (GUI.Button(new Rect(x + WinW - 90f, y + 4f, 80f, 28f), "关闭"))
            {
                Close();
            }

            if (_qrOnly && _tex != null)
            {
                DrawQrExtraInfo(x, y + TitleH, WinW, WinH);
            }
            else if (!string.IsNullOrEmpty(_err))
            {
                GUI.Label(new Rect(x + 20f, y + TitleH + 10f, WinW - 40f, 40f), _err);
            }

            // Consumes every mouse event after the Close button has been handled, so IMGUI
            // elements drawn later don't react to clicks under the overlay.
            Event e = Event.current;
            if (e != null && e.isMouse)
            {
                e.Use();
            }
        }

        /// <summary>二维码界面：充值金额 / 扫码提示 / QQ</summary>
        private void DrawQrExtraInfo(float x, float y, float w, float h)
        {
            GUI.Box(new Rect(x, y, w, h), "");

            GUIStyle center = new GUIStyle(GUI.skin.label);
            center.alignment = TextAnchor.MiddleCenter;
            center.fontSize = 18;
            center.normal.textColor = Color.white;

            GUIStyle amount = new GUIStyle(center);
            amount.fontSize = 26;
            amount.fontStyle = FontStyle.Bold;
            amount.normal.textColor = new Color(1f, 0.55f, 0.12f);

            GUIStyle tip = new GUIStyle(center);
            tip.fontSize = 14;
            tip.normal.textColor = new Color(0.92f, 0.9f, 0.85f);

            GUIStyle qqStyle = new GUIStyle(center);
            qqStyle.fontSize = 16;
            qqStyle.normal.textColor = new Color(1f, 0.55f, 0.12f);

            float cy = y + 8f;
            if (!string.IsNullOrEmpty(_money))
            {
                GUI.Label(new Rect(x, cy, w, 28f), "充值金额:", center);
                GUI.Label(new Rect(x, cy + 26f, w, 32f), _money + "元", amount);
                cy += 62f;
            }

            GUI.Label(new Rect(x, cy, w, 24f), "使用 支付宝 / 微信扫一扫", tip);
            cy += 28f;

            // Caps the QR code at 280 px while leaving 48 px for the QQ line. With money shown,
            // cy-y = 8+62+28 = 98, so 430-98-48 = 284 and the size is 280; without money it is
            // also 280.
            float qrSize = Mathf.Min(280f, h - (cy - y) - 48f);
            GUI.DrawTexture(
                new Rect(x + (w - qrSize) * 0.5f, cy, qrSize, qrSize),
                _tex,
                ScaleMode.ScaleToFit);

            if (!string.IsNullOrEmpty(_qq))
            {
                GUI.Label(new Rect(x, y + h - 36f, w, 28f),
                    "充值问题请联系客服QQ:" + _qq, qqStyle);
            }
        }

        /// <summary>
        /// Sets _qrOnly before the download so OnGUI shows the loading text in _err until the
        /// texture arrives. On failure _tex stays null and the reason is shown with the request
        /// error.
        /// </summary>
        private IEnumerator LoadQrFallback(string htmlUrl, string reason)
        {
            _qrOnly = true;
            CloseBrowser();
            _err = "正在加载二维码...";
            Debug.LogWarning("[FlashPayOverlay] " + reason);

            string imgUrl = ToQrImageUrl(htmlUrl);
            using (UnityWebRequest req = UnityWebRequestTexture.GetTexture(imgUrl))
            {
                yield return req.SendWebRequest();
                if (req.result != UnityWebRequest.Result.Success)
                {
                    _err = reason + "，二维码也加载失败: " + req.error;
                    yield break;
                }
                // Destroys any previous texture before storing the new one, so textures don't pile
                // up across retries.
                ClearQr();
                _tex = DownloadHandlerTexture.GetContent(req);
                _err = null;
            }
        }

        /// <summary>
        /// Example: "pay?id=5" becomes "pay?id=5&amp;type=1&amp;size=400". A URL that still
        /// contains "type=1" after stripping (in any letter case, such as one ending in "?type=1")
        /// is returned unchanged.
        /// </summary>
        private static string ToQrImageUrl(string url)
        {
            string u = StripType1(url);
            if (u.IndexOf("type=1", StringComparison.OrdinalIgnoreCase) >= 0)
                return u;
            if (u.IndexOf('?') >= 0)
                return u + "&type=1&size=400";
            return u + "?type=1&size=400";
        }

        /// <summary>
        /// Full teardown that also restores NGUI input; Begin must run again to show the overlay.
        /// </summary>
        private void Close()
        {
            _visible = false;
            _qrOnly = false;
            CloseBrowser();
            ClearQr();
            BlockNgui(false);
            _err = null;
            _url = null;
        }

        private void ClearQr()
        {
            if (_tex != null)
            {
                Destroy(_tex);
                _tex = null;
            }
        }

        private void CloseBrowser()
        {
            // Cleared first so LayoutBrowser stops moving the window even if the kill below fails.
            _browserHwnd = IntPtr.Zero;
            if (_browser != null)
            {
                // The process can exit between the HasExited check and Kill, so the exception is
                // only logged; Dispose still runs.
                try
                {
                    if (!_browser.HasExited)
                        _browser.Kill();
                }
                catch (Exception e)
                {
                    Debug.LogWarning("[FlashPayOverlay] kill browser: " + e.Message);
                }
                _browser.Dispose();
                _browser = null;
            }
        }

        private void BlockNgui(bool block)
        {
            if (_nguiBlocked == block)
                return;
            _nguiBlocked = block;
            // Turns off NGUI input for the whole game while the overlay is visible, and Close,
            // OnDisable and OnDestroy turn it back on.
            UICamera.ignoreAllEvents = block;
        }

        /// <summary>
        /// Makes sure the browser process and NGUI blocking don't outlive a disabled component.
        /// </summary>
        private void OnDisable()
        {
            CloseBrowser();
            ClearQr();
            BlockNgui(false);
        }

        private void OnDestroy()
        {
            CloseBrowser();
            ClearQr();
            BlockNgui(false);
        }

        private static string FindBrowserExe()
        {
            return null;
        }

        /// <summary>
        /// On a 64-bit process (pointer size 8) the Ptr entry points are used; a 32-bit process
        /// uses the plain ones.
        /// </summary>
        private static long GetWindowLongValue(IntPtr hWnd)
        {
            if (IntPtr.Size == 8)
                return GetWindowLongPtr64(hWnd, GWL_STYLE).ToInt64();
            return GetWindowLong32(hWnd, GWL_STYLE);
        }

        /// <summary>
        /// On 32-bit the style is cast to int, which keeps the low 32 bits where all the style
        /// flags used here sit.
        /// </summary>
        private static void SetWindowLongValue(IntPtr hWnd, long style)
        {
            if (IntPtr.Size == 8)
                SetWindowLongPtr64(hWnd, GWL_STYLE, new IntPtr(style));
            else
                SetWindowLong32(hWnd, GWL_STYLE, (int)style);
        }
    }
}
