namespace Syritia.CommonRemoting
{
    /// <summary>
    /// This enumeration defines the error codes for the device remoting communication
    /// </summary>
    public enum CommonRemotingError : long
    {
        /* No error */

        /// <summary>
        /// No error happened.
        /// </summary>
        None = 0x00000000L,


        /* Error masks */

        /// <summary>
        /// Value of communication layer error mask.
        /// </summary>
        CommunicationLayerMask = 0x80000000L,

        /// <summary>
        /// Value of remoting layer error mask.
        /// </summary>
        RemotingLayerMask = 0x40000000L,

        /// <summary>
        /// Value of common service layer error mask.
        /// </summary>
        CommonServiceLayerMask = 0x20000000L,


        /// <summary>
        /// Value of service layer error mask.
        /// </summary>
        ServiceLayerMask = 0x00000000L,


        /* Communication layer error */

        /// <summary>
        /// Authentication error while establishing a communication with the device remoting service.
        /// </summary>
        ServerAuthenticationFailure = CommunicationLayerMask | 0x0001,

        /// <summary>
        /// Authorization error while establishing a connection to the device remoting service.
        /// </summary>
        FatalAuthorizationFailure = CommunicationLayerMask | 0x0002,

        /// <summary>
        /// Connection closed remotely.
        /// </summary>
        ConnectionClosedRemotely = CommunicationLayerMask | 0x0003,

        /// <summary>
        /// Connection closed.
        /// </summary>
        ConnectionClosed = CommunicationLayerMask | 0x0004,

        /// <summary>
        /// Invalid or not known security token.
        /// </summary>
        InvalidSecurityToken = CommunicationLayerMask | 0x0005,


        /* Device Remoting layer error, ranging between: 0x4000_0001 ... 0x7fff_ffff */

        /// <summary>
        /// Invalid version of the device remoting protocol.
        /// </summary>
        InvalidProtocolVersion = RemotingLayerMask | 0x0001,

        /// <summary>
        /// Service handle invalid. Device Remoting batch execution stopped.
        /// </summary>
        UnknownServiceHandle = RemotingLayerMask | 0x0002,

        /// <summary>
        /// Method handle invalid. Device Remoting batch execution stopped.
        /// </summary>
        UnknownMethodHandle = RemotingLayerMask | 0x0003,

        /// <summary>
        /// Invalid device remoting command
        /// </summary>
        InvalidCommand = RemotingLayerMask | 0x0004,

        /// <summary>
        /// Invalid header checksum
        /// </summary>
        HeaderXsumError = RemotingLayerMask | 0x0005,

        /// <summary>
        /// Service provider handle is invalid.
        /// </summary>
        UnknownProviderHandle = RemotingLayerMask | 0x0006,

        /// <summary>
        /// Violation of protocol.
        /// </summary>
        ProtocolViolation = RemotingLayerMask | 0x0007,

        /// <summary>
        /// Error int the internal implementation.
        /// </summary>
        InternalRemotingError = RemotingLayerMask | 0x0008,

        /// <summary>
        /// Length of an read or writeable byte, short or string array is out of range.
        /// </summary>
        ArrayLengthOutOfRange = RemotingLayerMask | 0x0009,

        /// <summary>
        /// Too many hosts are connected to the device remoting service.
        /// </summary>
        MaxConnectionsExceeds = RemotingLayerMask | 0x000a,

        /// <summary>
        /// Authorization error while establishing a connection to the device remoting service.
        /// </summary>
        AuthorizationFailure = RemotingLayerMask | 0x000b,

        /* Common service layer error, ranging between: 0x2000_0001 ... 0x3fff_ffff */

        /// <summary>
        /// An out of memory situation was detected.
        /// </summary>
        OutOfMemory = CommonServiceLayerMask | 0x0001,

        /// <summary>
        /// A connection handle or subscription id is invalid.
        /// </summary>
        InvalidHandle = CommonServiceLayerMask | 0x0002,

        /// <summary>
        /// The method parameter is out of range.
        /// </summary>
        ParameterOutOfRange = CommonServiceLayerMask | 0x0003,

        /// <summary>
        /// The target library has invalid state for receiving the expected command.
        /// </summary>
        InvalidServiceState = CommonServiceLayerMask | 0x0004,

        /// <summary>
        /// Another master already access the target board.
        /// </summary>
        OtherMasterActive = CommonServiceLayerMask | 0x0005,

        /// <summary>
        /// There is no CODESYS program loaded in the runtimeswitch off.
        /// </summary>
        NoProgramOnTheDevice = CommonServiceLayerMask | 0x0006,

        /// <summary>
        /// Any operation of the device remoting service gets an error in the runtime or
        /// CODESYS control.
        /// </summary>
        ExecutionError = CommonServiceLayerMask | 0x0007,

        /// <summary>
        /// A write operation occured when the library is in read only mode.
        /// </summary>
        ReadOnly = CommonServiceLayerMask | 0x0008,

        /// <summary>
        /// The invoked method is invalid at this ECL state.
        /// </summary>
        InvalidEclrState = CommonServiceLayerMask | 0x0009,

        /// <summary>
        /// Invalid operation received from target library due to internal reason.
        /// </summary>
        InternalError = CommonServiceLayerMask | 0x000a,

        /// <summary>
        /// Authorization error while establishing a connection to the device remoting service.
        /// </summary>
        AuthenticationFailure = CommonServiceLayerMask | 0x000b,

        /// <summary>
        /// Received unexpected exception in the external application.
        /// </summary>
        Exception = CommonServiceLayerMask | 0x000c,

        /// <summary>
        /// An error occured during object service extenstion.
        /// </summary>
        IpcError = CommonServiceLayerMask | 0x000d,

        /// <summary>
        /// The called device does not support the given service/method
        /// </summary>
        NotSupportedInterface = CommonServiceLayerMask | 0x000e,

        /// <summary>
        /// The read data stream contains invalid data.
        /// </summary>
        InvalidData = CommonServiceLayerMask | 0x000f,

        /// <summary>
        /// We got an unexpected end of stream notification.
        /// </summary>
        PrematurelyEndOfStream = CommonServiceLayerMask | 0x0010,


        /* Service layer errors, ranging between: 0x0000_0001 ... 0x1fff_ffff */

        /*TempList service error codes*/

        /// <summary>
        /// A temp list service is already active.
        /// </summary>
        TempListServiceActive = ServiceLayerMask | 0x0001,

        /// <summary>
        /// No temp list service is active.
        /// </summary>
        NoTempListServiceActive = ServiceLayerMask | 0x0002,

        /* Debugging service error codes*/
        /// <summary>
        /// CODESYS RTS cannot read variable value.
        /// </summary>
        CannotReadVariableValues = ServiceLayerMask | 0x0003,

        /// <summary>
        /// CODESYS RTS cannot write variable value.
        /// </summary>
        CannotWriteVariableValues = ServiceLayerMask | 0x0004,

        /// <summary>
        /// CODESYS RTS cannot create a variable group on the target.
        /// </summary>
        CannotCreateVariableGroup = ServiceLayerMask | 0x0005,

        /* R1 Codesysified */
        /// <summary>
        /// CODESYS Debugger failed to access the device provider interface.
        /// </summary>
        CannotAccessClrData = ServiceLayerMask | 0x0006,

        /* Online Change service error codes*/
        /// <summary>
        /// CODESYS RTS cannot add variables for writing to the write-list (RT exception).
        /// </summary>
        CannotAddToForceList = ServiceLayerMask | 0x0201,

        /// <summary>
        /// CODESYS RTS cannot read variable value from the write-list (RT exception).
        /// </summary>
        CannotReadForceList = ServiceLayerMask | 0x0202,

        /// <summary>
        /// CODESYS RTS RT error during online change.
        /// </summary>
        RealTimeErrorDuringOnlineChange = ServiceLayerMask | 0x0301,

        /// <summary>
        /// CODESYS RTS non-RT error during online change.
        /// </summary>
        PrologErrorDuringOnlineChange = ServiceLayerMask | 0x0302,

        /// <summary>
        /// CODESYS RTS out of memory error during online change.
        /// </summary>
        OutOfMemoryDuringOnlineChange = ServiceLayerMask | 0x0303,

        /// <summary>
        /// CODESYS RTS duplicating force list error during online change.
        /// </summary>
        DuplicatingForceListErrorDuringOnlineChange = ServiceLayerMask | 0x0304,


        // PreCycle service error codes:
        /// <summary>
        /// CODESYS RTS simulation capability feature error: number of pre-cycles is too high, maximum allowed is 128.
        /// </summary>
        TooManyPreCyclesRecorded = ServiceLayerMask | 0x0401,


        //RuntimesupervisionServiceBase:
        /// <summary>
        /// Return code from RuntimesupervisionServiceBase methods, this error code
        /// is returned when a handle is passed to a service method which doesn't exist.
        /// </summary>
        SubscriptionHandleNotFound = ServiceLayerMask | 0x0402,

        /// <summary>
        /// Return code from RuntimesupervisionServiceBase methods, this error code is returned
        /// when a client is trying to subscribe without connecting to the device first.
        /// </summary>
        ClientNotFound = ServiceLayerMask | 0x0403,

        /// <summary>
        /// Return code from RuntimesupervisionServiceBase methods, this error code is returned
        /// when a subscription could not be created.
        /// </summary>
        SubscriptionCouldNotBeCreated = ServiceLayerMask | 0x0404,


        //DebugService:
        /// <summary>
        /// CODESYS control cannot create a variable group on the target.
        /// </summary>
        DebugValueListError = ServiceLayerMask | 0x0405,


        // CodesysControl: According to design decison, CODESYS control device remoting uses
        // a separated error feature for an object service extension interface
        /// <summary>
        /// An error occured during an object service extenstion interface method.
        /// </summary>
        InterfaceObjectCouldNotBeCreated = ServiceLayerMask | 0x0406,

        // Device Service:

        /// <summary>
        /// An error occured when was parsing a defined file with token list.
        /// </summary>
        TokenListParseError = ServiceLayerMask | 0x0408,
    }
}
