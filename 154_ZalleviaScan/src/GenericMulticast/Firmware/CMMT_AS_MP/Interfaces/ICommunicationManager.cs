/*
 * Describes the multiprotocol controller connection for use inside this assembly. It exposes
 * address, port, buffer size, timeouts, keep-alive, connection state and header length, with
 * Connect and Disconnect each returning a CommunicationManagerReturnCode.
 */
using System.Net;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces
{
    internal interface ICommunicationManager
    {
        #region public properties

        IPAddress ControllerIpAddress { get; }
        int ControllerPortNumber { get; }
        /// <summary>
        /// Unlike the CMMT_AS connection interface, the buffer size here is unsigned.
        /// </summary>
        uint ControllerBufferSize { get; }
        int SendTimeout { get; }
        int ReceiveTimeout { get; }
        bool KeepAlive { get; }
        bool IsConnected { get; }

        int EngPHeaderLength { get; }

        #endregion

        #region public methods

        CommunicationManagerReturnCode Connect();
        CommunicationManagerReturnCode Disconnect();

        #endregion
    }
}
