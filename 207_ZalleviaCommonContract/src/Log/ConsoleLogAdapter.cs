/*
 * Writes log entries to standard output, one WriteLine per call: each level method passes its
 * level tag to Log, and the exception overloads first append the exception message in parentheses
 * and, after a newline, its stack trace. The level flags inherited from LogAdapterBase are all
 * true, so no level is filtered.
 */
using System;
using System.Text;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract.Log
{
    [IgnoreType]
    public class ConsoleLogAdapter : LogAdapterBase
    {
        /// <summary>
        /// Written into every line; a null name adds nothing between the tabs.
        /// </summary>
        private readonly string _name;

        public ConsoleLogAdapter(string name)
        {
            _name = name;
        }

        public override void Debug(string message)
        {
            Log("DEBUG", message);
        }

        public override void Debug(string message, Exception exception)
        {
            // The exception must not be null; e.g. Debug("x", ex) writes "x (" plus ex.Message
            // plus ")", then the stack trace on the next line.
            Log("DEBUG", message + " (" + exception.Message + ")" + "\n" + exception.StackTrace);
        }


        public override void Info(string message)
        {
            Log("INFO", message);
        }

        public override void Info(string message, Exception exception)
        {
            Log("INFO", message + " (" + exception.Message + ")" + "\n" + exception.StackTrace);
        }


        public override void Warn(string message)
        {
            Log("WARN", message);
        }

        public override void Warn(string message, Exception exception)
        {
            Log("WARN", message + " (" + exception.Message + ")" + "\n" + exception.StackTrace);
        }


        public override void Error(string message)
        {
            Log("ERROR", message);
        }

        public override void Error(string message, Exception exception)
        {
            Log("ERROR", message + " (" + exception.Message + ")" + "\n" + exception.StackTrace);
        }

       
        public override void Fatal(string message)
        {
            Log("FATAL", message);
        }

        public override void Fatal(string message, Exception exception)
        {
            Log("FATAL", message + " (" + exception.Message + ")" + "\n" + exception.StackTrace);
        }

        private void Log(string type, string message)
        {
            var builder = new StringBuilder();
            // Tab-separated fields: local time formatted by the current culture, logger name,
            // level tag, message.
            builder.Append(DateTime.Now).Append("\t").Append(_name).Append("\t")
                    .Append(type).Append("\t").Append(message);

            Console.WriteLine(builder.ToString());
        }
    }
}
