using System.Threading.Tasks;

namespace Zallevia.Engt.Contract.Communication
{
    /// <summary>
    /// Interface for the Engt-to-device communication channel.
    /// Responsible for sending Engt requests and returning a response or error.
    /// </summary>
    public interface IEngtComChannel
    {
        /// <summary>
        /// Sends an Engt request and returns the response or an error.
        /// </summary>
        /// <param name="addressPath">
        /// The logical address path of the target device.
        /// </param>
        /// <param name="engtRequest">The request to send.</param>
        /// <param name="ct">Cancellation token (optional, default: none).</param>
        /// <returns>
        /// Task containing the result of the send operation (success or error).
        /// </returns>
        Task<IEngtResult<EngtResponse>> SendAsync(
            LogicAddressPath addressPath,
            EngtRequest engtRequest,
            System.Threading.CancellationToken ct = default);
    }
}
