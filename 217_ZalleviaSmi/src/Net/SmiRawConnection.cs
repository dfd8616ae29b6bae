using System.Threading;
using System.Threading.Tasks;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    /// <summary>
    ///     A byte based connection to a SMI controller.
    ///     <seealso cref="RawFrameHandler"/>.
    /// </summary>
    public class SmiRawConnection : SmiConnection<byte[]>, IFrameSendReceive
    {

        /// <summary>
        /// The client exchanges complete frame byte arrays, including the 2-byte size prefix.
        /// </summary>
        internal SmiRawConnection(System.Func<object, Task> disconnectAsync, SmiClient<byte[]> client) : base(disconnectAsync, client)
        {
        }

        /// <summary>
        ///     Asynchronously sends a <paramref name="frame" /> frame to the device and,
        ///     waits for the response.
        /// </summary>
        /// <param name="frame">Request frame</param>
        /// <param name="ct">Token to cancel the request</param>
        /// <returns><see cref="SmiFrame" /> response frame</returns>
        public async Task<SmiFrame> SendReceiveAsync(SmiFrame frame, CancellationToken ct)
        {
            var requestFrameData = SmiFrameHandler.Default.ToFrameData(frame);

            var responseFrameData = await SendReceiveAsync(requestFrameData, ct);

            var response = SmiFrameHandler.Default.ToFrame(responseFrameData);

            return response;
        }
    }
}
