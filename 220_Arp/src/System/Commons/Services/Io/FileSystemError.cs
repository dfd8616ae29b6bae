namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection tests for None and reports any other
    /// value by name; the controller stand-in answers with the others); the checkout does not hold
    /// it. The numbers are this build's.
    /// </summary>
    public enum FileSystemError
    {
        None = 0,
        FileNotFound = 1,
        DirectoryNotFound = 2,
        FileExists = 3,
    }
}
