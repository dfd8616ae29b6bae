using System;
using ToolsCommSvcDotNet;

namespace Evvario.Communication.Sdr
{
    /// <summary>
    /// Interface for the handling of notification among asynchronous SDR messages receiving responses.
    /// </summary>
	public interface ISdrCallback
	{
        /// <summary>
        /// Notify exception error from an asynchronous SDR call execution. The class implementing this interface shall be
        /// passed as an argument to the <see cref="ISdrService.CallAsync" /> method.
        /// <param name="aMsgNo">Message number of asynchronous call.</param>
        /// <param name="aEx">Exception object returned by the call.</param>
        /// <param name="aUserData">User defined data passed as an argument to <see cref="ISdrService.CallAsync" />.</param>
        /// </summary> 
        void NotifyException(int aMsgNo, Exception aEx, int aUserData);
	}
    
    /// <summary>
    /// Connection to a PLC used for SDR service calls.
    /// </summary>
	public interface ISdrConnection
	{
        /// <summary>
        /// The \p ICommunicationProvider which is passed as an argument to the constructor of <see cref="SdrConnection" />.
        /// </summary>
		ICommunicationProvider CommSvc { get;}

        /// <summary>
        /// The channel (connection) ID returned by <see cref="ICommunicationProvider.Connect" />. It is passed as an argument
        /// to all functions of the KLinkSocket implementation of <see cref="ICommunicationProvider" />.
        /// </summary>
        int Connection { get;}

        /// <summary>
        /// Check the passed result variable of type int for the corresponding HRESULT and then creates an exception of certain
        /// type with the associated error message.
        /// </summary>
        /// <param name="hResult">Result code</param>
        /// <param name="station">The targeted station which is handled by the setup connection info of <see cref="SdrConnection" />. Since
        /// a connection provides a lot of stations this is just for tracing purpose.</param>
        void CheckHResult(int hResult, int station);
	}

    /// <summary>
    /// The service argument interface that child classes of CSdrElem implement to implement the Read function that defines the argdata reading, and the Write function that defines the argdata writing.
    /// </summary>
    public interface ISdrElem
    {
        /// <summary>
        /// Write to the stream of <paramref name="aWriter"/>.
        /// </summary>
        /// <param name="aWriter">SDR argument writer</param>
        void Write(SdrWriter aWriter);

        /// <summary>
        /// Read from the stream of <paramref name="aReader"/>.
        /// </summary>
        /// <param name="aReader">SDR argument reader</param>
        void Read(SdrReader aReader);
    }

    /// <summary>
    /// Describes options for navigation in the catalog.
    /// </summary>
    public enum SDRCatDir
    {
        /// <summary>
        /// Go to the first child element of the current element. If no element is current, go to the first element of the catalog.
        /// </summary>
        CAT_SEEK_FIRST = 0,
        /// <summary>
        /// Go to the last child element of the current element. If no element is current, go to the last element of the catalog.
        /// </summary>
        CAT_SEEK_LAST = 1,
        /// <summary>
        /// Go to the previous element of the current child. If no element is current, the request is rejected.
        /// </summary>
        CAT_SEEK_PREV = 2,
        /// <summary>
        /// Go to next element of the current child. If no element is current, the request is rejected.
        /// 
        /// </summary>
        CAT_SEEK_NEXT = 3,
        /// <summary>
        /// Go to the parent element of the current element. If no element is current the request is rejected, as well as when trying to go over the
        /// first or last element in the catalog.
        /// </summary>
        CAT_SEEK_PARENT = 4,
    }

    /// <summary>
    /// Options to perform a specific operation for a firmware module or associated with a firmware group .
    /// </summary>
    public enum SDRCatFwuOperation
    {
        /// <summary>No operation specified, only current update status is returned.</summary>
        CAT_FWU_NOP = 0,
        /// <summary>Add the encapsulated firmware elements to the update plan.</summary>
        CAT_FWU_UPDATE_ADD = 1,
    }

    /// <summary>
    /// Flags that indicate the Device IO state.
    /// </summary>
    public enum SDRCatIoStateFlags_1
    {
        /// <summary>IO is valid and can be read or written.</summary>
        CAT_IO_STATE_Valid = 0x0001,
        /// <summary>IO element has subtree elements reporting an valid state. This flag is set only provided the given element is valid.</summary>
        CAT_IO_STATE_ValidSubTree = 0x0002,
        /// <summary>Error condition is detected and cancels enabled operation.</summary>
        CAT_IO_STATE_Error = 0x0004,
        /// <summary>IO element has subtree elements reporting an error. This flag is set only provided the given element has an error.</summary>
        CAT_IO_STATE_ErrorSubTree = 0x0008,
        /// <summary>Exchange of I/O data prevented such that the IO element is not read or written. Instead, a configured default value is employed.</summary>
        CAT_IO_STATE_Simulated = 0x0010,
        /// <summary>IO element has subtree elements reporting a simulated state. This flag is set only provided the element is valid.</summary>
        CAT_IO_STATE_SimulatedSubTree = 0x0020,
        /// <summary>IO element or its sub tree is forced.</summary>
        CAT_IO_STATE_ForcedSubTree = 0x0040,
        /// <summary>Device is detected but still not configured.</summary>
        CAT_IO_STATE_Detected = 0x0080,
        /// <summary>The Device was detected but optional for the application.</summary>
        CAT_IO_STATE_Optional = 0x0100,
        /// <summary>Indicates that the guarding function for the device is not operational.</summary>
        CAT_IO_STATE_GuardingOff = 0x0200,
    }

    /// <summary>
    /// Types of supported physical drives (devices). This set is relevant for selecting this type in some commands that read and work with the device type.
    /// </summary>
    public enum SDRCatDriveType
    {
        /// <summary>Drive type is unknown.</summary>
        CAT_DRIVE_Type_None = 0,
        /// <summary>Drive is a Sercos device.</summary>
        CAT_DRIVE_Type_Sercos = 1,
        /// <summary>Drive is a MOVIDRIVE MDX/MCS/MDY (formerly 'MCH').</summary>
        CAT_DRIVE_Type_Movi = 10
    }

    /// <summary>
    /// Options on input and output for data transfer elements. 
    /// The setting CAT_IO_NOP makes the function a null operation and only element state information is returned.
    /// </summary>
    public enum SDRCatIoOperation
    {
        /// <summary>No value access is performed. Only element state information is available.</summary>
        CAT_IO_NOP = 0,
        /// <summary>Removes a forced value setting for the element, but leaves control activated and clears the forced state indication for the element.</summary>
        CAT_IO_UNFORCE = 1,
    }    
}
