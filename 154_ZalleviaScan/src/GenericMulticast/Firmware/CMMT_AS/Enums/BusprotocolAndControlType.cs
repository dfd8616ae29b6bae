/*
 * Numeric codes for bus protocol and control variants, with 0 as Undefined.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum BusprotocolAndControlType
    {
        Undefined = 0x00,
        CanOpen = 0x01,
        EtherCat = 0x02,
        EthernetIp = 0x03,
        Profinet = 0x04,
        DigitalIo = 0x05
    }
}
