namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Messages of the long path classes.
    /// </summary>
    internal static class Strings
    {
        internal static readonly string FileTooLong = "The file is too long. This operation is currently limited to supporting files less than 2 gigabytes in size.";
    }
}
