/*
 * Result codes for the steps of an update process. A value of 0 marks one successful step, while
 * 1100 marks success of the whole process.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums
{
    public enum UpdateManagerReturnCode
    {
        UpdateStepOk = 0,
        /// <summary>
        /// Codes 100 to 105 cover missing or invalid settings, and each later hundred belongs to
        /// one step, from connecting through disconnecting.
        /// </summary>
        MissingPrerequisites = 100,
        MissingIpAddress = 101,
        InvalidPortNumber = 102,
        SlotNumberNotSupported = 103,
        InvalidBufferSize = 104,
        ByteArrayContentMissing = 105,
        UnableToConnect = 200,
        RequestResponseFailed = 201,
        EngPVersionNotSupported = 300,
        BufferSizeNotSupported = 400,
        EngPHeaderParseFailed = 500,
        WriteFileStartFailed = 600,
        WriteFileFailed = 700,
        WriteFileEndFailed = 800,
        ExecuteFirmwareUpdateFailed = 900,
        DisconnectFailed = 1000,
        UpdateProcessSuccess = 1100
    }
}
