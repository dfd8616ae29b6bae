using System;

namespace Zallevia.Firmware.CIX
{
    /// <summary>
    /// Serial sequence layer of the CIX download: cuts a CIX message into segments of at most the
    /// maximum transmit length, each led by a sequence number and a flags byte (0x80 = last
    /// segment), hands them to the transmit callback, and reassembles received segments into a
    /// message for the receive callback. Transmission errors go to the error callback (1 = frame
    /// error, 2 = sequence error, 3 = buffer overflow).
    /// </summary>
    public class Serseq
    {
        private const int SegmentHeaderLength = 2;
        private const byte LastSegment = 0x80;

        private readonly byte[] _receiveBuffer;
        private readonly int _transmitBufferSize;
        private ushort _maxTransmitLength;
        private int _receiveLength;
        private byte _transmitSequence;
        private byte _receiveSequence;
        private bool _polling;
        private Action<byte> _errorCallback;
        private Func<byte[], ushort, int> _transmitCallback;
        private Func<byte[], ushort, int> _receiveCallback;

        public Serseq(int receiveBufferSize, int transmitBufferSize, ushort maxTransmitLength)
        {
            _receiveBuffer = new byte[receiveBufferSize];
            _transmitBufferSize = transmitBufferSize;
            setMaxTransmitLength(maxTransmitLength);
        }

        public int TransmitErrors { get; private set; }

        public void setMaxTransmitLength(ushort maxTransmitLength)
        {
            if (maxTransmitLength <= SegmentHeaderLength)
                throw new ArgumentOutOfRangeException(nameof(maxTransmitLength));
            _maxTransmitLength = maxTransmitLength;
        }

        public void reset()
        {
            _receiveLength = 0;
            _transmitSequence = 0;
            _receiveSequence = 0;
            TransmitErrors = 0;
        }

        public void setErrorCallback(Action<byte> callback) => _errorCallback = callback;

        public void setTransmitCallback(Func<byte[], ushort, int> callback) => _transmitCallback = callback;

        public void setReceiveCallback(Func<byte[], ushort, int> callback) => _receiveCallback = callback;

        /// <summary>
        /// In polling mode each transmitted segment is answered within the transmit callback
        /// (which calls <see cref="recv"/>); otherwise answers arrive on their own.
        /// </summary>
        public void setPolling(bool polling) => _polling = polling;

        public void send(byte[] data, ushort length)
        {
            if (length > _transmitBufferSize)
            {
                _errorCallback?.Invoke(3);
                return;
            }
            var payloadPerSegment = _maxTransmitLength - SegmentHeaderLength;
            var offset = 0;
            do
            {
                var chunk = Math.Min(payloadPerSegment, length - offset);
                var segment = new byte[chunk + SegmentHeaderLength];
                segment[0] = _transmitSequence++;
                segment[1] = (byte)(offset + chunk >= length ? LastSegment : 0);
                Buffer.BlockCopy(data, offset, segment, SegmentHeaderLength, chunk);
                var errorsBefore = TransmitErrors;
                _transmitCallback?.Invoke(segment, (ushort)segment.Length);
                if (_polling && TransmitErrors != errorsBefore)
                    return;
                offset += chunk;
            }
            while (offset < length);
        }

        public void recv(byte[] buffer, ushort length)
        {
            if (length < SegmentHeaderLength)
            {
                setXmitError();
                return;
            }
            if (buffer[0] != _receiveSequence)
            {
                _receiveLength = 0;
                _receiveSequence = (byte)(buffer[0] + 1);
                _errorCallback?.Invoke(2);
                return;
            }
            _receiveSequence++;
            var payload = length - SegmentHeaderLength;
            if (_receiveLength + payload > _receiveBuffer.Length)
            {
                _receiveLength = 0;
                _errorCallback?.Invoke(3);
                return;
            }
            Buffer.BlockCopy(buffer, SegmentHeaderLength, _receiveBuffer, _receiveLength, payload);
            _receiveLength += payload;
            if ((buffer[1] & LastSegment) == 0)
                return;
            var message = new byte[_receiveLength];
            Buffer.BlockCopy(_receiveBuffer, 0, message, 0, _receiveLength);
            _receiveLength = 0;
            _receiveCallback?.Invoke(message, (ushort)message.Length);
        }

        public void setXmitError()
        {
            TransmitErrors++;
            _errorCallback?.Invoke(1);
        }
    }
}
