/*
 * Frame handler for raw byte frames. Conversion in both directions returns the same array, and
 * CheckResponse decides whether a received frame answers a given request.
 */
using System.Collections.Concurrent;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    public class RawFrameHandler : IFrameHandler<byte[]>
    {
        static public RawFrameHandler Default { get; } = new RawFrameHandler();

        private RawFrameHandler()
        {
        }

        public byte[] ToFrame(byte[] frameData)
        {
            return frameData;
        }

        public byte[] ToFrameData(byte[] frame)
        {
            return frame;
        }

        public bool CheckResponse(byte[] request, byte[] response)
        {
            const int HEADER_START_INDEX = 2;
            const int HEADER_END_INDEX = 18;

            // The response must carry the request's service id with the Response flag OR'd in.
            var reqServiceId = SmiFrameHelper.GetServiceId(request) | ServiceId.Response;
            var resServiceId = SmiFrameHelper.GetServiceId(response);

            if (resServiceId != reqServiceId)
            {
                return false;
            }

            // Bytes 2 through 18 (17 bytes) must also match, so both arrays need at least 19 bytes
            // or indexing throws.
            for (var i = HEADER_START_INDEX; i <= HEADER_END_INDEX; i++)
            {
                if (request[i] != response[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
