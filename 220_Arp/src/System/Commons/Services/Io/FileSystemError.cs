namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection tests for None and reports any other
    /// value by name); the checkout does not hold it. The other values are the controller's.
    /// </summary>
    public enum FileSystemError
    {
        None = 0,
    }
}
