/*
 * Declares the MethodReturnCode set inside Enumerations as 37 static get-only EnumEntry
 * properties, MRC_OK through MRC_ACCOUNT_HAS_BEEN_DEACTIVATED, plus one EnumDefinition. The class
 * is partial, so its declaration may be spread over several source files. The properties have no
 * setters, so only the type's static initialization can assign their values, and a read that
 * happens before that assignment returns null.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
        public static partial class MethodReturnCode
        {
            /// <summary>
            /// Get-only auto-properties like these compile to read-only static backing fields, so
            /// no caller can replace an entry once type initialization has finished.
            /// </summary>
            public static EnumEntry MRC_OK { get; }
            public static EnumEntry MRC_INTERNAL_ERROR { get; }
            public static EnumEntry MRC_BUSY { get; }
            public static EnumEntry MRC_LOCKED { get; }
            public static EnumEntry MRC_DATA_NOT_AVAILABLE { get; }
            public static EnumEntry MRC_NOT_WRITEABLE { get; }
            public static EnumEntry MRC_NOT_READABLE { get; }
            public static EnumEntry MRC_ACCESS_DENIED { get; }
            public static EnumEntry MRC_INVALID_VALUE_LENGTH { get; }
            public static EnumEntry MRC_INVALID_VALUE_TYPE { get; }
            public static EnumEntry MRC_OUT_OF_RANGE { get; }
            public static EnumEntry MRC_SLOT_EMPTY { get; }
            public static EnumEntry MRC_SLOT_NOT_AVAILABLE { get; }
            public static EnumEntry MRC_FILE_SIZE_SLOT_TOO_SMALL { get; }
            public static EnumEntry MRC_DISK_FULL { get; }
            public static EnumEntry MRC_FILE_NOT_VALID { get; }
            public static EnumEntry MRC_NOT_COMPATIBLE { get; }
            public static EnumEntry MRC_TRANSFER_IN_PROGRESS { get; }
            public static EnumEntry MRC_INVALID_CHANNEL_NUMBER { get; }
            public static EnumEntry MRC_NO_CHANNEL_DATA_AVAILABLE { get; }
            public static EnumEntry MRC_TRACE_STILL_RUNNING { get; }
            public static EnumEntry MRC_INVALID_INDEX_REQUEST { get; }
            public static EnumEntry MRC_INVALID_TRACE_SELECTION { get; }
            public static EnumEntry MRC_INVALID_TRIGGER_SELECTION { get; }
            public static EnumEntry MRC_INVALID_TRACE_CONFIGURATION { get; }
            public static EnumEntry MRC_INVALID_TRIGGER_CONFIGURATION { get; }
            public static EnumEntry MRC_INVALID_TRIGGER_EVENT { get; }
            public static EnumEntry MRC_INVALID_AXIS_SELECTOR { get; }
            public static EnumEntry MRC_WRONG_STATE { get; }
            public static EnumEntry MRC_CLEAR_FAILED { get; }
            public static EnumEntry MRC_USER_NOT_EXISTING { get; }
            public static EnumEntry MRC_INVALID_USER_PASSWORD { get; }
            public static EnumEntry MRC_USER_ALREADY_REGISTERED { get; }
            public static EnumEntry MRC_MAXIMUM_USER_COUNT_REACHED { get; }
            public static EnumEntry MRC_SESSION_EXPIRED { get; }
            public static EnumEntry MRC_MAXIMUM_SESSION_COUNT_REACHED { get; }
            public static EnumEntry MRC_ACCOUNT_HAS_BEEN_DEACTIVATED { get; }


            /// <summary>
            /// Definition is the shared EnumDefinition for these codes. In the sets shown with a
            /// static constructor, the definition is assigned before the entries because each
            /// EnumEntry takes it as a constructor argument.
            /// </summary>
            public static EnumDefinition Definition { get; }
    	}
    }
}
