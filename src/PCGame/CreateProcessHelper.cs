/*
 * Launches a program directly through kernel32 CreateProcess, without a shell.
 * StartProcessByCreateProcess fills a STARTUPINFO that shows or hides the new window, builds a
 * writable command line, and returns 0 or the Win32 error code. The handles it gets back are
 * closed at once, so the caller cannot wait on or track the started process.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Starts a program through kernel32 CreateProcess (no shell), optionally with its window hidden.
/// </summary>
public static class CreateProcessHelper
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    struct STARTUPINFO
    {
        public int cb;
        public string lpReserved, lpDesktop, lpTitle;
        public int dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
        public short wShowWindow, cbReserved2;
        public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
    }

    [StructLayout(LayoutKind.Sequential)]
    struct PROCESS_INFORMATION
    {
        public IntPtr hProcess, hThread;
        public int dwProcessId, dwThreadId;
    }

    const int STARTF_USESHOWWINDOW = 1;
    const short SW_HIDE = 0;
    const short SW_SHOWNORMAL = 1;

    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    static extern bool CreateProcess(string lpApplicationName, StringBuilder lpCommandLine, IntPtr lpProcessAttributes,
        IntPtr lpThreadAttributes, bool bInheritHandles, uint dwCreationFlags, IntPtr lpEnvironment,
        string lpCurrentDirectory, ref STARTUPINFO lpStartupInfo, out PROCESS_INFORMATION lpProcessInformation);

    [DllImport("kernel32.dll")]
    static extern bool CloseHandle(IntPtr hObject);

    /// <summary>
    /// Returns 0 when the process started, otherwise the Win32 error code.
    /// </summary>
    public static int StartProcessByCreateProcess(string exePath, string args, string workDir, bool hideWindow)
    {
        var si = new STARTUPINFO();
        // cb must hold the marshalled size of the struct, since CreateProcess reads it to know
        // which layout it was given.
        si.cb = Marshal.SizeOf(si);
        // Without STARTF_USESHOWWINDOW, CreateProcess ignores the wShowWindow value set next.
        si.dwFlags = STARTF_USESHOWWINDOW;
        si.wShowWindow = hideWindow ? SW_HIDE : SW_SHOWNORMAL;
        // Argument 0 of the command line is the quoted program path, as Windows programs expect.
        var cmd = new StringBuilder("\"" + exePath + "\" " + args);
        PROCESS_INFORMATION pi;
        // The command line is a StringBuilder because CreateProcess may write into that buffer;
        // handles are not inherited and no creation flags are set.
        if (!CreateProcess(exePath, cmd, IntPtr.Zero, IntPtr.Zero, false, 0, IntPtr.Zero, workDir, ref si, out pi))
        {
            return Marshal.GetLastWin32Error();
        }
        // Closing these handles does not end the process; it only drops this side's references to
        // it.
        CloseHandle(pi.hThread);
        CloseHandle(pi.hProcess);
        return 0;
    }
}
