// Stand-in for UnityEngine's Debug and logger (engine not available): messages go to Console.Out as
// "[Log] ...", "[Warning] ...", "[Error] ..." and to Application.logMessageReceived(Threaded).
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }
    public interface ILogger : ILogHandler
    {
        bool logEnabled { get; set; }
    }
    internal sealed class DebugLogger : ILogger
    {
        readonly ILogHandler m_handler;
        public DebugLogger(ILogHandler logHandler) { m_handler = logHandler; }
        public bool logEnabled { get; set; } = true;
        public void LogFormat(LogType logType, Object context, string format, params object[] args) { if (logEnabled) m_handler.LogFormat(logType, context, format, args); }
        public void LogException(Exception exception, Object context) { if (logEnabled) m_handler.LogException(exception, context); }
    }

    public static class Debug
    {
        sealed class Handler : ILogHandler
        {
            /// <summary>
            /// The context object is ignored here, while Unity uses it to highlight that object
            /// when the console message is selected.
            /// </summary>
            public void LogFormat(LogType t, Object context, string format, params object[] args)
            {
                string msg = args == null || args.Length == 0 ? format : string.Format(format, args);
                string trace = t == LogType.Log ? "" : ShortTrace();
                Application.Emit(msg, trace, t);
            }
            public void LogException(Exception e, Object context) => Application.Emit(e.GetType().Name + ": " + e.Message, e.StackTrace == null ? "" : e.StackTrace + "\n", LogType.Exception);
        }
        static string ShortTrace()
        {
            var frames = new StackTrace(3, false).GetFrames();
            var sb = new System.Text.StringBuilder();
            foreach (var f in frames)
            {
                var m = f.GetMethod();
                if (m?.DeclaringType == null || m.DeclaringType.Namespace == "System" || m.DeclaringType.Assembly == typeof(Debug).Assembly) continue;
                sb.Append(m.DeclaringType.FullName).Append(':').Append(m.Name).Append("()\n");
                if (sb.Length > 2000) break;
            }
            return sb.ToString();
        }

        public static ILogger unityLogger { get; } = new DebugLogger(new Handler());
        /// <summary>
        /// This is fixed at true here, while in Unity it is true only in the Editor and in
        /// development builds.
        /// </summary>
        public static bool isDebugBuild => true;

        static string Str(object m) => m == null ? "Null" : m.ToString();
        public static void Log(object message) => unityLogger.LogFormat(LogType.Log, null, "{0}", Str(message));
        public static void LogFormat(string format, params object[] args) => unityLogger.LogFormat(LogType.Log, null, format, args);
        public static void LogWarning(object message) => unityLogger.LogFormat(LogType.Warning, null, "{0}", Str(message));
        public static void LogError(object message) => unityLogger.LogFormat(LogType.Error, null, "{0}", Str(message));
        public static void LogException(Exception exception) => unityLogger.LogException(exception, null);
        public static void LogException(Exception exception, Object context) => unityLogger.LogException(exception, context);
    }
}

namespace UnityEngine
{
    public class UnityException : Exception
    {
        /// <summary>
        /// Unity's UnityException also has constructors taking a message and an inner exception;
        /// this stub has only the parameterless one.
        /// </summary>
        public UnityException() { }
    }
}
