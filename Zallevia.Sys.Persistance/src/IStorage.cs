// 148 OptionStorage implements IStorage; 080, 163 and 294 set StorageRegistry as the storage.
using System;

namespace Zallevia.Sys.Persistance
{
    /// <summary>
    /// Where persisted settings live: values by relative path and key.
    /// </summary>
    public interface IStorage : IDisposable
    {
        void StoreIntValue(string relativePath, string key, int value);

        void StoreBoolValue(string relativePath, string key, bool value);

        void StoreStringValue(string relativePath, string key, string value);

        bool TryLoadIntValue(string relativePath, string key, ref int value);

        bool TryLoadBoolValue(string relativePath, string key, ref bool value);

        bool TryLoadStringValue(string relativePath, string key, ref string value);

        bool Exists(string relativePath, string key);
    }
}
