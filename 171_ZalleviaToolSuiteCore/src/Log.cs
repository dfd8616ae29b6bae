/*
 * Wraps a log4net logger chosen by the calling assembly and a name or type. It adds overloads that
 * take a message factory, so the message is built only when its level is enabled. It also offers a
 * trimmed stack trace and a null-tolerant text conversion.
 */
using System;
using System.Linq;
using System.Reflection;
using log4net.Core;

namespace Zallevia.ToolSuite.Core
{
    public class Log : LogImpl
    {
        /// <summary>
        /// GetCallingAssembly is evaluated in this constructor, so the logger is looked up for the
        /// assembly that creates the Log rather than this one.
        /// </summary>
        public Log(string name)
            : base(LoggerManager.GetLogger(Assembly.GetCallingAssembly(), name))
        {
        }

        public Log(Type type)
            : base(LoggerManager.GetLogger(Assembly.GetCallingAssembly(), type))
        {
        }

        #region Expression Overloads ...

        /// <summary>
        /// The factory runs only after the level check, so costly formatting is skipped when debug
        /// output is off; its result goes to the base overload that takes an object.
        /// </summary>
        public void Debug(Func<object> createMessage)
        {
            if (!IsDebugEnabled)
            {
                return;
            }
            Debug(createMessage());
        }

        public void Warn(Func<object> createMessage)
        {
            if (!IsWarnEnabled)
            {
                return;
            }
            Warn(createMessage());
        }

        public void Warn(Func<object> createMessage, Exception ex)
        {
            if (!IsWarnEnabled)
            {
                return;
            }
            Warn(createMessage(), ex);
        }

        public void Info(Func<object> createMessage)
        {
            if (!IsInfoEnabled)
            {
                return;
            }
            Info(createMessage());
        }

        public void Info(Func<object> createMessage, Exception ex)
        {
            if (!IsInfoEnabled)
            {
                return;
            }
            Info(createMessage(), ex);
        }

        public void Error(Func<object> createMessage)
        {
            if (!IsErrorEnabled)
            {
                return;
            }
            Error(createMessage());
        }

        public void Error(Func<object> createMessage, Exception ex)
        {
            if (!IsErrorEnabled)
            {
                return;
            }
            Error(createMessage(), ex);
        }

        public void Fatal(Func<object> createMessage)
        {
            if (!IsFatalEnabled)
            {
                return;
            }
            Fatal(createMessage());
        }

        public void Fatal(Func<object> createMessage, Exception ex)
        {
            if (!IsFatalEnabled)
            {
                return;
            }
            Fatal(createMessage(), ex);
        }

        #endregion

        public string GetStackTrace()
        {
            // The first three lines of Environment.StackTrace are dropped so the result starts
            // nearer the caller. Splitting on '\n' alone leaves any '\r' at line ends, and joining
            // with "\n" keeps it.
            var stackTrace = Environment.StackTrace.Split('\n').Skip(3).ToArray();
            return string.Join("\n", stackTrace);
        }

        /// <summary>
        /// Returns "&lt;null&gt;" both for a null object and when its ToString returns null.
        /// </summary>
        public static string GetLogString(object obj) => obj?.ToString() ?? "<null>";
    }
}
