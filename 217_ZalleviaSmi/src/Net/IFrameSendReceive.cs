/*
 * Sends one SMI request frame and asynchronously returns its response frame, with optional
 * cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Smi.Net
{
    public interface IFrameSendReceive
    {
        Task<Frame.SmiFrame> SendReceiveAsync(Frame.SmiFrame req, CancellationToken ct = default);
    }
}
