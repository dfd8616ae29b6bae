/*
 * Wraps a named MessageHandler with one method per message severity. Each method goes through Log,
 * which adds any extra detail in parentheses. Messages logged as user information can later be
 * read back as strings, and Clear empties the handler.
 */
using Zallevia.Data;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Scan
{
    public class ScanLogger
    {
        private MessageHandler MessageHandler { get; }

        /// <summary>
        /// enabledDebug decides whether the handler echoes debug output to the console.
        /// </summary>
        public ScanLogger(string name, bool enabledDebug = false)
        {
            MessageHandler = new MessageHandler(name)
            {
                EnableDebugConsoleOutput = false,
            };

            MessageHandler.EnableDebugConsoleOutput = enabledDebug;
        }

        private void Log(MessageType type, string information, string additionalInformation = null)
        {
            // For example, "Scan done" with "3 devices" becomes "Scan done (3 devices)". Null or
            // empty detail leaves the text unchanged.
            string message = string.IsNullOrEmpty(additionalInformation) ? information : information + $" ({additionalInformation})";
            MessageHandler.AddMessage(type, message);
        }

        public void LogInformation(string information, string additionalInformation = null) => Log(MessageType.Information, information, additionalInformation);

        public void LogDebug(string information, string additionalInformation = null) => Log(MessageType.Debug, information, additionalInformation);

        public void LogWarning(string information, string additionalInformation = null) => Log(MessageType.Warning, information, additionalInformation);

        public void LogError(string information, string additionalInformation = null) => Log(MessageType.Error, information, additionalInformation);

        public void LogUserInfo(string information, string additionalInformation = null) => Log(MessageType.User, information, additionalInformation);

        public void Clear() => MessageHandler.Clear();

        public IReadOnlyCollection<string> GetUserInfo() { 
            // Returns a new list holding only the User-type messages, each turned into text
            // through ToString.
            var userMessages = MessageHandler.GetMessages(MessageType.User);
            var list = userMessages.Select(message => message.ToString()).ToList();
            return list;
        }
    }
}
