/*
 * Extension methods that read values out of raw frame buffers by offset, with Try variants that
 * report failure and throwing variants built on them. Multibyte values are read with BitConverter
 * and passed through ByteOrder.Swap on little-endian hosts. The service ID is read from offset 19
 * and the frame length from the first two bytes of a frame.
 */
using System;
using Zallevia.Smi.Data;
using Zallevia.ToolSuite.SDK.Data;

#nullable enable


namespace Zallevia.Smi.Frame
{
    public static class SmiFrameHelper
    {
        public static ServiceId GetServiceId(this byte[] frame)
        {
            if (frame.TryGetServiceId(out ServiceId serviceId)) return serviceId;

            throw new InvalidOperationException($"Unable to detect valid service ID in given frame buffer");
        }

        public static bool TryGetServiceId(this byte[] frame, out ServiceId serviceId)
        {
            // Only values defined in ServiceId count; an undefined value or a buffer shorter than
            // 21 bytes gives Unknown and false. Example: for a 20-byte buffer, offset 19 is past
            // the last valid start 18, so the read fails.
            if (frame.TryGetUInt16(19, out ushort serviceValue) && Enum.IsDefined(typeof(ServiceId), (int) serviceValue))
            {
                serviceId = (ServiceId) serviceValue;
                return true;
            }

            serviceId = ServiceId.Unknown;
            return false;
        }

        public static bool TryGetByte(this byte[] frameBuffer, int offset, out byte data, byte defaultValue = default)
        {
            // The bounds check keeps the indexer from throwing; an out-of-range offset returns
            // defaultValue and false instead.
            if (offset >= 0 && offset <= frameBuffer.Length - 1)
            {
                data = frameBuffer[offset];
                return true;
            }

            data = defaultValue;
            return false;
        }

        public static ushort GetUInt16(this byte[] frameBuffer, int offset)
        {
            if (frameBuffer.TryGetUInt16(offset, out ushort value)) return value;

            throw new ArgumentOutOfRangeException($"Invalid offset {offset} specified! (Buffer length = {frameBuffer.Length}");
        }

        public static bool TryGetUInt16(this byte[] frameBuffer, int offset, out ushort value, ushort defaultValue = default)
        {
            if (offset >= 0 && offset <= frameBuffer.Length - 2)
            {
                value = BitConverter.ToUInt16(frameBuffer, offset);
                if (BitConverter.IsLittleEndian) value = ByteOrder.Swap(value);

                return true;
            }

            value = defaultValue;
            return false;
        }

        public static bool TryGetUInt32(this byte[] frameBuffer, int offset, out uint value, uint defaultValue = default)
        {
            if (offset >= 0 && offset <= frameBuffer.Length - 4)
            {
                value = BitConverter.ToUInt32(frameBuffer, offset);
                if (BitConverter.IsLittleEndian) value = ByteOrder.Swap(value);

                return true;
            }

            value = defaultValue;
            return false;
        }


        public static bool TryGetFrameLength(this byte[] receiveBuffer, int offset, int length, out int frameLength)
        {
            // length is the count of valid bytes from offset, not the buffer size; with fewer than
            // two bytes there is no length field yet, so the caller waits for more data.
            if (length < 2)
            {
                frameLength = 0;
                return false;
            }

            ushort len = BitConverter.ToUInt16(receiveBuffer, offset);

            if (BitConverter.IsLittleEndian) len = ByteOrder.Swap(len);

            frameLength = len;
            return true;
        }
    }
}
