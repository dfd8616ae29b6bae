/*
 * Lists outcomes of checking firmware against a controller. Unknown is -1 and Success is 0, while
 * 1 to 13 cover missing input, NOC code or file parse errors, wrong or unknown devices, and file
 * lookup or load failures.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum CompatibilityManagerReturnCode
    {
        Unknown = -1,
        Success = 0,

        #region CompatibilityManager related

        ParameterMissing = 1,
        NocCodeOrFileParseError = 2,
        NocCodeFileParseError = 3,
        FileIncompatible = 4,
        NocCodeIsNullOrEmpty = 5,
        NoCmmtControllerDetected = 6,
        NoCmmtMpControllerDetected = 7,
        UnknownMotorType = 8,
        FirmwareFileNotFound = 9,
        FailedToParseFirmwareFile = 10,
        FailedToParseNocCode = 11,
        FailedToReadFirmwareFile = 12,
        FirmwareFileNotLoaded = 13

        #endregion
    }
}
