/*
 * Event arguments carrying one text message, set once when constructed.
 */
using System;

namespace Zallevia.Scan.Net
{
    public class MessageEventArgs : EventArgs
    {
        public string Message { get; }

        public MessageEventArgs(string message)
        {
            Message = message;
        }
    }
}
