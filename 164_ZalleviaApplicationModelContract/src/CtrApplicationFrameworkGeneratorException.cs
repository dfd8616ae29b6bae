/*
 * Exception for generator failures that carries a CtrApplicationFrameworkGeneratorErrorCode and
 * keeps that code when the exception is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.ApplicationModel.Contract
{
    /// <summary>
    /// The serialization constructor restores ErrorCode, so a deserialized instance reports the
    /// same value as the original.
    /// </summary>
    [Serializable]
    public class CtrApplicationFrameworkGeneratorException : Exception
    {
        /// <summary>
        /// ErrorCode keeps the enum default, which is Unknown because Unknown is 0.
        /// </summary>
        public CtrApplicationFrameworkGeneratorException()
        {
        }

        /// <summary>
        /// Sets Unknown explicitly; only the overload that takes a message and a code records a
        /// specific code.
        /// </summary>
        public CtrApplicationFrameworkGeneratorException(string message)
            : base(message)
        {
            this.ErrorCode = CtrApplicationFrameworkGeneratorErrorCode.Unknown;
        }

        public CtrApplicationFrameworkGeneratorException(string message, CtrApplicationFrameworkGeneratorErrorCode errorCode)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }
        protected CtrApplicationFrameworkGeneratorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.ErrorCode = (CtrApplicationFrameworkGeneratorErrorCode)info.GetValue(nameof(ErrorCode), typeof(CtrApplicationFrameworkGeneratorErrorCode));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stores the code under the key nameof(ErrorCode), which is the same key the protected
            // constructor reads back, so renaming the property changes both sides. The base call
            // keeps the message and the other exception data.
            info.AddValue(nameof(ErrorCode), this.ErrorCode, typeof(CtrApplicationFrameworkGeneratorErrorCode));
        }
        public CtrApplicationFrameworkGeneratorErrorCode ErrorCode { get; }
    }
}
