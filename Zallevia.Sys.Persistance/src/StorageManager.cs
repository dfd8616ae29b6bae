using System;

namespace Zallevia.Sys.Persistance
{
    /// <summary>
    /// The process-wide storage of settings; without a storage nothing is persisted and loads find nothing.
    /// </summary>
    public static class StorageManager
    {
        public static IStorage Storage { get; set; }

        /// <summary>
        /// Loads a persisted setting's value from the storage; keeps the current value when none is stored.
        /// </summary>
        public static bool LoadValue(Setting setting)
        {
            if (Storage == null || setting == null || !setting.Persist)
                return false;
            var type = setting.Type;
            if (type == typeof(bool))
            {
                var b = false;
                if (!Storage.TryLoadBoolValue(setting.RelativePath, setting.Key, ref b))
                    return false;
                setting.SetValue(b);
                return true;
            }
            if (type == typeof(int) || type.IsEnum)
            {
                var i = 0;
                if (!Storage.TryLoadIntValue(setting.RelativePath, setting.Key, ref i))
                    return false;
                setting.SetValue(type.IsEnum ? Enum.ToObject(type, i) : i);
                return true;
            }
            var s = string.Empty;
            if (!Storage.TryLoadStringValue(setting.RelativePath, setting.Key, ref s))
                return false;
            setting.SetValue(s);
            return true;
        }

        public static void StoreValue(Setting setting)
        {
            if (Storage == null || setting == null)
                return;
            var type = setting.Type;
            if (type == typeof(bool))
                Storage.StoreBoolValue(setting.RelativePath, setting.Key, setting.GetBoolValue());
            else if (type == typeof(int) || type.IsEnum)
                Storage.StoreIntValue(setting.RelativePath, setting.Key, setting.GetIntValue());
            else
                Storage.StoreStringValue(setting.RelativePath, setting.Key, setting.GetStringValue());
        }

        public static void StoreBoolValue(string relativePath, string key, bool value)
        {
            if (Storage != null)
                Storage.StoreBoolValue(relativePath, key, value);
        }

        public static void StoreIntValue(string relativePath, string key, int value)
        {
            if (Storage != null)
                Storage.StoreIntValue(relativePath, key, value);
        }

        public static void StoreStringValue(string relativePath, string key, string value)
        {
            if (Storage != null)
                Storage.StoreStringValue(relativePath, key, value);
        }

        public static bool LoadStringValue(string relativePath, string key, ref string value)
        {
            return Storage != null && Storage.TryLoadStringValue(relativePath, key, ref value);
        }

        public static bool LoadIntValue(string relativePath, string key, ref int value)
        {
            return Storage != null && Storage.TryLoadIntValue(relativePath, key, ref value);
        }

        public static bool LoadBoolValue(string relativePath, string key, ref bool value)
        {
            return Storage != null && Storage.TryLoadBoolValue(relativePath, key, ref value);
        }

        public static bool Exists(string relativePath, string key)
        {
            return Storage != null && Storage.Exists(relativePath, key);
        }
    }
}
