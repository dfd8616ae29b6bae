namespace Arp.Hardware.Commons.Modules
{
    /// <summary>
    /// Written from its callers (the OS control, real-time clock and UPS diagnosis services return
    /// it); the checkout does not hold it. Its members are the controller's and nothing here reads
    /// them.
    /// </summary>
    public enum AccessErrorCode
    {
    }
}
