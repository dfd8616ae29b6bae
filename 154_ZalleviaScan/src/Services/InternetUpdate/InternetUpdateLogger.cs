/*
 * Sends internet-update log entries through one shared MessageHandler, created once in the static
 * constructor. Log formats the layer, function and message as tab-separated columns with
 * BuildLogString, then passes that text, the protocol error count and the exception to AddMessage.
 */
using System;
using System.Text;
using Zallevia.Data;

namespace Zallevia.Scan.Services.InternetUpdate
{
    public static class InternetUpdateLogger
    {
        static InternetUpdateLogger()
        {
            // Console debug output is turned off when the handler is created, and every Log call
            // goes through this one instance.
            MessageHandler = new MessageHandler("InternetUpdate")
            {
                EnableDebugConsoleOutput = false
            };
        }

        public static MessageHandler MessageHandler { get; }

        public static void Log(MessageType messageType, string layer, string function, string message, int protocolErrors = 0, Exception exception = null)
        {
            MessageHandler.AddMessage(messageType, BuildLogString(new StringBuilder(), layer, function, message).ToString(),
                protocolErrors, exception);
        }

        /// <summary>
        /// Each column gets a leading tab, so the text starts with a tab. The message is
        /// right-padded with spaces to at least 50 characters, so "ok" becomes "ok" plus 48 spaces.
        /// A null message throws at PadRight.
        /// </summary>
        public static StringBuilder BuildLogString(StringBuilder builder, string layer, string function, string message)
        {
            return builder.Append('\t')
                .Append(layer)
                .Append('\t')
                .Append(function)
                .Append('\t')
                .Append(message.PadRight(50));
        }
    }
}
