/*
 * Manages one TCP connection to a controller and exchanges request and response byte messages over
 * it, reporting results as status codes instead of throwing. Callers set ControllerIpAddress
 * first. Connect then opens the socket with the configured timeouts and keep-alive and stores the
 * client's stream. SendAndReceiveMessage writes a request to that stream and reads the reply,
 * either as a fixed-length header plus a payload whose length the header announces, or as bytes up
 * to a terminating zero. Disconnect closes everything and resets the byte counters, so calls are
 * expected in the order set address, connect, exchange, disconnect.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Managers
{
    /// <summary>
    /// Implementiert das Interface <see cref="ICommunicationManager"/>.
    /// </summary>
    public class CmmtCommunicationManager : ICommunicationManager
    {
        /// <summary>
        /// Upper bound for the chunk buffer used when reading a header-announced payload, and the
        /// starting limit for zero-terminated replies through ControllerBufferSize.
        /// </summary>
        private const int DefaultBufferSize = 512;

        // Port-Nummer, ueber die das Firmware-Update in CMMT realisiert wird.
        private const int DefaultPortNumber = 7507;

        // Länge eines EngP Headers in Byte
        private const int DefaultEngPHeaderLength = 30;

        // Default Verbindungsaufbautimeout
        private const int DefaultConnectTimeout = 1000;

        // Default Empfangstimeout
        private const int DefaultReceiveTimeout = 10000;

        // Default Sendetimeout
        private const int DefaultSendTimeout = 10000;

        /// <summary>
        /// May be null, since every logging call goes through the null-conditional operator, so the
        /// manager also works without logging.
        /// </summary>
        private readonly LogHelper _logHelper;

        // Sende-Zaehler
        private ulong _sendCount;

        // Empfangs-Zaehler
        private ulong _receiveCount;

        // IP-Adresse des zu verwendenden Controllers.
        private IPAddress _controllerIpAddress;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="logHelper">Log-Instanz.</param>
        /// <param name="engPHeaderLength">Länge eines EngP Headers.</param>
        /// <param name="portNumber">Port-Nummer, ueber die das Firmware-Update in CMMT realisiert wird.</param>
        /// <param name="keepAlive">KeepAlive bei der Verbindung ein/aus</param>
        /// <param name="receiveTimeout">Empfangstimeout</param>
        /// <param name="sendTimeout">Sendetimeout</param>
        public CmmtCommunicationManager(LogHelper logHelper, int engPHeaderLength = DefaultEngPHeaderLength, int portNumber = DefaultPortNumber, bool keepAlive = false, int receiveTimeout = DefaultReceiveTimeout, int sendTimeout = DefaultSendTimeout)
        {
            // Zaehler zuruecksetzen.
            _sendCount = 0;
            _receiveCount = 0;
            _logHelper = logHelper;
            EngPHeaderLength = engPHeaderLength;
            ControllerPortNumber = portNumber;
            KeepAlive = keepAlive;
            // The buffer size is not a constructor parameter; it starts at 512 and can only be
            // changed afterwards through the settable property.
            ControllerBufferSize = DefaultBufferSize;

            // Timeouts are in milliseconds and are applied to the TcpClient only when Connect
            // creates it, so changing them affects only later connections.
            ReceiveTimeout = receiveTimeout;
            SendTimeout = sendTimeout;

            IsConnected = false;

        }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public IPAddress ControllerIpAddress
        {
            get => _controllerIpAddress;
            set
            {
                // Setting a new address while connected is silently ignored, so the open socket
                // and the stored address cannot disagree; disconnect first to switch controllers.
                if (!IsConnected)
                {
                    _controllerIpAddress = value;
                }
            }
        }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public int ControllerPortNumber { get; set; }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public int EngPHeaderLength { get; }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public int ControllerBufferSize { get; set; }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public int SendTimeout { get; }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public int ReceiveTimeout { get; }
        
        /// <summary>
        /// Steuerung des Keepalive-Modus.
        /// </summary>
        public bool KeepAlive { get; }
        
        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Client über den Kommuniziert wird.
        /// </summary>
        private TcpClient CommunicationClient { get; set; }

        /// <summary>
        /// Datenstrom über den kommuniziert wird.
        /// </summary>
        private NetworkStream CommunicationStream { get; set; }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public UpdateManagerReturnCode Connect()
        {
            try
            {
                // A null address or an existing connection makes Connect fail with UnableToConnect
                // instead of reconnecting, and an existing connection is left open.
                if (ControllerIpAddress != null && !IsConnected)
                {
                    // A new TcpClient is built on every connect. NoDelay disables Nagle batching
                    // so short requests go out at once, and the send and receive timeouts make
                    // later blocking Read and Write calls throw instead of hanging.
                    CommunicationClient = new TcpClient
                    {
                        ExclusiveAddressUse = true,
                        ReceiveTimeout = ReceiveTimeout,
                        SendTimeout = SendTimeout,
                        NoDelay = true
                    };
                    
                    CommunicationClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, KeepAlive);
                    
                    // The asynchronous connect is used so the wait can be bounded; the handle is
                    // waited on for 1000 ms, and the constructor offers no way to change that
                    // limit.
                    IAsyncResult result = CommunicationClient.BeginConnect(ControllerIpAddress, ControllerPortNumber, null, null);

                    System.Threading.WaitHandle waitHandle  = result.AsyncWaitHandle;

                    if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(DefaultConnectTimeout), false))
                    {
                        // Verbindungsaufbau in der vorgegebener Zeit nicht erfolgt.
                        CommunicationClient.Close();
                        return UpdateManagerReturnCode.ConnectTimeout;
                    }

                    // EndConnect rethrows any connection error, such as a refused connection, and
                    // the catch turns it into UnableToConnect after closing the client.
                    CommunicationClient.EndConnect(result);
                    waitHandle.Close();

                    // The stream is obtained only here, so SendAndReceiveMessage depends on a
                    // prior successful Connect.
                    IsConnected = CommunicationClient.Connected;
                    CommunicationStream = CommunicationClient.GetStream();
                }
                else
                {
                    _logHelper?.LogDebugInfo("IP-Adresse ungültig oder bereits verbunden.", "");
                    return UpdateManagerReturnCode.UnableToConnect;
                }
            }
            catch (Exception ex)
            {
                _logHelper?.LogDebugInfo("Beim Verbindungsaufbau ist eine Exception aufgetreten.", ex.ToString());
                // Closing the client on any failure releases the socket, so a later Connect starts
                // from a fresh TcpClient.
                CommunicationClient?.Close();
                IsConnected = false;
                return UpdateManagerReturnCode.UnableToConnect;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public UpdateManagerReturnCode Disconnect()
        {
            // The stream is closed before the client. All calls are null-conditional, so
            // Disconnect also works when Connect never ran, and it always reports UpdateStepOk.
            CommunicationStream?.Close();
            CommunicationClient?.Close();
            CommunicationStream?.Dispose();
            IsConnected = false;
            // The counters are cumulative byte totals for one connection and restart at zero here.
            _sendCount = 0;
            _receiveCount = 0;
            
            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// <see cref="ICommunicationManager"/>
        /// </summary>
        public UpdateManagerReturnCode SendAndReceiveMessage(byte[] requestByteArray, bool isEngPMessage, out byte[] responseByteArray)
        {
            // Without a prior Connect the stream is null, and the resulting NullReferenceException
            // ends in the catch below, giving RequestResponseFailed and an empty response.
            try
            {
                // Sendeanforderungen absetzen
                CommunicationStream.Write(requestByteArray, 0, requestByteArray.Length);

                // The send counter adds bytes, not messages; a 40-byte request raises it by 40.
                _sendCount += (ulong)requestByteArray.Length;

                // Antwort lesen
                List<byte> responseByteList = new List<byte>();

                // For EngP messages the reply is a fixed-size header whose 32-bit field at byte
                // offset 14, read in the platform's byte order, gives the number of payload bytes
                // that follow; the returned array is header plus payload.
                if (isEngPMessage)
                {
                    byte[] responseHeader = new byte[EngPHeaderLength];
                    ReadFully(responseHeader);
                    responseByteList.AddRange(responseHeader);

                    int responseLength = BitConverter.ToInt32(responseHeader, 14);

                    // Keine Daten gelesen.
                    if (responseLength <= 0)
                    {
                        // A zero or negative length returns only the header, together with a
                        // failure code, and leaves the receive counter unchanged.
                        responseByteArray = responseHeader;
                        return UpdateManagerReturnCode.RequestResponseFailed;
                    }

                    // Rest der Antwort blockweise lesen, solange Daten ankommen
                    byte[] responseDataArray = new byte[Math.Min(responseLength, DefaultBufferSize)];
                    // The payload is read in chunks of at most 512 bytes; for a length of 1200 and
                    // a stream that fills every read, the chunks are 512, 512 and 176. If the
                    // stream ends early the loop stops and the shorter reply is returned with
                    // UpdateStepOk.
                    int remaining = responseLength;
                    while (remaining > 0)
                    {
                        int read = CommunicationStream.Read(responseDataArray, 0, Math.Min(responseDataArray.Length, remaining));
                        if (read <= 0)
                        {
                            break;
                        }

                        // The segment appends only the bytes actually read, so leftover data from
                        // a previous chunk is never added.
                        responseByteList.AddRange(new ArraySegment<byte>(responseDataArray, 0, read));
                        remaining -= read;
                    }

                    responseByteArray = responseByteList.ToArray();
                }
                else
                {
                    // Other replies are read one byte at a time until a zero byte arrives; the
                    // non-zero start value only makes the loop run at least once, and the zero
                    // byte is kept in the result. The limit is checked before each read, so with
                    // ControllerBufferSize 512 up to 513 bytes can be collected without a
                    // terminator.
                    byte[] responseDataArray = new byte[] { byte.MaxValue };

                    while (responseDataArray[0] != 0 && responseByteList.Count <= ControllerBufferSize)
                    {
                        // Unlike the EngP path, an early end of stream here throws, and the catch
                        // turns it into RequestResponseFailed.
                        if (CommunicationStream.Read(responseDataArray, 0, 1) <= 0)
                        {
                            throw new System.IO.IOException("Verbindung vor Ende der Antwort geschlossen.");
                        }
                        responseByteList.Add(responseDataArray[0]);
                    }

                    responseByteArray = responseByteList.ToArray();
                }


                // Only replies that complete without an exception count toward received bytes.
                _receiveCount += (ulong)responseByteArray.Length;
            }
            catch (Exception ex)
            {
                _logHelper?.LogDebugInfo("Beim Senden/Empfangen ist eine Exception aufgetreten.", ex.ToString());
                responseByteArray = new byte[0];
                return UpdateManagerReturnCode.RequestResponseFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Liest den Puffer vollständig aus dem Datenstrom, solange Daten ankommen.
        /// </summary>
        /// <param name="buffer">Zu füllender Puffer.</param>
        private void ReadFully(byte[] buffer)
        {
            // Read may return fewer bytes than requested, so the offset advances until the buffer
            // is full. At end of stream the loop stops quietly and the rest of the buffer stays
            // zero, which the caller then parses as if it had been received.
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = CommunicationStream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0)
                {
                    break;
                }

                offset += read;
            }
        }
    }
}
