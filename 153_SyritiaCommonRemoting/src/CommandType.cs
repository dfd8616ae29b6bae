namespace Syritia.CommonRemoting
{
    /// <summary>
    /// The type of each command is associated with a 16 bit value which is transmitted 
    /// as one of the fields of the command header.
    /// </summary>
    public enum CommandType : short
    {
        /// <summary>
        /// Used to retrieve the identification string of a particular service, determined 
        /// by an index. 
        /// </summary>
        GetServiceRequest = 0x00,

        /// <summary>
        /// Returns the service label in response to a request expressed by GetServiceRequest.
        /// </summary>
        GetServiceConfirmation = 0x01,

        /// <summary>
        /// Used to execute a particular method of a particular service on the device. 
        /// </summary>
        InvokeRequest = 0x02,

        /// <summary>
        /// Returns the results of an InvokeRequest.
        /// </summary>
        InvokeConfirmation = 0x03,

        /// <summary>
        /// Used to transfer an exception which was raised by the command responder.
        /// </summary>
        Error = 0x04,

        /// <summary>
        /// Used to check the connection aliveness.
        /// </summary>
        IAmAlive = 0x05,

        /// <summary>
        /// Used to signal the device that the message was completely received in 
        /// order to to start the measurement for the response time.
        /// </summary>
        CommunicationTest = 0x06,

        /// <summary>
        /// Used to establish a connection to the device.
        /// </summary>
        ConnectRequest = 0x07,

        /// <summary>
        /// Returns the results of an ConnectRequest.
        /// </summary>
        ConnectConfirm = 0x08,

        /// <summary>
        /// Used to close the connection to the device.
        /// </summary>
        DisconnectRequest = 0x09,

        /// <summary>
        /// Returns the results of an DisconnectRequest.
        /// </summary>
        DisconnectConfirm = 0x0a,

        /// <summary>
        /// Used to retrieve the identification string of a particular service.
        /// </summary>
        GetServiceExtRequest = 0x0b,

        /// <summary>
        /// Returns the results of an GetServiceExtRequest.
        /// </summary>
        GetServiceExtConfirmation = 0x0c,

        /// <summary>
        /// Used to find a particular service provider.
        /// </summary>
        GetServiceProviderRequest = 0x0d,

        /// <summary>
        /// Returns the results of an GetServiceProviderRequest.
        /// </summary>
        GetServiceProviderConfirmation = 0x0e,

        /// <summary>
        /// Used to retrieve the current valid service and method handles of the
        /// current connection.
        /// </summary>
        GetServiceHandlesRequest = 0x0f,

        /// <summary>
        /// Returns the results of an GetServiceHandlesRequest.
        /// </summary>
        GetServiceHandlesConfirmation = 0x10,

        //-------------object service extensions:
        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcGetServiceInfoRequest = 0x42,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcGetServiceInfoConfirmation = 0x43,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcRegisterServiceProviderRequest = 0x44,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcRegisterServiceProviderConfirm = 0x45,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcRegisterServiceRequest = 0x46,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcRegisterServiceConfirm = 0x47,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcRegisterApplicationRequest = 0x48,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcRegisterApplicationConfirm = 0x49,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcGetServiceInfo5Request = 0x4a,

        /// <summary>
        /// Reserved temporary range for object service extensions
        /// </summary>
        IpcGetServiceInfo5Confirmation = 0x4b,
    }
}
