/*
 * Method return codes as ushort, grouped by decimal thousands. 0 to 3 are general results, and
 * each group after that starts at a thousand plus one. Example: 0x03E9 is 1001, the first value
 * access code.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum MethodReturnCode : ushort
    {
        MrcOk = 0x0000,
        MrcInternalError = 0x0001,
        MrcBusy = 0x0002,
        MrcLocked = 0x0003,
        /// <summary>
        /// Value access block, 1001 to 1007 (0x03E9 to 0x03EF).
        /// </summary>
        MrcDataNotAvailable = 0x03E9,
        MrcNotWriteable = 0x03EA,
        MrcNotReadable = 0x03EB,
        MrcAccessDenied = 0x03EC,
        MrcInvalidValueLength = 0x03ED,
        MrcInvalidValueType = 0x03EE,
        MrcOutOfRange = 0x03EF,
        /// <summary>
        /// Slot and file block from 2001 (0x07D1); 0x07D5 is 2005.
        /// </summary>
        MrcSlotEmpty = 0x07D1,
        MrcSlotNotAvailable = 0x07D2,
        MrcFileSizeSlotTooSmall = 0x07D3,
        MrcFileNotValid = 0x07D5,
        /// <summary>
        /// Trace block, 3001 to 3016 (0x0BB9 to 0x0BC1), followed by the axis and state codes at
        /// 4001 and 4002 (0x0FA1, 0x0FA2).
        /// </summary>
        MrcInvalidChannelNumber = 0x0BB9,
        MrcNoChannelDataAvailable = 0x0BBA,
        MrcTraceStillRunning = 0x0BBB,
        MrcInvalidIndexRequest = 0x0BBC,
        MrcInvalidTraceSelection = 0x0BBD,
        MrcInvalidTriggerSelection = 0x0BBE,
        MrcInvalidTraceConfiguration = 0x0BBF,
        MrcInvalidTriggerConfiguration = 0x0BC0,
        MrcInvalidTriggerEvent = 0x0BC1,
        MrcInvalidAxisSelector = 0x0FA1,
        MrcWrongState = 0x0FA2,
        /// <summary>
        /// 0x1389 is 5001; the user and session block starts at 9001 (0x2329) and ends at 9007
        /// (0x232F).
        /// </summary>
        MrcClearFailed = 0x1389,
        MrcUserNotExisting = 0x2329,
        MrcInvalidUserPassword = 0x232A,
        MrcUserAlreadyRegistered = 0x232B,
        MrcMaximumUserCountReached = 0x232C,
        MrcSessionExpired = 0x232D,
        MrcMaximumSessionCountReached = 0x232E,
        MrcAccountHasBeenDeactivated = 0x232F
    }
}
