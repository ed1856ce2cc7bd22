/*
 * Static helpers send messages to Unity's Debug output only when level allows, each prefixed with
 * the current time. A Logger component, once awake, also subscribes to
 * Application.logMessageReceived and queues warnings, errors, exceptions and asserts. OnGUI
 * appends the queued entries to one file per log type under persistentDataPath/log and returns
 * them to ObjectPool. InitLog deletes oversized log files once per run, and SetTimeGap with
 * GetTimes builds a timing trace between marks.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using Core;

//日志
//日志分等级
//可以输出到文件

//日志工具类，提供游戏运行过程中的日志导出工作，方便测试人员回归验证。
// Logger.Log(string format, params object[] obj) 接口设置为字符转格式输出，可以省去手动拼接字符串的过程
// Logger.LogFatal()   致命级别，程序可能终止或卡死，暂时不可进行任何后续操作，需要网络断开或者重启程序。 一定是程序问题
// Logger.LogError()   错误级别，游戏功能异常，可能引起游戏crash，需要尽快修复。        可以是代码问题或者数据问题
// Logger.LogWarning() 警告级别，游戏功能可能异常，虽然可能正常，但需要改正。         可以是代码问题或者数据问题
// Logger.Log()        信息级别记录,引用日志，日常日志记录提示信息

public class Logger : MonoBehaviour
{
    //日志输出级别，
    public enum LogLevel
    {
        /// <summary>
        /// A higher value lets more through; each method writes only when level is at least its own
        /// threshold.
        /// </summary>
        OFF = 1,
        FATAL = 2,
        ERROR = 3,
        INFO = 4,
        DEBUG = 5,
    }

    /// <summary>
    /// DateTime format string; it yields text such as "14:03:07-042 ", with milliseconds after the
    /// dash and a trailing space before the message.
    /// </summary>
    public const string log_prefix = "HH:mm:ss-fff ";
    public static bool isDebugBuild
    {
        get
        {
            return Debug.isDebugBuild;
        }
    }

     /// <summary>
     /// Debug builds start at DEBUG and every other build at INFO, so Log calls are dropped by
     /// default outside debug builds.
     /// </summary>
     public static LogLevel level = (Debug.isDebugBuild ? LogLevel.DEBUG : LogLevel.INFO);

    /// <summary>
    /// Evaluated once at static initialisation; each log type gets its own file in this folder.
    /// </summary>
    static string _logPath = Path.Combine(Application.persistentDataPath, "log");
    /// <summary>
    /// Pooled record for one queued message; Clear nulls its strings before reuse.
    /// </summary>
    class LogData : IClear
    {
        public LogType type;
        public string msg;
        public string stackTrace;
        public string time;
        public void Clear()
        {
            msg = stackTrace = time = null;
        }
    }

    static List<LogData> _logs = new List<LogData>();
    /// <summary>
    /// The plain Log type is not listed, so informational messages are never written to file.
    /// </summary>
    static List<LogType> _enableLogs = new List<LogType>() { LogType.Warning, LogType.Error, LogType.Exception, LogType.Assert };
    /// <summary>
    /// Values outside 1 to 5 leave level unchanged.
    /// </summary>
    public static void SetLogLevel(int _level)
    {
        if (_level == (int)LogLevel.OFF)
            level = LogLevel.OFF;
        else if (_level == (int)LogLevel.FATAL)
            level = LogLevel.FATAL;
        else if (_level == (int)LogLevel.ERROR)
            level = LogLevel.ERROR;
        else if (_level == (int)LogLevel.INFO)
            level = LogLevel.INFO;
        else if (_level == (int)LogLevel.DEBUG)
            level = LogLevel.DEBUG;
    }

    #region
    public static void LogFatal(object obj)
    {
        // LogFatal and LogError both use Debug.LogError, but fatal messages still pass at FATAL
        // while error messages need ERROR or higher.
        if (level >= LogLevel.FATAL)
            Debug.LogError(DateTime.Now.ToString(log_prefix) + obj);
    }

    /// <summary>
    /// string.Format throws FormatException if the format does not match the arguments.
    /// </summary>
    public static void LogFatal(string format, params object[] obj)
    {
        if (level >= LogLevel.FATAL)
            Debug.LogError(string.Format("{0}{1}", DateTime.Now.ToString(log_prefix), string.Format(format, obj)));
    }
    #endregion

    #region
    public static void LogError(object obj)
    {
        if (level >= LogLevel.ERROR)
            Debug.LogError(DateTime.Now.ToString(log_prefix) + obj);
    }
    public static void LogError(string format, params object[] obj)
    {
        if (level >= LogLevel.ERROR)
            Debug.LogError(DateTime.Now.ToString(log_prefix) + string.Format(format, obj));
    }
    #endregion

    #region
    public static void LogWarning(object obj)
    {
        // Warnings are gated at INFO, so at the ERROR level they are suppressed.
        if (level >= LogLevel.INFO)
            Debug.LogWarning(DateTime.Now.ToString(log_prefix) + obj);
    }

    public static void LogWarning(string format, params object[] obj)
    {
        if (level >= LogLevel.INFO)
            Debug.LogWarning(DateTime.Now.ToString(log_prefix) + string.Format(format, obj));
    }
    #endregion

    #region
    public static void Log(object obj)
    {
        if (level >= LogLevel.DEBUG)
            Debug.Log(DateTime.Now.ToString(log_prefix) + obj);
    }

    /// <summary>
    /// A single string argument binds to this overload, so braces in a plain message are not parsed
    /// as format items.
    /// </summary>
    public static void Log(string str)
    {
        if (level >= LogLevel.DEBUG)
            Debug.Log(DateTime.Now.ToString(log_prefix) + str);
    }

    public static void Log(string format, params object[] obj)
    {
        if (level >= LogLevel.DEBUG)
            Debug.Log(DateTime.Now.ToString(log_prefix) + string.Format(format, obj));
    }
    #endregion

    static bool _initLoged = false;

    public static void InitLog()
    {
        if (_initLoged)
            return;
        _initLoged = true;
        // 512 * 1000 = 512000, compared with the value FileTool.GetFileSize reports.
        int max_size = (512) * 1000;
        foreach (LogType type in _enableLogs)
        {
            var filePath = Path.Combine(_logPath, type.ToString());
            if (FileTool.GetFileSize(filePath) > max_size)
                FileTool.DeleteFile(filePath);
        }
    }

    static int _sendErrror = 0;
    /// <summary>
    /// Only queues the message; the file writes happen later in OnGUI.
    /// </summary>
    static void HandleLog(string logString, string stackTrace, LogType type)
    {
        if (!_enableLogs.Contains(type))
            return;
        var data = ObjectPool.GetInstance<LogData>();
        data.type = type;
        data.time = DateTime.Now.ToString(log_prefix);
        data.msg = logString ?? "";
        data.stackTrace = stackTrace;
        _logs.Add(data);
    }

    void Awake()
    {
        InitLog();
        // Each Logger that wakes adds its own handler, while the queue it fills is static and
        // shared.
        Application.logMessageReceived += HandleLog;
    }

    StringBuilder _ts = new StringBuilder();
    void OnGUI()
    {
        bool show = true;
        show = false;
        if (show)
        {
            var gs = new GUIStyle();
            gs.normal.textColor = new Color(0, 0, 0.5f);
            gs.normal.textColor = new Color(1, 1, 0);
            gs.fontSize = 22;
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), _ts.ToString(), gs);
        }

        // Each queued entry is written as time, message and stack trace on separate lines to a
        // file named after its type, such as log/Error. Write failures are ignored, and every
        // entry is returned to the pool before the queue is cleared.
        int count = _logs.Count;
        if (count < 1) return;
        for (int i = 0; i < count; i++)
        {
            var data = _logs[i];
            try
            {
                var logType = data.type.ToString();
                FileTool.WriteAllText(_logPath + "/" + logType, data.time + "\n" + data.msg + "\n" + data.stackTrace, true);
            }
            catch (Exception)
            { }

            if (show)
            {
                _ts.Insert(0, data.type + ":" + data.msg);
                if (_ts.Length > 2000)
                {
                    _ts.Remove(2000, _ts.Length - 2000);
                }
            }

            ObjectPool.ReturnInstance(data);
        }
        _logs.Clear();
    }

    static long _lastTime = 0;
    static long _startTime = 0;
    static StringBuilder times = new StringBuilder();

    /// <summary>
    /// The first call after a reset only records the start and returns the current time itself.
    /// Later calls append "dec:gap,"; for example, marks at 1000 and 1250 ms append "load:250,".
    /// </summary>
    public static long SetTimeGap(string dec = null)
    {
        long now = (long)(Time.realtimeSinceStartup * 1000);
        long dtime = now - _lastTime;
        if (_lastTime == 0) _startTime = now;
        else
            times.Append(string.Format("{0}:{1},", dec, dtime));

        _lastTime = now;
        return dtime;
    }

    /// <summary>
    /// Gives the trace with start, end and total milliseconds, then resets all three timing fields
    /// so the next SetTimeGap starts a new trace.
    /// </summary>
    public static string GetTimes()
    {
        long end_now = (long)(Time.realtimeSinceStartup * 1000);
        string info = string.Format("{0},start={1},end={2},useSum:{3}", times.ToString(), _startTime, end_now, end_now - _startTime);
        times.Length = 0;
        _lastTime = 0;
        _startTime = 0;
        return info;
    }

    /// <summary>
    /// Uses LogWarning, so nothing is printed below the INFO level.
    /// </summary>
    public static void TimesShow()
    {
        LogWarning(GetTimes());
    }
}
