/*
 * Wraps a log4net logger and adds overloads that take a message factory, so the message is only
 * built when its level is enabled. The constructors fetch the logger, by name or by type, from the
 * repository of the assembly that calls them. An instance method trims the current stack trace,
 * and a static one turns any value, null included, into log text.
 */
using System;
using System.Linq;
using log4net;
using log4net.Core;

namespace Zallevia.FunctionTool.IOLinkServices
{
    public class Log : LogImpl
    {
        /// <summary>
        /// GetCallingAssembly is evaluated inside this constructor, so the repository follows the
        /// assembly that creates the Log, not this one.
        /// </summary>
        public Log(string name) : base(LoggerManager.GetLogger(System.Reflection.Assembly.GetCallingAssembly(), name))
        {
        }

        public Log(Type type) : base(LoggerManager.GetLogger(System.Reflection.Assembly.GetCallingAssembly(), type))
        {
        }

        /// <summary>
        /// The delegate is never called when debug is off, so costly formatting is skipped; every
        /// overload below works the same way for its level.
        /// </summary>
        public void Debug(Func<object> createMessage)
        {
            if (IsDebugEnabled)
            {
                Debug(createMessage());
            }
        }

        public void Warn(Func<object> createMessage)
        {
            if (IsWarnEnabled)
            {
                Warn(createMessage());
            }
        }

        public void Info(Func<object> createMessage)
        {
            if (IsInfoEnabled)
            {
                Info(createMessage());
            }
        }

        public void Info(Func<object> createMessage, Exception ex)
        {
            if (IsInfoEnabled)
            {
                Info(createMessage(), ex);
            }
        }

        public void Error(Func<object> createMessage)
        {
            if (IsErrorEnabled)
            {
                Error(createMessage());
            }
        }

        public void Error(Func<object> createMessage, Exception ex)
        {
            if (IsErrorEnabled)
            {
                Error(createMessage(), ex);
            }
        }

        public void Fatal(Func<object> createMessage)
        {
            if (IsFatalEnabled)
            {
                Fatal(createMessage());
            }
        }

        public void Fatal(Func<object> createMessage, Exception ex)
        {
            if (IsFatalEnabled)
            {
                Fatal(createMessage(), ex);
            }
        }

        public string GetStackTrace()
        {
            // The first three lines of the trace, the frames nearest this call, are dropped so the
            // result starts closer to the caller.
            var stack = Environment.StackTrace.Split('\n').Skip(3).ToArray();
            return string.Join("\n", stack);
        }


        public static string GetLogString(object obj)
        {
            // Gives "<null>" both for a null object and for a ToString that returns null.
            return obj?.ToString() ?? "<null>";
        }
    }
}
