namespace Arp.Hardware.RealTimeClock.Services.Internal
{
    /// <summary>
    /// INtpConfigInternalService returns it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum NtpConfigError
    {
    }
}
