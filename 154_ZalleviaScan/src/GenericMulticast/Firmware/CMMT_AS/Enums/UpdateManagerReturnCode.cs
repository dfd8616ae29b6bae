/*
 * Lists the result codes of one firmware update run in numeric bands. Zero means one step
 * succeeded, the 100s cover missing or invalid update inputs, the 200s cover connection and
 * session failures, the 600s cover frame header checks, and each later step has its own band up to
 * 1201.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum UpdateManagerReturnCode
    {
        /// <summary>
        /// UpdateStepOk is zero, so a default-initialized value of this type reads as a successful
        /// step.
        /// </summary>
        UpdateStepOk = 0,

        #region UpdateManager related

        MissingPrerequisites = 100,
        MissingIpAddress = 101,
        InvalidPortNumber = 102,
        SlotNumberNotSupported = 103,
        InvalidBufferSize = 104,
        ByteArrayContentMissing = 105,

        #endregion

        #region CommunicationManager related (200-299)

        UnableToConnect = 200,
        ConnectTimeout = 201,
        NotConnected = 202,
        RequestResponseFailed = 203,
        LoginFailed = 204,
        LogoutFailed = 205,

        #endregion

        EngPVersionNotSupported = 300,
        BufferSizeNotSupported = 400,
        DeviceInfoNotSupported = 500,
        DeviceInfoFailed = 501,

        #region EngPHeader related

        EngPHeaderParseFailed = 600,
        EngPHeaderTooShort = 601,
        EngPHeaderProtocolVersionNotSupported = 602,
        EngPHeaderWrongCommunicationState = 603,
        EngPHeaderAcknowledgeIncorrect = 604,
        EngPHeaderIncorrectPackageId = 605,
        EngPHeaderIncorrectPayloadLength = 606,
        EngPHeaderIncorrectMethodeAddress = 607,
        EngpHeaderIncorrectBlockCount = 608,

        #endregion

        WriteFileStartFailed = 700,
        WriteFileFailed = 800,
        WriteFileEndFailed = 900,
        ExecuteFirmwareUpdateFailed = 1000,
        DisconnectFailed = 1100,

        /// <summary>
        /// These two values describe the outcome of the whole run, apart from the per-step codes
        /// above.
        /// </summary>
        UpdateProcessSuccess = 1200,
        UpdateProcessFailed = 1201
    }
}
