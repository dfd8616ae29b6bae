namespace Arp.Hardware.RealTimeClock.Services.Internal
{
    /// <summary>
    /// Written from its callers (INtpConfigInternalService returns it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum NtpConfigError
    {
    }
}
