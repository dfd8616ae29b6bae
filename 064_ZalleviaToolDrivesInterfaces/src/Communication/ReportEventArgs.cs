using System;

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    /// <summary>
    /// After a Dfd Blockexecution we create a report with all information provided.
    /// This is for representing the report event with all necessary informations.
    /// This can be used when you need the execution result (the messages not the hard result) of the dfd interpreter.
    /// See DfdExecutor as an example
    /// </summary>
    public class ReportEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the ReportEventArgs.
        /// </summary>
        /// <param name="methodName">The method's name</param>
        /// <param name="headerKey">The Header to be displayed</param>
        /// <param name="contentKey">The Content to be displayed</param>
        /// <param name="logMessage">The Log message of the Report</param>
        /// <param name="stackTrace">The stackTrace if applicable</param>
        /// <param name="showWindow">Should a Window be shown?</param>
        public ReportEventArgs(
            string methodName,
            string headerKey,
            string contentKey,
            string logMessage,
            string stackTrace = null,
            bool showWindow = false)
        {
            // All values are fixed at construction; the properties have no setters.
            MethodName = methodName;
            HeaderKey = headerKey;
            ContentKey = contentKey;
            LogMessage = logMessage;
            // Null when the report was not caused by an exception.
            StackTrace = stackTrace;
            // Off by default, so reports are only logged unless the caller asks for a window.
            ShowWindow = showWindow;
        }

        /// <summary>
        /// The method name of the report.
        /// Dfd's method names normally look like this:
        /// [NAMESPACE:COMPOUNDID:CONTROL_SEQUENCE_ID]
        /// e.g. [DRV_CTRL_S1:0:10010050]
        /// </summary>
        public string MethodName { get; }

        /// <summary>
        /// Possible stack trace if the report was created because of an exception.
        /// </summary>
        public string StackTrace { get; }

        /// <summary>
        /// Should the message window be shown?
        /// </summary>
        public bool ShowWindow { get; }

        /// <summary>
        /// The Header for the Report Window
        /// </summary>
        public string HeaderKey { get; }

        /// <summary>
        /// The display text for the Report Window.
        /// </summary>
        public string ContentKey { get; }

        /// <summary>
        /// The text for the Logs.
        /// </summary>
        public string LogMessage { get; }
    }
}
