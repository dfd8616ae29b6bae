namespace Arp
{
    /// <summary>
    /// The OS control, real-time clock and UPS diagnosis services import it from
    /// Arp.Hardware.Commons.Modules; the device control service's firmware update returns it to
    /// Zallevia.PLCnext.Rsc, which imports Arp. None is the value the callers test for; the other
    /// values are the controller's.
    /// </summary>
    public enum AccessErrorCode
    {
        None = 0,
    }
}
