// 159 MulticastLogger and 307 NetworkLogger call AddMessage(type, text, errorCode[, exception]).
using System;

namespace Zallevia.Data
{
    public static class ScanMessageHandlerExtensions
    {
        public static Message AddMessage(this MessageHandler handler, MessageType type, string text, int errorCode, Exception exception = null)
        {
            return handler.AddMessage(type, text, null, errorCode, exception);
        }

        /// <summary>
        /// The queued messages of one type, oldest first (154's ScanLogger reads the user messages).
        /// </summary>
        public static Message[] GetMessages(this MessageHandler handler, MessageType type)
        {
            return Array.FindAll(handler.GetMessages(), message => message.Type == type);
        }
    }
}
