// Added by the scan helper: 159 MulticastLogger and 307 NetworkLogger call AddMessage(type, text, errorCode[, exception]).
using System;

namespace Zallevia.Data
{
    public static class ScanMessageHandlerExtensions
    {
        public static Message AddMessage(this MessageHandler handler, MessageType type, string text, int errorCode, Exception exception = null)
        {
            return handler.AddMessage(type, text, null, errorCode, exception);
        }
    }
}
