/*
 * Global on/off switches for each log level, all on by default. Each level method runs its
 * callback only while its switch is on, so building the message costs nothing when the level is
 * off.
 */
using System;

namespace Zallevia.ToolSuite.SDK
{
    public static class LogHelper
    {
        #region Logging utility

        public static bool IsDebugEnabled { get; set; } = true;

        public static bool IsInfoEnabled { get; set; } = true;

        public static bool IsErrorEnabled { get; set; } = true;

        public static bool IsFatalEnabled { get; set; } = true;

        public static bool IsWarnEnabled { get; set; } = true;


        public static void Debug(Action logAction)
        {
            if (IsDebugEnabled)
                logAction();
        }


        public static void Info(Action logAction)
        {
            if (IsInfoEnabled)
                logAction();
        }


        public static void Error(Action logAction)
        {
            if (IsErrorEnabled)
                logAction();
        }


        public static void Fatal(Action logAction)
        {
            if (IsFatalEnabled)
                logAction();
        }


        public static void Warn(Action logAction)
        {
            if (IsWarnEnabled)
                logAction();
        }

        /// <summary>
        /// Gives "&lt;null&gt;" for null, so log text can be built without a null check.
        /// </summary>
        public static string GetLogString(object obj)
        {
            return obj != null ? obj.ToString() : "<null>";
        }

        #endregion
    }
}
