namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// Outcome of reading a package. Readers return 0 for a successful read.
    /// </summary>
    public enum ReaderResult
    {
        Success = 0,
        Ok = Success,
        Partial,
        PartiallyIncompatible,
        Incompatible,
        ModulesIncompatible,
        DeviceFamilyNotFound,
        InvalidData,
        Failed
    }
}
