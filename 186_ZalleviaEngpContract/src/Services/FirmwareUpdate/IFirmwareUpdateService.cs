using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.FirmwareUpdate
{
	/// <summary>
	///     Service context, which provides operations to conduct firmware update tasks.
	/// </summary>
	public interface IFirmwareUpdateService
	{
		/// <summary>
		///     Updates the current gateway with its current local OELM modules.
		/// </summary>
		/// <param name="gatewayDevice">The gateway device.</param>
		/// <param name="zalleviaFirmwarePackage">Stream to the Zallevia Firmware Package (".ffwp").</param>
		/// <param name="disableFirmwareCheck">Specifies if a firmware check should be performed before the update.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="gatewayDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="progress">Progress updates of the update process.</param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The update result - with the update log if available.</returns>
		Task<IEngpServiceResultExt<UpdateFirmwareResult>> UpdateFirmwareAllAsync(
			IEngpDevice gatewayDevice,
			Stream zalleviaFirmwarePackage,
			bool disableFirmwareCheck = false,
			EngpMethodTarget? target = default,
			IProgress<FirmwareUpdateProgress>? progress = default,
			CancellationToken ct = default);

		/// <summary>
		///     Updates a gateway or AP system according to the provided <see cref="FirmwareUpdateSpecificationByOffset" />.
		/// </summary>
		/// <param name="gatewayDevice">The gateway device.</param>
		/// <param name="zalleviaFirmwarePackage">Stream to the Zallevia Firmware Package (".ffwp").</param>
		/// <param name="updateSpecification">The update specification.</param>
		/// <param name="disableFirmwareCheck">Specifies if a firmware check should be performed before the update.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="gatewayDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="progress">Progress updates of the update process.</param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The update result - with the update log if available.</returns>
		Task<IEngpServiceResultExt<UpdateFirmwareResult>> UpdateFirmwareAsync(
			IEngpDevice gatewayDevice,
			Stream zalleviaFirmwarePackage,
			FirmwareUpdateSpecificationByOffset[] updateSpecification,
			bool disableFirmwareCheck = false,
			EngpMethodTarget? target = null,
			IProgress<FirmwareUpdateProgress>? progress = default,
			CancellationToken ct = default);
	}
}
