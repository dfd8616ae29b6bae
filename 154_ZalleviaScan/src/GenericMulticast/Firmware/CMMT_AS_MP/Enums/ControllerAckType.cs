/*
 * Names numeric acknowledgement codes; zero means no error and is the enum's default value.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum ControllerAckType
    {
        NoError                 = 0,
        UnknownError            = 1,
        InvalidState            = 2,
        InvalidLength           = 3,
        InvalidMethodAddress    = 4,
        InvalidBlockCount       = 5,
        InvalidRequest          = 6,
        InvalidData             = 7,
        InvalidProtocolVersion  = 8,
        InvalidSessionId        = 9,
        SessionExpired          = 10,
        AccessDenied            = 11,
        /// <summary>
        /// Codes 12 to 14 have no name, so casting them yields unnamed values.
        /// </summary>
        InternalTechError       = 15,
    }
}
