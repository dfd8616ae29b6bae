using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Firmware update.
    /// </summary>
    public interface IAppInstall2 : IAppInstall, IDeviceFunction, IDisposable
    {
        /// <summary>
        /// Uninstalls an app.
        /// </summary>
        /// <param name="identifier">Name of App</param>
        /// <param name="ct">cancellation token</param>
        Task UninstallAppAsync(string identifier, CancellationToken ct = default);

        /// <summary>
        /// Reads all installed apps.
        /// </summary>
        /// <param name="ct">cancellation token</param>
        /// <returns>App info</returns>
        Task<AppInfo[]> GetInstalledAppsAsync(CancellationToken ct = default);
        
        /// <summary>
        /// Run firmware now.
        /// <param name="app">Method reads all data until end of file.</param>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// <param name="ct">cancellation token</param>
        /// </summary>
        Task InstallAppAsync(Stream app, IProgress<int> progress, CancellationToken ct = default);

        /// <summary>
        /// Checks an app for compatibility.
        /// </summary>
        /// <param name="app">Method reads all data until end of file.</param>
        /// <param name="progress">Progress of operation.</param>
        /// <param name="sha512">Hash sum</param>
        /// <param name="ct">cancellation token</param>
        Task<AppCheckResult> CheckAppAsync(Stream app, IProgress<int> progress, string sha512 = null, CancellationToken ct = default);
        
        /// <summary>
        /// Returns if the connection is established to the underlying device
        /// </summary>
        /// <param name="ct">cancellation token</param>
        /// <returns>true if connected</returns>
        Task<bool> IsConnectedAsync(CancellationToken ct);

        /// <summary>
        /// Connects to the underlying device
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <param name="ct">cancellation token</param>
        /// <returns></returns>
        Task ConnectAsync(string username, string password, CancellationToken ct);

        /// <summary>
        /// Disconnects from the underlying device if it is connected.
        /// </summary>
        /// <param name="ct">cancellation token</param>
        /// <returns></returns>
        Task DisconnectAsync(CancellationToken ct);
    }
}
