using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibility to make backups or restore backups to a given device instance.
    /// </summary>
    public interface IBackupRestore : IDeviceFunction
    {
        /// <summary>
        /// Indicates the default options used when creating backuping or restoring a device.
        /// </summary>
        KeyValuePair<string, string>[] DefaultOptions { get; }

        /// <summary>
        /// Returns a data stream read from the device instance matching the provided details. All
        /// returned data are storable and could be restored back to the device.
        /// <param name="options">Optional options.</param>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// <returns>A data stream containing the backup data. May return null if failure occurred.</returns>
        /// </summary>
        Task<Stream> BackupAsync(KeyValuePair<string, string>[] options, IProgress<int> progress);

        /// <summary>
        /// Restores back up from previously read data to given device.
        /// <param name="backupData">Backup.</param>
        /// <param name="options">Optional options.</param>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// </summary>
        Task RestoreAsync(Stream backupData, KeyValuePair<string, string>[] options, IProgress<int> progress);

        /// <summary>
        /// Can be used to display a list of chooseable backup options.
        /// </summary>
        /// <returns>Backup options</returns>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        Task<KeyValuePair<string, string>[]> GetAvailableOptionsAsync(IProgress<int> progress);
    }
}
