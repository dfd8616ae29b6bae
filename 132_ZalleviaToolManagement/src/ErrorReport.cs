/*
 * Holds the details of a reported error. The protected setters let only derived types, such as
 * PluginErrorReport, fill them.
 */
using System;

namespace Zallevia.ToolManagement
{
    public abstract class ErrorReport
    {
        public string Message { get; protected set; }

        public string StackTrace { get; protected set; }
        
        public string ExceptionType { get; protected set; }

        public Exception Exception { get; protected set; }
    }
}
