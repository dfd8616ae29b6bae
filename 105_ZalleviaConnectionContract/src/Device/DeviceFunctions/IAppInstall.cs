using System;
using System.IO;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibility to get state of firmware update from devices.
    /// </summary>
    public interface IAppInstall : IDeviceFunction
    {
        /// <summary>
        /// Run firmware now.
        /// <param name="app">Method reads all data until end of file.</param>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// </summary>
        Task InstallAppAsync(Stream app, IProgress<int> progress);

        /// <summary>
        /// Get supported app file extensions separated by ';'.
        /// </summary>
        /// <returns>File extensions</returns>
        string[] GetFileExtensions();

        /// <summary>
        /// Checks an app for compatibility.
        /// </summary>
        /// <param name="app">Method reads all data until end of file.</param>
        /// <param name="progress">Progress of operation.</param>
        Task<AppCheckResult> CheckAppAsync(Stream app, IProgress<int> progress);
    }
}
