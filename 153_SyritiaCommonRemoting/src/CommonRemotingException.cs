/*
 * Root of the remoting exception hierarchy. Static helpers walk an exception's InnerException
 * chain to its last link and return that exception, cast it to a requested type, or pull the error
 * code out of a SocketException found there.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization;

namespace Syritia.CommonRemoting {
    [Serializable()]
    public class CommonRemotingException : Exception {

        public CommonRemotingException() {
        }

        public CommonRemotingException(string message) : base(message) {
        }

        public CommonRemotingException(string message, Exception inner) : base(message, inner) {
        }

        /// <summary>
        /// Only the innermost exception is inspected, so a SocketException higher up the chain is
        /// ignored and 0 comes back. A null argument throws NullReferenceException on the first
        /// InnerException access.
        /// </summary>
        public static int GetInnerSocketError(Exception e)
        {
            Exception e2 = e;

            while (e2.InnerException != null)
            {
                e2 = e2.InnerException;
            }

            SocketException socketException = e2 as SocketException;
            if (socketException != null)
            {
                return socketException.ErrorCode;
            }

            return 0;
        }


        public static Exception GetMostInnerException(Exception e)
        {
            Exception e2 = e;

            while (e2.InnerException != null)
            {
                e2 = e2.InnerException;
            }

            return e2;
        }


        /// <summary>
        /// Returns null when the innermost exception is not a T, because the cast uses as.
        /// </summary>
        public static T GetMostInnerException<T>(Exception e) where T : class
        {
            return GetMostInnerException(e) as T;
        }

        protected CommonRemotingException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
