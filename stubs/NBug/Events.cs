// Stand-in for NBug's event types (the crash reporter is not served): what the custom dialog is shown and what it answers.
using System;
using NBug.Enums;

namespace NBug.Core.UI
{
    public enum ExecutionFlow { ContinueExecution, BreakExecution }

    public enum SendReport { Send, DoNotSend }

    public struct UIDialogResult
    {
        public UIDialogResult(ExecutionFlow execution, SendReport report)
        {
            Execution = execution;
            Report = report;
        }

        public ExecutionFlow Execution { get; }

        public SendReport Report { get; }
    }
}

namespace NBug.Events
{
    using NBug.Core.UI;

    public class CustomUIEventArgs : EventArgs
    {
        public CustomUIEventArgs(UIMode uiMode, Exception exception, string report)
        {
            UIMode = uiMode;
            Exception = exception;
            Report = report;
        }

        public UIMode UIMode { get; }

        public Exception Exception { get; }

        /// <summary>The report text: time, application and the exception.</summary>
        public string Report { get; }

        public UIDialogResult Result { get; set; }
    }
}
