/*
 * Gates logging by level: each method runs the caller's delegate only when that level's static
 * flag is true, so any message building inside the delegate is skipped when the level is off. All
 * five flags start true and are shared by every caller, with no locking.
 */
using System;

namespace Zallevia.ToolSuite.SDK
{
    public static class LogHelper
    {
        /// <summary>
        /// Turning a flag off skips invoking the delegate entirely, not just its output.
        /// </summary>
        public static bool IsDebugEnabled { get; set; } = true;
        public static bool IsInfoEnabled { get; set; } = true;
        public static bool IsErrorEnabled { get; set; } = true;
        public static bool IsFatalEnabled { get; set; } = true;
        public static bool IsWarnEnabled { get; set; } = true;

        /// <summary>
        /// A null logAction throws NullReferenceException only while the level is enabled; when
        /// disabled it is never touched.
        /// </summary>
        public static void Debug(Action logAction)
        {
            if (IsDebugEnabled)
            {
                logAction();
            }
        }

        public static void Info(Action logAction)
        {
            if (IsInfoEnabled)
            {
                logAction();
            }
        }

        public static void Error(Action logAction)
        {
            if (IsErrorEnabled)
            {
                logAction();
            }
        }

        public static void Fatal(Action logAction)
        {
            if (IsFatalEnabled)
            {
                logAction();
            }
        }

        public static void Warn(Action logAction)
        {
            if (IsWarnEnabled)
            {
                logAction();
            }
        }

        /// <summary>
        /// Null becomes the text "&lt;null&gt;" instead of throwing; any other object returns its
        /// own ToString result unchanged.
        /// </summary>
        public static string GetLogString(object obj)
        {
            if (obj == null)
            {
                return "<null>";
            }
            return obj.ToString();
        }
    }
}
