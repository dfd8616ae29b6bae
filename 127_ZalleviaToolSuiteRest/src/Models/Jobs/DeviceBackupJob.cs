/*
 * Backs up a scanned device to a file and returns that file as the job result. Run looks the
 * device up by id in the last scan results, streams its backup into the file at BackupFilePath and
 * feeds progress into the job state. GetResultInternal reads the same path back, so both methods
 * rely on the path staying fixed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class DeviceBackupJob : Job
    {
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;
        internal string BackupFilePath { get; }

        public DeviceBackupJob(string backupFilePath, ScanService scanService, Guid deviceId)
        {
            BackupFilePath = backupFilePath;
            _scanService = scanService;
            _deviceId = deviceId;
        }

        /// <summary>
        /// Without a caller path, the backup goes to the system temp folder under a random file
        /// name, giving each job its own name.
        /// </summary>
        public DeviceBackupJob(ScanService scanService, Guid deviceId)
            : this(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), scanService, deviceId)
        {
        }

        protected override async Task Run()
        {
            var backupRestoreInterface = _scanService
                .GetLastScanResultById(_deviceId)
                .Device
                .GetDeviceFunction<IBackupRestore>();

            if (backupRestoreInterface == null)
            {
                throw new ServiceNotAvailableException(
                    "The device does not support the IBackupRestore interface.");
            }

            // FileMode.Create creates the file or truncates an existing one; because of the
            // nesting, the backup stream is disposed before the file.
            using (var file = File.Open(BackupFilePath, FileMode.Create))
            using (var stream =
                     await backupRestoreInterface.BackupAsync(
                         new KeyValuePair<string, string>[0],
                         new Progress<int>(i => State = State.ChangeProgress(i))))
            {
                stream.CopyTo(file);
            }
        }

        protected override JobResult GetResultInternal()
        {
            using (var file = File.OpenRead(BackupFilePath))
            using (var mem = new MemoryStream())
            {
                file.CopyTo(mem);
                // Only the file name, not its directory, is returned with the bytes, and the whole
                // file is held in memory.
                return new FileJobResult(Path.GetFileName(BackupFilePath), mem.ToArray());
            }
        }
    }
}
