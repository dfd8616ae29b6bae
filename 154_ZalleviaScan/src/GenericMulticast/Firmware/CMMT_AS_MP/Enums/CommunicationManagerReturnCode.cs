/*
 * Lists result codes for the multiprotocol communication layer. Unknown is -1, Success is 0, and
 * failures are numbered upward across connection, header-check and transfer steps.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum CommunicationManagerReturnCode
    {
        Unknown = -1,
        Success = 0,

        #region CommunicationManager related

        NotConnected = 1,
        AlreadyConnected = 2,
        NoIpAddress = 3,
        ConnectTimeout = 4,
        UnableToConnect = 5,
        /// <summary>
        /// Value 6 is not assigned, so the numbers are not contiguous.
        /// </summary>
        RequestResponseFailed = 7,
        InvalidIpAddress = 8,
        CannotSetIpAddressWhileConnected = 9,
        LoginFailed = 10,

        #endregion


        #region EngPHeader related

        /// <summary>
        /// These header codes share names with the 600 band of UpdateManagerReturnCode but use 11
        /// to 19, so casting between the two enums does not map them.
        /// </summary>
        EngPHeaderParseFailed = 11,
        EngPHeaderTooShort = 12,
        EngPHeaderProtocolVersionNotSupported = 13,
        EngPHeaderWrongCommunicationState = 14,
        EngPHeaderAcknowledgeIncorrect = 15,
        EngPHeaderIncorrectPackageId = 16,
        EngPHeaderIncorrectPayloadLength = 17,
        EngPHeaderIncorrectMethodAddress = 18,
        EngPHeaderIncorrectBlockCount = 19,

        #endregion

        LogoutFailed = 20,
        GetBufferSizeFailed = 21,
        ReadValueFailed = 22,
        ReadValueArrayFailed = 23,
        WriteStartFailed = 24,
        WriteDataFailed = 25,
        WriteEndFailed = 26,

        ExecuteFirmwareUpdateFailed = 27,
        GetFirmwarePackageVersionFailed = 28,

        /// <summary>
        /// Gathering the controller information failed.
        /// </summary>
        FailedToGatherControllerInfo = 33,
        /// <summary>
        /// From here the values leave numeric order: FailedToGatherControllerInfo is 33 while the
        /// codes below run from 29 to 32. Any mapping between numbers and names must use the
        /// assigned values, not the declaration order.
        /// </summary>
        FailedToTransferFirmwareFile = 29,
        FirmwareFileNotFound = 30,
        ConnectAndLoginFailed = 31,
        RequestExclusiveDataWriteAccessFailed = 32
    }
}
