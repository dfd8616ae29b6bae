/*
 * Runs a request/response session with a controller over one TCP connection: it connects, logs in
 * and out, reads parameters, transfers a firmware file in blocks and triggers the update. Each
 * exchange has three steps. MessageRequestProvider builds the request bytes. SendAndReceiveMessage
 * sends them, reads a fixed-length header and then the payload length that header announces.
 * MessageResponseParser checks the reply. All exchanges share the PacketId counter, which is given
 * to both the request and the parser and is advanced after the reply is checked in most methods.
 * Connect must succeed before any exchange. A firmware transfer runs WriteStart, WriteData and
 * WriteEnd in that order and reports progress through CopyProgressEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;
using IControllerInfo = Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces.IControllerInfo;
using LogHelper = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers.LogHelper;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers
{
    /// <summary>
    /// Holds a single client and stream, plus the session role and TTL taken from the login reply.
    /// It also keeps the running PacketId and the progress threshold used during WriteData. Every
    /// public operation checks IsConnected first and reports failure through a
    /// CommunicationManagerReturnCode rather than by throwing.
    /// </summary>
    public class CommunicationManager : ICommunicationManager
    {
        /// <summary>
        /// Starting value of ControllerBufferSize and the upper bound of the chunk buffer used to
        /// read reply payloads. With 512, WriteData sends at most 512 - 42 = 470 file bytes per
        /// block.
        /// </summary>
        private const uint DefaultBufferSize = 512;
        private const int MinimumBufferSize = 32;
        /// <summary>
        /// Value SessionTtl holds before any login. It is restored after Logout and after a
        /// successful RequestExclusiveDataWriteAccess.
        /// </summary>
        private const uint DefaultSessionTtl = 1800;
        /// <summary>
        /// Slot used by TransferFirmwareFileByteArray and ExecuteFirmwareUpdate when the caller
        /// passes none.
        /// </summary>
        private const ushort DefaultFileSlot = 1;
        private const int MaximumSlotCount = 8;
        /// <summary>
        /// Receives the fraction of file bytes acknowledged so far. WriteData computes it as bytes
        /// written over file size, so it lies above 0 and reaches exactly 1 on the last block.
        /// </summary>
        public delegate void EventDelegate(double copyProgress);
        public event EventDelegate CopyProgressEvent;
        /// <summary>
        /// Step by which the progress threshold rises after each fired event. With 10000 blocks
        /// each adding 0.0001, an event fires roughly once per 0.01 of progress. With only three
        /// blocks, every block's progress is above the threshold, so each one fires.
        /// </summary>
        private const double Increment = 0.01;

        /// <summary>
        /// Port used when neither the constructor nor SetControllerIpAddress is given another.
        /// </summary>
        private const int DefaultPortNumber = 7507;
        /// <summary>
        /// Number of header bytes read before the payload. SendAndReceiveMessage reads a 32-bit
        /// payload length at byte offset 14, so a header shorter than 18 bytes makes that read
        /// throw, and the exchange ends as RequestResponseFailed.
        /// </summary>
        private const int DefaultEngPHeaderLength = 30;
        /// <summary>
        /// Milliseconds Connect waits on the asynchronous connect before giving up with
        /// ConnectTimeout.
        /// </summary>
        private const int DefaultConnectTimeout = 1000;
        /// <summary>
        /// Applied to the TcpClient. A blocked stream Write that exceeds it throws, and the calling
        /// method's catch turns that into its own failure code.
        /// </summary>
        private const int DefaultSendTimeout = 10000;
        /// <summary>
        /// Applied to the TcpClient. A blocked stream Read that exceeds it throws, and
        /// SendAndReceiveMessage returns RequestResponseFailed.
        /// </summary>
        private const int DefaultReceiveTimeout = 10000;

        /// <summary>
        /// Given to both the request provider and the response parser, so requests and reply checks
        /// use the same format and version strings.
        /// </summary>
        private const string SupportedEngPFormat = "BIN";
        private const string SupportedEngPVersion = "1.1";

        private const ControllerUserRoleType DefaultUserRole = ControllerUserRoleType.Operator;
        private const string DefaultPassword = "<password>";

        /// <summary>
        /// Created by Connect and closed and cleared by Disconnect. IsConnected is derived from it.
        /// </summary>
        private TcpClient _communicationClient = null;
        /// <summary>
        /// Obtained once per connection in Connect. SendAndReceiveMessage writes every request to
        /// it and reads every reply from it.
        /// </summary>
        private NetworkStream _communicationStream = null;

        /// <summary>
        /// Only changed by SetControllerIpAddress, which refuses while connected, so the address
        /// never changes under a live connection.
        /// </summary>
        private IPAddress _controllerIpAddress = null;
        private int _portNumber;
        private readonly LogHelper _logHelper = null;

        private readonly MessageRequestProvider _messageRequestProvider = null;
        private readonly MessageResponseParser _messageResponseParser = null;

        /// <summary>
        /// Next progress fraction at which WriteData raises CopyProgressEvent. A successful
        /// WriteStart resets it to 0, and each fired event raises it by Increment.
        /// </summary>
        private double _progressNotificationThreshold;

        /// <summary>
        /// Fixed method and parameter ids for each request, assigned once in
        /// InitialiseMethodAndParameterAddressObjects. The private setters keep callers from
        /// replacing them.
        /// </summary>
        public CmmtMpMethodAddress LoginMethodAddress { get; private set; }
        public CmmtMpMethodAddress LogoutMethodAddress { get; private set; }
        public CmmtMpMethodAddress GetBufferSizeMethodAddress { get; private set; }
        public CmmtMpMethodAddress ReadValueMethodAddress { get; private set; }
        public CmmtMpMethodAddress ReadValueArrayMethodAddress { get; private set; }
        public CmmtMpMethodAddress WriteStartMethodAddress { get; private set; }
        public CmmtMpMethodAddress WriteDataMethodAddress { get; private set; }
        public CmmtMpMethodAddress WriteEndMethodAddress { get; private set; }
        public CmmtMpMethodAddress ExecuteFirmwareUpdateMethodAddress { get; private set; }
        public CmmtMpMethodAddress GetFirmwarePackageVersionMethodAddress { get; private set; }
        public CmmtMpMethodAddress RequestExclusiveDataWriteAccessMethodAddress { get; private set; }
        public CmmtMpMethodAddress TerminateExclusiveDataWriteAccessMethodAddress { get; private set; }
        public CmmtMpParameterAddress CompatibilityIndexParameterAddress { get; private set; }
        public CmmtMpParameterAddress NocCodeDeviceParameterAddress { get; private set; }
        public CmmtMpParameterAddress ProductVersionParameterAddress { get; private set; }
        public CmmtMpParameterAddress ZalleviaPartNumberParameterAddress { get; private set; }
        public CmmtMpParameterAddress FirmwareVersionStringAddress { get; private set; }
        public CmmtMpParameterAddress SF_SFRParameterAddress { get; private set; }
        public CmmtMpParameterAddress StatusHoldingBrake1ParameterAddress { get; private set; }
        public CmmtMpParameterAddress StatusHoldingBrake2ParameterAddress { get; private set; }
        public CmmtMpParameterAddress StatusPowerStageParameterAddress { get; private set; }
        public ScanLogger Logger { get; set; }

        public IPAddress ControllerIpAddress => _controllerIpAddress;

        public int ControllerPortNumber => _portNumber;

        /// <summary>
        /// Starts at DefaultBufferSize. WriteData subtracts 42 from it to size each data block.
        /// Because the subtraction is unsigned, a value below 42 would wrap around to a very large
        /// block size.
        /// </summary>
        public uint ControllerBufferSize { get; private set; }

        public int SendTimeout { get; }

        public int ReceiveTimeout { get; }

        public bool KeepAlive { get; }

        /// <summary>
        /// TcpClient.Connected reflects the socket state as of the last I/O. A peer that has gone
        /// away can still read as connected until a Read or Write fails.
        /// </summary>
        public bool IsConnected => _communicationClient != null && _communicationClient.Connected;

        /// <summary>
        /// Set once by the constructor and shared with the response parser, which is built with the
        /// same value.
        /// </summary>
        public int EngPHeaderLength { get; }

        /// <summary>
        /// Starts at 0. Each request is built with the current value, and its reply is checked
        /// against that same value before it is incremented. The uint arithmetic is unchecked, so
        /// it wraps to 0 after uint.MaxValue.
        /// </summary>
        public uint PacketId { get; private set; }

        public LogHelper CommunicationManagerLogHelper => _logHelper;

        /// <summary>
        /// Only stored from the constructor. Login takes its role as an argument instead.
        /// </summary>
        public ControllerUserRoleType RequestedUserRole { get; private set; }
        /// <summary>
        /// Set from the parsed login reply. Reset to Undefined by Logout and by a successful
        /// RequestExclusiveDataWriteAccess.
        /// </summary>
        public ControllerUserRoleType CurrentUserRole { get; private set; }
        public string UserPassword { get; set; }
        public uint SessionTtl { get; private set; }
        /// <summary>
        /// Only written by GetControllerInfoFromDevice, which clears it on entry. It therefore
        /// describes the most recent call of that method only.
        /// </summary>
        public string LastError { get; private set; }


        /// <summary>
        /// Only stores settings and builds the helpers; no socket is opened, so
        /// SetControllerIpAddress and Connect must follow before any exchange. EngPHeaderLength is
        /// assigned before the parser is created because the parser receives it.
        /// </summary>
        public CommunicationManager(LogHelper logHelper, ControllerUserRoleType requestedUserRole = ControllerUserRoleType.Undefined, string userPassword = "", int engPHeaderLength = DefaultEngPHeaderLength, int portNumber = DefaultPortNumber, bool keepAlive = false, int sendTimeout = DefaultSendTimeout, int receiveTimeout = DefaultReceiveTimeout)
        {
            _logHelper = logHelper;
            _portNumber = portNumber;
            EngPHeaderLength = engPHeaderLength;

            ControllerBufferSize = DefaultBufferSize;
            SessionTtl = DefaultSessionTtl;
            KeepAlive = keepAlive;
            SendTimeout = sendTimeout;
            ReceiveTimeout = receiveTimeout;

            CurrentUserRole = ControllerUserRoleType.Undefined;
            RequestedUserRole = requestedUserRole;
            UserPassword = userPassword;

            InitialiseMethodAndParameterAddressObjects();

            _messageRequestProvider = new MessageRequestProvider(_logHelper, SupportedEngPFormat, SupportedEngPVersion);
            _messageResponseParser = new MessageResponseParser(_logHelper, EngPHeaderLength, SupportedEngPFormat, SupportedEngPVersion);
        }

        /// <summary>
        /// Refuses while connected so the stored endpoint always matches the open connection. The
        /// port is replaced only when the address parses.
        /// </summary>
        public CommunicationManagerReturnCode SetControllerIpAddress(string ipAddressString, int portNumber = DefaultPortNumber)
        {
            if (IsConnected)
            {
                Logger?.LogDebug($"Cannot set ip address while connected.");
                return CommunicationManagerReturnCode.CannotSetIpAddressWhileConnected;
            }

            // IsNullOrEmpty is checked first, so TryParse only sees non-empty text. TryParse
            // accepts IPv4 or IPv6 notation.
            if (string.IsNullOrEmpty(ipAddressString) || IPAddress.TryParse(ipAddressString, out IPAddress ipAddress) == false)
            {
                Logger?.LogDebug($"Ip address is invalid, empty or NULL.");
                return CommunicationManagerReturnCode.InvalidIpAddress;
            }
            else
            {
                 _controllerIpAddress = ipAddress;
                 // If the caller omits the port, this stores DefaultPortNumber, even when the
                 // constructor was given a different port.
                 _portNumber = portNumber;
                return CommunicationManagerReturnCode.Success;
            }
        }

        /// <summary>
        /// Opens a new TcpClient for the stored endpoint. Fails fast when already connected or when
        /// no address was set.
        /// </summary>
        public CommunicationManagerReturnCode Connect()
        {
            if (IsConnected)
            {
                Logger?.LogDebug($"Cannot connect to device.", $"Already connected to {ControllerIpAddress}.");
                return CommunicationManagerReturnCode.AlreadyConnected;
            }
            if (ControllerIpAddress == null)
            {
                Logger?.LogDebug($"Cannot connect to device.", $"Ip address is NULL.");
                return CommunicationManagerReturnCode.NoIpAddress;
            }

            try
            {
                if (ControllerIpAddress != null && !IsConnected)
                {
                    // NoDelay turns off Nagle buffering, so each small request is sent immediately
                    // instead of waiting to be merged.
                    _communicationClient = new TcpClient
                    {
                        ExclusiveAddressUse = true,
                        ReceiveTimeout = ReceiveTimeout,
                        SendTimeout = SendTimeout,
                        NoDelay = true
                    };
                    // Socket-level keep-alive follows the KeepAlive property.
                    _communicationClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, KeepAlive);

                    // BeginConnect with a bounded WaitOne lets the connect attempt time out after
                    // DefaultConnectTimeout instead of blocking for the system's own connect
                    // timeout.
                    var result = _communicationClient.BeginConnect(ControllerIpAddress, ControllerPortNumber, null, null);
                    var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(DefaultConnectTimeout));
                    // On timeout the client is closed but the field keeps the closed object.
                    // IsConnected then reads false because the client is not connected.
                    if (!success)
                    {
                        _communicationClient.Close();
                        Logger?.LogDebug($"Connection to {ControllerIpAddress} timed out.");
                        return CommunicationManagerReturnCode.ConnectTimeout;
                    }

                    // EndConnect throws if the attempt completed with an error such as a refused
                    // connection. The catch then closes the client and clears the field.
                    _communicationClient.EndConnect(result);
                    result.AsyncWaitHandle.Close();

                    // The stream is fetched once here and reused for every exchange until
                    // Disconnect.
                    _communicationStream = _communicationClient.GetStream();
                    return CommunicationManagerReturnCode.Success;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                _communicationClient?.Close();
                _communicationClient = null;
            }

            // Reached only after an exception, since every path inside the try returns.
            Logger?.LogDebug($"Unable to connect to {ControllerIpAddress}.");
            return CommunicationManagerReturnCode.UnableToConnect;
        }

        /// <summary>
        /// Returns NotConnected without closing anything when IsConnected is false.
        /// </summary>
        public CommunicationManagerReturnCode Disconnect()
        {
            if (!IsConnected)
            {
                Logger?.LogDebug($"Cannot disconnect.", $"Not connected to device.");
                return CommunicationManagerReturnCode.NotConnected;
            }

            // The stream is closed before the client that owns its socket, and both fields are
            // cleared so the next Connect builds fresh objects.
            _communicationStream?.Close();
            _communicationClient?.Close();
            _communicationStream?.Dispose();
            _communicationStream = null;
            _communicationClient = null;
            return CommunicationManagerReturnCode.Success;
        }
        /// <summary>
        /// Gathers identity data with five exchanges in a fixed order and stops at the first
        /// failure, returning null with LastError naming the step. Each successful exchange
        /// advances PacketId. Only after all reads succeed is the NOC text looked up in
        /// ControllerInfoFactory, and the other values are copied onto the object it returns.
        /// </summary>
        public IControllerInfo GetControllerInfoFromDevice()
        {
            LastError = "";

            if (!IsConnected)
            {
                LastError = $"Failed to gather controller info - Unable to connect to device {ControllerIpAddress}.";
                Logger?.LogDebug(LastError);
                return null;
            }

            try
            {
                // Passes 50 as both the element size and the array size. The bytes come back as
                // one array that is decoded as text further down.
                var getNocCodeReturnCode = ReadValueArray(NocCodeDeviceParameterAddress, 50, 50, out var nocCode);
                if (getNocCodeReturnCode != CommunicationManagerReturnCode.Success)
                {
                    LastError = $"Failed to gather controller info - Unable to get NOC code for device {ControllerIpAddress}.";
                    Logger?.LogUserInfo(LastError);
                    return null;
                }

                var getPartNumberReturnCode = ReadValue(ZalleviaPartNumberParameterAddress, 4, out var partNumber);
                if (getPartNumberReturnCode != CommunicationManagerReturnCode.Success)
                {
                    LastError = $"Failed to gather controller info - Unable to get part number for device {ControllerIpAddress}.";
                    Logger?.LogUserInfo(LastError);
                    return null;
                }

                var getCompatibilityIndexReturnCode = ReadValue(CompatibilityIndexParameterAddress, 2, out var compatibilityIndex);
                if (getCompatibilityIndexReturnCode != CommunicationManagerReturnCode.Success)
                {
                    LastError = $"Failed to gather controller info - Unable to get compatibility index for device {ControllerIpAddress}.";
                    Logger?.LogUserInfo(LastError);
                    return null;
                }

                var getFirmwareVersionStringReturnCode = ReadValueArray(FirmwareVersionStringAddress, 30, (ushort)DefaultEngPHeaderLength, out var firmwareVersion);
                if (getFirmwareVersionStringReturnCode != CommunicationManagerReturnCode.Success)
                {
                    LastError = $"Failed to gather controller info - Unable to get firmware version string for device {ControllerIpAddress}.";
                    Logger?.LogUserInfo(LastError);
                    return null;
                }

                // Asks for the package version of slot 1, independent of DefaultFileSlot.
                var getFirmwarePackageVersionReturnCode = GetFirmwarePackageVersion(1, out var firmwarePackageVersion);
                if (getFirmwarePackageVersionReturnCode != CommunicationManagerReturnCode.Success)
                {
                    LastError = $"Failed to gather controller info - Unable to get firmware package version for device {ControllerIpAddress}.";
                    Logger?.LogUserInfo(LastError);
                    return null;
                }

                // Trim('\0') strips NUL padding from both ends. For example, the bytes of "AB"
                // followed by zeros become "AB", which is then the key for the factory lookup.
                var controllerNoc = System.Text.Encoding.UTF8.GetString(nocCode).Trim('\0');
                // A null result means no known controller matches the NOC. The factory's
                // description is added to the log entry.
                var controllerInfo = ControllerInfoFactory.GetMatchingControllerBasedOnDeviceNoc(controllerNoc, out var description);
                if (controllerInfo == null)
                {
                    LastError = $"Failed to gather controller info - The control info for the passed noc '{controllerNoc}' could not be found for device {ControllerIpAddress}.";
                    Logger?.LogUserInfo(LastError, description);
                    return null;
                }

                // BitConverter reads the first 4 bytes in the machine's byte order. An array
                // shorter than that throws, and the catch returns null with the exception text in
                // LastError.
                controllerInfo.ControllerPartNumber = BitConverter.ToUInt32(partNumber, 0);
                controllerInfo.CompatibilityIndex = BitConverter.ToUInt16(compatibilityIndex, 0);
                // Decoded and trimmed the same way as the NOC text.
                controllerInfo.FirmwareVersion = System.Text.Encoding.UTF8.GetString(firmwareVersion).Trim('\0');
                controllerInfo.FirmwarePackageVersion = firmwarePackageVersion;
                return controllerInfo;
            }
            catch (Exception exception)
            {
                LastError = exception.ToString();
                Logger?.LogDebug("Exception caught.", LastError);
            }

            return null;
        }

        /// <summary>
        /// Announces the file to the slot, streams it in blocks, and always ends with WriteEnd once
        /// connected. The result is Success only when every step, including WriteEnd, succeeded.
        /// </summary>
        public CommunicationManagerReturnCode TransferFirmwareFileByteArray(byte[] firmwareFileByteArray, ushort fileSlot = DefaultFileSlot)
        {
            // This check sits before the try, so an unconnected call returns without the finally
            // block and no WriteEnd is sent.
            if (!IsConnected)
            {
                Logger?.LogDebug( $"Failed to transfer firmware file.", $"Unable to connect to device {ControllerIpAddress}.");
                return CommunicationManagerReturnCode.FailedToTransferFirmwareFile;
            }

            // Read only when the try block completes normally. Early returns inside the try have
            // already fixed the result before the finally block runs.
            var writeEndFailed = false;
            try
            {
                if (firmwareFileByteArray == null || firmwareFileByteArray.Length == 0)
                {
                    Logger?.LogDebug( $"Failed to transfer firmware file.", "No data available.");
                    return CommunicationManagerReturnCode.FailedToTransferFirmwareFile;
                }

                // Sends the total length so the controller knows how many bytes the following
                // blocks will carry. A successful WriteStart also resets the progress threshold.
                var writeStartReturnCode = WriteStart(fileSlot, (uint)firmwareFileByteArray.Length);
                if (writeStartReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Could not start to transfer firmware file.");
                    return CommunicationManagerReturnCode.FailedToTransferFirmwareFile;
                }

                // Sends the whole array in ControllerBufferSize-limited blocks, raising
                // CopyProgressEvent along the way.
                var writeDataReturnCode = WriteData(firmwareFileByteArray, fileSlot);
                if (writeDataReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Firmware file transfer failed.");
                    return CommunicationManagerReturnCode.FailedToTransferFirmwareFile;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.FailedToTransferFirmwareFile;
            }
            finally
            {
                // This finally block runs on every exit from the try, including the empty-input
                // and failed-WriteStart returns. WriteEnd is therefore always sent once connected.
                // A WriteEnd failure is logged and turns an otherwise successful transfer into a
                // failed one.
                var writeEndReturnCode = WriteEnd(fileSlot);
                if (writeEndReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Could not finalize firmware file transfer.");
                    writeEndFailed = true;
                }
            }
            return writeEndFailed ? CommunicationManagerReturnCode.FailedToTransferFirmwareFile : CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Called once from the constructor. Each method address pairs an id with the request and
        /// response payload lengths the provider and parser work with. Each parameter address names
        /// the data item that ReadValue or ReadValueArray requests.
        /// </summary>
        private void InitialiseMethodAndParameterAddressObjects()
        {
            LoginMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 9010,
                InstanceNr = 0,
                RequestPayLoadLength = 0,
                ResponsePayLoadLength = 8,
                BlockCount = 1
            };

            LogoutMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 9011,
                InstanceNr = 0,
                RequestPayLoadLength = 0,
                ResponsePayLoadLength = 2,
                BlockCount = 1
            };

            GetBufferSizeMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 1000,
                InstanceNr = 0,
                RequestPayLoadLength = 0,
                ResponsePayLoadLength = 6,
                BlockCount = 1
            };

            // A response length of 0 is set here and for the array read. For these two methods the
            // expected value size is passed to the parser per call instead.
            ReadValueMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 1,
                InstanceNr = 0,
                RequestPayLoadLength = 10,
                ResponsePayLoadLength = 0,
                BlockCount = 1
            };

            ReadValueArrayMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 2,
                InstanceNr = 0,
                RequestPayLoadLength = 12,
                ResponsePayLoadLength = 0,
                BlockCount = 1
            };

            WriteStartMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 11244,
                InstanceNr = 0,
                RequestPayLoadLength = 8,
                ResponsePayLoadLength = 6,
                BlockCount = 1
            };

            WriteDataMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 11245,
                InstanceNr = 0,
                RequestPayLoadLength = 0,
                ResponsePayLoadLength = 6,
                BlockCount = 1
            };

            WriteEndMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 11246,
                InstanceNr = 0,
                RequestPayLoadLength = 4,
                ResponsePayLoadLength = 6,
                BlockCount = 1
            };

            ExecuteFirmwareUpdateMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 960,
                InstanceNr = 0,
                RequestPayLoadLength = 2,
                ResponsePayLoadLength = 4,
                BlockCount = 1
            };

            // ResponsePayLoadLength is not set here, so it keeps the property's default.
            GetFirmwarePackageVersionMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 100012,
                InstanceNr = 0,
                RequestPayLoadLength = 2,
                BlockCount = 1
            };

            RequestExclusiveDataWriteAccessMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 100005,
                InstanceNr = 0,
                RequestPayLoadLength = 0,
                ResponsePayLoadLength = 2,
                BlockCount = 1
            };

            TerminateExclusiveDataWriteAccessMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = 0,
                MethodId = 100006,
                InstanceNr = 0,
                RequestPayLoadLength = 0,
                ResponsePayLoadLength = 2,
                BlockCount = 1
            };

            CompatibilityIndexParameterAddress = new CmmtMpParameterAddress
            {
                AxisId = 0,
                DataId = 748,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            ZalleviaPartNumberParameterAddress = new CmmtMpParameterAddress
            {
                AxisId = 0,
                DataId = 70,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            NocCodeDeviceParameterAddress = new CmmtMpParameterAddress
            {
                AxisId = 0,
                DataId = 71,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            ProductVersionParameterAddress = new CmmtMpParameterAddress
            {
                AxisId = 0,
                DataId = 72,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            FirmwareVersionStringAddress = new CmmtMpParameterAddress
            {
                AxisId = 0,
                DataId = 960,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            SF_SFRParameterAddress = new CmmtMpParameterAddress()
            {
                AxisId = 0,
                DataId = 101008,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            // This and the two status addresses below use AxisId 1, while every other address uses
            // AxisId 0.
            StatusHoldingBrake1ParameterAddress = new CmmtMpParameterAddress()
            {
                AxisId = 1,
                DataId = 24,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            StatusHoldingBrake2ParameterAddress = new CmmtMpParameterAddress()
            {
                AxisId = 1,
                DataId = 25,
                InstanceNr = 0,
                ArrayIndex = 0
            };

            StatusPowerStageParameterAddress = new CmmtMpParameterAddress()
            {
                AxisId = 1,
                DataId = 42,
                InstanceNr = 0,
                ArrayIndex = 0
            };
        }

        /// <summary>
        /// Does one blocking round trip. It writes the whole request, reads exactly
        /// EngPHeaderLength header bytes, takes the payload length from the header, reads that many
        /// payload bytes, and returns header and payload joined. It neither builds nor validates
        /// messages; each caller does that with the provider and parser. It also never touches
        /// PacketId.
        /// </summary>
        private CommunicationManagerReturnCode SendAndReceiveMessage(byte[] requestByteArray, out byte[] responseByteArray)
        {
            // Starts as an empty array, so callers never receive a null reply, even on the
            // not-connected or exception paths.
            responseByteArray = new byte[0];

            if (!IsConnected)
            {
                Logger?.LogDebug($"Not connected to device.");
                return CommunicationManagerReturnCode.NotConnected;
            }

            try
            {
                // Write blocks until the whole request is handed to the socket or SendTimeout
                // expires.
                _communicationStream.Write(requestByteArray, 0, requestByteArray.Length);
                
                var actualResponseBytesList = new List<byte>();

                var engPHeaderByteArray = new byte[EngPHeaderLength];
                // Reads repeat until the header is complete or the peer closes the connection. A
                // shortfall is only logged, and the remaining header bytes stay zero.
                var bytesReadCount = 0;
                while (bytesReadCount < engPHeaderByteArray.Length)
                {
                    var headerChunkCount = _communicationStream.Read(engPHeaderByteArray, bytesReadCount, engPHeaderByteArray.Length - bytesReadCount);
                    if (headerChunkCount <= 0)
                    {
                        break;
                    }
                    bytesReadCount += headerChunkCount;
                }
                if (bytesReadCount != engPHeaderByteArray.Length)
                {
                    Logger?.LogDebug($"Not enough bytes read. Expected: {engPHeaderByteArray.Length}, received: {bytesReadCount}.");
                }
                // Bytes 14 to 17 of the header hold the payload length. If the header read came up
                // short, the unread bytes are still zero and can yield a length of 0.
                var payloadByteArrayLength = BitConverter.ToInt32(engPHeaderByteArray, 14);
                // A non-positive length ends the exchange. The header alone is passed back so the
                // caller still has something to inspect.
                if (payloadByteArrayLength <= 0)
                {
                    responseByteArray = engPHeaderByteArray;
                    Logger?.LogDebug($"Request/response operation failed.");
                    return CommunicationManagerReturnCode.RequestResponseFailed;
                }
                var payloadBytesList = new List<byte>();
                // The buffer never exceeds DefaultBufferSize, however large the announced payload
                // is.
                var chunkByteArray = new byte[Math.Min(payloadByteArrayLength, (int)DefaultBufferSize)];
                while (payloadBytesList.Count < payloadByteArrayLength)
                {
                    // Each read asks only for what is still missing. For a 1200-byte payload with
                    // a 512-byte buffer, the reads request 512, 512 and then 176 bytes.
                    var chunkLength = Math.Min(chunkByteArray.Length, payloadByteArrayLength - payloadBytesList.Count);
                    bytesReadCount = _communicationStream.Read(chunkByteArray, 0, chunkLength);
                    if (bytesReadCount <= 0)
                    {
                        break;
                    }
                    // Take copies only the bytes this read filled, not stale bytes left in the
                    // buffer from an earlier chunk.
                    payloadBytesList.AddRange(chunkByteArray.Take(bytesReadCount));
                }
                // A short payload is only logged. The shorter array is still returned with
                // Success, and the parser has to reject it.
                if (payloadBytesList.Count != payloadByteArrayLength)
                {
                    Logger?.LogDebug($"Not enough bytes read. Expected: {payloadByteArrayLength}, received: {payloadBytesList.Count}.");
                }

                // Header bytes come first, so parsers index fields from the start of the header.
                actualResponseBytesList.AddRange(engPHeaderByteArray);
                actualResponseBytesList.AddRange(payloadBytesList);

                responseByteArray = actualResponseBytesList.ToArray();

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
            }

            Logger?.LogDebug($"Request/response operation failed.");
            return CommunicationManagerReturnCode.RequestResponseFailed;
        }

        /// <summary>
        /// Logs in with the role's enum name as the user name. For example, Operator is sent as
        /// "Operator".
        /// </summary>
        public CommunicationManagerReturnCode Login(ControllerUserRoleType requestedUserRole, string userPassword)
        {
            if (requestedUserRole == ControllerUserRoleType.Undefined || string.IsNullOrEmpty(userPassword))
            {
                Logger?.LogDebug($"Cannot login to device.", "User role or user password not set");
                return CommunicationManagerReturnCode.LoginFailed;
            }
            // GetEnumName returns null for a value outside the enum. The other overload then
            // rejects it as an empty user name.
            return Login(typeof(ControllerUserRoleType).GetEnumName(requestedUserRole), userPassword);
        }

        /// <summary>
        /// On success, CurrentUserRole and SessionTtl are replaced with the values from the reply.
        /// On any failure, both keep their previous values.
        /// </summary>
        public CommunicationManagerReturnCode Login(string userName, string userPassword)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(userPassword))
            {
                Logger?.LogDebug($"Cannot login to device.", "User name or user password not set");
                return CommunicationManagerReturnCode.LoginFailed;
            }

            if (!IsConnected)
            {
                Logger?.LogDebug($"Cannot login to device.", "Not connected.");
                return CommunicationManagerReturnCode.LoginFailed;
            }

            try
            {
                // The request carries the current PacketId, and the parser below checks the reply
                // against the same value.
                var requestByteArray = _messageRequestProvider.CreateLoginRequest(PacketId, LoginMethodAddress, userName, userPassword);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Login failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.LoginFailed;
                }

                var parseLoginResponseReturnCode = _messageResponseParser.ParseLoginResponse(PacketId, LoginMethodAddress, responseByteArray, out var currentUserRole, out var sessionTtl);

                // Incremented after parsing whether or not the parse succeeded, so the next
                // request uses a new id. A failed send returns earlier and leaves PacketId
                // unchanged.
                PacketId++;

                if (parseLoginResponseReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Login failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(parseLoginResponseReturnCode));
                    return CommunicationManagerReturnCode.LoginFailed;
                }

                // Logged before the assignment so the message shows both the new role and the one
                // it replaces.
                Logger?.LogDebug($"Logged in as {typeof(ControllerUserRoleType).GetEnumName(currentUserRole)} (was {typeof(ControllerUserRoleType).GetEnumName(CurrentUserRole)}).");
                CurrentUserRole = currentUserRole;
                SessionTtl = sessionTtl;
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.LoginFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// On a successful reply, the session state goes back to its pre-login values. On failure,
        /// CurrentUserRole and SessionTtl are left untouched.
        /// </summary>
        public CommunicationManagerReturnCode Logout()
        {
            if (!IsConnected)
            {
                Logger?.LogDebug($"Cannot log out from device.", "Not connected.");
                return CommunicationManagerReturnCode.LogoutFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateLogoutRequest(PacketId, LogoutMethodAddress);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Logout failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.LogoutFailed;
                }

                // The same variable now holds the parse result rather than the send result.
                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseLogoutResponse(PacketId, LogoutMethodAddress, responseByteArray);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Logout failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.LogoutFailed;
                }

                CurrentUserRole = ControllerUserRoleType.Undefined;
                SessionTtl = DefaultSessionTtl;
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.LogoutFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        private CommunicationManagerReturnCode GetBufferSize(out uint bufferSize)
        {
            bufferSize = 0;

            if (!IsConnected)
            {
                Logger?.LogDebug($"Cannot get buffer size.", "Not connected.");
                return CommunicationManagerReturnCode.GetBufferSizeFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateGetBufferSizeRequest(PacketId, GetBufferSizeMethodAddress);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Cannot get buffer size. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.GetBufferSizeFailed;
                }

                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseGetBufferSizeResponse(PacketId, GetBufferSizeMethodAddress, responseByteArray, out bufferSize);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Cannot get buffer size. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.GetBufferSizeFailed;
                }

                if (bufferSize < MinimumBufferSize)
                {
                    Logger?.LogDebug($"Buffer size too small.", $"Buffer size should have been at least {MinimumBufferSize}, but was {bufferSize}.");
                    return CommunicationManagerReturnCode.GetBufferSizeFailed;
                }

                ControllerBufferSize = bufferSize;
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.GetBufferSizeFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Reads one parameter value. parameterValueSize tells the parser how many bytes to return.
        /// The out array is null on every failure path, so callers must check the return code
        /// before decoding it.
        /// </summary>
        private CommunicationManagerReturnCode ReadValue(CmmtMpParameterAddress parameterAddress, uint parameterValueSize, out byte[] parameterValueArray)
        {
            parameterValueArray = null;

            if (!IsConnected)
            {
                Logger?.LogDebug( $"Failed to read value.", "Not connected.");
                return CommunicationManagerReturnCode.ReadValueFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateReadValueRequest(PacketId, ReadValueMethodAddress, parameterAddress);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Failed to read value.  Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode) );
                    return CommunicationManagerReturnCode.ReadValueFailed;
                }

                // The parser checks the reply against the PacketId and the address used in the
                // request, then extracts parameterValueSize bytes.
                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseReadValueResponse(PacketId, ReadValueMethodAddress, parameterAddress, responseByteArray, parameterValueSize, out parameterValueArray);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Failed to read value. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    // Cleared again because the parser may have filled the array before reporting
                    // failure.
                    parameterValueArray = null;
                    return CommunicationManagerReturnCode.ReadValueFailed;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.ReadValueFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Like ReadValue, but requests arraySize elements. The parser receives both the element
        /// size and the count to extract the bytes.
        /// </summary>
        private CommunicationManagerReturnCode ReadValueArray(CmmtMpParameterAddress parameterAddress, uint parameterValueSize, ushort arraySize, out byte[] parameterValueArray)
        {
            parameterValueArray = null;

            if (!IsConnected)
            {
                Logger?.LogDebug( $"Failed to read value array.", "Not connected.");
                return CommunicationManagerReturnCode.ReadValueArrayFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateReadValueArrayRequest(PacketId, ReadValueArrayMethodAddress, parameterAddress, arraySize);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug( $"Failed to read value array.  Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.ReadValueArrayFailed;
                }

                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseReadValueArrayResponse(PacketId, ReadValueArrayMethodAddress, parameterAddress, responseByteArray, parameterValueSize, arraySize, out parameterValueArray);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Failed to read value array. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    parameterValueArray = null;
                    return CommunicationManagerReturnCode.ReadValueArrayFailed;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.ReadValueArrayFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Opens a write to fileSlot and announces fileSize. Only on full success is the progress
        /// threshold reset, so events for the new file start from 0.
        /// </summary>
        private CommunicationManagerReturnCode WriteStart(ushort fileSlot, uint fileSize)
        {
            if (!IsConnected)
            {
                Logger?.LogDebug( $"Write start failed.", "Not connected.");
                return CommunicationManagerReturnCode.WriteStartFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateWriteStartRequest(PacketId, WriteStartMethodAddress, fileSlot, fileSize);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug( $"Write start failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.WriteStartFailed;
                }

                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseWriteStartResponse(PacketId, WriteStartMethodAddress, fileSlot, responseByteArray);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Write start failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.WriteStartFailed;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.WriteStartFailed;
            }

            // Done after the try so a failed start does not reset the threshold of an earlier
            // transfer.
            _progressNotificationThreshold = 0;

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Streams the array in blocks of at most ControllerBufferSize - 42 bytes. Each block is
        /// its own exchange carrying the slot and the byte offset. The first send or parse failure
        /// stops the loop, and no retry is made.
        /// </summary>
        private CommunicationManagerReturnCode WriteData(byte[] controllerFirmwareDataBytes, ushort fileSlot)
        {
            if (!IsConnected)
            {
                Logger?.LogDebug( $"Write data failed.", "Not connected.");
                return CommunicationManagerReturnCode.WriteDataFailed;
            }

            try
            {
                // Leaves 42 bytes of each buffer for framing around the file data. With the
                // default 512, each block carries 470 file bytes.
                var maxDataSize = ControllerBufferSize - (uint)42;
                uint actualDataWrittenCount = 0;
                var fileSize = (uint)controllerFirmwareDataBytes.Length;

                // The stream wraps the caller's array without copying it. The provider reads each
                // block from it using the offset passed below.
                using (var firmwareFileStream = new System.IO.MemoryStream(controllerFirmwareDataBytes))
                {
                    while (actualDataWrittenCount < fileSize)
                    {
                        uint blockSize;
                        // Full-size blocks are sent while more than one block's worth remains. The
                        // remainder goes in a final, shorter block.
                        if (fileSize - actualDataWrittenCount > maxDataSize)
                        {
                            blockSize = maxDataSize;
                        }
                        else
                        {
                            blockSize = fileSize - actualDataWrittenCount;
                            // Shrinking maxDataSize to the final block's size makes the addition
                            // below land exactly on fileSize. For a 1000-byte file the offsets
                            // advance 0, 470, 940 and then 1000.
                            maxDataSize = blockSize;
                        }

                        var requestByteArray = _messageRequestProvider.CreateWriteDataRequest(PacketId, WriteDataMethodAddress, firmwareFileStream, fileSlot, actualDataWrittenCount, blockSize);

                        var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                        if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                        {
                            Logger?.LogDebug( $"Write data failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                            return CommunicationManagerReturnCode.WriteDataFailed;
                        }

                        sendAndReceiveMessageReturnCode = _messageResponseParser.ParseWriteDataResponse(PacketId, WriteDataMethodAddress, fileSlot, responseByteArray);
                        if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                        {
                            Logger?.LogDebug($"Write data failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                            return CommunicationManagerReturnCode.WriteDataFailed;
                        }

                        // Here PacketId advances only after a successful parse. A failed parse
                        // returns before this line.
                        PacketId++;

                        // Equals blockSize in both branches, because the last block also set
                        // maxDataSize.
                        actualDataWrittenCount += maxDataSize;

                        // For the 1000-byte example, progress is 0.47, 0.94 and then 1.0.
                        var progress = (double)actualDataWrittenCount / fileSize;

                        // The threshold rises by only Increment per event, not to the reported
                        // value. In the 1000-byte example all three blocks fire, with the
                        // threshold going 0, 0.01 and then 0.02.
                        if (progress >= _progressNotificationThreshold)
                        {
                            OnCopyProgressEvent(progress);
                            _progressNotificationThreshold += Increment;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.WriteDataFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Closes the write to fileSlot. Called from the finally block of
        /// TransferFirmwareFileByteArray on every connected attempt, including ones whose
        /// WriteStart failed.
        /// </summary>
        private CommunicationManagerReturnCode WriteEnd(ushort fileSlot)
        {
            if (!IsConnected)
            {
                Logger?.LogDebug( $"Write end failed.", "Not connected.");
                return CommunicationManagerReturnCode.WriteEndFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateWriteEndRequest(PacketId, WriteEndMethodAddress, fileSlot);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug( $"Write end failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.WriteEndFailed;
                }

                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseWriteEndResponse(PacketId, WriteEndMethodAddress, fileSlot, responseByteArray);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Write end failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.WriteEndFailed;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.WriteEndFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Asks the controller to apply the firmware held in fileSlot. It reports only whether the
        /// request was accepted, as judged by the parser.
        /// </summary>
        public CommunicationManagerReturnCode ExecuteFirmwareUpdate(ushort fileSlot = DefaultFileSlot)
        {
            if (!IsConnected)
            {
                Logger?.LogDebug( $"Execute firmware update failed.", "Not connected.");
                return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateExecuteFirmwareUpdateRequest(PacketId, ExecuteFirmwareUpdateMethodAddress, fileSlot);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Execute firmware update failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseExecuteFirmwareUpdateResponse(PacketId, ExecuteFirmwareUpdateMethodAddress, fileSlot, responseByteArray);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Execute firmware update failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Reads the package version string for fileSlot. The out value stays empty on every
        /// failure except a failed parse, where it holds whatever the parser assigned.
        /// </summary>
        private CommunicationManagerReturnCode GetFirmwarePackageVersion(ushort fileSlot, out string firmwarePackageVersion)
        {
            firmwarePackageVersion = string.Empty;

            if (!IsConnected)
            {
                Logger?.LogDebug($"Execute firmware update failed.", "Not connected.");
                return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateGetFirmwarePackageVersionRequest(PacketId, GetFirmwarePackageVersionMethodAddress, fileSlot);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Get firmware package version failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
                }

                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseGetFirmwarePackageVersionResponse(PacketId, GetFirmwarePackageVersionMethodAddress, fileSlot, responseByteArray, out firmwarePackageVersion);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Get firmware package version failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
                }
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// On a successful reply, CurrentUserRole and SessionTtl are reset to their pre-login
        /// values, just as Logout does.
        /// </summary>
        public CommunicationManagerReturnCode RequestExclusiveDataWriteAccess()
        {
            if (!IsConnected)
            {
                Logger?.LogDebug($"Cannot request exclusive data write access.", "Not connected.");
                return CommunicationManagerReturnCode.RequestExclusiveDataWriteAccessFailed;
            }

            try
            {
                var requestByteArray = _messageRequestProvider.CreateRequestExclusiveDataWriteAccessRequest(PacketId, RequestExclusiveDataWriteAccessMethodAddress);

                var sendAndReceiveMessageReturnCode = SendAndReceiveMessage(requestByteArray, out var responseByteArray);
                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Request Exclusive Data Write Access failed. Send / receive failed.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.RequestExclusiveDataWriteAccessFailed;
                }

                // The reply is checked against the same PacketId and method address used for the
                // request.
                sendAndReceiveMessageReturnCode = _messageResponseParser.ParseRequestExclusiveDataRightAccessResponse(PacketId, RequestExclusiveDataWriteAccessMethodAddress, responseByteArray);

                PacketId++;

                if (sendAndReceiveMessageReturnCode != CommunicationManagerReturnCode.Success)
                {
                    Logger?.LogDebug($"Request Exclusive Data Write Access failed. Could not parse response.", typeof(CommunicationManagerReturnCode).GetEnumName(sendAndReceiveMessageReturnCode));
                    return CommunicationManagerReturnCode.RequestExclusiveDataWriteAccessFailed;
                }

                CurrentUserRole = ControllerUserRoleType.Undefined;
                SessionTtl = DefaultSessionTtl;
            }
            catch (Exception exception)
            {
                Logger?.LogDebug("Exception caught.", exception?.ToString());
                return CommunicationManagerReturnCode.RequestExclusiveDataWriteAccessFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Lists the names of the known safety-function bits that are set. The return value is true
        /// if any bit is set, including bits that do not map to a listed name, so the list may be
        /// empty while the result is true. A failed read also returns true with an empty list, since
        /// active safety functions cannot be ruled out.
        /// </summary>
        public bool CheckSafetyFunctionActive(out List<string> activeSafetyFunctions)
        {
            activeSafetyFunctions = new List<string>();

            // A 4-byte read. On failure this returns true with an empty list before any bit is
            // tested.
            var returnCodeSF_SFR = ReadValue(SF_SFRParameterAddress, 4, out var SF_SFRValue);
            if (returnCodeSF_SFR != CommunicationManagerReturnCode.Success)
            {
                return true;
            }

            // Each mask is tested on its own, so several names can be added, in the order of these
            // tests. For example, a value with both the STO and SLS bits set yields ["STO",
            // "SLS"].
            var sFRValue = BitConverter.ToUInt32(SF_SFRValue, 0);
            if ((sFRValue & SF_SFR_Bits.STO) != 0)
            {
                activeSafetyFunctions.Add("STO");
            }
            if ((sFRValue & SF_SFR_Bits.SS1) != 0)
            {
                activeSafetyFunctions.Add("SS1");
            }
            if ((sFRValue & SF_SFR_Bits.SS2) != 0)
            {
                activeSafetyFunctions.Add("SS2");
            }
            if ((sFRValue & SF_SFR_Bits.SOS) != 0)
            {
                activeSafetyFunctions.Add("SOS");
            }
            if ((sFRValue & SF_SFR_Bits.SLS) != 0)
            {
                activeSafetyFunctions.Add("SLS");
            }
            if ((sFRValue & SF_SFR_Bits.SLT) != 0)
            {
                activeSafetyFunctions.Add("SLT");
            }
            if ((sFRValue & SF_SFR_Bits.SLP) != 0)
            {
                activeSafetyFunctions.Add("SLP");
            }
            if ((sFRValue & SF_SFR_Bits.SDlp) != 0)
            {
                activeSafetyFunctions.Add("SDlp");
            }
            if ((sFRValue & SF_SFR_Bits.SDln) != 0)
            {
                activeSafetyFunctions.Add("SDln");
            }
            if ((sFRValue & SF_SFR_Bits.SSM) != 0)
            {
                activeSafetyFunctions.Add("SSM");
            }
            if ((sFRValue & SF_SFR_Bits.SBR) != 0)
            {
                activeSafetyFunctions.Add("SBR");
            }
            if ((sFRValue & SF_SFR_Bits.SBT) != 0)
            {
                activeSafetyFunctions.Add("SBT");
            }
            if ((sFRValue & SF_SFR_Bits.SBC) != 0)
            {
                activeSafetyFunctions.Add("SBC");
            }
            if ((sFRValue & SF_SFR_Bits.SSR) != 0)
            {
                activeSafetyFunctions.Add("SSR");
            }
            if ((sFRValue & SF_SFR_Bits.SLI) != 0)
            {
                activeSafetyFunctions.Add("SLI");
            }
            if ((sFRValue & SF_SFR_Bits.SMS) != 0)
            {
                activeSafetyFunctions.Add("SMS");
            }
            // The result depends on the whole value, not on the list, so bits with no test above
            // still make it true.
            return sFRValue != 0;
        }

        /// <summary>
        /// Returns true only when both reads succeed and both 4-byte values are zero. If either
        /// read fails, it returns false. Both reads are always attempted, so PacketId advances for
        /// each exchange that reaches parsing.
        /// </summary>
        public bool CheckBrakeIsEngaged()
        {
            // Holding Brake 1
            var returnCodeHoldingBrake1 = ReadValue(StatusHoldingBrake1ParameterAddress, 4, out var holdingBrake1Value);

            // Holding Brake 2
            var returnCodeHoldingBrake2 = ReadValue(StatusHoldingBrake2ParameterAddress, 4, out var holdingBrake2Value);

            // Either failure gives false, so the decoding below only runs on two valid 4-byte
            // arrays.
            if (returnCodeHoldingBrake1 != CommunicationManagerReturnCode.Success ||
                returnCodeHoldingBrake2 != CommunicationManagerReturnCode.Success)
            {
                return false;
            }

            // Read in the machine's byte order. Only whether the whole value is zero matters, so
            // byte order does not change the result.
            var holdingBrake1ValueBitmask = BitConverter.ToUInt32(holdingBrake1Value, 0);
            var holdingBrake2ValueBitmask = BitConverter.ToUInt32(holdingBrake2Value, 0);
            return returnCodeHoldingBrake1 == CommunicationManagerReturnCode.Success &&
                returnCodeHoldingBrake2 == CommunicationManagerReturnCode.Success &&
                holdingBrake1ValueBitmask == 0 &&
                holdingBrake2ValueBitmask == 0;
        }

        /// <summary>
        /// Returns true only when the read succeeds and the 4-byte status value is zero. A failed
        /// read gives false.
        /// </summary>
        public bool CheckPowerStageIsInactive()
        {
            // Status PowerStage
            var returnCodePowerStage = ReadValue(StatusPowerStageParameterAddress, 4, out var statusPowerStageValue);

            if (returnCodePowerStage != CommunicationManagerReturnCode.Success)
            {
                return false;
            }

            // Any set bit in the value makes the result false.
            var statusPowerStageBitmask = BitConverter.ToUInt32(statusPowerStageValue, 0);
            return returnCodePowerStage == CommunicationManagerReturnCode.Success &&
                statusPowerStageBitmask == 0;
        }

        /// <summary>
        /// Public, so callers can raise the event themselves. WriteData invokes it synchronously
        /// inside its block loop, so a slow handler delays the next block. With no subscribers the
        /// call does nothing.
        /// </summary>
        public void OnCopyProgressEvent(double copyProgress)
        {
            CopyProgressEvent?.Invoke(copyProgress);
        }
        }
}
