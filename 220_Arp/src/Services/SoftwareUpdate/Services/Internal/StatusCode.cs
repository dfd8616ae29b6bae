namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// ISoftwareUpdateService and ISoftwareManagerService return it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum StatusCode
    {
    }
}
