using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Contract.Services.Ap
{
	/// <summary>
	///     Service contract that handles APSystem specific EngpMethod invocations.
	/// </summary>
	public interface IApSystemService
	{
		/// <summary>
		///     Sets the the <see cref="ApSystemState"/> of an AP.
		/// </summary>
		/// <param name="gatewayDevice">The Gateway that shall be used in order to transmit Eng-p packages.</param>
		/// <param name="state">The to be set <see cref="ApSystemState"/> .</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget"/>. If target is null, the target from the <paramref name="gatewayDevice"/> will be
		///     automatically generated.
		/// </param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns><see cref="IEngpServiceResultExt"/></returns>
		Task<IEngpServiceResultExt<ApSystemState>> SetApSystemStateAsync(IEngpDevice gatewayDevice, ApSystemState state, EngpMethodTarget? target = null, CancellationToken ct = default);

		/// <summary>
		///     Gets the <see cref="ApSystemState"/> of an AP.
		/// </summary>
		/// <param name="gatewayDevice">The Gateway that shall be used in order to transmit Eng-p packages</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget"/>. If target is null, the target from the <paramref name="gatewayDevice"/> will be
		///     automatically generated.
		/// </param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns><see cref="IEngpServiceResultExt"/></returns>
		Task<IEngpServiceResultExt<ApSystemState>> GetApSystemStateAsync(IEngpDevice gatewayDevice, EngpMethodTarget? target = null, CancellationToken ct = default);
	}
}
