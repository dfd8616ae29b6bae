// Used by Zallevia.Scan (ScanHandlerContainer) to read the machine-wide defaults an installation
// leaves in the registry (firmware repository, TTL, search time) before the user's own settings exist.
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Zallevia.Sys.Persistance
{
    /// <summary>
    /// Reads values below HKEY_LOCAL_MACHINE\&lt;root&gt;, the root being that of the registry storage in use
    /// (StorageManager.Storage); nothing is read when the storage is not a registry storage.
    /// </summary>
    public static class LocalMachineRegistryStorageHandler
    {
        private static object Load(string relativePath, string key)
        {
            var storage = StorageManager.Storage as StorageRegistry;
            if (storage == null || string.IsNullOrEmpty(storage.RootPath))
                return null;
            var path = string.IsNullOrEmpty(relativePath) ? storage.RootPath : storage.RootPath.TrimEnd('\\') + "\\" + relativePath.Replace('/', '\\');
            try
            {
                using (var regKey = Registry.LocalMachine.OpenSubKey(path))
                    return regKey == null ? null : regKey.GetValue(key);
            }
            catch (System.Security.SecurityException)
            {
                return null;
            }
        }

        public static bool TryLoadStringValue(string relativePath, string key, ref string value)
        {
            var o = Load(relativePath, key);
            if (o == null)
                return false;
            value = Convert.ToString(o, CultureInfo.InvariantCulture);
            return true;
        }

        public static bool TryLoadIntValue(string relativePath, string key, ref int value)
        {
            var o = Load(relativePath, key);
            int result;
            if (o == null || !int.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                return false;
            value = result;
            return true;
        }
    }
}
