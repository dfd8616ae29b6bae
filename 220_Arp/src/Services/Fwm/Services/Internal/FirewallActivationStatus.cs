namespace Arp.Services.Fwm.Services.Internal
{
    /// <summary>
    /// Written from its callers (IFirewallManagementService.Set/GetFirewallStatus); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum FirewallActivationStatus
    {
    }
}
