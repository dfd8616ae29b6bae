/*
 * Describes a connection to a controller at a fixed address and port, with buffer size, timeouts
 * and keep-alive. Connect opens it, SendAndReceiveMessage exchanges one request for one response,
 * and Disconnect closes it, each reporting an UpdateManagerReturnCode.
 */
using System.Net;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces
{
    public interface ICommunicationManager
    {
        #region public properties

        IPAddress ControllerIpAddress       { get; }
        int       ControllerPortNumber      { get; }
        int       ControllerBufferSize      { get; }
        int       SendTimeout               { get; }
        int       ReceiveTimeout            { get; }
        bool      KeepAlive                 { get; }
        bool      IsConnected               { get; }

        #endregion

        #region public methods

        UpdateManagerReturnCode Connect();
        UpdateManagerReturnCode Disconnect();
        /// <summary>
        /// The response comes back only through the out parameter, so its content is meaningful
        /// only together with the returned code.
        /// </summary>
        UpdateManagerReturnCode SendAndReceiveMessage(byte[] requestByteArray, bool isEngPMessage, out byte[] responseByteArray);

        #endregion
    }
}
