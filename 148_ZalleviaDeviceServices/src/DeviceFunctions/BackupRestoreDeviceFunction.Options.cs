using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    // BackupAsync and RestoreAsync read the options (User, Password) from the Headers, which hold
    // them with the device type's defaults.
    partial class BackupRestoreDeviceFunction
    {
        /// <summary>
        /// The options a backup or restore takes: the device's user and password, filled with the
        /// defaults of its backup service.
        /// </summary>
        public Task<KeyValuePair<string, string>[]> GetAvailableOptionsAsync(IProgress<int> progress)
        {
            return Task.Run(() =>
            {
                var options = Headers;
                progress?.Report(100);
                return options;
            });
        }
    }
}
