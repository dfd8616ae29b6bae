/*
 * Implements IExternalLogger by turning each message and its caller details into one text line and
 * passing it, at the same level, to a log adapter. The adapter comes from the injected ILogging
 * request on first use and is then cached. While Logging is not yet injected, each level method
 * drops its message without error.
 */
namespace Zallevia.Plugin.CPX_AP.Bootstrapper
{
#region  Usings

    using System.ComponentModel.Composition;

    using Zallevia.Common.Contract;
    using Zallevia.Common.Contract.Log;
    using Zallevia.Commissioning.Common;
    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.Commissioning.DataModel.Interfaces;
    using Zallevia.Plugin.CPX_AP.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces;
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
    using Zallevia.Plugin.UI.Controls.Interfaces;

#endregion  // Usings


    public class MessengerLogger : IExternalLogger
    {
        private ILogAdapter _logger;

        private string GetLogMsg(string text, string parentName = "", string methodName = "", string filePath = "", int lineNumber = 0)
        {
            // Example: GetLogMsg("Started", "Device", "Connect", "a.cs", 12) gives "Started
            // (Parent: Device, Method: Connect, File: a.cs, Line: 12)". Any argument left out
            // appears as an empty field, or as Line: 0.
            return string.Format("{0} (Parent: {1}, Method: {2}, File: {3}, Line: {4})", text, parentName, methodName, filePath, lineNumber);
        }

        /// <summary>
        /// The adapter is named by the runtime type's full name. While Logging is null the result
        /// is null and nothing is cached, so a later injection still takes effect on the next call.
        /// </summary>
        private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));

        /// <summary>
        /// Set by property injection. Until it is set, Logger stays null.
        /// </summary>
        [ExportEx(typeof(ILazyRequest<ILogging>))] public ILazyRequest<ILogging> Logging { get; set; }

        public void Debug(string text, string parentName = "", string methodName = "", string filePath = "", int lineNumber = 0)
        {
            // The null-conditional drops the message when no adapter is available. The other four
            // levels do the same.
            Logger?.Debug(GetLogMsg(text, parentName, methodName, filePath, lineNumber));
        }

        public void Info(string text, string parentName = "", string methodName = "", string filePath = "", int lineNumber = 0)
        {
            Logger?.Info(GetLogMsg(text, parentName, methodName, filePath, lineNumber));
        }

        public void Warn(string text, string parentName = "", string methodName = "", string filePath = "", int lineNumber = 0)
        {
            Logger?.Warn(GetLogMsg(text, parentName, methodName, filePath, lineNumber));
        }

        public void Error(string text, string parentName = "", string methodName = "", string filePath = "", int lineNumber = 0)
        {
            Logger?.Error(GetLogMsg(text, parentName, methodName, filePath, lineNumber));
        }

        public void Fatal(string text, string parentName = "", string methodName = "", string filePath = "", int lineNumber = 0)
        {
            Logger?.Fatal(GetLogMsg(text, parentName, methodName, filePath, lineNumber));
        }
    }
}
