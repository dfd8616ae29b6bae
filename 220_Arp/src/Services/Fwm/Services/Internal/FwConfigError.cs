namespace Arp.Services.Fwm.Services.Internal
{
    /// <summary>
    /// IFirewallManagementService returns it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum FwConfigError
    {
    }
}
