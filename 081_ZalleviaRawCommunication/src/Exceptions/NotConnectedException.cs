/*
 * Signals that a send was attempted without an open connection. Text passed to the second
 * constructor is kept only in Msg and never reaches Exception.Message.
 */
namespace Zallevia.RawCommunication.Exceptions
{
    using System;

    public class NotConnectedException : Exception
    {
        private readonly string message;
        public NotConnectedException()
        {
        }

        public NotConnectedException(string msg)
        {
            this.message = msg;
        }

        public string Msg
        {
            get
            {
                return message;
            }
        }
    }
}
