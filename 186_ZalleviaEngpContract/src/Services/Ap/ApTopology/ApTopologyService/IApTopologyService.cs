using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Contract.Services.Ap.ApTopology.ApTopologyService
{
	/// <summary>
	///     Service context, which provides operations to scan the AP system's network.
	/// </summary>
	public interface IApTopologyService
	{
		/// <summary>
		///     Performs an AP system network topology scan.
		/// </summary>
		/// <param name="engpDevice">The gateway device.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="engpDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="scanProgress">The scan progress. Optional. Will only produce values if a topology scan both takes longer than a heart beat and supports heart beat signaling.</param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The scan result. Let the architecture handle its errors, interpret the bitmask.</returns>
		Task<IEngpServiceResultExt<ApTopology>> ScanTopologyAsync(IEngpDevice engpDevice, EngpMethodTarget? target = null, IProgress<BasicProgressData>? scanProgress = default, CancellationToken ct = default);
	}
}
