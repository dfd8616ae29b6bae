namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Written from its callers (ISoftwareUpdateService and ISoftwareManagerService return it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum StatusCode
    {
    }
}
