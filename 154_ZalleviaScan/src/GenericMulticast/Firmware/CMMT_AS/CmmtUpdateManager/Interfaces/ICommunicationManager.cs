/*
 * Contract for a connection to a controller at an IP address and port, with buffer size, send and
 * receive timeouts and a keep-alive setting. Connect, SendAndReceiveMessage and Disconnect each
 * report an UpdateManagerReturnCode.
 */
using System.Net;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Interfaces
{
    public interface ICommunicationManager
    {
        IPAddress ControllerIpAddress { get; }
        int ControllerPortNumber { get; }
        int ControllerBufferSize { get; }
        int SendTimeout { get; }
        int ReceiveTimeout { get; }
        bool KeepAlive { get; }
        bool IsConnected { get; }
        UpdateManagerReturnCode Connect();
        UpdateManagerReturnCode Disconnect();
        /// <summary>
        /// The response comes back through the out array, next to the return code.
        /// </summary>
        UpdateManagerReturnCode SendAndReceiveMessage(byte[] requestByteArray, out byte[] responseByteArray);
    }
}
