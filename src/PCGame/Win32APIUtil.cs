/*
 * Finds a window of the current process by walking the top-level windows with EnumWindows.
 * FindOwnWindow keeps a window only if it belongs to this process, has no parent, is visible and,
 * when a class name is given, has that exact class. GetProcessWnd accepts any class, GetUnityWnd
 * only UnityWndClass; both return zero when no window matches.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// user32 window helpers for the PC build (finding the game's window, walking top-level windows).
/// </summary>
public static class Win32APIUtil
{
    public delegate bool EnumWindowsProc(IntPtr hwnd, uint lParam);

    [DllImport("user32.dll")]
    public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, uint lParam);

    [DllImport("user32.dll")]
    public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref uint lpdwProcessId);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

    [DllImport("user32.dll")]
    public static extern IntPtr GetForegroundWindow();

    [DllImport("user32.dll")]
    static extern IntPtr GetParent(IntPtr hWnd);

    [DllImport("user32.dll")]
    static extern bool IsWindowVisible(IntPtr hWnd);

    [DllImport("kernel32.dll")]
    public static extern void SetLastError(uint dwErrCode);

    /// <summary>
    /// The first visible top-level window of this process, or zero.
    /// </summary>
    public static IntPtr GetProcessWnd()
    {
        return FindOwnWindow(null);
    }

    /// <summary>
    /// The Unity player window ("UnityWndClass") of this process, or zero.
    /// </summary>
    public static IntPtr GetUnityWnd()
    {
        return FindOwnWindow("UnityWndClass");
    }

    static IntPtr FindOwnWindow(string className)
    {
        IntPtr found = IntPtr.Zero;
        uint self = (uint)System.Diagnostics.Process.GetCurrentProcess().Id;
        // The anonymous delegate writes into found, so the result is read after EnumWindows
        // returns.
        EnumWindows(delegate (IntPtr hwnd, uint lParam)
        {
            uint pid = 0;
            GetWindowThreadProcessId(hwnd, ref pid);
            if (pid != self || GetParent(hwnd) != IntPtr.Zero || !IsWindowVisible(hwnd))
                return true;
            if (className != null)
            {
                var sb = new StringBuilder(256);
                // A class name longer than 255 characters is cut off here, so it never equals
                // className.
                GetClassName(hwnd, sb, sb.Capacity);
                if (sb.ToString() != className)
                    return true;
            }
            found = hwnd;
            // Returning false stops EnumWindows, so the first match in enumeration order wins.
            return false;
        }, 0);
        return found;
    }
}
