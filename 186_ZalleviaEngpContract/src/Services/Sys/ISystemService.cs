using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.Sys
{
	/// <summary>
	///     Service context, which provides operations to invoke Sys EngpMethod operations.
	/// </summary>
	[PublicAPI]
	public interface ISystemService
	{
		/// <summary>
		///     Shows the maximum size that a received or sent EngpMethod buffer can have.
		/// </summary>
		/// <param name="engpDevice">The gateway device.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="engpDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The <see cref="GetBufferSizeResult" />.</returns>
		Task<IEngpServiceResultExt<GetBufferSizeResult>> GetBufferSizeAsync(IEngpDevice engpDevice, EngpMethodTarget? target = default, CancellationToken ct = default);

		/// <summary>
		///     Provides the ability to restart the EngpGateway device and its attached devices.
		///     After the execution of this method, the EngpGateway device will collect changes and restart the network.
		///     The device may take some time to restart.
		/// </summary>
		/// <param name="gatewayDevice">The gateway device.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="gatewayDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>Ok. If an error occurs, the device will respond with an error message. The request is not affected.</returns>
		Task<IEngpServiceResultExt> RestartSystemAsync(IEngpDevice gatewayDevice, EngpMethodTarget? target = default, CancellationToken ct = default);
	}
}
