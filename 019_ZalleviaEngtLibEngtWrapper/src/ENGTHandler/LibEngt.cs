/*
 * Wraps a native routing library reached through DllStaticAccess so managed callers can send
 * requests along logical address paths and discover gateway devices. The constructor obtains a
 * driver handle and a co-task buffer, and Initialize registers mutex callbacks, one network
 * technology and a payload handler, then starts two background threads. SendAsync maps the first
 * hop of a path to its real address, queues a RequestQueueItem and awaits its event. The queue
 * thread sends the request natively and stores the returned session in a session table;
 * EngpPayloadHandler later fills that entry and sets the same event, and SendAsync builds the
 * result from it. Queue processing, the payload handler, periodic library processing and the
 * gateway scan all hold one static reader-writer lock in write mode, so they never overlap one
 * another.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.Communication;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.Engt.LibEngtWrapper.libENGTDll;
using Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes;
using Zallevia.Engt.LibEngtWrapper.Network;
using Zallevia.ToolSuite.SDK.Threading;
using NetworkInterface = Zallevia.Engt.Contract.EngtTopology.NetworkInterface;

namespace Zallevia.Engt.LibEngtWrapper.ENGTHandler
{
    /// <summary>
    /// Owns unmanaged memory (driver buffer, uid) and two threads; Dispose runs DeInitialize and
    /// then frees the driver buffer, so the instance is unusable afterwards.
    /// </summary>
    public class LibEngt : DisposableBase, ILibEngt
    {
        #region private members

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("LibEngt");

        /// <summary>
        /// Kept in a field so the single delegate handed to native code by
        /// engt_register_payload_handler stays reachable for as long as this instance lives.
        /// </summary>
        private readonly EngtCbEngpPayloadHandler _cbEngpPayloadHandler;
        /// <summary>
        /// Allocated once in the constructor with the size the native library reports, passed to
        /// engt_lib_init, and freed only in DisposeManaged after the library has been
        /// deinitialized.
        /// </summary>
        private readonly IntPtr _libEngtBuffer;
        private readonly int _libEngtBufferSize;
        private readonly IntPtr _libEngtdriver;
        private readonly Thread _libWorker;
        /// <summary>
        /// Translates the first hop of caller paths: devices built from the LUT carry an entry's
        /// LogicAddress, and SendAsync swaps it for the entry's RealLogicAddress before sending.
        /// </summary>
        internal readonly LogicAddressMapper _logicAddressMapper;
        private readonly INetworkInterfaceProvider _networkInterfaceProvider;
        private readonly Thread _queueWorker;
        /// <summary>
        /// Producer is SendAsync, single consumer is the ProcessQueue thread;
        /// RequestQueueItem.Default is added at shutdown only to wake a blocked Take.
        /// </summary>
        private readonly BlockingCollection<RequestQueueItem> _requestQueue;
        /// <summary>
        /// Only used when _serializeAsyncSendRequests is true; it then admits one SendAsync at a
        /// time from enqueue until its response event fires.
        /// </summary>
        private readonly SemaphoreSlim _sendAsyncLock = new SemaphoreSlim(1, 1);
        private readonly bool _serializeAsyncSendRequests;
        /// <summary>
        /// Keyed by the native session id; ProcessQueue adds an entry after a successful send,
        /// EngpPayloadHandler fills it, and SendAsync removes it once woken.
        /// </summary>
        private readonly ConcurrentDictionary<ushort, EngtCallbackEvent> _sessionTable;
        /// <summary>
        /// Measures time between ProcessLibEngt calls so the native library is told how many
        /// milliseconds have passed.
        /// </summary>
        private readonly Stopwatch _elapsedWatch = new Stopwatch();
        private readonly IThreadSafetyCbProvider _threadSafetyCbProvider;
        private bool _initialized;
        /// <summary>
        /// These two flags are plain fields read by the worker loops; DeInitialize clears them and
        /// then wakes or joins the threads so the loops observe the change.
        /// </summary>
        private bool _processQueue;
        private bool _runLib;
        /// <summary>
        /// Holds the marshalled uid passed to engt_lib_init; allocated in Initialize and freed in
        /// DeInitialize or on a failed Initialize.
        /// </summary>
        private IntPtr _uidPtr;

        /// <summary>
        /// Product key given to every gateway device created from the lookup table.
        /// </summary>
        public static readonly string LocalRootDeviceProductKey = "LocalRootDeviceOnly";

        //d15382: Startup time of DTM with HW connected is unnecessary long
        //timeout for deinit request while waiting for queue processed, to prevent hang ups
        private const int LibEngtWrapperDeinitTimeoutMs = 300;
        //timeout for send request to be handled, in (ms)
        private const int LibEngtClientSessionTimeout = 1000;
        //time intervall enqueued to process request, in (ms)
        private const int LibEngtProcessIntervalMs = 50;
        //number of send request trys
        private const int LibEngtEnqueueRetries = 5;
        //wait-time until trying resend requests, in (ms)
        private const int LibEngtEnqueueRetryDelayMs = 40;

        //constant value of procotol for path representation
        private const int _maxEngtAddressHops = 8;


        //d22608 Fix: FTM1600: Multiple Configurations do not lead to the same state
        private static readonly FastReaderWriterLock RequestQueueBlock = new FastReaderWriterLock();
        #endregion

        #region construction

        /// <summary>
        /// Threads are created here but not started; Initialize starts them only after every native
        /// setup step succeeded.
        /// </summary>
        public LibEngt(INetworkInterfaceProvider networkInterfaceProvider, bool serializeAsyncSendRequests)
        {
            _logicAddressMapper = new LogicAddressMapper();
            // Driver handle and minimum buffer size both come from the native library; every later
            // DllStaticAccess call uses this handle.
            _libEngtdriver = DllStaticAccess.engt_helper_get_driver();
            _libEngtBufferSize = DllStaticAccess.engt_get_engt_driver_min_buffer_size();
            _libEngtBuffer = Marshal.AllocCoTaskMem(_libEngtBufferSize);
            _sessionTable = new ConcurrentDictionary<ushort, EngtCallbackEvent>();
            _requestQueue = new BlockingCollection<RequestQueueItem>();

            _networkInterfaceProvider = networkInterfaceProvider;
            _serializeAsyncSendRequests = serializeAsyncSendRequests;

            _threadSafetyCbProvider = new ThreadSafetyCbProvider();

            // Assigning the method group once yields one delegate instance, reused for all three
            // payload-type registrations in Initialize.
            _cbEngpPayloadHandler = EngpPayloadHandler;

            _runLib = true;
            // Background threads do not keep the process alive; the library thread runs below
            // normal priority while the queue thread runs above it so sends are picked up quickly.
            _libWorker = new Thread(CyclicProcessLibEngt) { Priority = ThreadPriority.BelowNormal, IsBackground = true };

            _processQueue = true;
            _queueWorker = new Thread(ProcessQueue) { Priority = ThreadPriority.AboveNormal, IsBackground = true };
        }

        #endregion construction

        #region public methods

        /// <summary>
        /// Returns a failed result rather than throwing when the root gateway is unknown or the
        /// native send fails; only cancellation and unexpected exceptions propagate, after logging.
        /// </summary>
        public async Task<IEngtResult<EngtResponse>> SendAsync(LogicAddressPath addressPath, EngtRequest request, CancellationToken ct = default(CancellationToken))
        {
            // Continues on a thread-pool thread so the wait below does not resume on the caller's
            // synchronization context.
            await Zallevia.ToolSuite.SDK.Threading.TaskContext.ToThreadPool();

            var response = new EngtResult<EngtResponse>();

            // Only checked in debug builds; an empty path otherwise fails at First() below with an
            // exception.
            Debug.Assert(addressPath.Value.Count > 0);

            ct.ThrowIfCancellationRequested();

            LogicAddressMapperEntry mapperEntry;
            // The first hop must be a logic address registered by CreateRegisteredGatewayDevices;
            // otherwise the request is answered locally with return code 2 and never queued.
            if (!_logicAddressMapper.TryGetEntry(addressPath.Value.First(), out mapperEntry))
            {
                response.EngtReturnCode = 2;
                response.Successful = false;
                response.Data = new EngtResponse { Bytes = null, PayloadType = EngtPayloadType.EngtStatus };
                _logger.Error(() => "SendAsync - failed to retrieve original logic address of root gateway");
                return response;
            }

            // Acquired before the try, so a cancellation while waiting here throws without
            // reaching the finally that releases it.
            if (_serializeAsyncSendRequests)
            {
                await _sendAsyncLock.WaitAsync(ct);
            }

            // Only hop 0 is replaced: a path [5, 3] whose mapper entry has LogicAddress 5 and
            // RealLogicAddress 12 is sent as [12, 3].
            var realAddressPathValues = addressPath.Value.ToArray();
            realAddressPathValues[0] = mapperEntry.RealLogicAddress;
            var realAddressPath = new LogicAddressPath(realAddressPathValues);

            _logger.Debug(() => "Mapper entries: " + string.Join(",", _logicAddressMapper.Entries.Select(e => string.Format("{0} - {1}", e.RealLogicAddress, e.LogicAddress))));
            _logger.Debug(() => $"Mapped address path: {realAddressPath} (original: {addressPath})");

            var awaitableRequest = new RequestQueueItem
            {
                Request = request,
                Ct = ct,
                LogicAddressPath = realAddressPath,
                ProcessedEvent = new AsyncAutoResetEvent()
            };

            try
            {
                _logger.Debug("Adding to request queue");
                _requestQueue.Add(awaitableRequest, ct);
                _logger.Debug(() => $"Sending to device with address path: {realAddressPath} ...");
                _logger.Debug($"SendAsync - waiting for request to be processed");
                // Completes when ProcessQueue sets the event on an early failure, or when
                // EngpPayloadHandler sets it after the device answered.
                await awaitableRequest.ProcessedEvent.WaitAsync(ct);
                _logger.Debug($"SendAsync - request has been processed");

            }
            catch (OperationCanceledException)
            {
                _logger.Debug($"SendAsync - request has been cancelled");
                throw;

            }
            catch (Exception e)
            {
                _logger.Error(() => "SendAsync - exception occurred: '" + e.Message + "'");
                throw;
            }
            finally
            {
                // Released on every exit from the try, including cancellation and exceptions, so
                // the next serialized sender can proceed.
                if (_serializeAsyncSendRequests)
                {
                    _sendAsyncLock.Release();
                }
            }
            _logger.Debug(() => $"Got response from device with address path: {realAddressPath}");

            // A non-zero SessionId means ProcessQueue stored a session entry; the response then
            // comes from that entry, which is removed here so the id can be reused.
            if (awaitableRequest.SessionId != 0)
            {
                EngtCallbackEvent callbackEvent;
                if (_sessionTable.TryRemove(awaitableRequest.SessionId, out callbackEvent))
                {
                    // The return code comes from the request and response payload types; the
                    // result counts as successful only when that code is 0.
                    response.EngtReturnCode = GenerateReturnState(callbackEvent);
                    response.Successful = response.EngtReturnCode == 0;
                    response.Data = new EngtResponse { Bytes = callbackEvent.HandlerData, PayloadType = callbackEvent.ResponseDataType };

                    _logger.Debug(() => $"[session {awaitableRequest.SessionId:D5}] ProcessQueue - successfully removed session from the session table");
                    _logger.Debug(() => $"SendAsync - successful request returned with engt return code: {response.EngtReturnCode}"
                                        + $" and response payload type: {callbackEvent.ResponseDataType}");
                }
                else
                {
                    _logger.Debug("SendAsync - failed to retrieve callbackEvent from sessionTable");
                }
            }
            else
            {
                // With no session, StatusCode holds what ProcessQueue recorded: the native send
                // code, or -4097 for an over-long path.
                response.EngtReturnCode = awaitableRequest.StatusCode;
                response.Successful = false;
                response.Data = new EngtResponse { Bytes = null, PayloadType = EngtPayloadType.EngtStatus };

                _logger.Debug(() => $"SendAsync - failed request returned with engt return code: {response.EngtReturnCode}");
            }

            return response;
        }

        /// <summary>
        /// Each native setup step runs only if the previous one returned 0, so the first non-zero
        /// code is returned and later steps are skipped; a second call after success returns 0
        /// without doing anything.
        /// </summary>
        public int Initialize(ulong uid)
        {
            if (_initialized)
            {
                return 0;
            }

            // A ulong is 8 bytes; the value is copied into co-task memory because engt_lib_init
            // takes a pointer and a byte length.
            var uidValueSize = (byte)Marshal.SizeOf(typeof(ulong));
            _uidPtr = Marshal.AllocCoTaskMem(uidValueSize);
            Marshal.StructureToPtr(uid, _uidPtr, false);

            var ret = DllStaticAccess.engt_lib_init(_libEngtdriver, _uidPtr, uidValueSize, _libEngtBuffer, (uint)_libEngtBufferSize);

            if (ret == 0)
            {
                // Hands the native library six lock and unlock callbacks so it can guard its data,
                // queue and frame pre-buffer.
                ret = DllStaticAccess.engt_init_mutex_api(_libEngtdriver, _threadSafetyCbProvider.DataLock, _threadSafetyCbProvider.DataUnlock,
                                                          _threadSafetyCbProvider.QueueLock, _threadSafetyCbProvider.QueueUnlock,
                                                          _threadSafetyCbProvider.FramePreBufferLock, _threadSafetyCbProvider.FramePreBufferUnlock);
            }

            if (ret == 0)
            {
                // Registers the provider's technology type, sender and scanner; incoming frames
                // are routed to DataReceivedHandlerCb only if this registration succeeded.
                ret = DllStaticAccess.engt_router_init_tech(_libEngtdriver, (int)_networkInterfaceProvider.TechnologyType, _networkInterfaceProvider.TechnologySpecificSender,
                    _networkInterfaceProvider.TechnologySpecificScanner, 1);
                if (ret == 0)
                {
                    _networkInterfaceProvider.RegisterDataReceivedHandler(DataReceivedHandlerCb);
                }
            }

            if (ret == 0)
            {
                // The same handler serves request, response and status payloads;
                // GenerateReturnState later tells them apart by the stored payload types.
                ret = DllStaticAccess.engt_register_payload_handler(_libEngtdriver, (ushort)EngtPayloadType.EngpRequest, _cbEngpPayloadHandler);
                if (ret == 0)
                {
                    ret = DllStaticAccess.engt_register_payload_handler(_libEngtdriver, (ushort)EngtPayloadType.EngpResponse, _cbEngpPayloadHandler);
                }

                if (ret == 0)
                {
                    ret = DllStaticAccess.engt_register_payload_handler(_libEngtdriver, (ushort)EngtPayloadType.EngtStatus, _cbEngpPayloadHandler);
                }
            }

            // Worker threads start only when every step returned 0, which is also the only case
            // that sets _initialized.
            if (ret == 0)
            {
                _initialized = true;
                _libWorker.Start();
                _queueWorker.Start();
            }
            else
            {
                // On any failure the partial setup is undone and the uid memory is released, so a
                // later call can start again from scratch.
                _networkInterfaceProvider.DeRegisterDataReceivedHandler();
                DllStaticAccess.engt_lib_deinit(_libEngtdriver);
                Marshal.FreeCoTaskMem(_uidPtr);
                _uidPtr = IntPtr.Zero;
            }
            return ret;
        }

        /// <summary>
        /// Waits until the native request queue is empty, then scans the networks, reads the full
        /// lookup table and converts it to gateway devices; the result is unsuccessful when the
        /// table is empty, incomplete or inconsistent.
        /// </summary>
        public IResult<IReadOnlyList<EngtDevice>> CreateRegisteredGatewayDevices()
        {
            _logger.Debug("CreateRegisteredGatewayDevices - start");
            var localLut = new List<EngtStructLookupTableEntryData>();
            var result = new Result<IReadOnlyList<EngtDevice>>();
            try
            {//d23387 Fix: FTM1600: Logout command before last CreateRegisteredGatewayDeviceTopology call
                // Each pass holds the write lock only for the check; releasing it before the 20 ms
                // sleep lets the queue and processing threads drain the native queue. The loop
                // only ends through the empty-queue branch or an exception.
                while (true)
                {
                    RequestQueueBlock.EnterWriteLock();
                    try
                    {
                        // Holding the write lock here keeps ProcessQueue from sending new requests
                        // while the scan and the table read are in progress.
                        if (DllStaticAccess.engt_helper_get_queue_count(_libEngtdriver) == 0)//empty, do lut creation
                        {
                            _logger.Debug(() => $"CreateRegisteredGatewayDevices - queue empty, read for scan");
                            var ret = DllStaticAccess.engt_router_scan_networks(_libEngtdriver);
                            _logger.Debug(() => $"{nameof(CreateRegisteredGatewayDevices)} - {nameof(DllStaticAccess.engt_router_scan_networks)} returned with code: {ret}");
                            if (ret == 0)
                            {
                                ret = DllStaticAccess.engt_user_da_reset_lut_reader(_libEngtdriver);
                                _logger.Debug(() => $"{nameof(CreateRegisteredGatewayDevices)} - {nameof(DllStaticAccess.engt_user_da_reset_lut_reader)} returned with code: {ret}");
                            }

                            if (ret == 0)
                            {
                                _logger.Debug(() => $"CreateRegisteredGatewayDevices - building LUT ...");
                                // A positive code means an entry was read and is kept; the loop
                                // stops after the entry that returned 57521. Any code of 0 or
                                // below discards all entries read so far. Example: codes 1, 1,
                                // 57521 keep three entries, while 1, 0 leave the list empty.
                                do
                                {
                                    var newEntry = new EngtStructLookupTableEntryData();
                                    ret = DllStaticAccess.engt_user_da_get_next_lut_entry(_libEngtdriver, ref newEntry);
                                    _logger.Debug(() => $"{nameof(CreateRegisteredGatewayDevices)} - {nameof(DllStaticAccess.engt_user_da_get_next_lut_entry)} returned with code: {ret}");
                                    if (ret > 0)
                                    {
                                        localLut.Add(newEntry);
                                        continue;
                                    }

                                    localLut.Clear();
                                    break;
                                }
                                while (ret != 57521);
                            }

                            //GetGatewayEntries error cases
                            if (localLut.Count == 0)
                            {
                                // An empty list covers a failed scan, a failed reader reset, a
                                // read error and a table with no entries alike.
                                _logger.Debug(() => "CreateRegisteredGatewayDevices - failure during creation of LUT");
                                result.Successful = false;
                                return result;
                            }

                            _logger.Debug(() => $"CreateRegisteredGatewayDevices - creating initial gateway topology data from LUT");

                            // Null here means the table mixed interfaces or address types and was
                            // rejected.
                            var gatewayDevices = CreateGatewayDevicesFromLut(localLut);
                            if (gatewayDevices != null)
                            {
                                result.Data = gatewayDevices;
                                result.Successful = true;
                            }
                            else
                            {
                                result.Successful = false;
                            }

                            return result;
                        }
                    }
                    finally
                    {
                        RequestQueueBlock.ExitWriteLock();
                    }
                    // Reached only when the native queue still had items; the lock is already
                    // released.
                    Thread.Sleep(20);
                }
            }
            finally
            {
                // Runs on every return path, including exceptions thrown while building devices.
                _logger.Debug(() => $"CreateRegisteredGatewayDeviceTopology - returned: {result.Successful}");
            }
        }

        /// <summary>
        /// Counts runs of consecutive entries with equal interface_id in interfaceTypes and runs of
        /// equal addr_type in distinctInterfaceIdsCount; the start values -1 and 0xFFFF make the
        /// first entry start a run. More than one run of either rejects the table with null.
        /// Example: interface ids 1, 1, 2 give two runs and null; ids 1, 2, 1 give three runs, not
        /// two.
        /// </summary>
        private IReadOnlyList<EngtDevice> CreateGatewayDevicesFromLut(List<EngtStructLookupTableEntryData> localLut)
        {
            ushort interfaceTypes = 0, distinctInterfaceIdsCount = 0, distinctITypeCount = 0xFFFF;
            int currentInterfaceId = -1;

            foreach (var lutEntry in localLut)
            {
                var interfaceId = lutEntry.interface_id;
                var currentITypeNumber = lutEntry.tech_specific_addr.addr_type;

                if (interfaceId != currentInterfaceId)
                {
                    currentInterfaceId = interfaceId;
                    interfaceTypes++; //c6951 Fix: FTM1600: Second MV device is not recognized as driven object
                }

                if (currentITypeNumber != distinctITypeCount)
                {//more than 1 device per table entry
                    distinctITypeCount = currentITypeNumber;
                    distinctInterfaceIdsCount++;
                }
            }

            if ((interfaceTypes > 1)  ||// c6951 Fix: FTM1600: Second MV device is not recognized as driven object
                (distinctInterfaceIdsCount > 1))
            {
                return null;
            }

            return CreateGatewayEngtDevicesFromLut(localLut);
        }

        /// <summary>
        /// Creates one gateway device per table entry and registers its address in the mapper, then
        /// drops mapper entries for gateways no longer present. A non-socket entry throws
        /// NotImplementedException, which propagates to the caller of
        /// CreateRegisteredGatewayDevices.
        /// </summary>
        private IReadOnlyList<EngtDevice> CreateGatewayEngtDevicesFromLut(List<EngtStructLookupTableEntryData> localLut)
        {
            var gatewayDevices = new List<EngtDevice>();
            var currentGatewayTechAddresses = new List<(TechnologyType TechTyp, string TechAddress)>();

            foreach (var entry in localLut)
            {
                var newEntry = entry;
                var type = (TechnologyType)newEntry.tech_specific_addr.addr_type;
                if (type != TechnologyType.Socket)
                {
                    throw new NotImplementedException($"{type}");
                }

                var socketAddress = newEntry.tech_specific_addr.socketAddress;
                // BitConverter uses machine byte order, so on a little-endian machine the low byte
                // of ipv4 becomes the first octet: 0x0100A8C0 gives 192.168.0.1.
                var ipBytes = BitConverter.GetBytes(socketAddress.ipv4);
                var ipAddress = new IPAddress(ipBytes);
                var port = socketAddress.port;

                var techAddress = GetSocketTypeTechAddress(ipAddress, port);

                currentGatewayTechAddresses.Add((type, techAddress));

                var logicAddress = newEntry.hop_addr;
                // The entry returned by the mapper supplies the device's LogicAddress; callers use
                // that value as the first hop, and SendAsync maps it back to the entry's
                // RealLogicAddress.
                var originalMapperEntry = _logicAddressMapper.AddOrUpdateEntry(type, techAddress, logicAddress);

                var device = new EngtDevice
                {
                    BufferSize = 0u,
                    ZalleviaPartNumberDevice = 0u,
                    EngpVersion = "",
                    ZalleviaProductKey = LocalRootDeviceProductKey,
                    IsEngtGateway = true,
                    LogicAddress = originalMapperEntry.LogicAddress,
                    OrderCode = "ToDo",
                    Interfaces = new List<NetworkInterface>
                    {
                        new NetworkInterface
                        {
                            TechnologyType = type,
                            InterfaceId = (ushort)newEntry.interface_id,
                            TechAddress = techAddress
                        }
                    }.AsReadOnly()
                };

                gatewayDevices.Add(device);
            }

            // Keeps only entries whose technology type and tech address were seen in this table,
            // so SendAsync stops resolving first hops that belong to gateways missing from the
            // latest scan.
            var toRemove = _logicAddressMapper.Entries.Where(x => currentGatewayTechAddresses.Any(a => a.TechTyp == x.TechType && a.TechAddress == x.TechAddress) == false);

            foreach (var entryToRemove in toRemove)
            {
                if (!_logicAddressMapper.RemoveEntry(entryToRemove))
                {
                    _logger.Error(() => $"Failed to remove address mapper entry for tech address: {entryToRemove.TechAddress}");
                }
            }

            return gatewayDevices;
        }

        internal static string GetSocketTypeTechAddress(IPAddress ip, int port) => $"{ip}:{port}";

        /// <summary>
        /// Clears both loop flags first, wakes and joins each worker for up to 300 ms before
        /// aborting it, then detaches the receive handler, deinitializes the native library and
        /// frees the uid. Returns the native deinit code, or 0 when not initialized.
        /// </summary>
        public int DeInitialize()
        {
            if (!_initialized)
            {
                return 0;
            }

            _processQueue = false;
            _runLib = false;

            //d15382: Startup time of DTM with HW connected is unnecessary long
            try
            {
                if (_queueWorker.ThreadState != System.Threading.ThreadState.Unstarted)
                {
                    // Take blocks on an empty queue, so the sentinel is needed to let the worker
                    // return, see _processQueue cleared and exit.
                    _requestQueue.Add(RequestQueueItem.Default);
                    if (!_queueWorker.Join(LibEngtWrapperDeinitTimeoutMs))
                    {
                        _logger.Error(() => $"{nameof(DeInitialize)}: Unable to stop queue worker thread within {LibEngtWrapperDeinitTimeoutMs}ms !");
                        _queueWorker.Abort();
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.Error(() => "Exception during shutdown of queue worker", exc);
            }
            try
            {
                // The library thread exits within one 50 ms sleep after _runLib is cleared;
                // exceptions from joining or aborting are logged and shutdown continues.
                if (_libWorker.ThreadState != System.Threading.ThreadState.Unstarted)
                {
                    if (!_libWorker.Join(LibEngtWrapperDeinitTimeoutMs))
                    {
                        _logger.Error(() => $"{nameof(DeInitialize)}: Unable to stop lib worker thread within {LibEngtWrapperDeinitTimeoutMs}ms !");
                        _libWorker.Abort();
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.Error("Exception during shutdown of lib worker", exc);
            }

            _networkInterfaceProvider.DeRegisterDataReceivedHandler();
            int returnCode = DllStaticAccess.engt_lib_deinit(_libEngtdriver);
            Marshal.FreeCoTaskMem(_uidPtr);
            _uidPtr = IntPtr.Zero;
            _initialized = false;

            _logger.Info(() => $"{nameof(LibEngt)}.{nameof(DeInitialize)}() returned {returnCode}");

            return returnCode;
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// The driver buffer is freed last because the native library may use it until
        /// engt_lib_deinit inside DeInitialize has returned.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            var res = DeInitialize();
            _logger.Debug(() => $"LibEngt deInit: {res}");

            Marshal.FreeCoTaskMem(_libEngtBuffer);
        }

        /// <summary>
        /// Copies the source address structure and the frame bytes into co-task memory for
        /// engt_process_frame, frees both after the call, then runs ProcessLibEngt so the library
        /// handles the frame without waiting for the cyclic thread. The length passed is cast to
        /// ushort, so 70000 bytes would be reported as 4464.
        /// </summary>
        private void DataReceivedHandlerCb(DataReceivedArgs data)
        {
            var sourceAddressPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(data.SourceAddress));

            Marshal.StructureToPtr(data.SourceAddress, sourceAddressPtr, false);

            var dataPtr = Marshal.AllocCoTaskMem((int)data.DataLength);

            Marshal.Copy(data.DataBytes, 0, dataPtr, (int)data.DataLength);

            var processFrameReturnCode = DllStaticAccess.engt_process_frame(_libEngtdriver, sourceAddressPtr, dataPtr, (ushort)data.DataLength);
            _logger.Debug(() => $"DataReceivedHandlerCb - process frame returned with code: {processFrameReturnCode}");

            Marshal.FreeCoTaskMem(sourceAddressPtr);
            Marshal.FreeCoTaskMem(dataPtr);
            ProcessLibEngt();
        }

        /// <summary>
        /// Only EngpRequest requests yield a meaningful code: an EngpResponse answer gives 0, a
        /// status answer gives its single byte or its first two bytes as a ushort, any other answer
        /// gives 10, and any other request type gives 36. Example: status bytes {0x01, 0x02} give
        /// 513 on a little-endian machine.
        /// </summary>
        private int GenerateReturnState(EngtCallbackEvent cbEvent)
        {
            int returnCode;
            switch (cbEvent.RequestDataType)
            {
                case EngtPayloadType.EngpRequest:
                    switch (cbEvent.ResponseDataType)
                    {
                        //Respond from client could carry a status code
                        case EngtPayloadType.EngtStatus:
                            if (cbEvent.HandlerData.Length == 1)
                            {
                                returnCode = cbEvent.HandlerData[0];
                                break;
                            }

                            returnCode = BitConverter.ToUInt16(cbEvent.HandlerData, 0);
                            break;
                        case EngtPayloadType.EngpResponse:
                            returnCode = 0;
                            break;
                        default:
                            returnCode = 10;
                            break;
                    }
                    break;
                default:
                    returnCode = 36;
                    break;
            }

            return returnCode;
        }

        //must return fast to not block outbound request any longer, processing can happen async
        private int EngpPayloadHandler(IntPtr engtDriver, ushort engtSession, ushort payloadType, IntPtr engpPayload, ushort engpPayloadLen, IntPtr opaquePtr)
        {
            // Called by the native library for each registered payload type. The payload is copied
            // into a managed array because the native pointer is only handed over for this call.
            // An unknown session returns -4097 without setting any event.
            RequestQueueBlock.EnterWriteLock();
            try
            {
                _logger.Debug($"[session {engtSession:D5}] payload handler called");

                if (!_sessionTable.TryGetValue(engtSession, out var callbackEvent))
                {
                    _logger.Debug("EngpPayloadHandler - failed to retrieve callback event from sessionTable");
                    return -4097; //According to connector team
                }

                int statusCode;
                // A null or empty payload stores no data but still sets the event, so SendAsync
                // wakes and builds its result from the entry as ProcessQueue left it.
                if (engpPayload == IntPtr.Zero || (engpPayload != IntPtr.Zero && engpPayloadLen == 0))
                {
                    _logger.Debug("EngpPayloadHandler - should never enter here according to comment from stz");
                    statusCode = -4097;
                }
                else
                {
                    var managedPayload = new byte[engpPayloadLen];
                    Marshal.Copy(engpPayload, managedPayload, 0, (int)engpPayloadLen);
                    callbackEvent.HandlerData = managedPayload;
                    callbackEvent.ResponseDataType = (EngtPayloadType)payloadType;
                    statusCode = 0;
                }
                callbackEvent.StatusCode = statusCode;
                // This event is the request's ProcessedEvent, so setting it completes the await in
                // SendAsync, which then removes the session entry.
                callbackEvent.CbEvent.Set();
                _logger.Debug(() => $"EngpPayloadHandler - returning with statuscode: {callbackEvent.StatusCode}");
                return statusCode;
            }
            finally
            {
                RequestQueueBlock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Runs on the queue thread and handles one request at a time: it builds the native path,
        /// sends with retries, then either completes the request at once on failure or records the
        /// session for EngpPayloadHandler.
        /// </summary>
        private void ProcessQueue()
        {
            //end of thread is given with queue entry default, serialized for now
            while (_processQueue)
            {
                var requestItem = _requestQueue.Take();
                // The sentinel carries no request; continue re-checks _processQueue, which
                // DeInitialize has already cleared.
                if (requestItem == RequestQueueItem.Default)
                {
                    continue;
                }

                // Held for the whole send so library processing, the payload handler and the
                // gateway scan cannot run in between.
                RequestQueueBlock.EnterWriteLock();
                try
                {
                    // A path longer than the 8 hop slots of the native structure is completed as
                    // failed without being sent.
                    if (requestItem.LogicAddressPath.Value.Count > _maxEngtAddressHops)
                    {
                        _logger.Error(() => $"Logic address path exceeds the currently supported maximum hierarchy level of: {_maxEngtAddressHops}");
                        requestItem.StatusCode = -4097;
                        requestItem.SessionId = 0;
                        requestItem.ProcessedEvent.Set();
                        continue;
                    }
                    // The native path always has 8 hop slots and the unused ones are zeroed: path
                    // [12, 3] becomes hop_count 2 and hops {12, 3, 0, 0, 0, 0, 0, 0}.
                    var logicalAddressPath = new EngtStructEngtPath
                    {
                        hop_count = (ushort)requestItem.LogicAddressPath.Value.Count,
                        hops = new ushort[_maxEngtAddressHops]
                    };

                    for (var i = 0; i < _maxEngtAddressHops; i++)
                    {
                        logicalAddressPath.hops[i] = (ushort)(requestItem.LogicAddressPath.Value.Count > i ? requestItem.LogicAddressPath.Value[i] : 0);
                    }

                    ushort sessionValue = 0;
                    var tryCount = 0;
                    var ret = -4097;

                    var pathPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(logicalAddressPath));
                    Marshal.StructureToPtr(logicalAddressPath, pathPtr, false);

                    // Two bytes receive the ushort session id that engt_send_request writes.
                    var sessionPtr = Marshal.AllocCoTaskMem(2);

                    var payloadLen = (ushort)requestItem.Request.Bytes.Length;
                    var payloadPtr = Marshal.AllocCoTaskMem(payloadLen);
                    Marshal.Copy(requestItem.Request.Bytes, 0, payloadPtr, payloadLen);

                    // At most 5 send attempts 40 ms apart, with a sleep after each failure
                    // including the last. Cancellation is checked before every attempt; if it is
                    // already set before the first one, ret stays -4097 and nothing is sent.
                    do
                    {
                        if (requestItem.Ct.IsCancellationRequested)
                        {
                            break;
                        }
                        _logger.Debug("ProcessQueue - before engt_send_request");
                        ret = DllStaticAccess.engt_send_request(_libEngtdriver, pathPtr, (ushort)EngtPayloadType.EngpRequest, payloadPtr, payloadLen, sessionPtr, LibEngtClientSessionTimeout);
                        sessionValue = Marshal.PtrToStructure<ushort>(sessionPtr);
                        _logger.Debug(() => $"ProcessQueue - engt_send_request returned with code: {ret}; session: {sessionValue:D5}");
                        if (ret == 0)
                        {
                            break;
                        }

                        var logRetry = ++tryCount;
                        _logger.Debug(() => $"ProcessQueue - retrying: {logRetry}");
                        Thread.Sleep(LibEngtEnqueueRetryDelayMs);
                    }
                    while (LibEngtEnqueueRetries > tryCount);

                    // All three native buffers are freed on every outcome, once the retry loop has
                    // ended.
                    Marshal.FreeCoTaskMem(pathPtr);
                    Marshal.FreeCoTaskMem(sessionPtr);
                    Marshal.FreeCoTaskMem(payloadPtr);

                    requestItem.StatusCode = ret;
                    _logger.Debug(() => $"ProcessQueue - set request statusCode to: {ret}");
                    // A zero session counts as failure even when the call returned 0; the waiter
                    // is released at once and SendAsync reports StatusCode.
                    if (ret != 0 || sessionValue == 0)
                    {
                        _logger.Debug("ProcessQueue - failed due to either failed to get session or retries failed");

                        requestItem.SessionId = 0;
                        requestItem.ProcessedEvent.Set();
                    }
                    else
                    {
                        requestItem.SessionId = 0;

                        // Shares the request's ProcessedEvent so that EngpPayloadHandler's Set is
                        // what ends the wait in SendAsync.
                        var callbackEvent = new EngtCallbackEvent
                        {
                            RequestDataType = requestItem.Request.PayloadType,
                            CbEvent = requestItem.ProcessedEvent,
                            StatusCode = ret
                        };

                        // SessionId is set only after the entry is stored, so SendAsync looks up
                        // only sessions that exist in the table; a duplicate id completes the
                        // request with SessionId 0.
                        if (_sessionTable.TryAdd(sessionValue, callbackEvent))
                        {
                            _logger.Debug(() => $"[session {sessionValue:D5}] ProcessQueue - successfully added session to the session table");
                            requestItem.SessionId = sessionValue;
                            // Advances the library straight away instead of waiting up to 50 ms
                            // for the cyclic thread's next pass.
                            ProcessLibEngt();
                        }
                        else
                        {
                            _logger.Debug(() => $"[session {sessionValue:D5}] ProcessQueue - failed to add session to the session table");
                            requestItem.SessionId = 0;
                            requestItem.ProcessedEvent.Set();
                        }
                    }
                }
                finally
                {
                    RequestQueueBlock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Restarts the stopwatch so the first processing call reports only the time since this
        /// thread began, then advances the library every 50 ms until _runLib is cleared.
        /// </summary>
        private void CyclicProcessLibEngt()
        {
            _elapsedWatch.Restart();
            while (_runLib)
            {
                ProcessLibEngt();
                Thread.Sleep(LibEngtProcessIntervalMs);
            }
        }

        /// <summary>
        /// Passes the whole milliseconds elapsed since the last restart to the library. The
        /// stopwatch restarts only when that number is positive, so short gaps add up instead of
        /// being lost: calls 0.3 ms and 0.9 ms after a restart report 0 and then 1.
        /// </summary>
        private void ProcessLibEngt()
        {
            RequestQueueBlock.EnterWriteLock();
            try
            {
                var newElapsed = (ushort)Math.Round(_elapsedWatch.Elapsed.Ticks / (double)TimeSpan.TicksPerMillisecond, 0);
                if (newElapsed > 0)
                {
                    _elapsedWatch.Restart();
                }
                DllStaticAccess.engt_lib_process_var_interval(_libEngtdriver, newElapsed);
            }
            finally
            {
                RequestQueueBlock.ExitWriteLock();
            }
        }

        #endregion private methods
    }
}
