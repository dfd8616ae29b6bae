/*
 * Bus protocol or control options for a controller, with Undefined as the zero default.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Enums
{
    public enum BusprotocolAndControlType
    {
        Undefined,
        CanOpen,
        EtherCat,
        EthernetIp,
        Profinet,
        DigitalIo,
    }
}
