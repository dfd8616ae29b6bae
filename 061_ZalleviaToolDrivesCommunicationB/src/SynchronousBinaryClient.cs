/*
 * Runs a binary request/response protocol to a device over one TCP connection and offers each
 * device operation as a job on a single job server. Connect opens the socket and starts two
 * background loops: one polls the socket and schedules a hardware-cut disconnect when the peer is
 * gone, the other reports every 100 ms whether a response was read within the last second. Connect
 * then negotiates the protocol and buffer size, downloads and checks the device description, and
 * reads the device identity. Most operation methods wrap a message in a job: ExecuteMethod does a
 * blocking round trip through SendAndReceiveMessage, and AnswerMethod passes the result to the
 * caller's callback. Any send, receive or poll failure schedules Disconnect with HardwareCut,
 * which stops the job server and ends in SuspendCallback; SuspendCallback closes the socket and
 * raises ErroneousDisconection. The _isConnecting and _isDisconnecting flags keep Connect and
 * Disconnect from running over each other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommunicationBase.EssentialMessages;
using Zallevia.Tool.Drives.CommunicationBase.Jobs;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    public partial class SynchronousBinaryClient : ISynchronousBinaryClient, Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.ICommunicationClient, ICommunicationErrorReport, ISendAndReceiveMessage
    {
        /// <summary>
        /// Period in milliseconds of the device-answer loop. It is also the lead time before the
        /// first socket poll in TPollFunction.
        /// </summary>
        private const int StackPollingInterval = 100;
        /// <summary>
        /// Used in two units. As milliseconds it bounds the wait for BeginConnect. As the
        /// microsecond argument of Socket.Poll in TPollFunction it makes each poll wait 2 ms.
        /// </summary>
        private const int ConnectTimeout = 2000;
        /// <summary>
        /// Idle time in milliseconds before the first TCP keep-alive probe. It is written into the
        /// second field of the KeepAliveValues structure in Connect.
        /// </summary>
        private const int KeepAliveTime = 2000;
        /// <summary>
        /// Interval in milliseconds between keep-alive probes, written into the third
        /// KeepAliveValues field. It is also the sleep between passes of the socket poll loop.
        /// </summary>
        private const int KeepAliveRetry = 1000;
        /// <summary>
        /// Applied to the TcpClient as ReceiveTimeout. A NetworkStream.Read that waits longer
        /// throws IOException, which the round-trip methods report as a response timeout before
        /// they disconnect.
        /// </summary>
        private const int ReceiveTimeout = 10000;
        /// <summary>
        /// Applied to the TcpClient as SendTimeout, so a blocked Write surfaces as IOException.
        /// StopJobServer also uses it as the longest time the caller waits for the suspend to
        /// finish.
        /// </summary>
        private const int SendTimeout = 10000;
        /// <summary>
        /// Longest time in milliseconds ResetDeviceAsync waits for the reset response before it
        /// reports failure.
        /// </summary>
        private const int ResetDeviceTimeout = 2000;
        /// <summary>
        /// Watchdog time in milliseconds in StopJobServer. If the job server has not started its
        /// suspend callback by then, it is shut down and replaced.
        /// </summary>
        private const int DisconnectionJobServerTimeout = 16000;

        /// <summary>
        /// Method name put on every connection error report raised by StartFailedCleanup.
        /// </summary>
        private const string ConnectMethodName = "Connect";

        private IMessenger _messenger;
        /// <summary>
        /// The one queue that all operation jobs go through. StopJobServer swaps in a new instance
        /// when suspending does not complete in time, so code must always read the field rather
        /// than keep a copy.
        /// </summary>
        private AsyncJobServerImpl<object> _jobserver;
        private readonly object _isDisconnectingLock = new object();
        /// <summary>
        /// True from the start of Disconnect until SuspendCallback finishes. While it is set,
        /// Connect returns an offline result at once.
        /// </summary>
        private bool _isDisconnecting;
        private readonly object _isConnectingLock = new object();
        /// <summary>
        /// True for the whole run of Connect. While it is set, Disconnect refuses to run and
        /// returns false.
        /// </summary>
        private bool _isConnecting;
        /// <summary>
        /// Run flag of the two background loops. Connect sets it before starting them and
        /// Disconnect clears it. Each loop checks it once per pass, so a loop ends within one sleep
        /// period after it is cleared.
        /// </summary>
        private bool _pollThreadRunning;
        private bool _connectWithDeviceWithoutFileSystemEnabled;
        /// <summary>
        /// Counts of writes, socket reads and parsed responses. StopJobServer reports them in one
        /// info event and then resets all three to zero.
        /// </summary>
        private ulong _sendCount;
        private ulong _receiveCount;
        private ulong _interpretedCount;
        /// <summary>
        /// Guard so that only one StopJobServer call works at a time. A second concurrent call
        /// returns at once and does not wait for the first.
        /// </summary>
        private bool _isInStopJobServer;
        private readonly object _isInStopJobServerLock = new object();

        /// <summary>
        /// Time of the last completed response read. It starts at DateTime.MinValue, so the device
        /// is reported as not answering until the first response arrives.
        /// </summary>
        private DateTime _lastRead = DateTime.MinValue;
        /// <summary>
        /// Emptied at the start of every Connect so that entries from an earlier connection do not
        /// carry over.
        /// </summary>
        public IDictionary<MethodAddress, bool> MethodCheckDictionary { get; } = new Dictionary<MethodAddress, bool>();

        /// <summary>
        /// The job server is built once here. BufferSizeCalculator starts at 512 bytes and keeps
        /// that value until Connect stores the size reported by the device.
        /// </summary>
        public SynchronousBinaryClient(IMessenger messenger, bool connectWithDeviceWithoutFileSystemEnabled = false)
        {
            Messenger = messenger;
            ConnectWithDeviceWithoutFileSystemEnabled = connectWithDeviceWithoutFileSystemEnabled;
            _jobserver = new AsyncJobServerImpl<object>(1, true);

            BufferSizeCalculator = new BufferSizeCalculator(512u);
        }

        public IMessenger Messenger
        {
            get { return _messenger; }
            set { _messenger = value; }
        }

        public IBufferSizeCalculator BufferSizeCalculator { get; }

        /// <summary>
        /// Raised only from SuspendCallback, and only when the trigger is not
        /// ConnectionTrigger.Normal. A planned stop therefore stays silent.
        /// </summary>
        public event EventHandler<ConnectionEventArgs> ErroneousDisconection;
        public event EventHandler<ConnectionResultEventArgs> OnlineConnectionResultAchieved;
        public event EventHandler<ReportEventArgs> ReportError;
        public event EventHandler<ReportEventArgs> ReportWarning;
        public event EventHandler<ReportEventArgs> ReportInfo;
        /// <summary>
        /// Raised every StackPollingInterval while the background loops run, and once with false
        /// after the answer loop ends.
        /// </summary>
        public event EventHandler<bool> DeviceAnswering;

        #region Helper Methods

        /// <summary>
        /// Set from the address string in Connect. It is only used in the text of the general
        /// connection failure message; the socket itself connects with the raw address string.
        /// </summary>
        private IPAddress Ip { get; set; }

        /// <summary>
        /// Fixed TCP port used by every connection attempt.
        /// </summary>
        private int Port => 7507;

        private TcpClient TcpClient { get; set; }

        private NetworkStream NetworkStream { get; set; }

        /// <summary>
        /// False when no client exists. Any exception from reading Connected, such as after the
        /// client was disposed, is also turned into false. Connected reflects the socket state as
        /// of its last operation and is not a live check.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (TcpClient == null)
                {
                    return false;
                }

                try
                {
                    return TcpClient.Connected;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public int ConnectionId { get; private set; }

        #region IErrorReport

        /// <summary>
        /// These four methods only forward to the matching events. Messages get this client as
        /// their CommunicationErrorReport, so they can raise client events through it.
        /// </summary>
        public void SendErrorReport(ReportEventArgs reportEventArgs)
        {
            ReportError?.Invoke(this, reportEventArgs);
        }

        public void SendWarningReport(ReportEventArgs reportEventArgs)
        {
            ReportWarning?.Invoke(this, reportEventArgs);
        }

        public void SendInfoReport(ReportEventArgs reportEventArgs)
        {
            ReportInfo?.Invoke(this, reportEventArgs);
        }

        public void SendDeviceAnswerState(bool state)
        {
            DeviceAnswering?.Invoke(this, state);
        }

        #endregion

        /// <summary>
        /// When true, Connect accepts a device that returns no description or no readable XSD
        /// version. It then skips the emptiness, decompression and version checks.
        /// </summary>
        public bool ConnectWithDeviceWithoutFileSystemEnabled
        {
            get => _connectWithDeviceWithoutFileSystemEnabled;
            set => _connectWithDeviceWithoutFileSystemEnabled = value;
        }

        /// <summary>
        /// Synchronous connect and handshake in a fixed order. Open TCP with a 2 s limit, start the
        /// background loops, query the protocol list and require BIN/1.0, then query and store the
        /// buffer size. Next it downloads the device description, decompresses it, checks its XSD
        /// version against supportedDeviceEngPXsdVersions, and finally reads NocCode and
        /// PartNumber. Every failure goes through StartFailedCleanup, which returns IsOnline false
        /// and, unless silent, raises ReportError. The type arguments are only used for the
        /// fallback parameter read.
        /// </summary>
        public IConnectionResult Connect<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>(string address,
            IToolParameter nocCodeReadParameter, IEnumerable<string> supportedDeviceEngPXsdVersions,
            IZipContainerHandler zipContainerHandler, Action<int> fileProgressCallback, bool silent = false)
            where TTypeReadParameterMessage : IReadParameterMessage
            where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
        {
            MethodCheckDictionary?.Clear();

            // A disconnect in progress still owns the socket. Connect therefore gives up at once,
            // with no report and without touching _isConnecting.
            lock (_isDisconnectingLock)
            {
                if (_isDisconnecting)
                {
                    return new ConnectionResult
                    {
                        IsOnline = false
                    };
                }
            }

            // While this flag is set, Disconnect returns false. Every early return resets it
            // through StartFailedCleanup, and the success path resets it just before returning.
            lock (_isConnectingLock)
            {
                _isConnecting = true;
            }

            // Stays null if an exception occurs before BeginConnect. StartFailedCleanup then skips
            // closing the client and only drops the reference.
            IAsyncResult result = null;

            try
            {
                // Null when the address is not a numeric IP literal. This does not stop the
                // connect, which uses the string directly.
                Ip = GetIpAddress(address);

                // An existing client is reused. SuspendCallback and StartFailedCleanup both set
                // TcpClient to null, so a client is created fresh after any disconnect or failed
                // attempt.
                if (TcpClient == null)
                {
                    TcpClient = new TcpClient
                    {
                        ExclusiveAddressUse = true,
                        ReceiveTimeout = ReceiveTimeout,
                        SendTimeout = SendTimeout,
                        NoDelay = true
                    };
                }

                // The callback is empty because completion is awaited through the wait handle
                // below rather than by callback.
                result = TcpClient.BeginConnect(address, Port, delegate { }, null);
                var waitHandle = result.AsyncWaitHandle;

                try
                {
                    // Waits up to ConnectTimeout (2000 ms). On timeout the pending attempt is
                    // abandoned and cleanup closes the client.
                    if (!result.AsyncWaitHandle.WaitOne(ConnectTimeout, false))
                    {
                        return StartFailedCleanup(result, silent, null, Translation.SynchronousBinaryClientHostBusyOrNoHostText, "Host is busy or no route to host!");
                    }

                    // EndConnect rethrows the real connect error, such as a refused connection.
                    // The catch below then reports it as host busy.
                    TcpClient.EndConnect(result);
                    TcpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);


                    // Must be set before the tasks start, or both loops would see false and end on
                    // their first check.
                    _pollThreadRunning = true;

                    Task.Run(TPollFunction<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>);

                    // The continuation runs once the answer loop ends and sends a final
                    // not-answering state.
                    Task.Run(TPacketSendingDetectionFunction<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>)
                        .ContinueWith(TPacketSendingDetectionStopFunction<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>);

                    // Builds the 12-byte keep-alive structure of three 4-byte unsigned values:
                    // on/off = 1 at offset 0, idle time = 2000 ms at offset 4, and probe interval
                    // = 1000 ms at offset 8.
                    uint dummy = 0;
                    var inArray = new byte[Marshal.SizeOf(dummy) * 3];

                    BitConverter.GetBytes((uint)1).CopyTo(inArray, 0);
                    BitConverter.GetBytes((uint)KeepAliveTime).CopyTo(inArray, Marshal.SizeOf(dummy));
                    BitConverter.GetBytes((uint)KeepAliveRetry).CopyTo(inArray, Marshal.SizeOf(dummy) * 2);

                    TcpClient.Client.IOControl(IOControlCode.KeepAliveValues, inArray, null);

                }
                catch (Exception ex)
                {
                    return StartFailedCleanup(result, silent, ex, Translation.SynchronousBinaryClientHostBusyText, "Host is busy!");
                }
                finally
                {
                    // Runs on every path, including the timeout return above, so the wait handle
                    // of the connect result is always released.
                    waitHandle.Close();
                }

                // GetStream throws InvalidOperationException on a socket that is not connected.
                // The outer catch maps that to the no-route message.
                NetworkStream = TcpClient.GetStream();

                // First handshake query. The result object is always returned, but DeviceInfoList
                // stays null when the stream was unusable or the response was invalid.
                var engpResult = GetEngPInfoFromDevice();

                if (engpResult?.DeviceInfoList == null)
                {
                    return StartFailedCleanup(result, silent, null, "Base method not supported. Result is NULL.", "Base method not supported. Result is NULL.");
                }

                if (engpResult.ReturnCode != MethodReturnCode.ExitOk)
                {
                    return StartFailedCleanup(result, silent, null, string.Format("(GetEngPInfo) Method invocation unsuccessful: {0}", engpResult.ReturnCode),
                        string.Format("(GetEngPInfo) Method invocation unsuccessful: {0}", engpResult.ReturnCode));
                }

                // The device must list the BIN/1.0 format among its supported ones, or the
                // connection is refused.
                if (!engpResult.DeviceInfoList.Contains("BIN/1.0"))
                {
                    return StartFailedCleanup(result, silent, null, Translation.SynchronousBinaryClientNoSupportedENGPFormatText, "No supported ENGP format found!");
                }

                // Second handshake query. GetBufferSizeFromDevice already marks sizes not larger
                // than the message header length as BufferSizeTooSmall, so the ReturnCode check
                // catches those first.
                var bufferSizeResult = GetBufferSizeFromDevice();

                if (bufferSizeResult == null)
                {
                    return StartFailedCleanup(result, silent, null, "Base method not supported. Result is NULL.", "Base method not supported. Result is NULL.");
                }

                if (bufferSizeResult.ReturnCode != MethodReturnCode.ExitOk)
                {
                    return StartFailedCleanup(result, silent, null, string.Format("(GetBufferSize) Method invocation unsuccessful: {0}", bufferSizeResult.ReturnCode),
                        string.Format("(GetBufferSize) Method invocation unsuccessful: {0}", bufferSizeResult.ReturnCode));
                }

                if (bufferSizeResult.BufferSize == 0)
                {
                    return StartFailedCleanup(result, silent, null, Translation.SynchronousBinaryClientInvalidBufferSizeText, "Invalid buffer size!");
                }


                // The stored size is later compared with the socket receive buffer in both
                // round-trip methods to decide whether to pause between reads.
                BufferSizeCalculator.SetBufferSize(bufferSizeResult.BufferSize);
            }
            catch (SocketException ex)
            {
                return StartFailedCleanup(result, silent, ex, Translation.SynchronousBinaryClientHostBusyText, "Host is busy!");
            }
            catch (ObjectDisposedException ex)
            {
                return StartFailedCleanup(result, silent, ex, Translation.SynchronousBinaryClientSockedAlreadyClosedText, "Socket is already closed.");
            }
            catch (ArgumentNullException ex)
            {
                return StartFailedCleanup(result, silent, ex, Translation.SynchronousBinaryClientInvalidIPAddressText, "Invalid IP address!");
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // ArgumentOutOfRangeException from TcpClient is reported as a port outside the
                // range 0 to 65535.
                return StartFailedCleanup(result, silent, ex, string.Format(Translation.SynchronousBinaryClientInvalidPortText, 0, 65535),
                    string.Format("Invalid port! The port is not between {0} and {1}!", 0, 65535));
            }
            catch (InvalidOperationException ex)
            {
                return StartFailedCleanup(result, silent, ex, Translation.SynchronousBinaryClientNoRouteToHostText, "No route to host!");
            }
            catch (Exception ex)
            {
                // Fallback for any other exception. Ip may be null here when the address was not
                // numeric, and is then formatted as empty text.
                return StartFailedCleanup(result, silent, ex, string.Format(Translation.SynchronousBinaryClientConnectionFailedText, Ip, Port), string.Format("Connection to {0}:{1} failed!", Ip, Port));
            }

            // Runs outside the try above, so exceptions from the download are not mapped to
            // connection messages. Progress goes to fileProgressCallback as -1 at the start, then
            // percentages, then 101.
            var result2 = GetDeviceDescription(fileProgressCallback);

            // In strict mode a missing or zero-length description aborts the connection. With
            // ConnectWithDeviceWithoutFileSystemEnabled set, both are accepted.
            if (!ConnectWithDeviceWithoutFileSystemEnabled)
            {
                //if the deviceDescriptionExists is null abort the connection
                if (result2.DeviceDescription == null)
                {
                    return StartFailedCleanup(result, silent, null, Translation.SynchronousBinaryClientNoDeviceInformationText,
                        "No device information found!");
                }

                if (result2.DeviceDescription?.Length == 0 && !ConnectWithDeviceWithoutFileSystemEnabled)
                {
                    return StartFailedCleanup(result, silent, null, Translation.SynchronousBinaryClientNoDeviceInformationText,
                        "No device information found!");
                }
            }

            // Starts as the bytes as received. It is replaced only when decompression yields at
            // least one entry.
            var uncompressedDeviceDescription = result2.DeviceDescription;

            // Decompression is skipped for formats containing RAW and in file-system-less mode.
            // Because of the short-circuit, CompressionFormat is never read in that mode, so a
            // null format there does not throw.
            if (!ConnectWithDeviceWithoutFileSystemEnabled && !result2.CompressionFormat.Contains("RAW"))
            {
                try
                {
                    var uncompressedObjects = zipContainerHandler.Uncompress(result2.DeviceDescription);
                    // Only the first uncompressed entry is used, and its bytes become the
                    // description.
                    var uncompressedObject = uncompressedObjects?.FirstOrDefault();

                    if (uncompressedObject != null)
                    {
                        uncompressedDeviceDescription = uncompressedObject.Value.Value;
                    }
                }
                catch (ZipException zipException)
                {
                    switch (zipException.ZipError)
                    {
                        case ZipError.UnzippedFileUnrecognizable:
                            return StartFailedCleanup(result, silent, null,
                                string.Format(Translation.ConnectionErrorMessageDeviceFileNotSupported), "No supported device information found!");
                        case ZipError.ZipFileEmpty:
                            return StartFailedCleanup(result, silent, null, string.Format(Translation.ConnectionErrorMessageDeviceFileEmpty),
                                "No device information found!");
                    }
                }
            }

            string xsdVersionString = null;

            if (uncompressedDeviceDescription != null)
            {
                // The description is decoded as UTF-8 text and its XSD version is read. A null
                // result means no version was found.
                xsdVersionString = XMLImporterBase.ReadXsdVersion(
                    Encoding.UTF8.GetString(uncompressedDeviceDescription, 0, uncompressedDeviceDescription.Length));
            }

            if (xsdVersionString != null)
            {
                // The version must match one of the supported strings exactly. For example, a
                // device reporting a version that is not in the list stops the connection, and the
                // version is named in the message.
                if (!supportedDeviceEngPXsdVersions.Contains(xsdVersionString))
                {
                    return StartFailedCleanup(result, silent, null, string.Format(Translation.SynchronousBinaryClientNotSupportedDeviceInformationVersionText, xsdVersionString),
                        string.Format("Not supported device information format found! ({0})", xsdVersionString));
                }
            }
            else
            {
                // A missing version only fails in strict mode. In file-system-less mode the
                // connection goes on without a description format.
                if (!ConnectWithDeviceWithoutFileSystemEnabled)
                {
                    return StartFailedCleanup(result, silent, null, Translation.SynchronousBinaryClientNotSupportedDeviceInformationText,
                        "No supported device information format found!");
                }
            }

            var connectionResult = new ConnectionResult();

            // Identity query. If it fails or the device does not support it, NocCode is read as a
            // normal parameter instead, and PartNumber stays unset.
            var deviceInfo = GetDeviceInfo();

            connectionResult.IsOnline = true;
            connectionResult.DeviceEngpXmlCompressionFormat = result2.CompressionFormat;
            connectionResult.DeviceEngpXmlFormatVersion = result2.FormatVersion;
            connectionResult.DeviceEngpXmlData = result2.DeviceDescription;
            connectionResult.UncompressedDeviceEngpXmlData = uncompressedDeviceDescription;

            if (deviceInfo == null || deviceInfo.ReturnCode != MethodReturnCode.ExitOk)
            {
                IParameterisationResult initialParametersResult = null;
                var executed = false;
                if (nocCodeReadParameter != null)
                {
                    // Runs the read job directly on the calling thread rather than through
                    // _jobserver. It alternates ExecuteMethod and AnswerMethod until the job's
                    // final callback stores the result and sets executed.
                    var job = new ReadAllParametersBinaryJob<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>(this,
                        Messenger, new List<IToolParameter> { nocCodeReadParameter },
                        parameterisationResult =>
                        {
                            initialParametersResult = parameterisationResult;
                            executed = true;
                        }, null, false, 0d, 0d);

                    while (!executed)
                    {
                        var resultOfStep = job.ExecuteMethod(job);
                        job.AnswerMethod(job, resultOfStep);
                    }
                }

                // Takes the first parameter's element value as text. Any missing link in the chain
                // gives a null NocCode rather than an exception.
                connectionResult.NocCode = initialParametersResult?.Parameters?.FirstOrDefault().Value?.ElementValue?.ToString();
            }
            else
            {
                connectionResult.NocCode = deviceInfo.NocCode;
                connectionResult.PartNumber = deviceInfo.PartNumber;
            }

            // The success path clears the flag only here, after all device queries. A Disconnect
            // requested during the handshake is refused until this point.
            lock (_isConnectingLock)
            {
                _isConnecting = false;
            }

            return connectionResult;
        }

        /// <summary>
        /// Blocks the caller until the job server has resumed and run its resume callback.
        /// </summary>
        public void StartJobServer()
        {
            var resetEvent = new ManualResetEvent(false);

            _jobserver.ResumeAsync(() =>
            {
                ResumeCallback();
                resetEvent.Set();

            });
            
            resetEvent.WaitOne();
        }

        public void StopJobServer()
        {
            StopJobServer(ConnectionTrigger.Normal);
        }

        public void ActivateCamTableParametersAsync(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback)
        {
        }

        /// <summary>
        /// Queues one job that sends the cam-table activation message, built from the
        /// operation-mode index (cast to ushort), the component index and the messenger. The
        /// callback receives only a MethodReturnCode: the device's code on a response, or
        /// HardwareFailure after an error report.
        /// </summary>
        public void ActivateCamTableParametersAsync<TType>(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback) where TType : IActivateCamTableParametersMessage
        {
            var job = new AsyncJob<object>();

            // AnswerMethod forwards only MethodReturnCode values. Any other result leaves the
            // callback uncalled.
            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var activateTouchProbeParametersMessage =
                    (IActivateCamTableParametersMessage)CreateMessage<TType>((ushort)operationMode.Index, componentIndexer, Messenger);

                activateTouchProbeParametersMessage.CommunicationErrorReport = this;


                // Blocks the job server thread for the full round trip. A null response means a
                // send, receive or parse failure; send and receive failures have already scheduled
                // a disconnect.
                var response = (IActivateCamTableParametersMessage)SendAndReceiveMessage(activateTouchProbeParametersMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(activateTouchProbeParametersMessage.MethodName, Translation.SynchronousBinaryClientActivateCamTableParametersText, Translation.SynchronousBinaryClientActivateCamTableParametersFailedText, "ActivateCamTableParameters failed"));
                return MethodReturnCode.HardwareFailure;

            };
            // Queued with the job's own priority. The job runs when the job server takes it, not
            // in this call.
            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Same pattern as the cam-table activation. The touch-probe message is built from the
        /// operation-mode index, the component index and the messenger, and the callback receives
        /// the return code or HardwareFailure.
        /// </summary>
        public void ActivateTouchProbeParametersAsync<TType>(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback) where TType : IActivateTouchProbeParametersMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var activateTouchProbeParametersMessage =
                    (IActivateTouchProbeParametersMessage)CreateMessage<TType>((ushort)operationMode.Index, componentIndexer, Messenger);

                activateTouchProbeParametersMessage.CommunicationErrorReport = this;


                var response = (IActivateTouchProbeParametersMessage)SendAndReceiveMessage(activateTouchProbeParametersMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(activateTouchProbeParametersMessage.MethodName, Translation.SynchronousBinaryClientActivateCamTableParametersText, Translation.SynchronousBinaryClientActivateCamTableParametersFailedText, "ActivateTouchProbeParameters failed"));
                return MethodReturnCode.HardwareFailure;

            };
            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

        }

        /// <summary>
        /// Stops the job server and tears down the connection by way of SuspendCallback, with an
        /// upper bound on how long the caller blocks. The watchdog task also reports the message
        /// counters and resets them.
        /// </summary>
        public void StopJobServer(ConnectionTrigger connectionTrigger)
        {
            //Prevent that this method gets executed twice parallel
            lock (_isInStopJobServerLock)
            {
                // A second concurrent call returns at once, before the first one has finished its
                // cleanup.
                if (_isInStopJobServer)
                {
                    return;
                }

                _isInStopJobServer = true;
            }

            //Close a running job server to quit any jobs
            if (_jobserver.State != AsyncJobServerState.Stopped)
            {
                // jobserverResetEvent marks that the suspend callback has started.
                // disconnectResetEvent marks that socket cleanup has finished and lets the caller
                // continue.
                var disconnectResetEvent = new ManualResetEvent(false);
                var jobserverResetEvent = new ManualResetEvent(false);

                // The callback signals the watchdog first, then closes the connection, then
                // releases the caller waiting below.
                _jobserver?.SuspendAsync(() =>
                {
                    jobserverResetEvent.Set();
                    SuspendCallback(connectionTrigger);
                    disconnectResetEvent.Set();
                });

                // Watchdog task. If the suspend callback has not started within
                // DisconnectionJobServerTimeout (16 s), it shuts the server down, puts in a new
                // one and does the cleanup itself. Either way it then reports and resets the
                // counters.
                Task.Run(() =>
                {
                    if (!jobserverResetEvent.WaitOne(DisconnectionJobServerTimeout))
                    {
                        _jobserver?.ShutdownAsync(ShutdownCallback);
                        // A fresh instance, so later Enqueue and StartJobServer calls have a job
                        // server to work with after the old one was shut down.
                        _jobserver = new AsyncJobServerImpl<object>(1, true);
                        SuspendCallback(connectionTrigger);
                        disconnectResetEvent.Set();

                    }

                    // The counters are read on the watchdog thread after suspension. Jobs still
                    // running on a shut-down server could change them during this read.
                    var reportHeaderSentAndReceivedMessages = Translation.SynchronousBinaryClientSentAndReceivedMessagesText;
                    var reportSubHeaderSentAndReceivedMessages = Translation.SynchronousBinaryClientSentText + " = " + _sendCount + " ; "
                        + Translation.SynchronousBinaryClientReceivedText + " = " + _receiveCount + " ; "
                        + Translation.SynchronousBinaryClientResultsInterpretedText + " = " + _interpretedCount;
                    var logTextSentAndReceivedMessages = "Sent and received messages: " + "Sent = " + _sendCount + " ; "
                        + "Received = " + _receiveCount + " ; "
                        + "Results Interpreted" + " = " + _interpretedCount;

                    ReportInfo?.Invoke(this,
                        new ReportEventArgs("MessagesCounter", reportHeaderSentAndReceivedMessages, reportSubHeaderSentAndReceivedMessages, logTextSentAndReceivedMessages));

                    _sendCount = 0;
                    _receiveCount = 0;
                    _interpretedCount = 0;

                });

                // The caller waits at most SendTimeout (10 s). After that it forces the same
                // shutdown and replacement, and releases the 16 s watchdog so it does not repeat it.
                if (!disconnectResetEvent.WaitOne(SendTimeout))
                {
                    jobserverResetEvent.Set();
                    _jobserver?.ShutdownAsync(ShutdownCallback);
                    _jobserver = new AsyncJobServerImpl<object>(1, true);
                    SuspendCallback(connectionTrigger);
                }
            }
            else
            {
                // A stopped job server has nothing to suspend, so cleanup runs directly on the
                // calling thread.
                SuspendCallback(connectionTrigger);
            }

            // Cleared outside the lock after cleanup, so that a later disconnect can stop the
            // server again.
            _isInStopJobServer = false;
        }

        /// <summary>
        /// Returns false without stopping anything while Connect is running. Otherwise it marks
        /// disconnecting and stops the job server synchronously, and returns true. The trigger
        /// decides whether SuspendCallback raises ErroneousDisconection.
        /// </summary>
        public bool Disconnect(ConnectionTrigger connectionTrigger)
        {
            // Cleared before the connecting check, so both background loops stop even when the
            // disconnect itself is refused.
            _pollThreadRunning = false;

            lock (_isConnectingLock)
            {
                if (_isConnecting)
                {
                    return false;
                }
            }

            lock (_isDisconnectingLock)
            {
                // Cleared again at the end of SuspendCallback. Until then Connect returns offline
                // at once.
                _isDisconnecting = true;
            }

            StopJobServer(connectionTrigger);

            return true;
        }

        /// <summary>
        /// Sends the protocol-info query. DeviceInfoList is filled only from a valid response; the
        /// return code and error text come from SendAndReceiveEssentialMessage.
        /// </summary>
        public IEngPInfoFromDeviceEssentialResult GetEngPInfoFromDevice()
        {
            var engPInfoFromDeviceEssentialMessage = new GetEngPInfoEssentialMessage(Messenger);
            var essentialResult = new EngPInfoFromDeviceEssentialResult();

            var returnedEssentialMessage =
                (GetEngPInfoEssentialMessage)SendAndReceiveEssentialMessage(engPInfoFromDeviceEssentialMessage, essentialResult);

            if (returnedEssentialMessage != null && returnedEssentialMessage.IsResponseValid)
            {
                essentialResult.DeviceInfoList = returnedEssentialMessage.DeviceInfoList;
            }

            return essentialResult;
        }

        /// <summary>
        /// Sends the buffer-size query. It accepts the size only if it is larger than the message
        /// header length, because a buffer no bigger than the header cannot carry any payload.
        /// Otherwise it records BufferSizeTooSmall, whatever code the round trip had set.
        /// </summary>
        public IBufferSizeEssentialResult GetBufferSizeFromDevice()
        {
            var bufferSizeEssentialMessage = new GetBufferSizeEssentialMessage(Messenger);
            var essentialResult = new BufferSizeEssentialResult();
            var returnedEssentialMessage = (GetBufferSizeEssentialMessage)SendAndReceiveEssentialMessage(bufferSizeEssentialMessage, essentialResult);

            if (returnedEssentialMessage != null && returnedEssentialMessage.IsResponseValid && returnedEssentialMessage.BufferSize > Message.MessageHeaderLength)
            {
                essentialResult.BufferSize = returnedEssentialMessage.BufferSize;
            }
            else
            {
                // Frame 1 of the stack is this method, so the report names GetBufferSizeFromDevice
                // together with the message's method name.
                var currentMethod = GetCurrentMethodBase();

                var reportText = string.Format(Translation.SynchronousBinaryClientBufferSizeTooSmallText, currentMethod.Name, bufferSizeEssentialMessage.MethodName) + Environment.NewLine;

                // Appends to any error text the round trip already wrote, instead of replacing it.
                essentialResult.ErrorMessage += reportText;
                essentialResult.ReturnCode = MethodReturnCode.BufferSizeTooSmall;
            }

            return essentialResult;
        }

        /// <summary>
        /// Downloads the device description chunk by chunk after a size query. Progress is -1 at
        /// the start, then percentages, then 101 once the transfer has ended or the size query
        /// failed. The result is ExitOk only if the byte count matches the announced file size
        /// exactly.
        /// </summary>
        public IDeviceDescriptionEssentialResult GetDeviceDescription(Action<int> progressCallback)
        {
            progressCallback?.Invoke(-1);

            var essentialResult = new DeviceDescriptionEssentialResult();
            var getDeviceDescriptionInfoEssentialResult = GetDeviceDescriptionInfo();

            // A failed size query or a non-positive size returns that code and text with
            // DeviceDescription left null. Connect treats the null as missing information in
            // strict mode.
            if (getDeviceDescriptionInfoEssentialResult.ReturnCode != MethodReturnCode.ExitOk || getDeviceDescriptionInfoEssentialResult.FileSize <= 0)
            {
                essentialResult.ReturnCode = getDeviceDescriptionInfoEssentialResult.ReturnCode;
                essentialResult.ErrorMessage = getDeviceDescriptionInfoEssentialResult.ErrorMessage;
                progressCallback?.Invoke(101);
                return essentialResult;
            }

            essentialResult.CompressionFormat = getDeviceDescriptionInfoEssentialResult.CompressionFormat;
            essentialResult.FormatVersion = getDeviceDescriptionInfoEssentialResult.FormatVersion;
            essentialResult.FileSize = getDeviceDescriptionInfoEssentialResult.FileSize;

            var deviceDescriptionAsList = new List<byte>();

            while (true)
            {
                // A new request message is made for each chunk. The device answers each request
                // with the next block, and an empty block ends the transfer.
                var deviceDescriptionEssentialMessage = new GetDeviceDescriptionEssentialMessage(Messenger);
                var returnedEssentialMessage = (GetDeviceDescriptionEssentialMessage)SendAndReceiveEssentialMessage(deviceDescriptionEssentialMessage, essentialResult);

                // An invalid or missing chunk aborts at once. The codes already set by the round
                // trip are returned, and DeviceDescription stays null.
                if (returnedEssentialMessage?.DeviceDescriptionArray == null || !returnedEssentialMessage.IsResponseValid)
                {
                    return essentialResult;
                }

                if (returnedEssentialMessage.DeviceDescriptionArray.Length == 0)
                {
                    break;
                }

                deviceDescriptionAsList.AddRange(returnedEssentialMessage.DeviceDescriptionArray);

                if (getDeviceDescriptionInfoEssentialResult.FileSize > 0)
                {
                    // Percent uses long arithmetic to avoid overflow. Example: 1500 of 6000 bytes
                    // gives 1500 * 100 / 6000 = 25. The value can pass 100 if the device sends
                    // more bytes than announced.
                    progressCallback?.Invoke((int)(deviceDescriptionAsList.Count * 100L / getDeviceDescriptionInfoEssentialResult.FileSize));
                }
            }

            progressCallback?.Invoke(101);

            var deviceDescription = deviceDescriptionAsList.ToArray();
            essentialResult.DeviceDescription = deviceDescription;

            // A short or long total, for example 5990 bytes against an announced 6000, gives
            // SegmentNotComplete. The bytes are still stored in the result.
            if (deviceDescription.Length == essentialResult.FileSize)
            {
                essentialResult.ReturnCode = MethodReturnCode.ExitOk;
            }
            else
            {
                essentialResult.ReturnCode = MethodReturnCode.SegmentNotComplete;
            }

            return essentialResult;
        }

        /// <summary>
        /// Queries compression format, format version and file size. The fields stay at their
        /// defaults when the response is invalid.
        /// </summary>
        public IDeviceDescriptionInfoEssentialResult GetDeviceDescriptionInfo()
        {
            var deviceDescriptionInfoEssentialMessage = new GetDeviceDescriptionInfoEssentialMessage(Messenger);
            var essentialResult = new DeviceDescriptionInfoEssentialResult();
            var returnedEssentialMessage =
                (GetDeviceDescriptionInfoEssentialMessage)SendAndReceiveEssentialMessage(deviceDescriptionInfoEssentialMessage, essentialResult);

            if (returnedEssentialMessage != null && returnedEssentialMessage.IsResponseValid)
            {
                essentialResult.CompressionFormat = returnedEssentialMessage.CompressionFormat;
                essentialResult.FormatVersion = returnedEssentialMessage.FormatVersion;
                essentialResult.FileSize = returnedEssentialMessage.FileSize;
            }

            return essentialResult;
        }

        /// <summary>
        /// Queries part number and NocCode. Connect falls back to a parameter read when the return
        /// code is not ExitOk.
        /// </summary>
        public IDeviceInfoEssentialResult GetDeviceInfo()
        {
            var deviceInfoEssentialMessage = new GetDeviceInfoEssentialMessage(Messenger);
            var essentialResult = new DeviceInfoEssentialResult();
            var returnedEssentialMessage = (GetDeviceInfoEssentialMessage)SendAndReceiveEssentialMessage(deviceInfoEssentialMessage, essentialResult);

            if (returnedEssentialMessage != null && returnedEssentialMessage.IsResponseValid)
            {
                essentialResult.PartNumber = returnedEssentialMessage.PartNumber;
                essentialResult.NocCode = returnedEssentialMessage.NocCode;
            }

            return essentialResult;
        }

        /// <summary>
        /// Calls Invalidate on every job still in the queue. Returns false only when no job server
        /// or queue content exists. SuspendCallback calls it at the end of every teardown.
        /// </summary>
        public bool InvalidateAllJobs()
        {
            var currentJobs = _jobserver?.AsyncJobQueue?.GetCurrentQueueContent();

            if (currentJobs == null)
            {
                return false;
            }

            foreach (var job in currentJobs)
            {
                job?.Invalidate();
            }

            return true;
        }
        /// <summary>
        /// Queues a login with the password hash and user name bytes. The callback receives the
        /// device's return code and role. When the response has no role, or no response came at
        /// all, 0x1E is passed in place of the role.
        /// </summary>
        public void LoginAsync<TType>(uint passwordHash, byte[] usernameBytes, Action<MethodReturnCode, uint> callback) where TType : ILoginMessage
        {

            var job = new AsyncJob<object>();
            job.AnswerMethod = (thisJob, o) =>
            {
                // On success ExecuteMethod returns the whole response message, so the role can be
                // read here. On failure it returns only a MethodReturnCode.
                if (o is ILoginMessage message)
                {
                    if (message.Role == null)
                    {
                        callback(message.ReturnCode, 0x1E);
                        return;
                    }

                    callback(message.ReturnCode, (uint)message.Role);
                }
                else if (o is MethodReturnCode returnCode)
                {
                    callback(returnCode, 0x1E);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var loginMessage = (ILoginMessage)CreateMessage<TType>(Messenger);
                loginMessage.CommunicationErrorReport = this;
                loginMessage.PasswordHash = passwordHash;
                loginMessage.UsernameBytes = usernameBytes;
                var response = (ILoginMessage)SendAndReceiveMessage(loginMessage);

                if (response != null)
                {
                    return response;
                }

                ReportError?.Invoke(this, new ReportEventArgs(loginMessage.MethodName,
                    Translation.SynchronousBinaryClientExecuteFirmwarUpdateText,
                    Translation.SynchronousBinaryClientExecuteFirmwarUpdateFailedText, "Login failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }
        /// <summary>
        /// Queues a logout message. The callback receives the device code, or HardwareFailure after
        /// an error report when no response came.
        /// </summary>
        public void LogoutAsync<TType>(Action<MethodReturnCode> callback) where TType : ILogoutMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var logoutMessage = (ILogoutMessage)CreateMessage<TType>(Messenger);
                logoutMessage.CommunicationErrorReport = this;
                var response = (ILogoutMessage)SendAndReceiveMessage(logoutMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(logoutMessage.MethodName,
                    Translation.SynchronousBinaryClientExecuteFirmwarUpdateText,
                    Translation.SynchronousBinaryClientExecuteFirmwarUpdateFailedText, "Execute Firmware Update failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }




        #endregion

        #region BIN Protocol Functionality

        /// <summary>
        /// Creates the message with reflection, passing the values in order. TType must have a
        /// public constructor whose parameters match these argument types and order; otherwise
        /// Activator throws at run time inside the job.
        /// </summary>
        private TType CreateMessage<TType>(params object[] values) where TType : IMessage
        {
            return (TType)Activator.CreateInstance(typeof(TType), values);
        }

        /// <summary>
        /// Write and read operations that span several messages are handed to dedicated job
        /// classes. Each is returned as IStoppable, so the caller can stop it after it was queued.
        /// </summary>
        public IStoppable WriteParametersToDeviceAsync<TType>(IEnumerable<IToolParameter> parameters,
            Action<IParameterisationResult> callback) where TType : IWriteParameterMessage
        {
            var job = new WriteParametersToDeviceBinaryJob<TType>(this, Messenger, parameters, callback);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable WriteStringParametersToDeviceAsync<TType>(IEnumerable<IToolParameter> parameters,
            Action<IParameterisationResult> callback) where TType : IWriteParameterArrayMessage
        {
            var job = new WriteStringParametersToDeviceBinaryJob<TType>(this, Messenger, parameters, callback);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable WriteArrayParameterToDeviceAsync<TType>(
            IEnumerable<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> parameters,
            Action<IParameterisationResult> callback) where TType : IWriteParameterArrayMessage
        {
            var job = new WriteArrayParametersToDeviceBinaryJob<TType>(this, Messenger, parameters, callback);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable WriteAllParametersToDeviceAsync<TTypeWriteParametersMessage, TTypeWriteParametersArrayMessage>(
            IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback)
            where TTypeWriteParametersMessage : IWriteParameterMessage
            where TTypeWriteParametersArrayMessage : IWriteParameterArrayMessage
        {
            var job = new WriteAllParametersBinaryJob<TTypeWriteParametersMessage, TTypeWriteParametersArrayMessage>(this, Messenger, parameters, callback);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        /// <summary>
        /// Calls a device method described at run time. The callback receives the acknowledge byte
        /// and the output arguments. A null definition returns without queuing and without any
        /// callback.
        /// </summary>
        public void CallDynamicMessageAsync(IMethodDefinition methodDefinition, IEnumerable<object> values,
            Action<KeyValuePair<byte, IEnumerable<object>>> callback, bool wantBlockTransfer = false)
        {
            if (methodDefinition == null)
            {
                return;
            }

            var job = new AsyncJob<object>();
            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is KeyValuePair<byte, IEnumerable<object>> result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var dynamicMessage = new DynamicMessage(methodDefinition, Messenger);
                dynamicMessage.CommunicationErrorReport = this;

                // Arguments that do not fit the definition give (0, null) without sending anything
                // or reporting an error.
                if (!dynamicMessage.SetInputArguments(values))
                {
                    return new KeyValuePair<byte, IEnumerable<object>>(0, null);
                }

                dynamicMessage.WantBlockTransfer = wantBlockTransfer;

                var response = (DynamicMessage)SendAndReceiveMessage(dynamicMessage);
                // The acknowledge byte of the request object is the default, used in the failure
                // result.
                var acknowledge = dynamicMessage.Acknowledge;

                if (response != null)
                {
                    acknowledge = response.Acknowledge;
                    // SendAndReceiveMessage parses into the same message object it was given and
                    // returns it. So the output arguments of dynamicMessage are the parsed
                    // response.
                    return new KeyValuePair<byte, IEnumerable<object>>(acknowledge, dynamicMessage.OutputArguments);
                }

                var reportHeader = Translation.SynchronousBinaryClientCallMethodText;
                var reportSubHeader = string.Format(Translation.SynchronousBinaryClientMethodNotCalledText,
                    methodDefinition.MethodIdentifier, methodDefinition.NameTranslation ?? methodDefinition.XmlName);
                var logText = "Call method by Method List: " + string.Format("Method {0}:{1} could not be called (ENGP error)!",
                    methodDefinition.MethodIdentifier, methodDefinition.XmlName);
                ReportError?.Invoke(this, new ReportEventArgs(dynamicMessage.MethodName, reportHeader, reportSubHeader, logText));

                // On failure the acknowledge byte is returned with an empty list, not null, so the
                // callback can tell this apart from rejected arguments.
                return new KeyValuePair<byte, IEnumerable<object>>(acknowledge, new List<object>());
            };
            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// File transfer in three message kinds (start, data, end). The whole sequence runs as one
        /// job that reports progress through progressStatus and is stoppable through the returned
        /// handle.
        /// </summary>
        public IStoppable ReadFileAsync<TTypeReadFileStartUnifiedMessage, TTypeReadFileUnifiedMessage, TTypeReadFileEndUnifiedMessage>(ushort slot, ushort fileTypeIndex, Action<IDataExchangeResult> callback, Action<int> progressStatus)
            where TTypeReadFileStartUnifiedMessage : IReadFileStartUnifiedMessage
            where TTypeReadFileUnifiedMessage : IReadFileUnifiedMessage
            where TTypeReadFileEndUnifiedMessage : IReadFileEndUnifiedMessage
        {
            var job =
                new FileReadFromDeviceUnifiedBinaryJob<TTypeReadFileStartUnifiedMessage, TTypeReadFileUnifiedMessage, TTypeReadFileEndUnifiedMessage>(
                    this,
                    Messenger, slot, fileTypeIndex, callback, progressStatus);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable WriteFileAsync<TTypeWriteFileStartUnifiedMessage, TTypeWriteFileUnifiedMessage, TTypeWriteFileEndUnifiedMessage>(ushort slot, byte[] fileContent, ushort fileTypeIndex, Action<IDataExchangeResult> callback, Action<int> progressStatus)
            where TTypeWriteFileStartUnifiedMessage : IWriteFileStartUnifiedMessage
            where TTypeWriteFileUnifiedMessage : IWriteFileUnifiedMessage
            where TTypeWriteFileEndUnifiedMessage : IWriteFileEndUnifiedMessage
        {
            var job =
                new FileWriteToDeviceUnifiedBinaryJob<TTypeWriteFileStartUnifiedMessage, TTypeWriteFileUnifiedMessage, TTypeWriteFileEndUnifiedMessage>
                    (this, Messenger, slot, fileTypeIndex, fileContent, callback, progressStatus);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        /// <summary>
        /// Queues removal of the parameter set in the given slot. The callback receives the device
        /// code or HardwareFailure.
        /// </summary>
        public void RemoveParameterSet<TType>(ushort requestedSlotIndex, Action<MethodReturnCode> callback) where TType : IRemoveParameterSetMessage
        {
            var job = new AsyncJob<object>();
            job.AnswerMethod = (thisJob, obj) =>
            {
                if (obj is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var removeParameterSetMessage = (IRemoveParameterSetMessage)CreateMessage<TType>(requestedSlotIndex, Messenger);
                removeParameterSetMessage.CommunicationErrorReport = this;

                var response = (RemoveParameterSetMessage)SendAndReceiveMessage(removeParameterSetMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(removeParameterSetMessage.MethodName, Translation.SynchronousBinaryClientExecuteFirmwarUpdateText,
                    Translation.SynchronousBinaryClientExecuteFirmwarUpdateFailedText, "Remove Parameter Set failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Queues removal of the application information in the given slot. The callback receives
        /// the device code or HardwareFailure.
        /// </summary>
        public void RemoveApplicationInformation<TType>(ushort requestedSlotIndex, Action<MethodReturnCode> callback) where TType : IRemoveApplicationInformationMessage
        {
            var job = new AsyncJob<object>();
            job.AnswerMethod = (thisJob, obj) =>
            {
                if (obj is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var removeApplicationInformationMessage = (IRemoveApplicationInformationMessage)CreateMessage<TType>(requestedSlotIndex, Messenger);
                removeApplicationInformationMessage.CommunicationErrorReport = this;

                var response = (RemoveApplicationInformationMessage)SendAndReceiveMessage(removeApplicationInformationMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(removeApplicationInformationMessage.MethodName, Translation.SynchronousBinaryClientExecuteFirmwarUpdateText,
                    Translation.SynchronousBinaryClientExecuteFirmwarUpdateFailedText, "Remove Application Information failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Queues the firmware update command for a slot. Only the device's return code reaches the
        /// callback; nothing here waits for the update to finish.
        /// </summary>
        public void ExecuteFirmwareUpdate<TType>(ushort slot, Action<MethodReturnCode> callback) where TType : IExecuteFirmwareUpdateMessage
        {

            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var executeFirmwareUpdateMessage = (IExecuteFirmwareUpdateMessage)CreateMessage<TType>(slot, Messenger);
                executeFirmwareUpdateMessage.CommunicationErrorReport = this;

                var response = (ExecuteFirmwareUpdateMessage)SendAndReceiveMessage(executeFirmwareUpdateMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(executeFirmwareUpdateMessage.MethodName, Translation.SynchronousBinaryClientExecuteFirmwarUpdateText,
                    Translation.SynchronousBinaryClientExecuteFirmwarUpdateFailedText, "Execute Firmware Update failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Sends the path to store motor encoder data. Both outcomes come back as a
        /// DataExchangeResult: the device code on a response, or HardwareFailure after an error
        /// report.
        /// </summary>
        public void StoreMotorEncoderData<TType>(string path, Action<IDataExchangeResult> callback) where TType : IStoreMotorEncoderDataMessage
        {
            var job = new AsyncJob<object>();
            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is IDataExchangeResult result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var storeMotorEncoderDataMessage = (IStoreMotorEncoderDataMessage)CreateMessage<TType>(path, Messenger);
                storeMotorEncoderDataMessage.CommunicationErrorReport = this;

                var result = new DataExchangeResult();

                var response = (StoreMotorEncoderDataMessage)SendAndReceiveMessage(storeMotorEncoderDataMessage);

                if (response != null)
                {
                    result.ReturnCode = response.ReturnCode;
                }
                else
                {
                    ReportError?.Invoke(this, new ReportEventArgs(storeMotorEncoderDataMessage.MethodName, Translation.SynchronousBinaryClientStoreMotorEncoderDataText,
                        Translation.SynchronousBinaryClientStoreMotorEncoderDataFailedText, "Store Motor Encoder Data failed"));
                    result.ReturnCode = MethodReturnCode.HardwareFailure;
                }

                return result;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Same shape as StoreMotorEncoderData, but without arguments for the message.
        /// </summary>
        public void SaveOffsetToEncoder<TType>(Action<IDataExchangeResult> callback) where TType : ISaveOffsetToEncoderMessage
        {
            var job = new AsyncJob<object>();
            job.ExecuteMethod = (Func<IAsyncJob, object>)(asyncJob =>
            {
                var message = (ISaveOffsetToEncoderMessage)CreateMessage<TType>(Messenger);
                message.CommunicationErrorReport = this;

                var result = new DataExchangeResult();

                var response = (SaveOffsetToEncoderMessage)SendAndReceiveMessage(message);

                if (response != null)
                {
                    result.ReturnCode = response.ReturnCode;
                }
                else
                {
                    ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, Translation.SynchronousBinaryClientStoreMotorEncoderDataText,
                        Translation.SynchronousBinaryClientStoreMotorEncoderDataFailedText, "Store Motor Encoder Data failed"));
                    result.ReturnCode = MethodReturnCode.HardwareFailure;
                }

                return result;
            });
            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is IDataExchangeResult result)
                {
                    callback(result);
                    return;
                }

                // Any result that is not an IDataExchangeResult reaches the callback as null.
                // Other operations skip the callback in that case.
                callback?.Invoke(null);
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Reads parameters through a job that can repeat (isPermanentJob). It reports partial
        /// results through incrementalCallback, with the given wait times between reads.
        /// </summary>
        public IStoppable ReadAllParametersFromDeviceAsync<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>(
            IEnumerable<IToolParameter> parameters,
            Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback,
            bool isPermanentJob = false, double waitTime = 1000, double incrementalWaitTime = 0)
            where TTypeReadParameterMessage : IReadParameterMessage
            where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
        {
            var job = new ReadAllParametersBinaryJob<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>(this, Messenger,
                parameters, callback, incrementalCallback, isPermanentJob, waitTime, incrementalWaitTime);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable ReadParametersFromDeviceAsync<TType>(IEnumerable<IToolParameter> parameters,
            Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback, bool isPermanentJob = false, double waitTime = 1000,
            double incrementalWaitTime = 0)
            where TType : IReadParameterMessage
        {
            var job = new ReadParametersFromDeviceBinaryJob<TType>(this, Messenger, parameters, callback, incrementalCallback, isPermanentJob, waitTime, incrementalWaitTime);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable ReadStringParametersFromDeviceAsync<TType>(IEnumerable<IToolParameter> parameters,
            Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback, bool isPermanentJob = false, double waitTime = 1000,
            double incrementalWaitTime = 0)
            where TType : IReadParameterArrayMessage
        {
            var job = new ReadStringParametersFromDeviceBinaryJob<TType>(this, Messenger, parameters, callback, incrementalCallback, isPermanentJob, waitTime,
                incrementalWaitTime);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable ReadArrayParametersFromDeviceAsync<TType>(
            IEnumerable<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> parameters,
            Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback, bool isPermanentJob = false, double waitTime = 1000,
            double incrementalWaitTime = 0)
            where TType : IReadParameterArrayMessage
        {
            var job = new ReadArrayParametersFromDeviceBinaryJob<TType>(this, Messenger, parameters, callback, incrementalCallback, isPermanentJob, waitTime,
                incrementalWaitTime);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        /// <summary>
        /// Reads trace samples for channelCount channels in one stoppable job.
        /// </summary>
        public IStoppable GetTraceDataAsync<TType>(ushort channelCount, Action<IList<ITraceChannelResult>> callback) where TType : IGetDataTraceSamplesMessage
        {
            var job = new GetDataTraceSamplesBinaryJob<TType>(this, Messenger, channelCount, callback);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        public IStoppable GetAutotuningDataAsync<TType>(IEnumerable<EnumEntry> channelIds, Action<IList<IAutotuningChannelResult>> callback) where TType : IGetAutotuningSamplesMessage
        {
            var job = new GetAutotuningSamplesBinaryJob<TType>(this, Messenger, channelIds, callback);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        /// <summary>
        /// Queues a device reset. When the device confirms with ExitOk, a hardware-cut disconnect
        /// follows, because the device drops the connection; ErroneousDisconection is raised for
        /// it. Any non-code result reaches the callback as HardwareFailure.
        /// </summary>
        public void ResetDeviceAsync<TType>(Action<MethodReturnCode> callback) where TType : IResetDeviceMessage
        {
            var job = new AsyncJob<object>();
            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback?.Invoke(result);

                    if (result == MethodReturnCode.ExitOk)
                    {
                        // The disconnect runs on its own task, so AnswerMethod does not block the
                        // job server while the server is being stopped.
                        Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                    }
                }
                else
                {
                    callback?.Invoke(MethodReturnCode.HardwareFailure);
                }
            };
            job.ExecuteMethod = thisJob =>
            {
                var resetDeviceMessage = (IResetDeviceMessage)CreateMessage<TType>(Messenger);
                resetDeviceMessage.CommunicationErrorReport = this;

                ResetDeviceMessage response = null;

                // The round trip runs on a separate task and is waited for at most
                // ResetDeviceTimeout (2000 ms). If it is late, response is still null here, so
                // failure is reported. The task may go on and assign response later, but nothing
                // reads it.
                Task.Run(() =>
                {
                    response = (ResetDeviceMessage)SendAndReceiveMessage(resetDeviceMessage);
                }).Wait(TimeSpan.FromMilliseconds(ResetDeviceTimeout));

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(resetDeviceMessage.MethodName, Translation.SynchronousBinaryClientResetDeviceText,
                    Translation.SynchronousBinaryClientResetDeviceFailedText, "Reset Device failed"));

                return MethodReturnCode.HardwareFailure;
            };
            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Queues saving the parameter set in the given slot. The callback receives the device code
        /// or HardwareFailure.
        /// </summary>
        public void SaveParameterSetAsync<TType>(ushort slot, Action<MethodReturnCode> callback)
            where TType : ISaveParameterSetMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var saveParameterSetMessage = (ISaveParameterSetMessage)CreateMessage<TType>(slot, Messenger);
                saveParameterSetMessage.CommunicationErrorReport = this;

                var response = (SaveParameterSetMessage)SendAndReceiveMessage(saveParameterSetMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(saveParameterSetMessage.MethodName, Translation.SynchronousBinaryClientSaveParameterSetText,
                    Translation.SynchronousBinaryClientSaveParameterSetFailedText, "Save Parameter Set failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }
        /// <summary>
        /// Queues saving application data for a slot. The failure report reuses the parameter-set
        /// texts.
        /// </summary>
        public void SaveApplicationToolFileDataAsync<TType>(ushort slot, Action<MethodReturnCode> callback)
            where TType : ISaveApplicationDataMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var saveParameterSetMessage = (ISaveApplicationDataMessage)CreateMessage<TType>(slot, Messenger);
                saveParameterSetMessage.CommunicationErrorReport = this;

                var response = (SaveApplicationDataMessage)SendAndReceiveMessage(saveParameterSetMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(saveParameterSetMessage.MethodName, Translation.SynchronousBinaryClientSaveParameterSetText,
                    Translation.SynchronousBinaryClientSaveParameterSetFailedText, "Save Parameter Set failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }
        /// <summary>
        /// Queues saving network settings for a slot. The callback receives the device code or
        /// HardwareFailure.
        /// </summary>
        public void SaveNetworkSettingsAsync<TType>(ushort slot, Action<MethodReturnCode> callback) where TType : ISaveNetworkSettingsMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var saveNetworkSettingsMessage = (ISaveNetworkSettingsMessage)CreateMessage<TType>(slot, Messenger);
                saveNetworkSettingsMessage.CommunicationErrorReport = this;

                var response = (SaveNetworkSettingsMessage)SendAndReceiveMessage(saveNetworkSettingsMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(saveNetworkSettingsMessage.MethodName, Translation.SynchronousBinaryClientSaveFirmwareSettingsText,
                    Translation.SynchronousBinaryClientSaveFirmwareSettingsFailedText, "Save Firmware Settings failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }


        /// <summary>
        /// Queues a ReInit command without arguments. The callback receives the device code or
        /// HardwareFailure.
        /// </summary>
        public void ReInitAsync<TType>(Action<MethodReturnCode> callback) where TType : IReInitMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var reInitMessage = (IReInitMessage)CreateMessage<TType>(Messenger);
                reInitMessage.CommunicationErrorReport = this;

                var response = (ReInitMessage)SendAndReceiveMessage(reInitMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(reInitMessage.MethodName, Translation.SynchronousBinaryClientReInitText,
                    Translation.SynchronousBinaryClientReInitFailedText, "ReInit failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Queues the trace start. Unlike most operations, a response with a code other than ExitOk
        /// is also reported as an error, with the code in the text, before the code is returned.
        /// </summary>
        public void StartTraceAsync<TType>(Action<MethodReturnCode> callback) where TType : IStartTraceMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var startTraceMessage = (IStartTraceMessage)CreateMessage<TType>(Messenger);
                startTraceMessage.CommunicationErrorReport = this;

                var response = (StartTraceMessage)SendAndReceiveMessage(startTraceMessage);

                if (response != null)
                {
                    if (response.ReturnCode != MethodReturnCode.ExitOk)
                    {
                        ReportError?.Invoke(this, new ReportEventArgs(startTraceMessage.MethodName, Translation.SynchronousBinaryClientStartTraceText,
                            string.Format(Translation.SynchronousBinaryClientStartTraceFailedReturnCodeText, response.ReturnCode), $"Start Trace failed. ReturnCode = {response.ReturnCode}"));
                    }

                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(startTraceMessage.MethodName, Translation.SynchronousBinaryClientStartTraceText,
                    Translation.SynchronousBinaryClientStartTraceFailedText, "Start trace failed"));

                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }
        /// <summary>
        /// Queues the trace stop. The callback receives the device code or HardwareFailure.
        /// </summary>
        public void StopTraceAsync<TType>(Action<MethodReturnCode> callback) where TType : IStopTraceMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var stopTraceMessage = (IStopTraceMessage)CreateMessage<TType>(Messenger);
                stopTraceMessage.CommunicationErrorReport = this;

                var response = (StopTraceMessage)SendAndReceiveMessage(stopTraceMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(stopTraceMessage.MethodName,
                    Translation.SynchronousBinaryClientStopTraceText,
                    Translation.SynchronousBinaryClientStopTraceFailedText, "Stop trace failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }


        #region Diagnosis

        /// <summary>
        /// Reads the current diagnosis messages. With isPermanentJob the job keeps reading until
        /// stopped through the returned handle.
        /// </summary>
        public IStoppable ReadCurrentDiagnosisMessagesAsync<TType>(
            Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>> callback, bool isPermanentJob = false)
            where TType : IReadDiagnosisCurrentMessage
        {
            var job = new ReadCurrentDiagnosisMessagesBinaryJob<TType>(this, Messenger, callback, isPermanentJob);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        /// <summary>
        /// Reads the diagnosis history once through a stoppable job.
        /// </summary>
        public IStoppable ReadHistoryDiagnosisMessagesAsync<TType>(
            Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>> callback) where TType : IReadDiagnosisHistoryMessage
        {
            var job = new ReadHistoryDiagnosisMessagesBinaryJob<TType>(this, Messenger, callback);

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);

            return job;
        }

        #endregion
        /// <summary>
        /// Axis ids start at 1. An axis id of 0 gets HardwareFailure at once, without queuing a job
        /// or sending anything.
        /// </summary>
        public void RequestMasterControlAsync<TType>(ushort axisId,
            Action<MethodReturnCode> callback) where TType : IEmptyContentMessage
        {
            if (axisId < 1)
            {
                callback?.Invoke(MethodReturnCode.HardwareFailure);
                return;
            }

            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback?.Invoke(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                // This message type is built with the messenger first, then the axis id, a fixed
                // numeric code and a zero ushort. TType needs a constructor in exactly that order.
                var requestMessage = (IEmptyContentMessage)CreateMessage<TType>(Messenger, axisId, 10101u, (ushort)0);
                requestMessage.CommunicationErrorReport = this;

                var response = (EmptyContentMessage)SendAndReceiveMessage(requestMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(requestMessage.MethodName, Translation.SynchronousBinaryClientRequestText,
                    Translation.SynchronousBinaryClientRequestFailedText, "Request failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Same shape as RequestMasterControlAsync with a different fixed code. An axis id of 0 is
        /// rejected at once with HardwareFailure.
        /// </summary>
        public void ReturnMasterControlAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IEmptyContentMessage
        {
            if (axisId < 1)
            {
                callback?.Invoke(MethodReturnCode.HardwareFailure);
                return;
            }

            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback?.Invoke(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var returnMessage = (IEmptyContentMessage)CreateMessage<TType>(Messenger, axisId, 10102u, (ushort)0);
                returnMessage.CommunicationErrorReport = this;

                var response = (EmptyContentMessage)SendAndReceiveMessage(returnMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(returnMessage.MethodName, Translation.SynchronousBinaryClientReturnText,
                    Translation.SynchronousBinaryClientReturnFailedText, "Return failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Same shape as RequestMasterControlAsync with its own fixed code. An axis id of 0 is
        /// rejected at once with HardwareFailure.
        /// </summary>
        public void RequestPowerStageOnAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IEmptyContentMessage
        {
            if (axisId < 1)
            {
                callback?.Invoke(MethodReturnCode.HardwareFailure);
                return;
            }

            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback?.Invoke(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var requestMessage = (IEmptyContentMessage)CreateMessage<TType>(Messenger, axisId, 10105u, (ushort)0);
                requestMessage.CommunicationErrorReport = this;

                var response = (EmptyContentMessage)SendAndReceiveMessage(requestMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(requestMessage.MethodName, Translation.SynchronousBinaryClientPowerstageOnText,
                    Translation.SynchronousBinaryClientPowerstageOnFailedText, "Powerstage on failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Same shape as RequestPowerStageOnAsync with its own fixed code. An axis id of 0 is
        /// rejected at once with HardwareFailure.
        /// </summary>
        public void RequestPowerStageOffAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IEmptyContentMessage
        {
            if (axisId < 1)
            {
                callback?.Invoke(MethodReturnCode.HardwareFailure);
                return;
            }

            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback?.Invoke(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var requestMessage = (IEmptyContentMessage)CreateMessage<TType>(Messenger, axisId, 10106u, (ushort)0);
                requestMessage.CommunicationErrorReport = this;

                var response = (EmptyContentMessage)SendAndReceiveMessage(requestMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(requestMessage.MethodName, Translation.SynchronousBinaryClientPowerstageOffText,
                    Translation.SynchronousBinaryClientPowerstageOffFailedText, "Powerstage off failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }
        /// <summary>
        /// Queues acknowledgement of all diagnosis messages. The callback receives the device code
        /// or HardwareFailure.
        /// </summary>
        public void AcknowledgeAllDiagnosisMessagesAsync<TType>(Action<MethodReturnCode> callback) where TType : IAckDiagnosisAllMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var ackMessage = (IAckDiagnosisAllMessage)CreateMessage<TType>(Messenger);
                ackMessage.CommunicationErrorReport = this;

                var response = (AckDiagnosisAllMessage)SendAndReceiveMessage(ackMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(ackMessage.MethodName, Translation.SynchronousBinaryClientPowerstageAcknowledgeText,
                    Translation.SynchronousBinaryClientPowerstageAcknowledgeFailedText, "Acknowledge failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// On success the job returns the return code paired with the connection id. On failure it
        /// returns only HardwareFailure, which reaches the callback with id 0.
        /// </summary>
        public void GetConnectionIdMessageAsync<TType>(Action<MethodReturnCode, uint> callback) where TType : IGetConnectionIdMessage
        {
            var job = new AsyncJob<object>();
            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is KeyValuePair<MethodReturnCode, uint> result)
                {
                    callback?.Invoke(result.Key, result.Value);
                }
                else if (o is MethodReturnCode returnCode)
                {
                    callback?.Invoke(returnCode, 0u);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var getConnectionIdMessage = (IGetConnectionIdMessage)CreateMessage<TType>(Messenger);
                getConnectionIdMessage.CommunicationErrorReport = this;

                var response = (GetConnectionIdMessage)SendAndReceiveMessage(getConnectionIdMessage);

                if (response != null)
                {
                    return new KeyValuePair<MethodReturnCode, uint>(response.ReturnCode, response.ConnectionId);
                }

                ReportError?.Invoke(this, new ReportEventArgs(getConnectionIdMessage.MethodName, Translation.SynchronousBinaryClientGetConnectionIdText,
                    Translation.SynchronousBinaryClientGetConnectionIdFailedText, "Acknowledge failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }
        /// <summary>
        /// Queues acknowledgement of the diagnosis messages of one axis. The axis id is also
        /// formatted into the failure report header.
        /// </summary>
        public void AcknowledgeAxisDiagnosisMessagesAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IAckDiagnosisAxisMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var ackMessage = (IAckDiagnosisAxisMessage)CreateMessage<TType>(axisId, Messenger);
                ackMessage.CommunicationErrorReport = this;

                var response = (AckDiagnosisAxisMessage)SendAndReceiveMessage(ackMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(ackMessage.MethodName, string.Format(Translation.SynchronousBinaryClientPowerstageAcknowledgeAxisText, axisId),
                    Translation.SynchronousBinaryClientPowerstageAcknowledgeFailedText, "Acknowledge failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        // app specific

        public void RequestBrakeAsync<TType>(uint brakeSelector, uint brakeCommand, Action<MethodReturnCode> callback) where TType : IBrakeMessage
        {
            // Sends the brake selector and command as given. The callback receives the device code
            // or HardwareFailure.
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var brakeMessage = (IBrakeMessage)CreateMessage<TType>(brakeSelector, brakeCommand, Messenger);
                brakeMessage.CommunicationErrorReport = this;

                var response = (BrakeMessage)SendAndReceiveMessage(brakeMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(brakeMessage.MethodName, Translation.SynchronousBinaryClientBrakeText,
                    Translation.SynchronousBinaryClientBrakeFailedText, "Brake failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Sends the homing method number. The callback receives the device code or
        /// HardwareFailure.
        /// </summary>
        public void RequestHomingAsync<TType>(int method, Action<MethodReturnCode> callback) where TType : IStartHomingMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var startHomingMessage = (IStartHomingMessage)CreateMessage<TType>(method, Messenger);
                startHomingMessage.CommunicationErrorReport = this;

                var response = (StartHomingMessage)SendAndReceiveMessage(startHomingMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(startHomingMessage.MethodName, Translation.SynchronousBinaryClientHomingText,
                    Translation.SynchronousBinaryClientHomingFailedText, "Homing failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Sends the closed-loop set id and the transition time. The callback receives the device
        /// code or HardwareFailure.
        /// </summary>
        public void RequestSetClosedLoopSetAsync<TType>(uint id, float transitionTime, Action<MethodReturnCode> callback) where TType : ISetClosedLoopSetMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var setClosedLoopSetMessage = (ISetClosedLoopSetMessage)CreateMessage<TType>(id, transitionTime, Messenger);
                setClosedLoopSetMessage.CommunicationErrorReport = this;

                var response = (SetClosedLoopSetMessage)SendAndReceiveMessage(setClosedLoopSetMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(setClosedLoopSetMessage.MethodName, Translation.SynchronousBinaryClientClosedLoopSetText,
                    Translation.SynchronousBinaryClientSetClosedLoopSetFailedText, "Set closed loop set failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Sends the jog direction. The callback receives the device code or HardwareFailure.
        /// </summary>
        public void RequestJogAsync<TType>(uint direction, Action<MethodReturnCode> callback) where TType : IStartJogMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var startJogMessage = (IStartJogMessage)CreateMessage<TType>(direction, Messenger);
                startJogMessage.CommunicationErrorReport = this;

                var response = (StartJogMessage)SendAndReceiveMessage(startJogMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(startJogMessage.MethodName, Translation.SynchronousBinaryClientJogText,
                    Translation.SynchronousBinaryClientJogFailedText, "Jog failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Sends the record table mode and index. The index is also named in the failure report.
        /// </summary>
        public void StartRecordAsync<TType>(int recordTableManagerMode, int index, Action<MethodReturnCode> callback) where TType : IStartRecordMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var startRecordMessage = (IStartRecordMessage)CreateMessage<TType>(recordTableManagerMode, index, Messenger);
                startRecordMessage.CommunicationErrorReport = this;

                var response = (StartRecordMessage)SendAndReceiveMessage(startRecordMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(startRecordMessage.MethodName, Translation.SynchronousBinaryClientStartRecordText,
                    string.Format(Translation.SynchronousBinaryClientStartRecordFailedText, index), $"Start record {index} failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Passes the position set values to the message constructor in the order shown. TType's
        /// constructor must match these argument types and the messenger last.
        /// </summary>
        public void StartPositionSetAsync<TType>(uint baseX, long targetX, float targetV, float limitV, float limitA, float limitD, float limitJ, Action<MethodReturnCode> callback)
            where TType : IStartPositionSetMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var startPositionSetMessage = (IStartPositionSetMessage)CreateMessage<TType>(baseX, targetX, targetV, limitV, limitA, limitD, limitJ, Messenger);
                startPositionSetMessage.CommunicationErrorReport = this;

                var response = (StartPositionSetMessage)SendAndReceiveMessage(startPositionSetMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(startPositionSetMessage.MethodName, Translation.SynchronousBinaryClientPositionSetText,
                    Translation.SynchronousBinaryClientPositionSetFailedText, "Start position set failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Sends the autotuning mode. The callback receives the device code or HardwareFailure.
        /// </summary>
        public void AutotuningAsync<TType>(uint autotuningMode, Action<MethodReturnCode> callback) where TType : IAutotuningMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var autotuningMessage = (IAutotuningMessage)CreateMessage<TType>(autotuningMode, Messenger);
                autotuningMessage.CommunicationErrorReport = this;

                var response = (AutotuningMessage)SendAndReceiveMessage(autotuningMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(autotuningMessage.MethodName, Translation.SynchronousBinaryClientAutotuningText,
                    Translation.SynchronousBinaryClientAutotuningFailedText, "Autotuning failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Passes the velocity set values and stroke limits to the message constructor in the order
        /// shown, with the messenger last.
        /// </summary>
        public void StartVelocitySetAsync<TType>(float targetV, float limitA, float limitD, float limitJ, bool limitStrokeActive, long limitStrokeNegative, long limitStrokePositive, Action<MethodReturnCode> callback)
            where TType : IStartVelocitySetMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var startVelocitySetMessage = (IStartVelocitySetMessage)CreateMessage<TType>(targetV, limitA, limitD, limitJ, limitStrokeActive, limitStrokeNegative, limitStrokePositive, Messenger);
                startVelocitySetMessage.CommunicationErrorReport = this;

                var response = (StartVelocitySetMessage)SendAndReceiveMessage(startVelocitySetMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(startVelocitySetMessage.MethodName, Translation.SynchronousBinaryClientVelocitySetText,
                    Translation.SynchronousBinaryClientVelocitySetFailedText, "Start velocity set failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        /// <summary>
        /// Sends the deceleration and jerk limits for the stop. The callback receives the device
        /// code or HardwareFailure.
        /// </summary>
        public void RequestStopAsync<TType>(float limitD, float limitJ, Action<MethodReturnCode> callback) where TType : IStopMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var stopMessage = (IStopMessage)CreateMessage<TType>(limitD, limitJ, Messenger);
                stopMessage.CommunicationErrorReport = this;

                var response = (StopMessage)SendAndReceiveMessage(stopMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(stopMessage.MethodName, Translation.SynchronousBinaryClientStopText,
                    Translation.SynchronousBinaryClientStopFailedText, "Stop failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }



        /// <summary>
        /// Uses the brake message type like RequestBrakeAsync. The failure report uses the stop
        /// texts with its own log line.
        /// </summary>
        public void RequestHoldingBrakeAsync<TType>(uint bmSelector, uint bmStatus, Action<MethodReturnCode> callback) where TType : IBrakeMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };

            job.ExecuteMethod = thisJob =>
            {
                var brakeMessage = (IBrakeMessage)CreateMessage<TType>(bmSelector, bmStatus, Messenger);
                brakeMessage.CommunicationErrorReport = this;

                var response = (BrakeMessage)SendAndReceiveMessage(brakeMessage);

                if (response != null)
                {
                    return response.ReturnCode;
                }

                ReportError?.Invoke(this, new ReportEventArgs(brakeMessage.MethodName, Translation.SynchronousBinaryClientStopText,
                    Translation.SynchronousBinaryClientStopFailedText, "Holding brake failed"));
                return MethodReturnCode.HardwareFailure;
            };

            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }


        public void SynchroniseTimeAsync<TType>(Action<MethodReturnCode> callback)
            where TType : ISynchroniseTimeMessage
        {
            var job = new AsyncJob<object>();

            job.AnswerMethod = (thisJob, o) =>
            {
                if (o is MethodReturnCode result)
                {
                    callback(result);
                }
            };
            job.ExecuteMethod = thisJob =>
            {
                // The local time is taken when the job runs, not when it is queued, in 100 ns
                // ticks.
                return SynchronizeTime<TType>(DateTime.Now.Ticks);
            };
            _jobserver.AsyncJobQueue.Enqueue(job.Priority, job);
        }

        #endregion


        /// <summary>
        /// Tears down the connection directly, without touching the job server. The Normal trigger
        /// means no ErroneousDisconection event is raised.
        /// </summary>
        public void ForceCleanup()
        {
            SuspendCallback(ConnectionTrigger.Normal);
        }


        #region PrivateHelperMethods

        /// <summary>
        /// One blocking request/response exchange on the shared stream. It returns the same message
        /// object after ParseResponse has filled it, or null on any failure. Write and read
        /// failures are reported and schedule a hardware-cut disconnect. Parse failures return null
        /// silently and keep the connection.
        /// </summary>
        public IMessage SendAndReceiveMessage(IMessage message)
        {
            // A cleared or closed stream returns null at once, with no report and no disconnect.
            if (NetworkStream == null || !NetworkStream.CanWrite || !NetworkStream.CanRead)
            {
                return null;
            }

            var sendData = message.CreateRequest();

            try
            {
                NetworkStream.Write(sendData, 0, sendData.Length);
                // Counted only after the whole request was written without an exception.
                _sendCount++;
            }
            catch (ArgumentNullException)
            {
                var reportHeader = Translation.SynchronousBinaryClientArgumentNullText;
                var reportSubHeader = string.Format(
                    Translation.SynchronousBinaryClientErrorSendingRequestText,
                    message.MethodAddress, message.ToArray().Length);
                var logText = "Argument null on request: " + string.Format(
                              "Error on sending requests: {0} with {1} bytes!",
                              message.MethodAddress, message.ToArray().Length);

                ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, reportHeader, reportSubHeader, logText));

                // The disconnect runs on its own task, because Disconnect stops the job server,
                // and this method normally runs on one of its jobs.
                Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                return null;
            }
            catch (IOException)
            {
                var reportHeader = Translation.SynchronousBinaryClientTimeoutOfRequestText;
                var reportSubHeader = string.Format(
                    Translation.SynchronousBinaryClientTimeoutOfRequestMessageText, message.MethodAddress, message.ToArray().Length);
                var logText = "Timeout of the request: " + string.Format(
                              "Request of Method {0} with {1} bytes got timeout!",
                              message.MethodAddress, message.ToArray().Length);

                ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, reportHeader, reportSubHeader, logText));

                Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                return null;
            }
            catch (ObjectDisposedException)
            {
                var reportHeader = Translation.SynchronousBinaryClientObjectDisposedRequestText;
                var reportSubHeader = string.Format(
                    Translation.SynchronousBinaryClientNetworkStreamWritingErrorText, message.MethodAddress, message.ToArray().Length);
                var logText = "Object disposed on request: " + string.Format(
                              "Network stream closed / Error in writing to Network: {0} with {1} bytes!",
                              message.MethodAddress, message.ToArray().Length);

                ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, reportHeader, reportSubHeader, logText));

                Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                return null;
            }

            // The read chunk size is the socket receive buffer size. A response larger than that
            // is collected over several passes of the loop.
            var buffer = new byte[TcpClient.ReceiveBufferSize];
            var readLength = 0;
            var memoryStream = new MemoryStream();
            do
            {
                try
                {
                    // The lock is shared with the poll loop, so Socket.Poll and Available are
                    // never checked in the middle of a read.
                    lock (this)
                    {
                        readLength = NetworkStream.Read(buffer, 0, buffer.Length);
                    }
                    // Read returns 0 when the peer has closed. Then nothing is added, and the loop
                    // ends as no data is available.
                    memoryStream.Write(buffer, 0, readLength);
                    _receiveCount++;
                }
                catch (SocketException socketException)
                {
                    var reportHeader = Translation.SynchronousBinaryClientSocketExceptionText;
                    var reportSubHeader = string.Format(
                        Translation.SynchronousBinaryClientErrorSendingRequestMessageText,
                        message.MethodAddress, message.ToArray().Length, socketException.Message);
                    var logText = "Socket exception: " + string.Format(
                                  "Error on sending requests: {0} with {1} bytes!\n{2}",
                                  message.MethodAddress, message.ToArray().Length, socketException.Message);

                    ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, reportHeader, reportSubHeader, logText));

                    // Also written to the console, in addition to the error event.
                    Console.WriteLine(socketException.Message);
                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                    return null;
                }
                catch (ArgumentNullException)
                {
                    var reportHeader = Translation.SynchronousBinaryClientArgumentNullOnResponseText;
                    var reportSubHeader = string.Format(
                        Translation.SynchronousBinaryClientErrorSendingRequestText,
                        message.MethodAddress, message.ToArray().Length);
                    var logText = "Argument null on response: " + string.Format(
                                  "Error on sending requests: {0} with {1} bytes!",
                                  message.MethodAddress, message.ToArray().Length);

                    ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, reportHeader, reportSubHeader, logText));

                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                    return null;
                }
                catch (IOException)
                {
                    var reportHeader = Translation.SynchronousBinaryClientTimeoutOfResponseText;
                    var reportSubHeader = string.Format(
                        Translation.SynchronousBinaryClientTimeoutOfResponseText,
                        message.MethodAddress);
                    var logText = "Timeout of the response: " + string.Format(
                                  "Response of method {0} got timeout!",
                                  message.MethodAddress);

                    ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, reportHeader, reportSubHeader, logText));
                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                    return null;
                }
                catch (ObjectDisposedException)
                {
                    var reportHeader = Translation.SynchronousBinaryClientObjectDisposedResponseText;
                    var reportSubHeader = string.Format(
                        Translation.SynchronousBinaryClientNetworkStreamReadingErrorText,
                        message.MethodAddress, message.ToArray().Length);
                    var logText = "Object disposed on response: " + string.Format(
                                  "Network stream closed / Error in reading from Network: {0} with {1} bytes!",
                                  message.MethodAddress, message.ToArray().Length);

                    ReportError?.Invoke(this, new ReportEventArgs(message.MethodName, reportHeader, reportSubHeader, logText));
                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                    return null;
                }

                // When the socket buffer is smaller than the negotiated buffer size, a response
                // may need several reads. The 50 ms pause lets more of it arrive before
                // DataAvailable is checked.
                if (TcpClient.ReceiveBufferSize < BufferSizeCalculator.BufferSize)
                {
                    Thread.Sleep(50);
                }
            } while (NetworkStream.DataAvailable);

            // Feeds the answer-state loop. A read within the last second makes DeviceAnswering
            // report true.
            _lastRead = DateTime.UtcNow;

            var receiveBuffer = memoryStream.ToArray();

            try
            {
                // The response is parsed into the request object itself. That is why the same
                // instance is returned below.
                message.ParseResponse(receiveBuffer);
                _interpretedCount++;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (HeaderParseException)
            {
                return null;
            }


            return message;
        }



        /// <summary>
        /// Same exchange as SendAndReceiveMessage for the handshake messages, but it never returns
        /// null. Failures go into essentialResult as a return code and error text. The message
        /// comes back so that callers check IsResponseValid before reading its fields.
        /// </summary>
        private EssentialMessage SendAndReceiveEssentialMessage(EssentialMessage essentialMessage, IEssentialResult essentialResult)
        {
            // On an unusable stream only the error text is set. ReturnCode keeps its default, and
            // no disconnect is scheduled.
            if (NetworkStream == null || !NetworkStream.CanWrite || !NetworkStream.CanRead)
            {
                var currentMethod = GetCurrentMethodBase();

                essentialResult.ErrorMessage = string.Format(Translation.SynchronousBinaryClientNetworkAccessErrorText, currentMethod.Name, essentialMessage.MethodName);

                return essentialMessage;
            }

            var sendData = essentialMessage.CreateRequest();

            try
            {
                NetworkStream.Write(sendData, 0, sendData.Length);
                _sendCount++;
            }
            catch (ArgumentNullException exc)
            {
                var reportHeader = Translation.SynchronousBinaryClientArgumentNullText;
                var reportSubHeader = string.Format(Translation.SynchronousBinaryClientErrorSendingRequestsText, exc);
                var logText = "Argument null on request: " + string.Format("Error on sending requests.\n({0})", exc);

                ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                // Write errors map to HardwareFailure for null or disposed failures and
                // OperationNotSufficientProtected for timeouts. Each one also schedules a
                // hardware-cut disconnect.
                essentialResult.ReturnCode = MethodReturnCode.HardwareFailure;
                essentialResult.ErrorMessage = exc.ToString();

                Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                return essentialMessage;
            }
            catch (IOException exc)
            {
                var reportHeader = Translation.SynchronousBinaryClientTimeoutOfRequestText;
                var reportSubHeader = string.Format(Translation.SynchronousBinaryClientTimeoutOfRequestExText, exc);
                var logText = "Timeout of the request: " + string.Format("Request of Method got timeout!\n({0})", exc);

                ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                essentialResult.ReturnCode = MethodReturnCode.OperationNotSufficientProtected;
                essentialResult.ErrorMessage = exc.ToString();

                Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                return essentialMessage;
            }
            catch (ObjectDisposedException exc)
            {
                var reportHeader = Translation.SynchronousBinaryClientObjectDisposedRequestText;
                var reportSubHeader = string.Format(Translation.SynchronousBinaryClientNetworkStreamWritingExText, exc);
                var logText = "Object disposed on request: " + string.Format("Network stream closed / Error in writing to Network.\n({0})", exc);

                ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                essentialResult.ReturnCode = MethodReturnCode.HardwareFailure;
                essentialResult.ErrorMessage = exc.ToString();

                Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                return essentialMessage;
            }

            var buffer = new byte[TcpClient.ReceiveBufferSize];
            var readLength = 0;
            var memoryStream = new MemoryStream();

            // Same read loop and lock as in SendAndReceiveMessage. Socket and timeout errors set
            // OperationNotSufficientProtected; null or disposed errors set HardwareFailure.
            do
            {
                try
                {
                    lock (this)
                    {
                        readLength = NetworkStream.Read(buffer, 0, buffer.Length);
                    }
                    memoryStream.Write(buffer, 0, readLength);
                    _receiveCount++;
                }
                catch (SocketException exc)
                {
                    var reportHeader = Translation.SynchronousBinaryClientSocketExceptionText;
                    var reportSubHeader = string.Format(Translation.SynchronousBinaryClientErrorSendingRequestExText, exc);
                    var logText = "Socket exception: " + string.Format("Error on sending requests.\n({0})", exc);

                    ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                    essentialResult.ReturnCode = MethodReturnCode.OperationNotSufficientProtected;
                    essentialResult.ErrorMessage = exc.ToString();

                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                    return essentialMessage;
                }
                catch (ArgumentNullException exc)
                {
                    var reportHeader = Translation.SynchronousBinaryClientArgumentNullOnResponseText;
                    var reportSubHeader = string.Format(Translation.SynchronousBinaryClientErrorSendingRequestExText, exc);
                    var logText = "Argument null on response: " + string.Format("Error on sending requests.\n({0})", exc);

                    ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                    essentialResult.ReturnCode = MethodReturnCode.HardwareFailure;
                    essentialResult.ErrorMessage = exc.ToString();

                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                    return essentialMessage;
                }
                catch (IOException exc)
                {
                    var reportHeader = Translation.SynchronousBinaryClientTimeoutOfResponseText;
                    var reportSubHeader = string.Format(Translation.SynchronousBinaryClientTimeoutOfResponseExText, exc);
                    var logText = "Timeout of the response: " + string.Format("Response of method got timeout!\n({0})", exc);

                    ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                    essentialResult.ReturnCode = MethodReturnCode.OperationNotSufficientProtected;
                    essentialResult.ErrorMessage = exc.ToString();

                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                    return essentialMessage;
                }
                catch (ObjectDisposedException exc)
                {
                    var reportHeader = Translation.SynchronousBinaryClientObjectDisposedResponseText;
                    var reportSubHeader = string.Format(Translation.SynchronousBinaryClientNetworkStreamReadingExText, exc);
                    var logText = "Object disposed on response: " + string.Format("Network stream closed / Error reading from Network.\n({0})", exc);

                    ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                    essentialResult.ReturnCode = MethodReturnCode.HardwareFailure;
                    essentialResult.ErrorMessage = exc.ToString();

                    Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

                    return essentialMessage;
                }

                if (TcpClient.ReceiveBufferSize < BufferSizeCalculator.BufferSize)
                {
                    Thread.Sleep(50);
                }
            } while (NetworkStream.DataAvailable);

            _lastRead = DateTime.UtcNow;

            var receiveBuffer = memoryStream.ToArray();

            try
            {
                // A response the message cannot parse is marked NOT_PARSABLE. It is still counted
                // as interpreted, and the validity check below then decides the final code.
                if (!essentialMessage.ParseResponse(receiveBuffer))
                {
                    essentialResult.ReturnCode = MethodReturnCode.OperationNotSufficientProtected;
                    essentialResult.ErrorMessage = "NOT_PARSABLE";
                }

                _interpretedCount++;
            }
            catch (ArgumentException exc)
            {
                var reportHeader = Translation.SynchronousBinaryClientArgumentNullOnResponseText;
                var reportSubHeader = string.Format(Translation.SynchronousBinaryClientErrorParsingResponseText, exc);
                var logText = "Argument null on response: " + string.Format("Error parsing response.\n({0})", exc);

                ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                essentialResult.ReturnCode = MethodReturnCode.HardwareFailure;
                essentialResult.ErrorMessage = exc.ToString();

                return essentialMessage;
            }
            catch (EndOfStreamException exc)
            {
                var reportHeader = Translation.SynchronousBinaryClientEndOfStreamText;
                var reportSubHeader = string.Format(Translation.SynchronousBinaryClientErrorParsingResponseText, exc);
                var logText = "End of stream: " + string.Format("Error parsing response.\n({0})", exc);

                ReportError?.Invoke(this, new ReportEventArgs(essentialMessage.MethodName, reportHeader, reportSubHeader, logText));

                essentialResult.ReturnCode = MethodReturnCode.OperationNotSufficientProtected;
                essentialResult.ErrorMessage = exc.ToString();

                return essentialMessage;
            }

            // The final code comes from the message's own validity flag: ExitOk when valid,
            // PasswordUnknown with a parse error text when not. This overwrites a NOT_PARSABLE
            // code set above.
            if (essentialMessage.IsResponseValid)
            {
                essentialResult.ReturnCode = MethodReturnCode.ExitOk;
            }
            else
            {
                essentialResult.ReturnCode = MethodReturnCode.PasswordUnknown;
                essentialResult.ErrorMessage = string.Format(Translation.SynchronousBinaryClientErrorParsingMessageText,
                    essentialMessage.MethodName);
            }

            return essentialMessage;
        }

        /// <summary>
        /// Frame 0 is this helper and frame 1 is the caller, so the result names the method that
        /// called GetCurrentMethodBase.
        /// </summary>
        private MethodBase GetCurrentMethodBase()
        {
            var st = new StackTrace();
            return st.GetFrame(1).GetMethod();
        }

        /// <summary>
        /// Returns null instead of throwing for anything that is not an IP literal, such as a host
        /// name.
        /// </summary>
        private IPAddress GetIpAddress(string ipString)
        {
            if (!IPAddress.TryParse(ipString, out var ipAdress))
            {
                return null;
            }

            return ipAdress;
        }

        /// <summary>
        /// Common exit for every failed Connect step. It closes and drops the client, clears
        /// _isConnecting, schedules a hardware-cut disconnect, optionally raises ReportError, and
        /// returns IsOnline false.
        /// </summary>
        private IConnectionResult StartFailedCleanup(IAsyncResult result, bool silent, Exception exception, string messageText, string logText)
        {
            // The client is only closed once a connect was started. Close errors are swallowed so
            // that cleanup always goes on.
            if (result != null)
            {
                try
                {
                    TcpClient?.Close();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch
                {
                }
            }

            TcpClient = null;

            // Cleared before the disconnect is scheduled. Otherwise Disconnect would see Connect
            // still running and refuse.
            lock (_isConnectingLock)
            {
                _isConnecting = false;
            }

            // The disconnect stops the background loops and the job server. Its HardwareCut
            // trigger makes SuspendCallback raise ErroneousDisconection, even when the failure was
            // reported silently.
            Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));

            if (!silent)
            {
                // The final true argument and the exception message go into the report. The
                // exception message is null when the failure had no exception.
                ReportError?.Invoke(this, new ReportEventArgs(ConnectMethodName, Translation.SynchronousBinaryClientConnectionNotEstablishedText,
                    messageText, logText, exception?.Message, true));
            }

            return new ConnectionResult
            {
                IsOnline = false
            };
        }

        private void ResumeCallback()
        {
        }

        /// <summary>
        /// Final teardown for every disconnect path. It closes socket, stream and client, each in
        /// its own try so one failure does not skip the rest, then clears both references. It
        /// raises the event for non-normal triggers, allows new connects, and invalidates queued
        /// jobs.
        /// </summary>
        private void SuspendCallback(ConnectionTrigger connectionTrigger)
        {
            try
            {
                TcpClient?.Client?.Close();
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }

            try
            {
                NetworkStream?.Close();
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }

            try
            {
                TcpClient?.Close();
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }

            // With both references null, SendAndReceiveMessage and SendAndReceiveEssentialMessage
            // return early, and the next Connect builds a new client.
            TcpClient = null;
            NetworkStream = null;

            //Don't raise an event, if the suspend process is not error related
            if (connectionTrigger != ConnectionTrigger.Normal)
            {
                ErroneousDisconection?.Invoke(this, new ConnectionEventArgs(false, connectionTrigger));
            }

            // Clearing this lets a following Connect proceed instead of returning offline at once.
            lock (_isDisconnectingLock)
            {
                _isDisconnecting = false;
            }

            // Jobs still in the queue are invalidated, so they do not run against the closed
            // connection.
            InvalidateAllJobs();
        }

        private void ShutdownCallback()
        {
        }

        #endregion

        #region TRunners

        /// <summary>
        /// Detects a lost peer. A socket that is readable but has 0 bytes available means the peer
        /// closed or reset the connection, and a hardware-cut disconnect is scheduled. The loop
        /// ends once _pollThreadRunning is false.
        /// </summary>
        private void TPollFunction<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>()
            where TTypeReadParameterMessage : IReadParameterMessage where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
        {
            // The first poll waits at least StackPollingInterval (100 ms). Because each pass then
            // sleeps KeepAliveRetry (1000 ms), every later pass is already due, so polling happens
            // about once per second.
            var nextRun = DateTime.UtcNow.AddMilliseconds(StackPollingInterval);

            while (_pollThreadRunning)
            {
                if (nextRun < DateTime.UtcNow)
                {
                    try
                    {
                        if (TcpClient.Client != null)
                        {
                            bool result;
                            lock (this)
                            {
                                // Poll waits ConnectTimeout microseconds, which is 2 ms. The lock
                                // keeps it from running during a read, where data being consumed
                                // could make Available look empty.
                                result = (TcpClient.Client.Poll(ConnectTimeout, SelectMode.SelectRead) && TcpClient.Client.Available == 0);
                            }

                            if (result)
                            {
                                Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                            }
                        }
                    }
                    catch
                    {
                        Task.Run(() => Disconnect(ConnectionTrigger.HardwareCut));
                    }
                    finally
                    {
                        // Rescheduled on every path, including after a failure, so the next poll
                        // is due 100 ms later.
                        nextRun = DateTime.UtcNow.AddMilliseconds(StackPollingInterval);
                    }
                }

                Thread.Sleep(KeepAliveRetry);

            }
        }

        /// <summary>
        /// Every StackPollingInterval (100 ms) it reports whether the last response read is at most
        /// one second old. The event fires on each pass, not only when the state changes.
        /// </summary>
        private void TPacketSendingDetectionFunction<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>()
            where TTypeReadParameterMessage : IReadParameterMessage where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
        {
            while (_pollThreadRunning)
            {
                // One second equals TimeSpan.TicksPerSecond, 10,000,000 ticks. Example: a last
                // read 1.2 s ago gives 12,000,000 ticks, so false is reported.
                if (DateTime.UtcNow.Ticks - _lastRead.Ticks > TimeSpan.TicksPerSecond)
                {
                    SendDeviceAnswerState(false);
                }
                else
                {
                    SendDeviceAnswerState(true);
                }

                Thread.Sleep(StackPollingInterval);
            }
        }

        /// <summary>
        /// Continuation of the answer loop. It reports false once after the loop has ended.
        /// </summary>
        private void TPacketSendingDetectionStopFunction<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>(Task task)
            where TTypeReadParameterMessage : IReadParameterMessage where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
        {
            SendDeviceAnswerState(false);
        }

        #endregion
    }
}
