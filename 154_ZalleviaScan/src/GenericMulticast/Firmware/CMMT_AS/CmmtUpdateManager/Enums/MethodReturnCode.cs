/*
 * Sixteen-bit return codes of controller methods, where 0 means success and the other codes fall
 * into numeric bands.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums
{
    public enum MethodReturnCode : ushort
    {
        MrcOk = 0,
        MrcInternalError = 1,
        MrcBusy = 2,
        MrcLocked = 3,
        /// <summary>
        /// Codes from 1001 up concern data access and value checks.
        /// </summary>
        MrcDataNotAvailable = 1001,
        MrcNotWriteable = 1002,
        MrcNotReadable = 1003,
        MrcAccessDenied = 1004,
        MrcInvalidValueLength = 1005,
        MrcInvalidValueType = 1006,
        MrcOutOfRange = 1007,
        /// <summary>
        /// Codes from 2001 up concern slots and files, and 2004 is not assigned.
        /// </summary>
        MrcSlotEmpty = 2001,
        MrcSlotNotAvailable = 2002,
        MrcFileSizeSlotTooSmall = 2003,
        MrcFileNotValid = 2005,
        /// <summary>
        /// Codes 3001 to 3009 concern trace channels and triggers.
        /// </summary>
        MrcInvalidChannelNumber = 3001,
        MrcNoChannelDataAvailable = 3002,
        MrcTraceStillRunning = 3003,
        MrcInvalidIndexRequest = 3004,
        MrcInvalidTraceSelection = 3005,
        MrcInvalidTriggerSelection = 3006,
        MrcInvalidTraceConfiguration = 3007,
        MrcInvalidTriggerConfiguration = 3008,
        MrcInvalidTriggerEvent = 3009,
        /// <summary>
        /// 4001 is the only code in its band.
        /// </summary>
        MrcInvalidAxisSelector = 4001
    }
}
