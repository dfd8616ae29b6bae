using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    // The class is partial and IBackupRestore.GetAvailableOptionsAsync is in no file of the checkout:
    // written from the options BackupAsync and RestoreAsync read (User, Password) and the Headers
    // that hold them with the device type's defaults.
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
