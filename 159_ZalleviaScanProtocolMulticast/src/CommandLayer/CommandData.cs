/*
 * Wraps one received segment together with the header that was sent, exposing the reply's header,
 * payload, remote endpoint and bound address, and builds an Error description from the reply on
 * first request.
 */
using System.Linq;
using System.Net;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.SegmentLayer;
using Zallevia.Sys.Runtime.InteropServices;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    /// <summary>
    /// Represents the data received from a command execution.
    /// </summary>
    public class CommandData
    {
        private Error _error;

        private SegmentData SegmentData { get; set; }

        public IHeader SentHeader { get; private set; }

        public EndPoint RemoteEndPoint
        {
            get { return SegmentData.RemoteEndPoint; }
        }

        public IPAddress IPAddressBounded
        {
            get { return SegmentData.IPAddressBounded; }
        }

        public IHeader Header
        {
            get { return SegmentData.Header; }
        }

        public byte[] Data
        {
            get { return SegmentData.Data; }
        }

        public Error Error
        {
            get
            {
                // Built once and then cached. A nonzero ErrorCode with a non-empty payload
                // converts the payload to an Error. Without a payload, a generic Error takes the
                // code's absolute value, so ErrorCode -5 gives code 5 and the text shows -5. An
                // ErrorCode of zero gives code 0.
                if (_error == null && SegmentData != null && SegmentData.Header.ErrorCode != 0 && Data != null &&
                    Data.Length != 0)
                    _error = (Error) Marshal.ToObject(Data, typeof(Error));
                if (_error == null && SegmentData != null && SegmentData.Header.ErrorCode != 0)
                {
                    var errorCode = (uint) (SegmentData.Header.ErrorCode < 0
                        ? SegmentData.Header.ErrorCode*-1
                        : SegmentData.Header.ErrorCode);
                    _error = new Error(errorCode,
                        string.Format("No specific device error available [Code:{0}]", SegmentData.Header.ErrorCode));
                }
                return _error ?? (_error = new Error(0, "No error reported"));
            }
        }

        internal CommandData(SegmentData segmentData, IHeader sentHeader)
        {
            SegmentData = segmentData;
            SentHeader = sentHeader;
        }
    }
}
