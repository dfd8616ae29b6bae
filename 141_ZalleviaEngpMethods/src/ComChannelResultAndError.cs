/*
 * Defines the result a communication channel returns for a send: a byte[] result that can also
 * carry a ComChannelError. ProcessResponseImpl copies that error into the method result, but only
 * when the send failed. EngpEngtComChannelError is one such error and holds a numeric code.
 */
using System;

using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Parser.Interface;

namespace Zallevia.Engp.Methods
{
    public abstract class ComChannelError
    {
        protected abstract string ToStringImpl();

        /// <summary>
        /// Delegates to ToStringImpl, so every concrete error must supply its own text; for example
        /// EngpEngtComChannelError(5) prints "EngpEngtComChannelError, error code: 5".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringImpl();
        }
    }

    [Serializable]
    public class ComChannelResult : Result<byte[]>
    {
        public ComChannelResult(bool successful, byte[] data = null, LocalizedString message = default, ComChannelError error = null)
        {
            this.Successful = successful;
            this.Message = message;
            this.Data = data;
            Error = error;
        }

        public ComChannelError Error { get; }
    }

    public class EngpEngtComChannelError : ComChannelError
    {
        public EngpEngtComChannelError(ushort errorCode)
        {
            this.ErrorCode = errorCode;
        }

        public ushort ErrorCode { get; }

        protected override string ToStringImpl()
        {
            return $"{nameof(EngpEngtComChannelError)}, error code: {this.ErrorCode}";
        }
    }
}
