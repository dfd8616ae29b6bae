/*
 * Restores a scanned device from backup bytes given at construction. Run finds the device's
 * backup-restore function by id and throws ServiceNotAvailableException when the device has none.
 * It feeds the bytes to RestoreAsync as a stream while reporting progress into the job state, and
 * the result is a fixed OK.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class DeviceRestoreJob : Job
    {
        private byte[] _backupData;
        private readonly ScanService _scanService;
        private readonly Guid _deviceId;

        public DeviceRestoreJob(byte[] backupData, ScanService scanService, Guid deviceId)
        {
            _backupData = backupData;
            _scanService = scanService;
            _deviceId = deviceId;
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

            // The MemoryStream wraps the byte array without copying it and stays open until
            // RestoreAsync has completed.
            using (var backupStream = new MemoryStream(_backupData))
            {
                // An empty key-value array is passed, and each progress report replaces State with
                // a state carrying that value.
                await backupRestoreInterface.RestoreAsync(
                    backupStream,
                    new KeyValuePair<string, string>[0],
                    new Progress<int>(p => State = State.ChangeProgress(p)));
            }
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult("OK");
        }
    }
}
