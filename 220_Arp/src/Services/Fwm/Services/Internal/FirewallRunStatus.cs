namespace Arp.Services.Fwm.Services.Internal
{
    /// <summary>
    /// Used by IFirewallManagementService.Set/GetFirewallStatus. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum FirewallRunStatus
    {
    }
}
