/*
 * Manages one TCP connection to a controller, used in a request-and-reply pattern. The constructor
 * only stores the address, port, timeouts and keep-alive flag. Connect opens the socket and
 * stream, SendAndReceiveMessage then writes a request and reads one reply, and Disconnect closes
 * both and resets the byte counters. Every method reports through an UpdateManagerReturnCode
 * rather than throwing. Exceptions are written as timestamped text into the caller-supplied
 * DebugInfo list.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager
{
    public class CmmtCommunicationManager : ICommunicationManager
    {
        #region Private fields

        /// <summary>
        /// Starting size of the reply buffer in SendAndReceiveMessage; callers can change it later
        /// through ControllerBufferSize.
        /// </summary>
        private const Int32 DefaultBufferSize = 512;
        private const Int32 DefaultPortNumber = 7507;
        /// <summary>
        /// TcpClient timeouts are in milliseconds, so 10000 means a blocking read or write gives up
        /// after 10 seconds.
        /// </summary>
        private const Int32 DefaultReceiveTimeout = 10000;
        private const Int32 DefaultSendTimeout = 10000;

        /// <summary>
        /// Running totals of bytes written and read since construction or the last Disconnect.
        /// </summary>
        private UInt64 _sendCount;
        private UInt64 _receiveCount;

        private readonly IPAddress _controllerIpAddress;

        #endregion Private fields

        #region Constructors

        public CmmtCommunicationManager(List<String> debugInfoList, String ipAddressString, Int32 portNumber = DefaultPortNumber, Boolean keepAlive = false
            , Int32 receiveTimeout = DefaultReceiveTimeout, Int32 sendTimeout = DefaultSendTimeout)
        {
            _sendCount = 0;
            _receiveCount = 0;

            DebugInfo = debugInfoList;

            // If the string does not parse, the address is left null. Connect then fails inside
            // its try block and returns UnableToConnect.
            IPAddress.TryParse(ipAddressString, out _controllerIpAddress);
            ControllerPortNumber = portNumber;

            KeepAlive = keepAlive;
            ControllerBufferSize = DefaultBufferSize;
            ReceiveTimeout = receiveTimeout;
            SendTimeout = sendTimeout;

            IsConnected = false;
        }

        #endregion Constructors

        #region Public properties

        public List<String> DebugInfo { get; }

        public IPAddress ControllerIpAddress => _controllerIpAddress;

        public Int32 ControllerPortNumber { get; }

        public Int32 ControllerBufferSize { get; set; }
        public Int32 SendTimeout { get; }
        public Int32 ReceiveTimeout { get; }
        public Boolean KeepAlive { get; }
        public Boolean IsConnected { get; private set; }
        public TcpClient CommunicationClient { get; private set; }
        public NetworkStream CommunicationStream { get; private set; }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Does nothing and returns UpdateStepOk when already connected. Otherwise it builds a
        /// fresh client, so the socket settings come from the current properties each time.
        /// </summary>
        public UpdateManagerReturnCode Connect()
        {
            try
            {
                if (!IsConnected)
                {
                    CommunicationClient = new TcpClient
                    {
                        ExclusiveAddressUse = true
                        , ReceiveTimeout = ReceiveTimeout
                        , SendTimeout = SendTimeout
                        , NoDelay = true,
                    };
                    // Keep-alive is set on the socket on every connect from the KeepAlive
                    // property.
                    CommunicationClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, KeepAlive);

                    CommunicationClient.Connect(ControllerIpAddress, ControllerPortNumber);
                    // IsConnected is only set after Connect returns. A throw before this point
                    // leaves it false, so a later call retries.
                    IsConnected = CommunicationClient.Connected;
                    CommunicationStream = CommunicationClient.GetStream();
                }
            }
            catch (Exception exception)
            {
                // Closes a half-built client so a failed attempt does not hold a socket open.
                CommunicationClient?.Close();
                if (DebugInfo != null)
                {
                    LogDebugInfo($"Exception in {GetCurrentMethodBase()} aufgetreten: {exception}");
                }
                return UpdateManagerReturnCode.UnableToConnect;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Always returns UpdateStepOk and is safe to call before Connect, because every close uses
        /// a null check. Clearing IsConnected lets the next Connect create a new client.
        /// </summary>
        public UpdateManagerReturnCode Disconnect()
        {
            CommunicationStream?.Close();
            CommunicationClient?.Close();
            CommunicationStream?.Dispose();
            IsConnected = false;
            _sendCount = 0;
            _receiveCount = 0;

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Needs a successful Connect first. Without it the stream is null, the resulting exception
        /// is caught, and the method returns RequestResponseFailed.
        /// </summary>
        public UpdateManagerReturnCode SendAndReceiveMessage(Byte[] requestByteArray, out Byte[] responseByteArray)
        {
            try
            {
                CommunicationStream.Write(requestByteArray, 0, requestByteArray.Length);
                _sendCount += (UInt64)requestByteArray.Length;
                // The reply buffer holds up to ControllerBufferSize bytes, 512 by default. One Read
                // may fill only part of it, and the array is cut to the bytes actually read.
                responseByteArray = new Byte[ControllerBufferSize];
                var bytesRead = CommunicationStream.Read(responseByteArray, 0, responseByteArray.Length);
                // If the peer closed the connection, Read returns 0 and the caller gets an empty
                // array together with UpdateStepOk. A 20-byte reply yields a 20-element array.
                Array.Resize(ref responseByteArray, bytesRead);
                // The count adds the number of bytes actually read.
                _receiveCount += (UInt64)bytesRead;
            }
            catch (Exception exception)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo($"Exception in {GetCurrentMethodBase()} aufgetreten: {exception}");
                }
                // The out array is never null, even on failure.
                responseByteArray = new Byte[0];
                return UpdateManagerReturnCode.RequestResponseFailed;
            }
            return UpdateManagerReturnCode.UpdateStepOk;
        }

        #endregion Public methods

        #region Private methods

        private void LogDebugInfo(String debugInfo)
        {
            // Entries look like "(CmmtCommunicationManager) <local time> - <message>".
            DebugInfo?.Add($"({GetType().Name}) {DateTime.Now} - {debugInfo}");
        }

        private MethodBase GetCurrentMethodBase()
        {
            var stackTrace = new StackTrace();
            // Frame 0 is this method, so frame 1 is its caller, for example SendAndReceiveMessage.
            // That is the method name that appears in the log text.
            var stackFrame = stackTrace.GetFrame(1);
            return stackFrame.GetMethod();
        }

        #endregion Private methods
    }
}
