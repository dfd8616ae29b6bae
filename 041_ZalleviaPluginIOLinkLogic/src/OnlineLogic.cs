/*
 * Runs the online session with one IO-Link device. PrepareToStartAsync checks the device's
 * identity and aligns parameter values, and only after it succeeds does Start do anything. Start
 * registers messenger handlers, switches the model to the online state, resumes a single
 * communication job server and queues looping jobs that poll parameters and process data. User
 * edits of online values arrive as messenger events and are written to the device, and whole
 * records or arrays are rebuilt when sub-index access is unsupported. Trace recording swaps
 * polling for a tight sampling loop, and one shared cancellation token source, cancelled and
 * renewed on mode changes, is passed to every device read and write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.Logic;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.Logic.Communication;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;
using Zallevia.Plugin.IOLink.Logic.Communication.SmiAdapter;
using Zallevia.Plugin.IOLink.Logic.DeviceConnection;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Plugin.IOLink.Logic.VendorsHelper;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Smi.Data;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Zallevia.Commissioning.Common;
using DataModel = Zallevia.Commissioning.DataModel.DataModel;
using MessageArgs = Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;

namespace Zallevia.Plugin.IOLink.Logic
{
    // Inside the namespace, so that Result and Result<T> are the contract's (Zallevia.Commissioning.Common has its own).
    using Zallevia.Common.Contract;

    /// <summary>
    /// Collaborators are passed as factory delegates and invoked at each use, so every call reaches
    /// whatever data model, reader, writer or manager the delegate returns at that moment. Request
    /// and parameter handlers are bound in the Messenger setter, while handlers that only apply
    /// during a session are bound in Start and released in Stop.
    /// </summary>
    internal class OnlineLogic : DisposableBase, INeedMessenger, INeedHostDialogService, INeedComponentDataManager, IOnlineLogic
    {
        /// <summary>
        /// Static logger used for exceptions during parameter writes and trace sampling, where the
        /// messenger's logger is not used.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("OnlineLogic");
        private readonly Func<IoddDataModel> _getDataModel;
        private readonly Func<SmiDataReader> _getDataReader;
        private readonly Func<SmiDataWriter> _getDataWriter;
        private readonly Func<DeviceAddress> _getDeviceAddress;
        private readonly Func<IOLinkDeviceConnectionManager> _getDeviceConnectionManager;
        private readonly Func<ParameterReader> _getParameterReader;
        private readonly Func<ParameterWriter> _getParameterWriter;
        private readonly Func<IProcessDataManager> _getProcessDataManager;
        private readonly Func<Interfaces.Diagnosis.IDiagnosisManager> _getDiagnosisManager;
        /// <summary>
        /// Created lazily by the IOLinkCommunicationJobServer property; code that reads this field
        /// directly with ?. silently skips its work until that property has been read once.
        /// </summary>
        private AsyncJobServerImpl<object> _ioLinkCommunicationJobServer;
        private IMessenger _messenger;
        /// <summary>
        /// All parameters of the model, grouped by grouping address; WriteParameterAsync uses it to
        /// collect every member of a record or array when the whole block must be written. It is
        /// rebuilt on Start and on model load, cleared by Stop and rebuilt lazily on the next
        /// write.
        /// </summary>
        private ILookup<IAddress, IParameter> _parameterGroupingAddressLookup;
        /// <summary>
        /// Set once a recording's results have been delivered; it makes DisableCyclicTraceUpdate
        /// run once per recording and gates OnTraceRecordingRequest.
        /// </summary>
        private bool _traceRecordingFinished;
        /// <summary>
        /// Milliseconds since the first sample of the current recording, one entry per trace cycle,
        /// with 0 as the first entry.
        /// </summary>
        internal List<double> TraceTimestamps;

        /// <summary>
        /// Samples per traced address; each entry holds the channel description from the first
        /// insert plus one data value per successful cycle.
        /// </summary>
        internal Dictionary<IAddress, TraceValues>
            TraceValues;
        /// <summary>
        /// References to the looping jobs in the queue. A null field means that job is not queued,
        /// and each Disable method invalidates and clears its field before the matching Enable
        /// method creates a new job.
        /// </summary>
        private AwaitableJob<object> _updateReadableParametersJob;
        private AwaitableJob<object> _updateWritableParametersJob;
        private AwaitableJob<object> _updateProcessDataJob;
        private AwaitableJob<object> _updateTraceJob;
        private bool _blockWriteModeIsEnabled;

        /// <summary>
        /// Polling periods: read-only parameters and process data every 100 ms, writable parameters
        /// every 5000 ms. Each period counts from the end of the previous run, because AnswerMethod
        /// sets the next time from UtcNow.
        /// </summary>
        private const int UpdateReadableParametersIntervalInMilliseconds = 100;
        private const int UpdateWritebleParameterIntervalInMilliseconds = 5000;
        private const int UpdateProcessDataIntervalInMillis = 100;

        /// <summary>
        /// Receives samples as they are taken when the trace mode is Live; when it is null, live
        /// forwarding is skipped.
        /// </summary>
        public ILiveTraceDataSink LiveTraceDataSink { get; set; }

        public OnlineLogic(Func<IoddDataModel> dataModel,
            Func<SmiDataReader> getDataReader,
            Func<SmiDataWriter> getDataWriter,
            Func<ParameterReader> getParameterReader,
            Func<ParameterWriter> getParameterWriter,
            Func<IOLinkDeviceConnectionManager> getDeviceConnectionManager,
            Func<IProcessDataManager> getProcessDataManger,
            Func<Interfaces.Diagnosis.IDiagnosisManager> getDiagnosisManager,
            Func<DeviceAddress> getDeviceAddress)
        {
            // Every factory is required, and a null one throws ArgumentNullException, so no
            // instance exists with a missing collaborator.
            _getDataModel = dataModel ?? throw new ArgumentNullException(nameof(dataModel));
            _getDataReader = getDataReader ?? throw new ArgumentNullException(nameof(getDataReader));
            _getDataWriter = getDataWriter ?? throw new ArgumentNullException(nameof(getDataWriter));
            _getParameterReader = getParameterReader ?? throw new ArgumentNullException(nameof(getParameterReader));
            _getParameterWriter = getParameterWriter ?? throw new ArgumentNullException(nameof(getParameterWriter));
            _getDeviceConnectionManager = getDeviceConnectionManager ?? throw new ArgumentNullException(nameof(getDeviceConnectionManager));
            _getProcessDataManager = getProcessDataManger ?? throw new ArgumentNullException(nameof(getProcessDataManger));
            _getDiagnosisManager = getDiagnosisManager ?? throw new ArgumentNullException(nameof(getDiagnosisManager));
            _getDeviceAddress = getDeviceAddress ?? throw new ArgumentNullException(nameof(getDeviceAddress));
            // The first token source. It is replaced rather than reset each time communication is
            // cancelled.
            DeviceCommunicationCancellationTokenSource = new CancellationTokenSource();
            VendorMapping = new VendorMapping();
        }

        /// <summary>
        /// Source of vendor names for the mismatch dialogs; when its Vendors is null, numeric IDs
        /// are shown instead.
        /// </summary>
        public VendorMapping VendorMapping { get; }
        public bool IsRunning { get; private set; }
        /// <summary>
        /// Set by a successful PrepareToStartAsync and cleared by Stop; Start does nothing while it
        /// is false.
        /// </summary>
        public bool IsPreparedToStart { get; private set; }
        /// <summary>
        /// Shared by all device reads and writes started here and handed out through
        /// CancellationTokenRequest. The pattern used throughout is cancel, then replace:
        /// operations that hold the old token stop, and new ones get a fresh token.
        /// </summary>
        public CancellationTokenSource DeviceCommunicationCancellationTokenSource { get; private set; }

        private AsyncJobServerImpl<object> IOLinkCommunicationJobServer
        {
            get
            {
                // Double-checked creation: the unlocked test keeps the common path lock-free, and
                // the second test under the lock stops two threads from each creating a server.
                if (_ioLinkCommunicationJobServer != null)
                {
                    return _ioLinkCommunicationJobServer;
                }

                lock (this)
                {
                    if (_ioLinkCommunicationJobServer != null)
                    {
                        return _ioLinkCommunicationJobServer;
                    }

                    // Created once and kept; Stop only suspends it, and
                    // DisposeCommunicationServerAsync shuts it down.
                    _ioLinkCommunicationJobServer = new AsyncJobServerImpl<object>(true, 1);
                }

                return _ioLinkCommunicationJobServer;
            }
        }

        /// <summary>
        /// Host service factories, invoked at each use; they must be set before any code runs that
        /// shows a dialog or reads the component name.
        /// </summary>
        public Func<Interfaces.ComponentData.IComponentDataManager> ComponentDataManager { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Assigning the same messenger again returns early, so handlers are not registered
                // twice.
                if (_messenger == value)
                {
                    return;
                }

                // Handlers are removed from the old messenger before the switch so it no longer
                // calls into this instance; when the old messenger is null, ?. skips these calls
                // and the assignment only registers.
                _messenger?.DeregisterRequest<CancellationToken>(
                    MessageTypes.IOLinkCommunication.CancellationTokenRequest, OnCancellationTokenRequest);
                _messenger?.DeregisterRequest<object>(MessageTypes.OnlineFeatures.ReadParameterRequest,
                    OnReadParameterRequest);
                _messenger?.DeregisterRequest<object>(MessageTypes.OnlineFeatures.WriteParameterRequest,
                    OnWriteParameterRequest);
                _messenger?.DeregisterRequest<object>(MessageTypes.OnlineFeatures.WriteProcessDataRequest,
                    OnWriteProcessDataFromCIConsole);
                _messenger?.DeregisterRequest<bool>(MessageTypes.OnlineFeatures.RequestBlockWriteModeEnabled,
                    this.HandleRequestBlockWriteModeEnabled);
                _messenger?.Deregister<IMessageArgs>(MessageTypes.OnlineFeatures.WriteAllTriggered, OnWriteAllTriggered);
                _messenger?.Deregister<DataMessageArgs<IEnumerable<IParameter>>>(
                    MessageTypes.OnlineFeatures.UpdateParameters, OnUpdateAllParameters);
                _messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.OnlineFeatures.ChangeBlockWriteModeEnabled,
                    this.HandleChangeBlockWriteModeEnabled);
                _messenger?.Deregister<IMessageArgs>(MessageTypes.OnlineFeatures.SynchronizeParametersTriggered,
                    this.HandleSynchronizeParameters);

                // The registrations on the new messenger mirror the deregistration list above, so
                // a handler added to one list must also be added to the other.
                _messenger = value;

                _messenger?.RegisterRequest<CancellationToken>(MessageTypes.IOLinkCommunication.CancellationTokenRequest,
                    OnCancellationTokenRequest);
                _messenger?.RegisterRequest<object>(MessageTypes.OnlineFeatures.ReadParameterRequest,
                    OnReadParameterRequest);
                _messenger?.RegisterRequest<object>(MessageTypes.OnlineFeatures.WriteParameterRequest,
                    OnWriteParameterRequest);
                _messenger?.RegisterRequest<object>(MessageTypes.OnlineFeatures.WriteProcessDataRequest,
                    OnWriteProcessDataFromCIConsole);
                _messenger?.RegisterRequest<bool>(MessageTypes.OnlineFeatures.RequestBlockWriteModeEnabled,
                    this.HandleRequestBlockWriteModeEnabled);
                _messenger?.Register<IMessageArgs>(MessageTypes.OnlineFeatures.WriteAllTriggered, OnWriteAllTriggered);
                _messenger?.Register<DataMessageArgs<IEnumerable<IParameter>>>(
                    MessageTypes.OnlineFeatures.UpdateParameters, OnUpdateAllParameters);
                _messenger?.Register<DataMessageArgs<bool>>(MessageTypes.OnlineFeatures.ChangeBlockWriteModeEnabled,
                    this.HandleChangeBlockWriteModeEnabled);
                _messenger?.Register<IMessageArgs>(MessageTypes.OnlineFeatures.SynchronizeParametersTriggered,
                    this.HandleSynchronizeParameters);
            }
        }

        private void HandleRequestBlockWriteModeEnabled(object sender, RequestMessageArgs<bool> args)
        {
            // Answers with the current flag; a null args or a null answer method is ignored.
            args?.AnswerMethod?.Invoke(this.BlockWriteModeIsEnabled);
        }

        private void HandleChangeBlockWriteModeEnabled(object sender, DataMessageArgs<bool> args)
        {
            this.BlockWriteModeIsEnabled = args.Data;
        }

        public bool BlockWriteModeIsEnabled
        {
            get => _blockWriteModeIsEnabled;
            set
            {
                // Only a real change runs the side effects and the broadcast below, so assigning
                // the same value again does nothing.
                if (_blockWriteModeIsEnabled != value)
                {
                    _blockWriteModeIsEnabled = value;

                    if (_blockWriteModeIsEnabled)
                    {
                        // Entering block write mode stops both parameter polling jobs, so cyclic
                        // device reads are no longer applied to the model while the user edits.
                        this.DisableCyclicParameterUpdate();

                        var dataModel = (DataModel)_getDataModel();
                        // Turned back on after a failed synchronization, the model still shows
                        // the project values, which are kept.
                        if (dataModel.DataState != DataState.ProjectData)
                        {
                            dataModel.CopyOnlineToProjectParameters();
                        }
                        // The model shows project data until the mode is left.
                        dataModel.SetDataState(DataState.ProjectData);
                    }
                    else
                    {
                        // Disabling before enabling invalidates the old jobs, so a second pair of
                        // polling jobs is never queued.
                        this.DisableCyclicParameterUpdate();
                        this.EnableCyclicParameterUpdate();

                        // Synchronization shows dialogs and blocks on device reads, so it runs on
                        // the thread pool instead of the setter's thread;
                        // CustomParameterDialogCaller handles its outcome.
                        Task.Run(this.CustomParameterDialogCaller);
                    }

                    // Sent after the state change is complete, carrying the new value, each time
                    // the flag actually changes.
                    this.Messenger.Send(MessageTypes.OnlineFeatures.BlockWriteModeIsEnabledChanged, this, new DataMessageArgs<bool>(value));
                }
            }
        }

        /// <summary>
        /// Runs the synchronization after block write mode is left. Success switches the model to
        /// the online state. Failure re-enters block write mode through the setter, which stops
        /// polling again and broadcasts true.
        /// </summary>
        private async Task CustomParameterDialogCaller()
        {
            var result = await this.SynchronizeParameters();
            if (result.Successful)
            {
                var dataModel = (DataModel)_getDataModel();
                dataModel.SetDataState(DataState.Online);
            }
            else
            {
                this.BlockWriteModeIsEnabled = true;
            }
        }

        /// <summary>
        /// The messenger handler signature returns void, so the task is awaited here and its result
        /// dropped.
        /// </summary>
        private async void HandleSynchronizeParameters(object sender, IMessageArgs args)
        {
            _ = await this.SynchronizeParameters();
        }

        private async Task<IResult> SynchronizeParameters()
        {
            // The local token is None, so the cancellation checks in this method never throw.
            // Abort cancels and renews the shared device token and ends the synchronization.
            CancellationToken ct = CancellationToken.None;
            // Always false here, so the comparison dialog is requested and write failures are
            // reported by dialog.
            bool preventDialogPopups = false;

            IoddDataModel ioddDataModel = _getDataModel();
            // Every user-readable parameter is read, grouped by grouping address, to give online
            // values to compare against the project values.
            var parameters = ioddDataModel.GetParameters(true, p => p.IsUserReadable).ToArray();
            var paramsReadSuccessfully = await _getParameterReader().ReadAndApplyParameterValuesAsync(parameters.ToLookup(x => x.GetGroupingAddress()), ct);

            // Failed reads are kept: they are listed in a warning dialog and later treated as
            // differing, so WriteToDevice writes them even when the online and project values look
            // equal.
            var paramsFailedToRead = paramsReadSuccessfully.Where(x => !x.Successful).ToArray();
            if (paramsFailedToRead.Any())
            {
                await HostDialogService().ShowMessageDialogAsync(
                    string.Format(LocalizedTexts.ParameterSynchronizationDialogFailureText, string.Join("\n",
                        paramsFailedToRead.Select(x => x.Data.Item1.ParameterAddress))),
                    LocalizedTexts.ParameterSynchronizationFailureDialogTitle, DialogIcon.Warning,
                    DialogButtons.Ok);
            }
            ConflictResolution dialogResult = ConflictResolution.ReadFromDevice;

            // The comparison dialog gets device identity drawn from the parameters just read.
            ParameterComparisonDeviceData deviceData = PrepareDeviceData(ioddDataModel, parameters);
            ct.ThrowIfCancellationRequested();
            // Returning false means the comparison dialog could not be shown. The default remains
            // ReadFromDevice, which is the value used when dialogs are suppressed.
            if (!preventDialogPopups && !Messenger.SendRequest<ConflictResolution>(
                MessageTypes.OnlineFeatures.ShowParameterComparisonDialog,
                this,
                new MessageArgs.RequestMessageWithDataArgs<ConflictResolution, ParameterComparisonDeviceData>(dr => { dialogResult = dr; },
                    LoggingLevel.Debug, "Show parameter sync dialog.", deviceData), nameof(this.SynchronizeParameters)))
            {
                // This early failure returns a Result<IResult>; the caller sees it only as an
                // unsuccessful IResult.
                return new Result<IResult> { Successful = false, Message = "Failed to show parameter sync dialog" };
            }

            if (dialogResult == ConflictResolution.Abort)
            {
                // Cancelling the shared token stops device operations started with it, and
                // replacing the source keeps later operations usable.
                this.DeviceCommunicationCancellationTokenSource.Cancel();
                this.DeviceCommunicationCancellationTokenSource = new CancellationTokenSource();
                return new Result { Successful = false, Message = "Parameter synchronization aborted" };
            }

            ct.ThrowIfCancellationRequested();

            if (dialogResult == ConflictResolution.WriteToDevice)
            {
                // Only writable parameters whose online and project values differ, or whose read
                // failed, are written. Example: project 5 with online 5 is skipped unless its read
                // failed, while project 5 with online 7 is written.
                var parametersToWrite = ioddDataModel.GetParameters(true, p => p.IsUserWritable && (!Equals(p.OnlineValue, p.ProjectValue) || paramsFailedToRead.Any(x => Equals(x.Data.Item1, p))));
                // Not awaited, so the writes and any failure dialog continue after this method has
                // returned success.
                WriteParametersToDevice(preventDialogPopups, ioddDataModel, parametersToWrite, ct);
            }
            else
            {
                try
                {
                    // Any other choice keeps the device's values by copying online values into the
                    // project; an exception from that copy becomes an unsuccessful result.
                    this.ReadParametersFromDevice();
                }
                catch
                {
                    return new Result { Successful = false };
                }
            }

            return new Result { Successful = true };
        }

        /// <summary>
        /// Builds the header of the comparison dialog: component name, variant name, this
        /// assembly's version, the connection's IP address, and the product ID and firmware text
        /// from the online items of the supplied parameters. A missing parameter or online item
        /// gives null for that field through the ?. chain.
        /// </summary>
        private ParameterComparisonDeviceData PrepareDeviceData(IoddDataModel ioddDataModel, IEnumerable<IParameter> parameters)
        {
            List<IParameter> parameterList = parameters.ToList();
            return new ParameterComparisonDeviceData
            {
                DeviceName = this.ComponentDataManager().Component.Name.UIValue,
                DeviceType = ioddDataModel.VariantDefinition.Name.Value,
                IsIdentifyAllowed = false,
                SetIdentifyStateAction = null,
                VersionInfo = Assembly.GetExecutingAssembly().GetName().Version,
                IpAddress = $"{_getDeviceConnectionManager().IpAddress}",
                ProductKey = parameterList.ToList().FirstOrDefault(p => Equals(p.ParameterAddress, IoddParameterAddresses.ProductIdParameterAddress))?.OnlineItem?.BindableValueText,
                FirmwareVersion = parameterList.FirstOrDefault(p => Equals(p.ParameterAddress, IoddParameterAddresses.FirmwareRevisionParameterAddress))?.OnlineItem?.BindableValueText
            };
        }

        /// <summary>
        /// Project values are copied into the online items before writing, so the online side holds
        /// the values being sent. Writes run one at a time, and a cancellation between writes
        /// throws out of this async void method. Failures are collected and shown in a single
        /// dialog unless dialogs are suppressed.
        /// </summary>
        private async void WriteParametersToDevice(bool preventDialogPopups, IoddDataModel ioddDataModel, IReadOnlyList<IParameter> parametersToWrite, CancellationToken ct)
        {
            ioddDataModel.CopyProjectToOnlineParameters();

            var writeResults = new List<IResult<IParameter>>();
            foreach (var parameter in parametersToWrite)
            {
                ct.ThrowIfCancellationRequested();
                var result = await this.WriteParameterAsync(parameter);
                // Only the first result of each write is kept; for a failed write, that is the
                // entry carrying the failure log text.
                writeResults.Add(result.First());
            }

            var failedResults = writeResults.Where(x => !x.Successful).ToArray();
            if (!preventDialogPopups && failedResults.Any())
            {
                await HostDialogService().ShowMessageDialogAsync(
                    string.Format(LocalizedTexts.ParameterSynchronizationDialogFailureText, string.Join("\n",
                        failedResults.Select(x => x.Data.ParameterAddress))),
                    LocalizedTexts.ParameterSynchronizationFailureDialogTitle, DialogIcon.Warning,
                    DialogButtons.Ok);
            }
        }

        /// <summary>
        /// Takes the device's side of a conflict: online values become project values, and the
        /// model shows project data.
        /// </summary>
        private void ReadParametersFromDevice()
        {
            var dataModel = (DataModel)_getDataModel();
            dataModel.CopyOnlineToProjectParameters();
            dataModel.SetDataState(DataState.ProjectData);
        }

        private void OnUpdateAllParameters(object sender, IMessageArgs args)
        {
            // Messages of another shape, or an empty parameter list, are ignored.
            if (!(args is DataMessageArgs<IEnumerable<IParameter>> arg) || !arg.Data.Any())
            {
                return;
            }

            // Duplicates are dropped before grouping, so no parameter is read twice within a
            // group.
            var parametersToUpdate = arg.Data.Distinct().ToList().ToLookup(x => x.GetGroupingAddress());

            this.ReadAndApplyParameters(parametersToUpdate);
        }

        private void OnReadParameterRequest(object sender, RequestMessageArgs<object> args)
        {
            // Only requests that carry ParameterRequestData are handled; other requests get no
            // answer.
            if (!(args is MessageArgs.RequestMessageWithDataArgs<object, ParameterRequestData> request))
            {
                return;
            }

            var deviceAddress = _getDeviceAddress();
            // The read targets a copy of the configured device address, with the same levels and
            // port, at the requested index and sub-index. It blocks until the reader finishes, and
            // the raw result is passed back as the answer.
            var parameter = _getDataReader().ReadVariableValueAsync(new DeviceAddress { Level0 = deviceAddress.Level0, Level1 = deviceAddress.Level1, Level2 = deviceAddress.Level2, Level3 = deviceAddress.Level3, Port = _getDeviceAddress().Port }, new VarAddress(request.SendData.Index, request.SendData.SubIndex), this.DeviceCommunicationCancellationTokenSource.Token).ResultEx();
            args.AnswerMethod?.Invoke(parameter);
        }
        private void OnWriteParameterRequest(object sender, RequestMessageArgs<object> args)
        {
            // Mirrors OnReadParameterRequest for writes: the request's bytes go to its index and
            // sub-index on the configured device, and the writer's result is the answer.
            if (!(args is MessageArgs.RequestMessageWithDataArgs<object, WriteParameterRequestData> request))
            {
                return;
            }

            var deviceAddress = _getDeviceAddress();
            var answer = _getDataWriter().WriteVariableValueAsync(new DeviceAddress { Level0 = deviceAddress.Level0, Level1 = deviceAddress.Level1, Level2 = deviceAddress.Level2, Level3 = deviceAddress.Level3, Port = _getDeviceAddress().Port }, new VarAddress(request.SendData.Index, request.SendData.SubIndex), request.SendData.Data, this.DeviceCommunicationCancellationTokenSource.Token).ResultEx();
            args.AnswerMethod?.Invoke(answer);
        }

        /// <summary>
        /// Writes output process data given as raw bytes. Unlike parameter access, the address uses
        /// port 0 and the device's port is carried in VarAddress.Outputs; the process data read and
        /// the port status read follow the same pattern.
        /// </summary>
        private void OnWriteProcessDataFromCIConsole(object sender, RequestMessageArgs<object> requestMessageArgs)
        {
            if (!(requestMessageArgs is MessageArgs.RequestMessageWithDataArgs<object, byte[]> request))
            {
                return;
            }

            // Updates of the selected process data instance are switched off for the write and
            // switched back on afterwards, whatever the write result.
            _getProcessDataManager().SelectedProcessDataInstance.IsUpdateDisabled = true;
            var deviceAddress = _getDeviceAddress();
            // The instance turns the request bytes into the payload sent to the outputs variable.
            var processData = _getProcessDataManager().SelectedProcessDataInstance.GetWriteProcessData(request.SendData);
            var result = (_getDataWriter()).WriteVariableValueAsync(new DeviceAddress { Level0 = deviceAddress.Level0, Level1 = deviceAddress.Level1, Level2 = deviceAddress.Level2, Level3 = deviceAddress.Level3, Port = 0 }, VarAddress.Outputs(deviceAddress.Port), processData,
                this.DeviceCommunicationCancellationTokenSource.Token).ResultEx();
            if (!result.Successful)
            {
                this.Messenger.Logger.Error("Cannot write process data.");
            }

            _getProcessDataManager().SelectedProcessDataInstance.IsUpdateDisabled = false;
            request.AnswerMethod?.Invoke(result);
        }

        /// <summary>
        /// Uses the same write path as the console request, but the payload comes from the
        /// instance's output channels and no answer is sent; a failed write is only logged.
        /// </summary>
        private void OnWriteAllTriggered(object sender, IMessageArgs args)
        {
            _getProcessDataManager().SelectedProcessDataInstance.IsUpdateDisabled = true;
            var deviceAddress = _getDeviceAddress();
            var data = _getProcessDataManager().SelectedProcessDataInstance.GetWriteDataForOutputChannels();
            var result = (_getDataWriter()).WriteVariableValueAsync(new DeviceAddress { Level0 = deviceAddress.Level0, Level1 = deviceAddress.Level1, Level2 = deviceAddress.Level2, Level3 = deviceAddress.Level3, Port = 0 }, VarAddress.Outputs(deviceAddress.Port), data, this.DeviceCommunicationCancellationTokenSource.Token).ResultEx();

            if (!result.Successful)
            {
                this.Messenger.Logger.Error("Cannot write process data.");
            }

            _getProcessDataManager().SelectedProcessDataInstance.IsUpdateDisabled = false;
        }

        private void OnDataModelLoaded(object sender, IMessageArgs arg2)
        {
            // Load messages from other data models are ignored; the sender must be the model this
            // instance works on.
            if (sender != _getDataModel())
            {
                return;
            }

            // The grouping lookup and the parameter sets of the polling jobs are snapshots of the
            // model, so both are rebuilt for the newly loaded content.
            this.UpdateParameterGroupingAddresses();
            // Deregistering first and then registering only while running leaves at most one
            // registration, and none when offline.
            this.RegisterForParameterOnlineValueChanges(false);
            this.RegisterForParameterOnlineValueChanges(this.IsRunning);
            this.DisableCyclicParameterUpdate();
            this.EnableCyclicParameterUpdate();

            if (this.IsRunning)
            {
                // Diagnosis and the connection notification are refreshed only while a session is
                // running.
                this._getDiagnosisManager().Update();
                this._getDeviceConnectionManager().UpdateActiveNotification();
            }

            // Process data polling is restarted the same way, disabling before enabling.
            this.DisableCyclicProcessDataUpdate();
            this.EnableCyclicProcessDataUpdate();
        }

        private void UpdateParameterGroupingAddresses()
        {
            _parameterGroupingAddressLookup = ((DataModel)_getDataModel()).GetParameters(true).ToLookup(x => x.GetGroupingAddress());
        }

        private void OnResetDeviceTriggered(object sender, IMessageArgs args)
        {
            // Only the lookup of the system command method happens here; when the method is
            // missing, an error is logged and nothing else happens.
            if (((DataModel)_getDataModel()).GetMethodDefinition(IoddMethodAddresses.SystemCommandMethodAddress, true) == null)
            {
                this.Messenger?.Logger.Error(
                    $"Cannot find method with address{IoddMethodAddresses.SystemCommandMethodAddress}");
            }
        }

        private void OnMethodExecutionRequest(object sender, RequestMessageArgs<object> args)
        {
            if (!(args is MessageArgs.RequestMessageWithDataArgs<object, MethodExecutionRequestData> request))
            {
                return;
            }

            // Blocks until the method write finishes. ExecuteMethod returns null when writeResult
            // was never assigned, and a null or failed answer skips the refresh.
            var answer = this.ExecuteMethod(request.SendData).ResultEx();
            args.AnswerMethod?.Invoke(answer);

            if (answer != null && answer.Successful)
            {
                // A successful method write is followed by a read of every polled parameter, so
                // the model reflects the device afterwards.
                RefreshAllParameters();
            }
        }

        private void RefreshAllParameters()
        {
            // The read-only and writable polled sets split on IsUserWritable, so they never
            // overlap; Distinct and grouping then give one lookup for a single read.
            var readableParametersToPoll = GetReadableParametersToPoll(this._getDataModel());
            var writeableParametersToPoll = GetWriteableParametersToPoll(this._getDataModel());

            var allParameters = readableParametersToPoll.Concat(writeableParametersToPoll).Distinct().ToLookup(x => x.GetGroupingAddress());

            this.ReadAndApplyParameters(allParameters);
        }

        private void ReadAndApplyParameters(ILookup<IAddress, IParameter> parametersToUpdate)
        {
            // Blocks on the reader with the current shared token; each returned result, successful
            // or not, is only logged here.
            var paramsReadSuccessfully = _getParameterReader().ReadAndApplyParameterValuesAsync(parametersToUpdate, this.DeviceCommunicationCancellationTokenSource.Token).ResultEx();
            foreach (var paramReadResult in paramsReadSuccessfully)
            {
                this.LogParamReadResult(paramReadResult, out _);
            }
        }

        /// <summary>
        /// Writes a method's argument to the index and sub-index from the method's definition,
        /// using the full configured device address. If the helper finishes without the write
        /// assigning writeResult, null is returned.
        /// </summary>
        private async Task<IResult> ExecuteMethod(MethodExecutionRequestData methodExecutionRequestData)
        {
            IMethodDefinition methodDefinition = methodExecutionRequestData.MethodDefinition;
            IParameterValueBase argument = methodExecutionRequestData.ArgumentParameterValue;
            // Index and sub-index from the definition are cast to int for VarAddress.
            VarAddress variableAddress = new VarAddress(
                                                (int)methodDefinition.GetIndex(),
                                                (int)methodDefinition.GetSubIndex());
            byte[] data = argument.GetCommunicationBytes();

            SmiCommunicationResult writeResult = null;
            await ExceptionHelper.ExecuteWithHandledOperationCanceledExceptionsAsync(
                                    async () => writeResult = await this._getDataWriter().WriteVariableValueAsync(_getDeviceAddress(), variableAddress, data, DeviceCommunicationCancellationTokenSource.Token));

            return writeResult;
        }

        /// <summary>
        /// Does nothing when a session is already running, or when PrepareToStartAsync has not
        /// succeeded since the last Stop.
        /// </summary>
        public void Start()
        {
            if (IsRunning)
            {
                return;
            }
            if (!IsPreparedToStart)
            {
                return;
            }

            // These handlers exist only for the online session, and Stop deregisters the same set.
            _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                OnDataModelLoaded);
            _messenger?.Register<IMessageArgs>(MessageTypes.OnlineFeatures.ResetDeviceTriggered,
                OnResetDeviceTriggered);
            _messenger?.Register<DataMessageArgs<Boolean>>(MessageTypes.OnlineFeatures.TraceRecordingToggled,
                OnTraceRecordingToggled);
            _messenger?.RegisterRequest<Interfaces.Messenger.TraceData>(MessageTypes.OnlineFeatures.TraceDataItemsRequest, this.OnTraceRecordingRequest);
            _messenger?.RegisterRequest<object>(MessageTypes.OnlineFeatures.MethodExecutionRequest, this.OnMethodExecutionRequest);
            ((DataModel)_getDataModel()).SetDataState(DataState.Online);
            UpdateParameterGroupingAddresses();
            RegisterForParameterOnlineValueChanges(true);
            // Order matters here. ManageCommunicationServer reads the IOLinkCommunicationJobServer
            // property, which creates the server, while the Enable methods enqueue through the
            // field with ?.; enabling before this step would create jobs that are never queued.
            ManageCommunicationServer(true);
            EnableCyclicParameterUpdate();
            EnableCyclicProcessDataUpdate();
            _getDeviceConnectionManager().UpdateActiveNotification();
            IsRunning = true;
        }

        /// <summary>
        /// Switches between parameter polling and trace sampling. Starting asks for a trace
        /// configuration, cancels device work in flight and swaps the polling jobs for the trace
        /// loop. Stopping sends the stop request, cancels, ends or publishes the recording, and
        /// restores polling.
        /// </summary>
        private void OnTraceRecordingToggled(object arg1, DataMessageArgs<bool> isTraceStarted)
        {
            if (isTraceStarted.Data)
            {
                Interfaces.Messenger.TraceConfiguration traceConfiguration = null;
                bool traceConfigurationIsAvailable = false;
                // The answer arrives through the callback; if nobody answers,
                // traceConfigurationIsAvailable stays false and the informational dialog is shown.
                this.Messenger?.SendRequest(MessageTypes.OnlineFeatures.StartTraceRecordingRequest, this,
                    new RequestMessageArgs<Interfaces.Messenger.TraceConfiguration>(cfg =>
                    {
                        traceConfiguration = cfg;
                        traceConfigurationIsAvailable = cfg.IsValid();
                    })
                );

                if (!traceConfigurationIsAvailable)
                {
                    // The dialog is not awaited, and the error message tells listeners the
                    // recording did not start.
                    this.HostDialogService().ShowMessageDialogAsync(
                    LocalizedTexts.ConfigureTracePageCreateNewTraceChannelText,
                    LocalizedTexts.TraceConfigurationPageTitle,
                    DialogIcon.Information,
                    DialogButtons.Ok);

                    this.Messenger?.Send(MessageTypes.OnlineFeatures.TraceRecordingReturnedError, this, new DataMessageArgs<Boolean>(false));
                    return;
                }

                if (traceConfiguration != null && !traceConfiguration.IsValid())
                {
                    this.Messenger?.Logger?.Error("Failed to get trace configuration");
                    return;
                }

                // Cancelling and renewing the token stops reads started by the polling jobs before
                // the trace loop starts using the connection.
                this.DeviceCommunicationCancellationTokenSource.Cancel();
                this.DeviceCommunicationCancellationTokenSource = new CancellationTokenSource();

                DisableCyclicParameterUpdate();
                DisableCyclicProcessDataUpdate();
                EnableCyclicTraceUpdate(traceConfiguration);
            }
            else
            {
                // The stop request's answer is ignored; the request only notifies whoever handles
                // it.
                this.Messenger?.SendRequest(MessageTypes.OnlineFeatures.StopTraceRecordingRequest,
                    this,
                    new RequestMessageArgs<Interfaces.Messenger.TraceConfiguration>(cfg =>
                    {
                    }));

                this.DeviceCommunicationCancellationTokenSource.Cancel();
                this.DeviceCommunicationCancellationTokenSource = new CancellationTokenSource();
                // The recording is published inside DisableCyclicTraceUpdate, before polling
                // resumes.
                DisableCyclicTraceUpdate();
                EnableCyclicParameterUpdate();
                EnableCyclicProcessDataUpdate();
            }
        }

        /// <summary>
        /// Binds or unbinds the handler that writes each changed online value to the device; with
        /// no messenger, it does nothing.
        /// </summary>
        private void RegisterForParameterOnlineValueChanges(bool register)
        {
            if (register)
            {
                this.Messenger?.Register<DataMessageArgs<IParameter>>(
                    DataModelMessageTypeDefines.OnlineParameterValueChanged,
                    this.OnOnlineParameterValueChanged);
            }
            else
            {
                this.Messenger?.Deregister<DataMessageArgs<IParameter>>(
                    DataModelMessageTypeDefines.OnlineParameterValueChanged,
                    this.OnOnlineParameterValueChanged);
            }
        }

        private void OnOnlineParameterValueChanged(object sender, DataMessageArgs<IParameter> args)
        {
            // Each online value change is written immediately, and the handler blocks until the
            // write finishes.
            this.WriteParameterAsync(args.Data).WaitEx();
        }

        /// <summary>
        /// Writes one parameter and returns one or two results: a failed write adds a failure entry
        /// and, when the writer returned a result, a second entry built from it. A non-writable
        /// parameter gives an empty list, and after an exception the results gathered so far are
        /// returned.
        /// </summary>
        private async Task<IReadOnlyList<IResult<IParameter>>> WriteParameterAsync(IParameter parameter)
        {
            var results = new List<Result<IParameter>>();
            if (!parameter.IsWritable)
            {
                return results;
            }

            // Record and array writes need the lookup, so it is built on demand when Stop has
            // cleared it or Start has not yet run.
            if (this._parameterGroupingAddressLookup == null)
            {
                this.UpdateParameterGroupingAddresses();
            }

            // The handler is unbound during the write, so online value changes raised while
            // writing do not start nested writes; the finally block binds it again, even after an
            // exception.
            this.RegisterForParameterOnlineValueChanges(false);

            try
            {
                {
                    IAddress groupingAddress = parameter.GetGroupingAddress();
                    // A missing sub-ID flag counts as false, which sends record and array members
                    // through the whole-block paths.
                    bool isSubIdAccessSupported = parameter.ParameterDefinition.GetIsSubIdAccessSupported().GetValueOrDefault();
                    byte[] value;
                    IAddress address;
                    if (groupingAddress is ParameterRecordAddress recordAddress && !isSubIdAccessSupported)
                    {
                        // When sub ID access is not supported write the entire record

                        IEnumerable<IParameter> groupedParametersProject = _parameterGroupingAddressLookup[recordAddress];
                        // Members are sorted by bit offset, with a missing offset counting as 0,
                        // so each member's width can be taken from the next member's offset.
                        var orderedParameters = groupedParametersProject.Select(x => (x.ParameterDefinition.GetBitOffset().GetValueOrDefault(), x)).OrderBy(x => x.Item1).ToList();

                        // The record's current bytes are read first, so the bits of members
                        // skipped below keep the values read from the device.
                        var writeRecordResult = await _getParameterReader().ReadParameterValuesAsync(new ParameterRecordAddress[] { recordAddress }, (a, o) => o);
                        var writeRecordData = writeRecordResult.First().Data.Item2;

                        uint recordParameterBitLength = parameter.ParameterDefinition.GetBitLength().GetValueOrDefault();
                        // BitArray numbers bits from the lowest bit of the first byte, so
                        // reversing the record first makes bit 0 the lowest bit of the record's
                        // last byte and offsets count from the record's end. Example: record
                        // [0xAB, 0xCD] becomes [0xCD, 0xAB]; bits 0 to 7 cover 0xCD and bits 8 to
                        // 15 cover 0xAB.
                        var writeRecordBitArray = new System.Collections.BitArray(writeRecordData.Reverse().ToArray());

                        for (int i = 0; i < orderedParameters.Count; i++)
                        {
                            var item = orderedParameters[i];
                            // Members whose value is null keep the bits read from the device.
                            if (item.Item2.ObjectValue == default)
                            {
                                continue;
                            }

                            // Each member's value bits are requested for the record's full bit
                            // length, which is taken from the parameter being written.
                            var bits = item.Item2.GetParameterValueBits(((int)recordParameterBitLength));
                            uint parameterBitOffset = item.Item1;
                            var nextParameter = default((uint, IParameter));
                            if (i < orderedParameters.Count - 1)
                            {
                                nextParameter = orderedParameters[i + 1];
                            }
                            // A member's width runs to the next member's offset, or to the end of
                            // the record for the last member. Example: a 16-bit record with
                            // members at offsets 0 and 8 gives each member 8 bits; a single member
                            // at offset 4 gets 12.
                            uint bitCount = recordParameterBitLength - parameterBitOffset;
                            if (nextParameter.Item2 != default)
                            {
                                bitCount = nextParameter.Item1 - parameterBitOffset;
                            }

                            // Enumerations based on IntegerT or UIntegerT use the data type's own
                            // bit count instead of the gap to the next member.
                            if (item.Item2.DataTypeDefinition is IEnumDataTypeDefinition innerType)
                            {
                                if (innerType.EnumEntryBaseDataTypeDefinition.Name.DefaultValue == "IntegerT" || innerType.EnumEntryBaseDataTypeDefinition.Name.DefaultValue == "UIntegerT")
                                {
                                    bitCount = item.Item2.ParameterDefinition.DataTypeDefinition.BitCount;
                                }
                            }

                            for (uint bitIndex = 0; bitIndex < bitCount; bitIndex++)
                            {
                                // Bit i of the member's value is stored at the member's offset
                                // plus i.
                                writeRecordBitArray.Set((int)(parameterBitOffset + bitIndex), bits[(int)bitIndex]);
                            }
                        }

                        address = recordAddress;
                        // Converting back and reversing again restores the record's byte order for
                        // the write.
                        value = writeRecordBitArray.ToByteArray().Reverse().ToArray();
                    }
                    else if (groupingAddress is IParameterArrayAddress arrayAddress && !isSubIdAccessSupported)
                    {
                        // When sub ID access is not supported write the entire array

                        List<IParameter> orderedParameters = _parameterGroupingAddressLookup[arrayAddress].OrderBy(x => x.ParameterAddress).ToList();
                        // Each member's bytes are inserted at the front, so the last member in
                        // address order comes first in the payload. Example: members A, B and C
                        // give C's bytes, then B's, then A's.
                        var writeArrayData = new List<byte>();
                        foreach (var item in orderedParameters)
                        {
                            writeArrayData.InsertRange(0, item.GetCommunicationBytes());
                        }
                        address = arrayAddress;
                        value = writeArrayData.ToArray();
                    }
                    else
                    {
                        // Parameters outside records and arrays, or with sub-ID access, are
                        // written alone at their own address.
                        address = parameter.ParameterAddress;
                        value = parameter.GetCommunicationBytes();
                    }

                    // Blocks on the writer with the current shared token.
                    var writeResult = _getParameterWriter().WriteParameterValueAsync(address, value, DeviceCommunicationCancellationTokenSource.Token).ResultEx();

                    if (writeResult == null || !writeResult.Successful)
                    {
                        var logText = $"Failed to write parameter: {parameter.ParameterAddress}";
                        Messenger?.Logger?.Error(logText);
                        var result = new Result<IParameter> { Successful = false, Data = parameter, Message = logText};
                        results.Add(result);
                    }

                    if (writeResult != null)
                    {
                        // A result without a message gets an empty message; otherwise the writer's
                        // message is logged at debug level and copied into the entry.
                        if (writeResult.Message.IsDefaultOrEmpty)
                        {
                            Result<IParameter> result = new Result<IParameter> { Successful = writeResult.Successful, Data = parameter, Message = "" };
                            results.Add(result);
                        }
                        else
                        {
                            var logText = $"{writeResult.Message}";
                            Messenger?.Logger?.Debug(logText);
                            Result<IParameter> result = new Result<IParameter> { Successful = writeResult.Successful, Data = parameter, Message = logText};
                            results.Add(result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; the caller gets whatever results were
                // collected before the failure, possibly none.
                Logger.Error($"Exception writing online parameter to device: {parameter.ParameterAddress}", ex);
            }
            finally
            {
                RegisterForParameterOnlineValueChanges(true);
            }

            return results;
        }

        private void OnCancellationTokenRequest(object sender, RequestMessageArgs<CancellationToken> args)
        {
            // Answers with the token of the current source; once that source is cancelled and
            // replaced, holders of the old token do not receive the new one.
            args?.AnswerMethod?.Invoke(this.DeviceCommunicationCancellationTokenSource.Token);
        }

        /// <summary>
        /// Always releases the session handlers and cancels device work, even when no session is
        /// running; the remaining teardown runs only for a running session.
        /// </summary>
        public void Stop()
        {
            _messenger?.DeregisterRequest<object>(MessageTypes.OnlineFeatures.MethodExecutionRequest, this.OnMethodExecutionRequest);
            _messenger?.Deregister<IMessageArgs>(MessageTypes.OnlineFeatures.ResetDeviceTriggered,
                OnResetDeviceTriggered);
            this._messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.OnlineFeatures.TraceRecordingToggled,
                this.OnTraceRecordingToggled);
            this._messenger?.DeregisterRequest<Zallevia.Plugin.IOLink.Interfaces.Messenger.TraceData>(MessageTypes.OnlineFeatures.TraceDataItemsRequest, OnTraceRecordingRequest);
            _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                OnDataModelLoaded);
            this.RegisterForParameterOnlineValueChanges(false);

            // Cancelling and renewing stops reads and writes in flight, and later operations start
            // with a fresh token.
            this.DeviceCommunicationCancellationTokenSource.Cancel();
            this.DeviceCommunicationCancellationTokenSource = new CancellationTokenSource();

            if (!IsRunning)
            {
                return;
            }

            this.DisableCyclicParameterUpdate();
            this.DisableCyclicProcessDataUpdate();
            this.DisableCyclicTraceUpdate();
            // Suspending invalidates the jobs left in the queue and blocks until the suspend
            // completes.
            this.ManageCommunicationServer(false);
            this.IsRunning = false;
            // Cleared so the next Start needs a fresh PrepareToStartAsync, which checks the
            // device's identity again.
            this.IsPreparedToStart = false;

            // Outside block write mode, the device's latest values are kept as project values. In
            // block write mode, setting the flag to false goes through the setter, which runs its
            // leave branch and broadcasts the change.
            if (!this.BlockWriteModeIsEnabled)
            {
                this._getDataModel().CopyOnlineToProjectParameters();
            }
            else
            {
                this.BlockWriteModeIsEnabled = false;
            }

            ((DataModel)this._getDataModel()).SetDataState(DataState.ProjectData);
            // Cleared so the next write rebuilds it from whatever model is loaded then.
            this._parameterGroupingAddressLookup = null;
        }

        /// <summary>
        /// Releases the cancellation token request handler bound in the Messenger setter and the
        /// online value handler, then starts the job server shutdown without waiting for it.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _messenger?.DeregisterRequest<CancellationToken>(MessageTypes.IOLinkCommunication.CancellationTokenRequest,
                OnCancellationTokenRequest);
            this.RegisterForParameterOnlineValueChanges(false);
            DisposeCommunicationServerAsync();
        }

        private async Task DisposeCommunicationServerAsync()
        {
            // There is nothing to shut down when the server was never created.
            if (_ioLinkCommunicationJobServer == null)
            {
                return;
            }

            this.Messenger?.Logger?.Info("Disposing IO-Link communication server ...");
            // The shutdown callback invalidates every job still in the queue at shutdown.
            await _ioLinkCommunicationJobServer.ShutdownAsync(() =>
                {
                    this.Messenger?.Logger?.Info("Getting current job queue content");
                    var remainingQueueContent = _ioLinkCommunicationJobServer.AsyncJobQueue.GetCurrentQueueContent();
                    foreach (var queueElement in remainingQueueContent)
                    {
                        queueElement.Invalidate();
                    }
                    this.Messenger?.Logger?.Info("Remaining jobs invalidated");
                }
            );
            this.Messenger?.Logger?.Info("IO-Link communication server disposed");
        }

        /// <summary>
        /// Resumes or suspends the job server. Resume is started without waiting. Suspend is
        /// skipped while any transition is pending or when the server is already suspended or shut
        /// down; otherwise it invalidates queued jobs and blocks until done.
        /// </summary>
        private void ManageCommunicationServer(bool enable)
        {
            if (enable)
            {
                IOLinkCommunicationJobServer.ResumeAsync(this.OnResumingAsyncJobServer);
                return;
            }

            if (IOLinkCommunicationJobServer.ResumePending ||
                IOLinkCommunicationJobServer.SuspendPending ||
                IOLinkCommunicationJobServer.ShutdownPending ||
                IOLinkCommunicationJobServer.State == AsyncJobServerState.Suspended ||
                IOLinkCommunicationJobServer.State == AsyncJobServerState.Shutdown)
            {
                return;
            }

            IOLinkCommunicationJobServer.SuspendAsync(() =>
            {
                this.Messenger?.Logger?.Info("IO-Link communication server suspending ...");
                var remainingQueueContent = IOLinkCommunicationJobServer.AsyncJobQueue.GetCurrentQueueContent();
                foreach (var queueElement in remainingQueueContent)
                {
                    queueElement.Invalidate();
                }
                this.Messenger?.Logger?.Info("IO-Link communication server suspending - remaining jobs invalidated");
            }).WaitEx();

            this.Messenger?.Logger?.Info("IO-Link communication server disabled");
        }

        private void OnResumingAsyncJobServer()
        {
            this.Messenger?.Logger?.Info("Activating IO-Link communication server ...");
        }

        //*******
        // ReadableParameters
        //*******
        private void DisableCyclicParameterUpdate()
        {
            // Logs only for jobs that exist, then invalidates and clears both references; calling
            // it with no jobs queued only clears null fields.
            if (_updateReadableParametersJob != null)
            {
                this.Messenger?.Logger?.Info("Cyclic parameter update disabled.");
            }
            if (_updateWritableParametersJob != null)
            {
                this.Messenger?.Logger?.Info("Cyclic parameter update writable Parameters disabled.");
            }
            _updateReadableParametersJob?.Invalidate();
            _updateReadableParametersJob = null;
            _updateWritableParametersJob?.Invalidate();
            _updateWritableParametersJob = null;
        }

        private void EnableCyclicParameterUpdate()
        {
            // The parameter sets are captured once here, and the jobs keep polling this snapshot
            // until they are disabled and enabled again, as OnDataModelLoaded does.
            var readableParametersToPoll = GetReadableParametersToPoll(this._getDataModel()).ToList()
                .ToLookup(x => x.GetGroupingAddress());

            // A loop job: after each run, AnswerMethod schedules the next run 100 ms after
            // completion. The run always returns true, because read failures are only logged
            // inside ReadAndApplyParameters.
            _updateReadableParametersJob = new AwaitableJob<object>
            {
                Priority = QueuePriority.Normal,
                LoopJob = true,
                ExecuteMethod = j =>
                {
                    this.ReadAndApplyParameters(readableParametersToPoll);
                    return true;
                },
                AnswerMethod = (job, o) =>
                {
                    job.NextExecutionTime = DateTime.UtcNow + TimeSpan.FromMilliseconds(UpdateReadableParametersIntervalInMilliseconds);
                },
                ExecuteExceptionMethod = (failedJob, exception) =>
                {
                    // Cancellation caused by a renewed token is expected during mode switches, so
                    // it is not logged as an error.
                    if (!exception.IsOperationCanceledException())
                    {
                        this.Messenger?.Logger?.Error($"Updating parameters failed.\n{exception}");
                    }
                }
            };

            // Enqueues through the field, so with no server created yet the job is stored but not
            // queued.
            _ioLinkCommunicationJobServer?.AsyncJobQueue.Enqueue(_updateReadableParametersJob.Priority,
                _updateReadableParametersJob);


            ///
            /// WRITABLES
            ///
            var writableParametersToPoll = GetWriteableParametersToPoll(this._getDataModel()).ToList()
                .ToLookup(x => x.GetGroupingAddress());

            _updateWritableParametersJob = new AwaitableJob<object>
            {
                Priority = QueuePriority.Normal,
                LoopJob = true,
                ExecuteMethod = j =>
                {
                    this.ReadAndApplyParameters(writableParametersToPoll);
                    return true;
                },
                AnswerMethod = (job, o) =>
                {
                    // Writable parameters are polled far less often, every 5000 ms.
                    job.NextExecutionTime =
                        DateTime.UtcNow +
                        TimeSpan.FromMilliseconds(UpdateWritebleParameterIntervalInMilliseconds);
                },
                ExecuteExceptionMethod = (failedJob, exception) =>
                {
                    if (!exception.IsOperationCanceledException())
                    {
                        this.Messenger?.Logger?.Error($"Updating parameters failed.\n{exception}");
                    }
                }
            };

            _ioLinkCommunicationJobServer?.AsyncJobQueue.Enqueue(_updateWritableParametersJob.Priority,
                _updateWritableParametersJob);


            this.Messenger?.Logger?.Info("Cyclic parameter update enabled.");
        }

        /// <summary>
        /// Records whether BeginLiveTrace has been sent for the current recording;
        /// EnableCyclicTraceUpdate resets it.
        /// </summary>
        internal bool LiveTraceInitialized;
        /// <summary>
        /// Mode of the current recording, taken from its configuration. Live forwards samples as
        /// they are taken; any other mode publishes the whole recording when it stops.
        /// </summary>
        internal TraceModeType CurrentTraceMode;

        private void EnableCyclicTraceUpdate(Interfaces.Messenger.TraceConfiguration traceConfiguration)
        {
            // Each recording starts with empty buffers, so earlier recorded data is dropped at
            // this point.
            TraceTimestamps = new List<double>();
            TraceValues = new Dictionary<IAddress, Interfaces.Messenger.TraceValues>();
            _traceRecordingFinished = false;
            CurrentTraceMode = traceConfiguration.Mode;
            LiveTraceInitialized = false;
            // The default DateTime marks that no sample has been taken yet, and AddTimestamp
            // replaces it on the first cycle.
            _traceFirstRunTimestamp = new DateTime();

            _updateTraceJob = new AwaitableJob<object>
            {
                Priority = QueuePriority.Normal,
                LoopJob = true,
                ExecuteMethod = j => ExecuteTraceUpdateCycle(traceConfiguration),
                AnswerMethod = (job, o) =>
                {
                    // The next run is scheduled for now, so the trace loop samples as fast as
                    // reads complete rather than on a fixed period.
                    job.NextExecutionTime =
                        DateTime.UtcNow;
                },
                ExecuteExceptionMethod = (failedJob, exception) =>
                {
                    if (!exception.IsOperationCanceledException())
                    {
                        this.Messenger?.Logger?.Error($"Updating trace failed.\n{exception}");
                    }
                }
            };

            this._ioLinkCommunicationJobServer?.AsyncJobQueue.Enqueue(this._updateTraceJob.Priority, this._updateTraceJob);

            this.Messenger?.Logger?.Info("Cyclic trace update enabled.");
        }

        /// <summary>
        /// Takes one trace sample. It reads the configured parameters and appends each value read
        /// successfully, reads process data and appends the input and output items, then records
        /// the timestamp and forwards the sample in live mode. The job result is the success of the
        /// process data read.
        /// </summary>
        private object ExecuteTraceUpdateCycle(Zallevia.Plugin.IOLink.Interfaces.Messenger.TraceConfiguration traceConfiguration)
        {
            var selectedParams = traceConfiguration.Parameters;

            // With no parameters selected, the parameter read is skipped and only process data is
            // sampled.
            if (selectedParams.Any())
            {
                var paramReadResults = _getParameterReader().ReadAndApplyParameterValuesAsync(selectedParams.ToLookup(x => x.GetGroupingAddress()), this.DeviceCommunicationCancellationTokenSource.Token).ResultEx();
                foreach (var res in paramReadResults)
                {
                    LogParamReadResult(res, out bool paramReadSuccessfully);

                    if (paramReadSuccessfully)
                    {
                        try
                        {
                            // A failure to convert one parameter is logged and does not stop the
                            // cycle.
                            this.AddParameterValuesToTrace(res.Data.Item1);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error($"Failed to add parameter to trace: {ex}");
                        }
                    }
                }
            }

            // The cycle goes on even when the process data read fails, and the trace then records
            // whatever values the process data items currently hold.
            this.ReadAndUpdateProcessData(out bool success);

            try
            {
                AddProcessDataValuesToTrace(traceConfiguration.ProcessDataIn);
            }
            catch (Exception ex)
            {
                Logger.Error($"Failed to add process-data-in to trace: {ex}");
            }

            try
            {
                AddProcessDataValuesToTrace(traceConfiguration.ProcessDataOut);
            }
            catch (Exception ex)
            {
                Logger.Error($"Failed to add process-data-out to trace: {ex}");
            }

            // A timestamp is added on every cycle, including cycles where some reads failed, so
            // timestamps can outnumber a channel's samples; GetRecordedTraceData trims to the
            // shorter count.
            _traceFirstRunTimestamp = AddTimestamp(_traceFirstRunTimestamp);

            ForwardLiveTraceSamples();

            return success;
        }

        /// <summary>
        /// A null or failed result is logged with the parameter address when known and reported as
        /// false; a successful result's message, if any, is logged as info.
        /// </summary>
        private void LogParamReadResult(IResult<(IParameter, byte[])> paramReadResult, out bool paramReadSuccessful)
        {
            if (paramReadResult == null || !paramReadResult.Successful)
            {
                this.Messenger?.Logger?.Error($"Failed to read parameter: {paramReadResult?.Data.Item1.ParameterAddress}.");
                paramReadSuccessful = false;
                return;
            }

            if (!paramReadResult.Message.IsDefaultOrEmpty)
            {
                this.Messenger?.Logger?.Info($"{paramReadResult.Message}");
            }

            paramReadSuccessful = paramReadResult.Successful;
        }

        private DateTime _traceFirstRunTimestamp;

        /// <summary>
        /// Returns the start time to keep. Example: a first cycle at time T adds 0 and returns T; a
        /// cycle 120 ms later adds 120 and returns T unchanged.
        /// </summary>
        private DateTime AddTimestamp(DateTime firstRunTimestamp)
        {
            if (firstRunTimestamp.Equals(new DateTime()))
            {
                firstRunTimestamp = DateTime.Now;
                TraceTimestamps.Add(0);
            }
            else
            {
                TraceTimestamps.Add(DateTime.Now.Subtract(firstRunTimestamp).TotalMilliseconds);
            }

            return firstRunTimestamp;
        }

        /// <summary>
        /// Traces a parameter under its own address, using its current value, name, unit and
        /// conversion data.
        /// </summary>
        internal void AddParameterValuesToTrace(IParameter parameter)
        {
            this.AddParameterValuesToTrace(parameter.ParameterAddress, parameter.ObjectValue,
                parameter.DataTypeDefinition, parameter.Name.Value, parameter.Unit, parameter.SelectedPhysicalUnitDefinition,
                parameter.ParameterDefinition.AdditionalPropertyDefinitionAttributes, parameter.UnitConverter);
        }

        private void AddParameterValuesToTrace(IAddress address, object value,
            IDataTypeDefinition dataTypeDefinition, string name, string unit, IPhysicalUnitDefinition physicalUnitDefinition, IEnumerable<IPropertyDefinitionAttribute> additionalAttributes, IUnitConverter unitConverter)
        {
            var addressString = address.ToString();
            // When the converter returns null, nothing is recorded for this sample.
            var dataValue = TraceValueConverter.CreateDataValue(value, dataTypeDefinition, name, unit, addressString, physicalUnitDefinition, additionalAttributes.ToList(), unitConverter);

            if (dataValue == null)
            {
                return;
            }

            this.InsertTraceItem(address, new Interfaces.Messenger.TraceParameter
            {
                ParameterAddress = addressString,
                Name = name,
                Unit = unit,
                Type = dataValue.ValueType,
                DecimalPointShift = dataValue.DecimalPointShift
            }, dataValue);
        }

        /// <summary>
        /// Process data items are traced under their item definition address; null means the
        /// configuration has no items on that side.
        /// </summary>
        private void AddProcessDataValuesToTrace(IReadOnlyList<IProcessDataItem> inData)
        {
            if (inData == null)
            {
                return;
            }

            foreach (var item in inData)
            {
                this.AddParameterValuesToTrace(item.ProcessDataItemDefinition.Address, item.CurrentParameter.ObjectValue,
                    item.DataTypeDefinition, item.ProcessDataItemDefinition.Name.Value, item.CurrentParameter.Unit, item.CurrentParameter.SelectedPhysicalUnitDefinition, item.ProcessDataItemDefinition.AdditionalPropertyDefinitionAttributes, item.CurrentParameter.UnitConverter);
            }
        }

        /// <summary>
        /// Appends one sample under an address. The first sample for an address creates its channel
        /// with the given description, and later samples reuse that channel and its first
        /// description. Nothing happens before a recording has started.
        /// </summary>
        private void InsertTraceItem(IAddress address, Interfaces.Messenger.TraceParameter traceParameter, IDataValue dataValue)
        {
            if (this.TraceValues == null)
            {
                return;
            }

            // Keys are matched with Equals across all keys rather than through a dictionary
            // lookup, and the existing key object is reused.
            var key = this.TraceValues.Keys.SingleOrDefault(x => Equals(x, address));

            if (key == null)
            {
                key = address;
                this.TraceValues.Add(key, new Zallevia.Plugin.IOLink.Interfaces.Messenger.TraceValues(traceParameter));
            }

            this.TraceValues[key].DataValues.Add(dataValue);
        }
        internal void ForwardLiveTraceSamples()
        {
            // Only live recordings with a sink and at least one channel are forwarded.
            if (CurrentTraceMode != TraceModeType.Live || LiveTraceDataSink == null || !TraceValues.Any())
            {
                return;
            }

            // The first forward announces the device and the channels present at that moment;
            // later calls only append.
            if (!LiveTraceInitialized)
            {
                var dm = this._getDataModel();
                string deviceName = dm?.VariantDefinition?.Name?.Value ?? string.Empty;
                // The variant's address text is sent as the vendor ID, and missing parts fall back
                // to empty strings.
                string vendorId = dm?.VariantDefinition?.Address?.ToString() ?? string.Empty;

                var channels = this.TraceValues.Values.Select(v => v.TraceParameter).ToList();
                LiveTraceDataSink.BeginLiveTrace(deviceName, vendorId, channels);
                LiveTraceInitialized = true;
            }

            // Only the newest timestamp and the newest value of each channel are sent, so each
            // call forwards one sample.
            if (this.TraceTimestamps.Any())
            {
                LiveTraceDataSink.AppendLiveTimestamp(this.TraceTimestamps.Last());
            }

            foreach (var traceValueList in TraceValues.Values)
            {
                if (traceValueList.DataValues.Any())
                {
                    LiveTraceDataSink.AppendLiveSample(traceValueList.DataValues.Last());
                }
            }
        }

        /// <summary>
        /// Ends a recording once: it returns early when no recording started or when the results
        /// were already delivered. A live recording ends the sink; other modes publish the trimmed
        /// recording, or log that it is empty. Both Stop and the trace toggle call it.
        /// </summary>
        private void DisableCyclicTraceUpdate()
        {
            if (this.TraceValues == null)
            {
                return;
            }

            if (_traceRecordingFinished)
            {
                return;
            }

            if (_updateTraceJob != null)
            {
                this.Messenger?.Logger?.Info("Cyclic trace update disabled.");
            }

            _updateTraceJob?.Invalidate();
            _updateTraceJob = null;

            if (CurrentTraceMode == TraceModeType.Live)
            {
                LiveTraceDataSink?.EndLiveTrace();
            }
            else
            {
                var recordedTraceData = this.GetRecordedTraceData();
                if (recordedTraceData != null)
                {
                    this.Messenger?.Send(MessageTypes.OnlineFeatures.TraceDataItemsChanged, this, new DataMessageArgs<Interfaces.Messenger.TraceData>(recordedTraceData));
                } else {
                    Logger.Error("Trace completed with no recorded data.");
                }
            }
            _traceRecordingFinished = true;
        }

        /// <summary>
        /// Copies the recording trimmed to a common length, the smaller of the timestamp count and
        /// the first channel's sample count. Example: 50 timestamps and 49 values in the first
        /// channel give 49 timestamps and at most 49 values per channel, since Take does not pad a
        /// shorter channel. Returns null when either side is empty or missing.
        /// </summary>
        private Interfaces.Messenger.TraceData GetRecordedTraceData()
        {
            if (this.TraceValues == null || this.TraceTimestamps == null || !this.TraceValues.Any() || !this.TraceTimestamps.Any())
            {
                return null;
            }

            var maxSamples = TraceTimestamps.Count <= TraceValues.First().Value.DataValues.Count ? TraceTimestamps.Count : TraceValues.First().Value.DataValues.Count;

            List<double> trimedTimestamps = this.TraceTimestamps.Take(maxSamples).ToList();

            Dictionary<IAddress, TraceValues> tmpTraceValues = new Dictionary<IAddress, Interfaces.Messenger.TraceValues>();

            foreach (var parTracePair in this.TraceValues)
            {
                var trimedDataValues = parTracePair.Value.DataValues.Take(maxSamples).ToList();

                var trace = new Zallevia.Plugin.IOLink.Interfaces.Messenger.TraceValues(parTracePair.Value.TraceParameter);

                foreach (var dataValue in trimedDataValues)
                {
                    trace.DataValues.Add(dataValue);
                }

                tmpTraceValues.Add(parTracePair.Key, trace);
            }

            return new Zallevia.Plugin.IOLink.Interfaces.Messenger.TraceData
            {
                Timestamps = trimedTimestamps,
                TraceParameterValues = tmpTraceValues
            };
        }

        /// <summary>
        /// Answers null while a recording is running or before any has finished; otherwise it
        /// answers with a freshly trimmed copy.
        /// </summary>
        private void OnTraceRecordingRequest(object arg1, IRequestMessageArgs<Interfaces.Messenger.TraceData> arg2)
        {
            if (!_traceRecordingFinished)
            {
                arg2?.AnswerMethod.Invoke(null);
                return;
            }

            var traceData = GetRecordedTraceData();

            arg2?.AnswerMethod.Invoke(traceData);
        }

        //*******
        // Process data
        //*******
        private void EnableCyclicProcessDataUpdate()
        {
            // Loops every 100 ms, and each run's result is the read's success.
            _updateProcessDataJob = new AwaitableJob<object>
            {
                Priority = QueuePriority.Normal,
                LoopJob = true,
                ExecuteMethod = j =>
                {
                    this.ReadAndUpdateProcessData(out bool success);
                    return success;
                },
                AnswerMethod = (job, o) =>
                {
                    job.NextExecutionTime =
                        DateTime.UtcNow +
                        TimeSpan.FromMilliseconds(UpdateProcessDataIntervalInMillis);
                },
                ExecuteExceptionMethod = (failedJob, exception) =>
                {
                    if (!exception.IsOperationCanceledException())
                    {
                        this.Messenger?.Logger?.Error($"Updating process data failed.\n{exception}");
                    }
                }
            };

            _ioLinkCommunicationJobServer?.AsyncJobQueue.Enqueue(_updateProcessDataJob.Priority,
                _updateProcessDataJob);

            this.Messenger?.Logger?.Info("Cyclic process data update enabled.");
        }

        /// <summary>
        /// Reads the combined input and output process data of the device's port from the
        /// master-level address with port 0. A failure logs the address and any message and leaves
        /// the process data instance untouched; on success the raw bytes go to the selected
        /// instance, if one is selected.
        /// </summary>
        private void ReadAndUpdateProcessData(out bool success)
        {
            var deviceAddress = _getDeviceAddress();
            VarAddress inOutVarAddress = VarAddress.InOuts(deviceAddress.Port);
            var resultRead = _getDataReader().ReadVariableValueAsync(new DeviceAddress { Level0 = deviceAddress.Level0, Level1 = deviceAddress.Level1, Level2 = deviceAddress.Level2, Level3 = deviceAddress.Level3, Port = 0 }, inOutVarAddress, this.DeviceCommunicationCancellationTokenSource.Token).ResultEx();
            if (resultRead == null || !resultRead.Successful)
            {
                this.Messenger?.Logger?.Error($"Failed to read process data at: {inOutVarAddress}");
                if (resultRead != null)
                {
                    if (!resultRead.Message.IsDefaultOrEmpty)
                    {
                        this.Messenger?.Logger?.Error($"{resultRead.Message}");
                    }
                }

                success = false;
                return;
            }

            _getProcessDataManager().SelectedProcessDataInstance?.UpdateData(resultRead.Data);
            success = true;
        }

        private void DisableCyclicProcessDataUpdate()
        {
            if (_updateProcessDataJob != null)
            {
                this.Messenger?.Logger?.Info("Cyclic process data update disabled.");
            }

            _updateProcessDataJob?.Invalidate();
            _updateProcessDataJob = null;
        }

        /// <summary>
        /// Polled read-only parameters are those that are user-readable and not user-writable; the
        /// vendor, product, serial number and revision identification parameters are left out of
        /// cyclic reads.
        /// </summary>
        private static IEnumerable<IParameter> GetReadableParametersToPoll(IDataModel dataModel)
        {
            var readableParametersToPoll = dataModel
                .GetParameters(true,
                    p => p.IsUserReadable
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.VendorNameParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.VendorTextParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.ProductNameParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.ProductIdParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.ProductTextParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.SerialNumberParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.HardwareRevisionParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.FirmwareRevisionParameterAddress)
                         && !p.IsUserWritable)
                .ToList().Distinct();

            return readableParametersToPoll;
        }

        /// <summary>
        /// Uses the same filter as the read-only set but requires user-writable, so the two sets
        /// never share a parameter.
        /// </summary>
        private static IEnumerable<IParameter> GetWriteableParametersToPoll(IDataModel dataModel)
        {
            var writeableParametersToPoll = dataModel
                .GetParameters(true,
                    p => p.IsUserReadable
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.VendorNameParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.VendorTextParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.ProductNameParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.ProductIdParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.ProductTextParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.SerialNumberParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.HardwareRevisionParameterAddress)
                         && !Equals(p.ParameterAddress, IoddParameterAddresses.FirmwareRevisionParameterAddress)
                         && p.IsUserWritable)
                .ToList().Distinct();
            return writeableParametersToPoll;
        }

        /// <summary>
        /// Checks that the attached device matches the project and aligns parameter values before
        /// Start is allowed. The steps are: port status read, vendor and device ID comparison,
        /// reading all readable parameters, product ID comparison with an optional variant switch,
        /// and the parameter comparison dialog. Failures go through Cleanup; success sets
        /// IsPreparedToStart, after which a repeat call returns success at once.
        /// </summary>
        public async Task<IResult> PrepareToStartAsync(IProgress<ProgressData> progress, bool preventDialogPopups,
                                                       CancellationToken ct = default(CancellationToken))
        {
            // Logs the failure, cancels the shared device token, and throws if the caller's token
            // was cancelled; otherwise it returns an unsuccessful result carrying the message.
            IResult Cleanup(string errMsg)
            {
                this.Messenger?.Logger?.Error(errMsg);
                this.DeviceCommunicationCancellationTokenSource.Cancel();
                ct.ThrowIfCancellationRequested();

                return new Result { Successful = false, Message = errMsg };
            }

            if (this.IsPreparedToStart)
            {
                return new Result { Successful = true };
            }

            // Progress reports 10, 20, 50 and 60, then 70 when writing, then 100.
            progress?.Report(new ProgressData(10, "Inspecting device..."));

            IoddDataModel ioddDataModel = _getDataModel();

            var (onlineVendorId, onlineDeviceId, smiState) = await this.ReadIdentificationInfosAsync(ct);

            ct.ThrowIfCancellationRequested();

            // These two dialogs are shown even when dialogs are suppressed, and the method fails
            // without awaiting them.
            if (smiState == SmiState.NoDevice)
            {
                HostDialogService().ShowMessageDialogAsync(LocalizedTexts.NoDevice,
                LocalizedTexts.ErrorTitle,
                DialogIcon.Error, DialogButtons.Ok);
                return Cleanup("No Device attached");
            }

            if (smiState == SmiState.Deactivated)
            {
                HostDialogService().ShowMessageDialogAsync(LocalizedTexts.PortIsDeactivated,
                LocalizedTexts.ErrorTitle,
                DialogIcon.Error, DialogButtons.Ok);
                return Cleanup("Port is deactivated");
            }

            IParameter productIdParameter = ioddDataModel.GetParameter(IoddParameterAddresses.ProductIdParameterAddress, true);
            var productNameParameter = ioddDataModel.GetParameter(IoddParameterAddresses.ProductNameParameterAddress, true);

            uint vendorId = ioddDataModel.IdentificationDefinition.VendorId;
            uint projectDeviceId = ioddDataModel.IdentificationDefinition.DeviceId;

            string projectVendorName = vendorId.ToString();
            string onlineVendorName = onlineVendorId.ToString();

            // Names are looked up only when a vendor mapping is loaded; when no name is found,
            // FirstOrDefault gives null and the numeric ID is used. Example: an unmapped vendor 42
            // is shown as "42".
            if (this.VendorMapping.Vendors != null)
            {
                projectVendorName = (this.VendorMapping.Vendors[(int)vendorId].FirstOrDefault()) ??
                                    vendorId.ToString();

                onlineVendorName = (this.VendorMapping.Vendors[onlineVendorId].FirstOrDefault()) ??
                                   onlineVendorId.ToString();
            }

            // A vendor mismatch fails the prepare, and the dialog is shown only when dialogs are
            // allowed.
            if (onlineVendorId != vendorId)
            {
                if (!preventDialogPopups)
                {
                    await HostDialogService().ShowMessageDialogAsync(
                        string.Format(LocalizedTexts.ConfigurationMismatchVendorDifferentText, projectVendorName,
                            onlineVendorName),
                        LocalizedTexts.ConfigurationMismatchTitle,
                        DialogIcon.Error, DialogButtons.Ok);
                }

                return Cleanup("Device mismatch");
            }

            // A device ID mismatch is handled the same way, with both numeric IDs in the dialog.
            if (projectDeviceId != onlineDeviceId)
            {
                if (!preventDialogPopups)
                {
                    await HostDialogService().ShowMessageDialogAsync(
                        string.Format(LocalizedTexts.ConfigurationMismatchDeviceDifferentText, projectDeviceId,
                            onlineDeviceId),
                        LocalizedTexts.ConfigurationMismatchTitle,
                        DialogIcon.Error, DialogButtons.Ok);
                }

                return Cleanup("Device mismatch");
            }

            progress?.Report(new ProgressData(20, "Reading device parameters ..."));

            // All readable parameters are read at this point, so the product ID comparison and the
            // comparison dialog see online values.
            var parameters = ioddDataModel.GetParameters(true, p => p.IsUserReadable).ToArray();
            var paramsReadSuccessfully =
                await _getParameterReader().ReadAndApplyParameterValuesAsync(parameters.ToLookup(x => x.GetGroupingAddress()), ct);

            var paramsFailedToRead = paramsReadSuccessfully.Where(x => !x.Successful).ToArray();

            progress?.Report(new ProgressData(50));

            // Only a product ID parameter that exists and differs triggers the mismatch dialog; a
            // missing parameter gives null and the check is skipped.
            if (productIdParameter?.AreProjectAndOnlineValueEqual() == false)
            {
                ConnectActions connectAction = ConnectActions.StayOffline;
                var productImagePng = ioddDataModel.VariantDefinition.GetVariantImages().VariantImagesDefinitionAttribute;

                // The project variants are searched for the online product ID. If none matches,
                // the dialog is shown without an online image and ApplyAndConnect assigns null.
                var variant = ioddDataModel.GetVariantDefinitions().FirstOrDefault(x => x.Address.ToString() == productIdParameter.OnlineItem.GetAs<string>());

                DeviceMismatchData deviceMismatchData;

                // With a matching variant, its image is passed and the last flag is true; without
                // one, null and false are passed.
                if (variant != null)
                {
                    var onlineProductImagePng = variant.GetVariantImages().VariantImagesDefinitionAttribute;

                    deviceMismatchData = new DeviceMismatchData(productIdParameter.ProjectItem.GetAs<string>(),
                        productIdParameter.OnlineItem.GetAs<string>(),
                        productNameParameter.ProjectItem.GetAs<string>(), productNameParameter.OnlineItem.GetAs<string>(),
                        projectVendorName, onlineVendorName, projectDeviceId, onlineDeviceId, productImagePng, onlineProductImagePng, true);
                }
                else
                {
                    deviceMismatchData = new DeviceMismatchData(productIdParameter.ProjectItem.GetAs<string>(),
                        productIdParameter.OnlineItem.GetAs<string>(),
                        productNameParameter.ProjectItem.GetAs<string>(), productNameParameter.OnlineItem.GetAs<string>(),
                        projectVendorName, onlineVendorName, projectDeviceId, onlineDeviceId, productImagePng, null, false);
                }

                // With dialogs suppressed, connectAction stays StayOffline, so a product mismatch
                // always fails the prepare.
                if (!preventDialogPopups && !Messenger.SendRequest(MessageTypes.OnlineFeatures.ShowDeviceMismatchDialog,
                    this,
                    new MessageArgs.RequestMessageWithDataArgs<ConnectActions, DeviceMismatchData>(dr => connectAction = dr,
                        LoggingLevel.Debug, "Show device mismatch dialog.", deviceMismatchData), nameof(PrepareToStartAsync)))
                {
                    return new Result<IResult> { Successful = false, Message = "Failed to show device mismatch dialog" };
                }

                switch (connectAction)
                {
                    // Connect continues with the current variant.
                    case ConnectActions.Connect:
                        break;
                    case ConnectActions.StayOffline:
                        return Cleanup("Device mismatch");
                    case ConnectActions.ApplyAndConnect:
                        // The model switches to the variant that matched the online product ID, or
                        // to null when none matched.
                        ioddDataModel.VariantDefinition = variant;
                        break;
                    default:
                        return Cleanup("Internal logic error");
                }
            }

            progress?.Report(new ProgressData(60));

            ct.ThrowIfCancellationRequested();

            // Read failures are reported only when dialogs are allowed.
            if (!preventDialogPopups && paramsFailedToRead.Any())
            {
                await HostDialogService().ShowMessageDialogAsync(
                    string.Format(LocalizedTexts.ParameterSynchronizationDialogFailureText, string.Join("\n",
                        paramsFailedToRead.Select(x => x.Data.Item1.ParameterAddress))),
                    LocalizedTexts.ParameterSynchronizationFailureDialogTitle, DialogIcon.Warning,
                    DialogButtons.Ok);
            }

            ConflictResolution dialogResult = ConflictResolution.ReadFromDevice;

            var deviceData = PrepareDeviceData(ioddDataModel, parameters);
            ct.ThrowIfCancellationRequested();
            if (!preventDialogPopups && !Messenger.SendRequest(MessageTypes.OnlineFeatures.ShowParameterComparisonDialog,
                    this,
                    new MessageArgs.RequestMessageWithDataArgs<ConflictResolution, ParameterComparisonDeviceData>(
                        dr => dialogResult = dr, LoggingLevel.Debug, "Show parameter sync dialog.", deviceData),
                    nameof(this.PrepareToStartAsync)))
            {
                return new Result<IResult> { Successful = false, Message = "Failed to show parameter sync dialog" };
            }

            if (dialogResult == ConflictResolution.Abort)
            {
                this.DeviceCommunicationCancellationTokenSource.Cancel();
            }

            ct.ThrowIfCancellationRequested();

            if (dialogResult == ConflictResolution.WriteToDevice)
            {
                progress?.Report(new ProgressData(70, "Writing parameters ..."));
                // Uses the same selection as SynchronizeParameters, differing values plus failed
                // reads, and the write runs without being awaited.
                var parametersToWrite = ioddDataModel.GetParameters(true, p => p.IsUserWritable && (!Equals(p.OnlineValue, p.ProjectValue) || paramsFailedToRead.Any(x => Equals(x.Data.Item1, p))));
                WriteParametersToDevice(preventDialogPopups, ioddDataModel, parametersToWrite, ct);
            }

            // Set while the writes may still be running, since WriteParametersToDevice is not
            // awaited.
            this.IsPreparedToStart = true;

            progress?.Report(new ProgressData(100));

            return new Result { Successful = true };
        }

        /// <summary>
        /// Reads the port status for the device's port through the master-level address with port
        /// 0, and returns the vendor ID, device ID and port state. A failed or too-short read
        /// cancels the shared device token and throws if the caller's token was cancelled;
        /// otherwise it returns the default tuple, with every field zero.
        /// </summary>
        private async Task<(ushort, uint, SmiState)> ReadIdentificationInfosAsync(CancellationToken ct)
        {
            var deviceAddress = _getDeviceAddress();
            var smiParameterReadResult = await this._getDataReader().ReadVariableValueAsync(new DeviceAddress { Level0 = deviceAddress.Level0, Level1 = deviceAddress.Level1, Level2 = deviceAddress.Level2, Level3 = deviceAddress.Level3, Port = 0 }, VarAddress.PortStatus(deviceAddress.Port), ct);

            // At least 13 bytes are required because the IDs come from bytes 7 to 12.
            if (smiParameterReadResult.Successful && smiParameterReadResult.Data.Length >= 13)
            {
                // Bytes 7 to 12 are taken and reversed, so d7 to d12 become [d12, d11, d10, d9,
                // d8, d7]. On a little-endian machine, offset 4 then reads d7 * 256 + d8, and
                // offset 0 reads d9 to d12 as a 32-bit value with d9 most significant.
                var vidAndDidBytes = smiParameterReadResult.Data.Skip(7).Take(6).Reverse().ToArray();
                var onlineVendorId = BitConverter.ToUInt16(vidAndDidBytes, 4);
                var onlineDeviceId = BitConverter.ToUInt32(vidAndDidBytes, 0);
                // The port state is the first byte, cast directly to SmiState.
                var smiState = (SmiState)smiParameterReadResult.Data.Take(1).ToArray()[0];

                return (onlineVendorId, onlineDeviceId, smiState);
            }

            this.DeviceCommunicationCancellationTokenSource.Cancel();
            ct.ThrowIfCancellationRequested();
            return default;
        }
    }
}
