/*
 * Lists method result codes in bands: 0 to 3 for general outcomes, the 1000s for value access, and
 * the 2000s for file slots and transfers. The 3000s cover trace and trigger settings, the 4000s
 * axis and state, 5001 clearing, and the 9000s users and sessions.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum MethodReturnCode
    {
        /// <summary>
        /// MrcOk is zero, so a default-initialized value reads as success.
        /// </summary>
        MrcOk = 0x00,

        MrcInternalError = 0x01,

        MrcBusy = 0x02,

        MrcLocked = 0x03,

        /// <summary>
        /// The general codes are written in hex and the rest in decimal; 0x03 and 1001 are far
        /// apart, so range checks go by the listed bands.
        /// </summary>
        MrcDataNotAvailable = 1001,

        MrcNotWriteable = 1002,

        MrcNotReadable = 1003,

        MrcAccessDenied = 1004,

        MrcInvalidValueLength = 1005,

        MrcInvalidValueType = 1006,

        MrcOutOfRange = 1007,

        MrcSlotEmpty = 2001,

        MrcSlotNotAvailable = 2002,

        MrcFileSizeSlotTooSmall = 2003,

        MrcDiskFull = 2004,

        MrcFileNotValid = 2005,

        MrcNotCompatible = 2006,

        MrcTransferInProgress = 2007,

        MrcInvalidChannelNumber = 3001,

        MrcNoChannelDataAvailable = 3002,

        MrcTraceStillRunning = 3003,

        MrcInvalidIndexRequest = 3004,

        MrcInvalidTraceSelection = 3005,

        MrcInvalidTriggerSelection = 3006,

        MrcInvalidTraceConfiguration = 3007,

        MrcInvalidTriggerConfiguration = 3008,

        MrcInvalidTriggerEvent = 3009,

        MrcInvalidAxisSelector = 4001,

        MrcWrongState = 4002,

        MrcClearFailed = 5001,

        MrcUserNotExisting = 9001,

        MrcInvalidUserPassword = 9002,

        MrcUserAlreadyRegistered = 9003,

        MrcMaximumUserCountReached = 9004,

        MrcSessionExpired = 9005,

        MrcMaximumSessionCountReached = 9006,

        MrcAccountHasBeenDeactivated = 9007,

        MrcAlreadyLoggedIn = 9008
    }
}
