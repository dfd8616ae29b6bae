namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// A key/value entry of a device file (data storage, role, tool group, re-init group) with its file origin.
    /// </summary>
    public class KeyValueFileInfoWrapper<TKey, TValue> : FileInfoWrapper
    {
        public KeyValueFileInfoWrapper(TKey key, TValue value, FileSourceEnum fileSourceEnum)
            : base(fileSourceEnum)
        {
            Key = key;
            Value = value;
        }

        public KeyValueFileInfoWrapper(TKey key, TValue value, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict)
            : base(isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; }

        public TValue Value { get; }
    }
}
