/*
 * Byte-sized acknowledgement codes from a controller, where 0 means no error and values 1 to 6
 * name failures.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums
{
    public enum ControllerAckType : byte
    {
        NoError = 0,
        UnknownError = 1,
        InvalidState = 2,
        InvalidLength = 3,
        InvalidMethodAddress = 4,
        InvalidBlockCount = 5,
        InvalidRequest = 6
    }
}
