/*
 * Defines the security exception of the remoting library and a more specific sequence-overflow
 * exception derived from it. Both have the usual four constructors, including the protected one
 * used by serialization.
 */
using System;
using Syritia.CommonRemoting.Internal;
using System.Runtime.Serialization;

namespace Syritia.CommonRemoting.Security
{
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class CommonRemotingSecurityException : Exception
    {
        public CommonRemotingSecurityException(string message) : base (message) { }
        /// <summary>
        /// Required alongside [Serializable] so the exception can be rebuilt from serialized data.
        /// </summary>
        protected CommonRemotingSecurityException(SerializationInfo info, StreamingContext context) 
            : base(info, context) { }
        public CommonRemotingSecurityException() { }
        public CommonRemotingSecurityException(string message, Exception inner) 
            : base (message, inner) { }
    }

    /// <summary>
    /// It derives from CommonRemotingSecurityException, so a handler for the base type also catches
    /// this one.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class CommonRemotingSequenceOverflowException : CommonRemotingSecurityException
    {
        public CommonRemotingSequenceOverflowException(string message) : base(message) { }
        protected CommonRemotingSequenceOverflowException(SerializationInfo info, StreamingContext context) 
            : base(info, context) { }
        public CommonRemotingSequenceOverflowException() { }
        public CommonRemotingSequenceOverflowException(string message, Exception inner) 
            : base(message, inner) { }
    }
}
