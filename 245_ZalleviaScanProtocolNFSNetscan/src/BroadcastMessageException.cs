/*
 * Carries the nonzero acknowledge byte a device returned, exposed read-only through ErrorCode,
 * alongside the message.
 */
using System;

namespace Zallevia.Scan.Protocol.NFSNetscan
{
    public class BroadcastMessageException : Exception
    {
        public BroadcastMessageException(string message, byte errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public byte ErrorCode { get; private set; }
    }
}
