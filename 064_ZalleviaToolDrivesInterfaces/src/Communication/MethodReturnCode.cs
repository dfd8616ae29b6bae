namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    /// <summary>
    /// These Return codes should be used for each service response in the BIN communication context in order to standardize error responses
    /// </summary>
    public enum MethodReturnCode : ushort
    {
        /// <summary>
        /// OK
        /// </summary>
        MRC_OK = 0,

        /// <summary>
        /// Internal error, check implementation even that device sends this value
        /// </summary>
        MRC_INTERNAL_ERROR = 1,

        /// <summary>
        /// Device is busy, message couldn't be processed completely
        /// </summary>
        MRC_BUSY = 2,

        /// <summary>
        /// Device is locked
        /// </summary>
        MRC_Locked = 3,



        //// Parameter return codes

        /// <summary>
        /// The data is not available
        /// </summary>
        MRC_DATA_NOT_AVAILABLE = 1001,

        /// <summary>
        /// The parameter is not writeable
        /// </summary>
        MRC_NOT_WRITEABLE = 1002,

        /// <summary>
        /// The parameter is not readable
        /// </summary>
        MRC_NOT_READABLE = 1003,

        /// <summary>
        /// The access to the parameter is denied
        /// </summary>
        MRC_ACCESS_DENIED = 1004,

        /// <summary>
        /// The length of the parameter to be read or write doesn't match the appropriate value length
        /// </summary>
        MRC_INVALID_VALUE_LENGTH = 1005,

        /// <summary>
        /// The type of the parameter to be read or write doesn't match the appropriate value type
        /// </summary>
        MRC_INVALID_VALUE_TYPE = 1006,

        /// <summary>
        /// The value of the parameter is out of range
        /// </summary>
        MRC_OUT_OF_RANGE = 1007,

        //// File Transfer, File Handling return codes

        /// <summary>
        /// The slot was empty
        /// </summary>
        MRC_SLOT_EMPTY = 2001,

        /// <summary>
        /// The requested slot is not available
        /// </summary>
        MRC_SLOT_NOT_AVAILABLE = 2002,

        /// <summary>
        /// The file to be transferred is greater than the available slot size
        /// </summary>
        MRC_FILE_SIZE_SLOT_TOO_SMALL = 2003,

        /// <summary>
        /// The NVRAM of the device is filled up
        /// </summary>
        MRC_DISK_FULL = 2004,

        /// <summary>
        /// The file can't be transfered because of a not valid content
        /// </summary>
        MRC_FILE_NOT_VALID = 2005,

        /// <summary>
        /// The content of the PC-Tool file isn't compatible with the information from/for the CPX-D
        /// </summary>
        MRC_NOT_COMPATIBLE = 2006,

        /// <summary>
        /// Another transfer is still in progress
        /// </summary>
        MRC_TRANSFER_IN_PROGRESS = 2007,


        //// Trace return codes

        /// <summary>
        /// TracingStage => TracingStage_Configuration
        /// Channel number is out of bounds
        /// </summary>
        MRC_INVALID_CHANNEL_NUMBER = 3001,

        /// <summary>
        /// TraceValues.Get
        /// TracingStageFlag => != TracingStage_Completion
        /// No channel data are available for reading
        /// </summary>
        MRC_NO_CHANNEL_DATA_AVAILABLE = 3002,

        /// <summary>
        /// TracingStage_Start
        /// TracingStageFlag => TracingStage_Configuration, TracingStage_Running, TracingStage_Arming
        /// Trace is still running
        /// </summary>
        MRC_TRACE_STILL_RUNNING = 3003,

        /// <summary>
        /// Index request is out of bounds
        /// </summary>
        MRC_INVALID_INDEX_REQUEST = 3004,

        /// <summary>
        /// TracingStage_Arming
        /// TracingStageFlag => TracingStage_Running, TracingStage_Completion
        /// Selection of trace angular data to be collected is invalid
        /// </summary>
        MRC_INVALID_TRACE_SELECTION = 3005,

        /// <summary>
        /// TracingStage_Arming
        /// TracingStageFlag => TracingStage_Running, TracingStage_Completion
        /// Trigger source to be an invalid selection
        /// </summary>
        MRC_INVALID_TRIGGER_SELECTION = 3006,

        /// <summary>
        /// TracingStage_Running
        /// TracingStageFlag => TracingStage_Configuration, TracingStage_Arming, TracingStage_Completion
        /// Trace configuration is invalid to reject the Start Tracing request
        /// </summary>
        MRC_INVALID_TRACE_CONFIGURATION = 3007,

        /// <summary>
        /// TracingStage_Running
        /// TracingStageFlag => TracingStage_Configuration, TracingStage_Arming, TracingStage_Completion
        /// Trigger detection parameters are invalid to reject the Start Tracing request
        /// </summary>
        MRC_INVALID_TRIGGER_CONFIGURATION = 3008,

        /// <summary>
        /// Run ApplicationEvaluation equation failed, configuration should be retested
        /// </summary>
        MRC_INVALID_TRIGGER_EVENT = 3009,

        //// Device control return codes
        /// <summary>
        /// Specified axis selector is invalid
        /// </summary>
        MRC_INVALID_AXIS_SELECTOR = 4001,
        /// <summary>
        /// The device control call cannot be executed in current state
        /// </summary>
        MRC_WRONG_STATE = 4002,
        //// Misc return values
        /// <summary>
        /// Some data has been not cleared in order to identify the cause of assertion
        /// </summary>
        MRC_CLEAR_FAILED = 5001,

        /// <summary>
        /// Codes in the 9000 range cover user and session management during login.
        /// </summary>
        MRC_USER_NOT_EXISTING = 9001,
        MRC_INVALID_USER_PASSWORD = 9002,
        MRC_USER_ALREADY_REGISTERED = 9003,
        MRC_MAXIMUM_USER_COUNT_REACHED = 9004,
        MRC_INVALID_SESSION_ID = 9005,
        MRC_SESSION_EXPIRED = 9006,
        MRC_MAXIMUM_SESSION_COUNT_REACHED = 9007,
        MRC_ACCOUNT_HAS_BEEN_DEACTIVATED = 9008,
        // Names the drives parts read the device's codes under, and the client's own codes (0xFF00 and up, chosen because no file names them).
        Success = MRC_OK,
        SUCCESS = MRC_OK,
        success = MRC_OK,
        Ok = MRC_OK,
        OK = MRC_OK,
        NoError = MRC_OK,
        NOERROR = MRC_OK,
        ExitOk = MRC_OK,
        MethodComplete = MRC_OK,
        Error = MRC_INTERNAL_ERROR,
        ReturnOfOngoingCommand = MRC_BUSY,
        ErrorComponentNotIdle = MRC_TRACE_STILL_RUNNING,
        ERROR_OUTSIDE_MAP = MRC_DATA_NOT_AVAILABLE,
        ERROR_WRITE_ONLY = MRC_NOT_READABLE,
        OUT_OF_RANGE = MRC_OUT_OF_RANGE,
        INSUFFICIENT_MEM = MRC_FILE_SIZE_SLOT_TOO_SMALL,
        OperationNotSufficientProtected = MRC_ACCESS_DENIED,
        NotAuthorized = MRC_ACCESS_DENIED,
        parameterSetMissing = MRC_SLOT_EMPTY,
        DD_INVALID = MRC_FILE_NOT_VALID,
        MethodInvalidState = MRC_WRONG_STATE,
        UserNameOrPasswordIncorrect = MRC_INVALID_USER_PASSWORD,
        PasswordUnknown = MRC_USER_NOT_EXISTING,
        BufferSizeTooSmall = MRC_INVALID_VALUE_LENGTH,
        HardwareFailure = 0xFF00,
        ClientNotConnected = 0xFF01,
        ErrorNotConnected = ClientNotConnected,
        UnknownError = 0xFF02,
        UNKNOWN_ERROR = UnknownError,
        UndeterminedError = UnknownError,
        Invalid = 0xFF03,
        SegmentNotComplete = 0xFF04,
        NoErrorButChecksumError = 0xFF05,
        WARNING = 0xFF06,
    }
}
