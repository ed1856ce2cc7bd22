#if UNITY_STANDALONE_WIN
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace PCGame
{
    /// <summary>YY 桌面端充值：在游戏窗口内嵌入浏览器窗口渲染充值页。</summary>
    public class YYPayOverlay : MonoBehaviour
    {
        private const int WinW = 357;
        private const int WinH = 367;
        private const int TitleH = 36;

        private static YYPayOverlay _inst;
        private bool _visible;
        private bool _nguiBlocked;
        private string _err;
        private string _url;
        private Process _browser;
        private IntPtr _browserHwnd = IntPtr.Zero;
        private Coroutine _hostCo;
        private readonly HashSet<int> _ownedPids = new HashSet<int>();

        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CHILD = 0x40000000;
        private const int WS_CLIPSIBLINGS = 0x04000000;
        private const int WS_CAPTION = unchecked((int)0x00C00000);
        private const int WS_THICKFRAME = 0x00040000;
        private const int WS_POPUP = unchecked((int)0x80000000);
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_APPWINDOW = 0x00040000;

        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        private static extern void MoveWindow(IntPtr hwd, int x, int y, int w, int h, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong32(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        public static void Show(string url)
        {
            if (string.IsNullOrEmpty(url)) return;
            if (_inst == null)
            {
                var go = new GameObject("YYPayOverlay");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _inst = go.AddComponent<YYPayOverlay>();
            }
            _inst.Begin(url);
        }

        private void Begin(string url)
        {
            CloseBrowser();
            _url = url;
            _visible = true;
            BlockNgui(true);
            _err = "正在打开充值弹窗...";
            if (_hostCo != null) StopCoroutine(_hostCo);
            _hostCo = StartCoroutine(HostPayPage(url));
        }

        private Rect TitleRect
        {
            get
            {
                float x = (Screen.width - WinW) * 0.5f;
                float y = (Screen.height - WinH) * 0.5f - 18;
                return new Rect(x, y, WinW, TitleH);
            }
        }

        private Rect ContentRect
        {
            get
            {
                var t = TitleRect;
                return new Rect(t.x, t.y + TitleH, WinW, WinH);
            }
        }

        private void OnGUI()
        {
            if (!_visible) return;
            var prev = GUI.color;
            GUI.color = new Color(0, 0, 0, 0.65f);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
            GUI.color = prev;

            var title = TitleRect;
            GUI.Box(title, "充值");
            if (GUI.Button(new Rect(title.x + title.width - 90, title.y + 4, 80, 28), "关闭"))
                Close();

            var c = ContentRect;
            if (!string.IsNullOrEmpty(_err))
                GUI.Label(new Rect(c.x + 16, c.y + 12, c.width - 32, 80), _err);

            var evt = Event.current;
            if (evt != null && evt.isMouse && !c.Contains(evt.mousePosition))
                evt.Use();
        }

        private IEnumerator HostPayPage(string url)
        {
            string chrome = FindChromiumExe();
            if (string.IsNullOrEmpty(chrome))
            {
                _err = "未找到 Edge/Chrome，无法在游戏内打开充值内嵌页。";
                Debug.LogWarning("[YYPayOverlay] " + _err);
                yield break;
            }

            var started = DateTime.Now.AddSeconds(-0.5);
            string profile = Path.Combine(Application.temporaryCachePath, "yy_pay_profile");
            IntPtr unity = Win32APIUtil.GetUnityWnd();
            if (unity == IntPtr.Zero) unity = Win32APIUtil.GetProcessWnd();

            var psi = new ProcessStartInfo
            {
                FileName = chrome,
                Arguments = "--user-data-dir=\"" + profile + "\" --app=\"" + url.Replace("\"", "%22") + "\" --window-size=" + WinW + "," + WinH
                    + " --disable-extensions --disable-features=TranslateUI --no-first-run --no-default-browser-check"
                    + " --disable-background-mode",
                UseShellExecute = false,
                CreateNoWindow = false,
            };
            try
            {
                _browser = Process.Start(psi);
            }
            catch (Exception ex)
            {
                _err = "充值弹窗启动失败: " + ex.Message;
                Debug.LogWarning("[YYPayOverlay] " + _err);
                yield break;
            }

            IntPtr hwnd = IntPtr.Zero;
            const float timeout = 12f;
            float t = 0;
            while (t < timeout)
            {
                yield return new WaitForSeconds(0.15f);
                t += 0.15f;
                CollectOwnedPids(started);
                hwnd = FindOwnedChromiumHwnd();
                if (hwnd != IntPtr.Zero) break;
            }

            if (hwnd == IntPtr.Zero)
            {
                CloseBrowser();
                _err = "充值内嵌页创建失败。请从 YY 大厅重新进入后再试。";
                Debug.LogWarning("[YYPayOverlay] " + _err + " url=" + url);
                yield break;
            }

            _browserHwnd = hwnd;
            HideFromTaskbar(_browserHwnd);
            long style = GetWindowLongValue(_browserHwnd, GWL_STYLE);
            style &= ~(WS_CAPTION | WS_THICKFRAME | WS_POPUP);
            style |= WS_CHILD | WS_VISIBLE | WS_CLIPSIBLINGS;
            SetWindowLongValue(_browserHwnd, GWL_STYLE, style);
            SetParent(_browserHwnd, unity);
            EnableWindow(_browserHwnd, true);
            _err = null;
            LayoutBrowser();
        }

        private void Update()
        {
            if (!_visible) return;
            if (_browser != null)
            {
                try
                {
                    if (_browser.HasExited && _browserHwnd == IntPtr.Zero)
                        Close();
                }
                catch { }
            }
            LayoutBrowser();
        }

        private void LayoutBrowser()
        {
            if (_browserHwnd == IntPtr.Zero) return;
            var c = ContentRect;
            MoveWindow(_browserHwnd, (int)c.x, (int)c.y, WinW, WinH, 1);
        }

        private void CollectOwnedPids(DateTime started)
        {
            _ownedPids.Clear();
            if (_browser != null)
            {
                try
                {
                    if (!_browser.HasExited)
                        _ownedPids.Add(_browser.Id);
                }
                catch { }
            }
            string[] names = { "msedge", "chrome" };
            for (int n = 0; n < names.Length; n++)
            {
                Process[] arr = null;
                try
                {
                    arr = Process.GetProcessesByName(names[n]);
                }
                catch { continue; }
                if (arr == null) continue;
                for (int i = 0; i < arr.Length; i++)
                {
                    try
                    {
                        if (arr[i].StartTime >= started)
                            _ownedPids.Add(arr[i].Id);
                    }
                    catch { }
                    try { arr[i].Dispose(); } catch { }
                }
            }
        }

        private IntPtr FindOwnedChromiumHwnd()
        {
            IntPtr found = IntPtr.Zero;
            Win32APIUtil.EnumWindows(delegate (IntPtr hwnd, uint lParam)
            {
                uint pid = 0;
                Win32APIUtil.GetWindowThreadProcessId(hwnd, ref pid);
                if (!_ownedPids.Contains((int)pid)) return true;
                var sb = new StringBuilder(256);
                Win32APIUtil.GetClassName(hwnd, sb, sb.Capacity);
                if (sb.ToString() == "Chrome_WidgetWin_1")
                {
                    found = hwnd;
                    Win32APIUtil.SetLastError(0);
                    return false;
                }
                return true;
            }, 0);
            return found;
        }

        private static void HideFromTaskbar(IntPtr hwnd)
        {
            long ex = GetWindowLongValue(hwnd, GWL_EXSTYLE);
            ex |= WS_EX_TOOLWINDOW;
            ex &= ~0x00040000;
            SetWindowLongValue(hwnd, GWL_EXSTYLE, ex);
        }

        private void Close()
        {
            _visible = false;
            if (_hostCo != null)
            {
                StopCoroutine(_hostCo);
                _hostCo = null;
            }
            CloseBrowser();
            BlockNgui(false);
            _err = null;
            _url = null;
        }

        private void CloseBrowser()
        {
            var hwnd = _browserHwnd;
            _browserHwnd = IntPtr.Zero;
            if (hwnd != IntPtr.Zero)
            {
                uint pid = 0;
                Win32APIUtil.GetWindowThreadProcessId(hwnd, ref pid);
                if (pid != 0)
                    TryKillPid((int)pid);
            }
            if (_browser != null)
            {
                TryKillPidSafe(_browser);
                try { _browser.Dispose(); } catch { }
                _browser = null;
            }
            foreach (var pid in _ownedPids)
                TryKillPid(pid);
            _ownedPids.Clear();
        }

        private static void TryKillPidSafe(Process p)
        {
            try
            {
                if (p != null && !p.HasExited) p.Kill();
            }
            catch (Exception ex) { Debug.LogWarning("[YYPayOverlay] kill: " + ex.Message); }
        }

        private static void TryKillPid(int pid)
        {
            try
            {
                var p = Process.GetProcessById(pid);
                TryKillPidSafe(p);
                p.Dispose();
            }
            catch { }
        }

        private void BlockNgui(bool block)
        {
            if (_nguiBlocked == block) return;
            _nguiBlocked = block;
            UICamera.ignoreAllEvents = block;
        }

        private void OnDisable()
        {
            CloseBrowser();
            BlockNgui(false);
        }

        private void OnDestroy()
        {
            CloseBrowser();
            BlockNgui(false);
        }

        private static string FindChromiumExe()
        {
            string pf86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            string pf = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            string localApp = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string[] paths =
            {
                Path.Combine(pf86, "Microsoft", "Edge", "Application", "msedge.exe"),
                Path.Combine(pf, "Microsoft", "Edge", "Application", "msedge.exe"),
                Path.Combine(localApp, "Microsoft", "Edge", "Application", "msedge.exe"),
                Path.Combine(pf, "Google", "Chrome", "Application", "chrome.exe"),
                Path.Combine(pf86, "Google", "Chrome", "Application", "chrome.exe"),
                Path.Combine(localApp, "Google", "Chrome", "Application", "chrome.exe"),
            };
            for (int i = 0; i < paths.Length; i++)
                if (!string.IsNullOrEmpty(paths[i]) && File.Exists(paths[i])) return paths[i];
            return null;
        }

        private static long GetWindowLongValue(IntPtr hWnd, int nIndex)
        {
            if (IntPtr.Size == 8) return GetWindowLongPtr64(hWnd, nIndex).ToInt64();
            return GetWindowLong32(hWnd, nIndex);
        }

        private static void SetWindowLongValue(IntPtr hWnd, int nIndex, long style)
        {
            if (IntPtr.Size == 8)
                SetWindowLongPtr64(hWnd, nIndex, new IntPtr(style));
            else
                SetWindowLong32(hWnd, nIndex, (int)style);
        }
    }
}
#endif
