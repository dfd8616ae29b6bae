/*
 * Read-only event data for a command result: the sent and received headers, the local address, the
 * TTL, timeout and retry values used, the payload and a caller tag, with helpers that read error
 * details out of the payload.
 */
using System;
using System.Net;
using Zallevia.Scan.Protocol.Multicast.Packet;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    #region EventArgs

    public class CommandHandlerEventArgs : EventArgs
    {
        public IHeader SentHeader { get; private set; }
        public IHeader ReceivedHeader { get; private set; }
        public IPAddress IPAddress { get; private set; }
        public object Data { get; private set; }

        public bool CommandSucceded
        {
            // Any nonzero ErrorCode, positive or negative, counts as failure, and so does a
            // negative command number in the reply.
            get { return ReceivedHeader.Command >= 0 && ReceivedHeader.ErrorCode == 0; }
        }

        public int TTL { get; private set; }

        public int Timeout { get; private set; }

        public int Retry { get; private set; }

        public Error Error
        {
            // Error is only present when Data holds an Error object; otherwise ErrorDescription
            // falls back to a generic text and ErrorCode to zero.
            get { return Data as Error; }
        }

        public string ErrorDescription
        {
            get { return Error != null ? Error.ErrorDescription : string.Format("An unknown device error occured!"); }
        }

        public UInt32 ErrorCode
        {
            get { return (uint) (Error != null ? Error.ErrorCode : 0); }
        }

        public UInt32 HardwareTypeId
        {
            // These read the sent header, not the reply; the three checks below compare the sent
            // command number with 1, 2 and 3.
            get { return SentHeader.HardwareTypeId; }
        }

        public bool IsNetInformationUpload
        {
            get { return SentHeader.Command == 1; }
        }

        public bool IsNetInformationDownload
        {
            get { return SentHeader.Command == 2; }
        }

        public bool IsNetInformationDownloadWithReboot
        {
            get { return SentHeader.Command == 3; }
        }

        /// <summary>
        /// Gets a user defined tag entry.
        /// </summary>
        /// <value>The tag.</value>
        public object Tag { get; private set; }

        public CommandHandlerEventArgs(IHeader sentHeader, IHeader receivedHeader, IPAddress ipAddress, int ttl,
            int timeout, int retry, object data, object tag)
        {
            SentHeader = sentHeader;
            ReceivedHeader = receivedHeader;
            IPAddress = ipAddress;
            TTL = ttl;
            Timeout = timeout;
            Retry = retry;
            Data = data;
            Tag = tag;
        }
    }

    #endregion EventArgs
}
