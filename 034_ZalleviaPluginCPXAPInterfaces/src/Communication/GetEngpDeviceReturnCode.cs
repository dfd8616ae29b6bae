/*
 * Outcome codes for getting an Engp device; Ok is zero, and every other member names the step that
 * failed.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    public enum GetEngpDeviceReturnCode
    {
        Ok,
        FailedToResolveEngtAddressPath,
        FailedToGetSupportedBufferSize,
        FailedToGetSupportedFileServiceType,
        FailedToReadApddFromDevice,
        FailedToParseApdd,
        ApddDoesNotMatchDevice,
        FailedToReadFirmwareVersion
    }
}
