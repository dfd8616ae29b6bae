namespace Arp.System.Acf.Services.Internal
{
    /// <summary>
    /// Written from its callers (IProcessManagerService); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum LibraryInfoKind
    {
    }
}
