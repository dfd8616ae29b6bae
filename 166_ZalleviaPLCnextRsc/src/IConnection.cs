/*
 * Public contract of one device connection obtained from IConnectionManager. It covers reading and
 * writing licenses, listing license containers and product items, updating and querying firmware,
 * and installing, uninstalling and listing apps. Every operation is asynchronous and takes an
 * optional cancellation token.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using Zallevia.PLCnext.Rsc.Apps;

namespace Zallevia.PLCnext.Rsc
{
    public interface IConnection
    {
        bool IsConnected { get; }

        /// <summary>
        /// The containerId and firmCode pair matches the ContainerId and FirmCode of a
        /// LicenseContainerInfo from ReadContainersAsync.
        /// </summary>
        Task<string> ReadLicenseAsync(string containerId, UInt32 firmCode, CancellationToken ct = default(CancellationToken));
        Task WriteLicenseAsync(string content, CancellationToken ct = default(CancellationToken));

        Task<LicenseContainerInfo[]> ReadContainersAsync(CancellationToken ct = default(CancellationToken));
        Task<ProductItem[]> ReadProductItemsAsync(string containerId, UInt32 firmCode, CancellationToken ct = default(CancellationToken));

        Task UpdateFirmwareAsync(Stream stream, IProgress<int> progress = null, CancellationToken ct = default(CancellationToken));
        Task<string> GetFirmwareVersionAsync(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// The app package is read from the stream; progress reports are optional.
        /// </summary>
        Task InstallAppAsync(Stream stream,
            IProgress<int> progress = null, CancellationToken ct = default(CancellationToken));
        Task UninstallAppAsync(string identifier, CancellationToken ct = default(CancellationToken));
        Task<AppInfo[]> GetInstalledAppsAsync(CancellationToken ct = default(CancellationToken));
    }
}
