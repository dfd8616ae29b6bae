namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection tests for None and reports any other value by name. The
    /// other names and the numbers are chosen because no file names them.
    /// </summary>
    public enum FileSystemError
    {
        None = 0,
        FileNotFound = 1,
        DirectoryNotFound = 2,
        FileExists = 3,
    }
}
