/*
 * One-byte acknowledge codes; 0 means no error.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    /// <summary>
    /// Values run 0x00 to 0x0B, then jump to 0x0F, so a byte of 0x0C to 0x0E casts to a value with
    /// no name.
    /// </summary>
    public enum ControllerAckType : byte
    {
        NoError = 0x00,
        UnknownError = 0x01,
        InvalidState = 0x02,
        InvalidLength = 0x03,
        InvalidMethodAddress = 0x04,
        InvalidBlockCount = 0x05,
        InvalidRequest = 0x06,
        InvalidData = 0x07,
        InvalidProtocolVersion = 0x08,
        InvalidSessionId = 0x09,
        SessionExpired = 0x0A,
        AccessDenied=0x0B,
        InternalTechError=0x0F
    }
}
