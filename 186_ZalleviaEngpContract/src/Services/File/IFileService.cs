using System;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.File
{
	/// <summary>
	///     Service context, which provides operations to invoke eng-p file operation methods.
	/// </summary>
	[PublicAPI]
	public interface IFileService
	{
		/// <summary>
		///     Determines what file service profile(s) are supported by the engineering server.
		/// </summary>
		/// <param name="engpDevice">The gateway device.</param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="engpDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The GetFileServiceType <see cref="GetFileServiceTypeResult" />.</returns>
		Task<IEngpServiceResultExt<GetFileServiceTypeResult>> GetFileServiceTypeAsync(IEngpDevice engpDevice, EngpMethodTarget? target = default, CancellationToken ct = default);

		/// <summary>
		///     Provides the ability to read a file from e.g.: an AP system.
		/// </summary>
		/// <param name="engpDevice">The target device.</param>
		/// <param name="fileName">The filename.</param>
		/// <param name="dataBlockSize">
		///     Optional. If value is null, the service internally invokes the Sys::GetBufferSize method, where the bufferSize value
		///     is deducted by 64, giving room for eng-p metadata.
		/// </param>
		/// <param name="target">
		///     An optional <see cref="EngpMethodTarget" />. If target is null, the target from the <paramref name="engpDevice" /> will be
		///     automatically generated.
		/// </param>
		/// <param name="readFileProgress">The progress parameter for progress consumers listening on file read updates.</param>
		/// <param name="ct">System cancellation token.</param>
		/// <returns>The received data in the consumer provided window.</returns>
		[ItemCanBeNull]
		Task<IEngpServiceResultExt<byte[]>> ReadFileAsync(
			IEngpDevice engpDevice,
			string fileName,
			ushort? dataBlockSize,
			EngpMethodTarget? target = default,
			IProgress<byte>? readFileProgress = default,
			CancellationToken ct = default);
	}
}
