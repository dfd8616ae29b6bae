using System;
using System.Globalization;
using Microsoft.Win32;

namespace Zallevia.Sys.Persistance
{
    /// <summary>
    /// Stores values in the current user's registry below a root key (Mono keeps it under ~/.mono/registry).
    /// </summary>
    public class StorageRegistry : IStorage
    {
        private readonly string rootPath;

        public StorageRegistry(string rootPath)
        {
            this.rootPath = rootPath ?? string.Empty;
        }

        public string RootPath
        {
            get { return rootPath; }
        }

        private string GetPath(string relativePath)
        {
            return string.IsNullOrEmpty(relativePath) ? rootPath : rootPath.TrimEnd('\\') + "\\" + relativePath.Replace('/', '\\');
        }

        private void Store(string relativePath, string key, object value)
        {
            using (var regKey = Registry.CurrentUser.CreateSubKey(GetPath(relativePath)))
                regKey.SetValue(key, value);
        }

        private object Load(string relativePath, string key)
        {
            using (var regKey = Registry.CurrentUser.OpenSubKey(GetPath(relativePath)))
                return regKey == null ? null : regKey.GetValue(key);
        }

        public void StoreIntValue(string relativePath, string key, int value)
        {
            Store(relativePath, key, value);
        }

        public void StoreBoolValue(string relativePath, string key, bool value)
        {
            Store(relativePath, key, value.ToString());
        }

        public void StoreStringValue(string relativePath, string key, string value)
        {
            Store(relativePath, key, value ?? string.Empty);
        }

        public bool TryLoadIntValue(string relativePath, string key, ref int value)
        {
            var o = Load(relativePath, key);
            int result;
            if (o == null || !int.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                return false;
            value = result;
            return true;
        }

        public bool TryLoadBoolValue(string relativePath, string key, ref bool value)
        {
            var o = Load(relativePath, key);
            bool result;
            if (o == null || !bool.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), out result))
                return false;
            value = result;
            return true;
        }

        public bool TryLoadStringValue(string relativePath, string key, ref string value)
        {
            var o = Load(relativePath, key);
            if (o == null)
                return false;
            value = Convert.ToString(o, CultureInfo.InvariantCulture);
            return true;
        }

        public bool Exists(string relativePath, string key)
        {
            return Load(relativePath, key) != null;
        }

        public void Dispose()
        {
        }
    }
}
