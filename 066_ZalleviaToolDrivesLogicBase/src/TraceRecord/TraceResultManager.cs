/*
 * Watches a drive's trace status and trace end timestamp and, while online, downloads each newly
 * finished trace, building a TraceResult from the raw channel data, a time channel and a trigger
 * description. Set Messenger first: it registers for connection-state and data-model-loaded
 * messages and asks for the current online state. Initialise then creates the file handler and the
 * TraceResults collection and binds the two watched parameters. A value change on either parameter
 * runs ReadTraceIfNeeded, which calls ReadTraceFromDeviceAsync once the device is idle and reports
 * a newer end timestamp. Subclasses supply every device-specific parameter address, enum entry,
 * navigation key and the file handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.CommonLibBase.Trace;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using TraceMode = Zallevia.Tool.Drives.Interfaces.Logic.Trace.TraceMode;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    /// <summary>
    /// Base for device-specific trace managers. It holds the online flag, the last handled trace
    /// end timestamp and the TraceResults collection that every downloaded trace ends up in.
    /// </summary>
    public abstract class TraceResultManager : IManager, ITraceResultManager, Zallevia.Tool.Drives.Interfaces.Logic.Trace.ITraceResultManager
    {
        /// <summary>
        /// Guards Initialise so that concurrent calls create at most one file handler and one
        /// TraceResults instance.
        /// </summary>
        private readonly object _creationLock = new object();
        /// <summary>
        /// Each address below is resolved through ILogic.GetToolParameter when it is needed. Those
        /// with an Active suffix describe the trigger and capture setup that
        /// ReadTraceFromDeviceAsync rereads after every download, so the result matches the
        /// recorded trace.
        /// </summary>
        protected abstract ParameterAddress DeviceNameParameterAddress { get; }
        protected abstract ParameterAddress OverallTraceStatusParameterAddress { get; }
        public abstract ParameterAddress TriggerTypeActiveParameterAddress { get; }
        public abstract ParameterAddress PreTriggerSamplesActiveParameterAddress { get; }
        public abstract ParameterAddress CaptureSamplesParameterAddress { get; }
        public abstract ParameterAddress ResolutionMultipleParameterAddress { get; }

        public abstract ParameterAddress BufferSizeParameterAddress { get; }
        public abstract ParameterAddress BaseCaptureParameterAddress { get; }
        protected abstract ParameterAddress TraceEndTimeStampParameterAddress { get; }

        public abstract ParameterAddress TriggerEventActiveParameterAddress { get; }
        public abstract ParameterAddress DtTriggerId0ActiveParameterAddress { get; }
        public abstract ParameterAddress DtTriggerId1ActiveParameterAddress { get; }
        public abstract ParameterAddress DtTriggerId2ActiveParameterAddress { get; }
        public abstract ParameterAddress DtTriggerId3ActiveParameterAddress { get; }
        public abstract ParameterAddress ThresholdActiveParameterAddress { get; }
        public abstract ParameterAddress DiagnosisAxisIdActiveParameterAddress { get; }
        public abstract ParameterAddress DiagnosisIdActiveParameterAddress { get; }
        protected abstract ParameterAddress DiagnosisInstanceActiveParameterAddress { get; }
        public abstract ParameterAddress DiagnosisTriggerActiveParameterAddress { get; }

        /// <summary>
        /// CreateTriggerResult compares these entries with the trigger type parameter's value to
        /// choose a data trigger result, a diagnosis trigger result or none.
        /// </summary>
        public abstract EnumEntry NoTriggerEnumEntry { get; }
        public abstract EnumEntry DataTriggerEnumEntry { get; }
        public abstract EnumEntry DiagnosisTriggerEnumEntry { get; }
        /// <summary>
        /// ReadTraceCanExecute compares the overall trace status with this entry, so a download
        /// only starts while the device reports this state.
        /// </summary>
        protected abstract EnumEntry TraceStateIdleEnumEntry { get; }

        private IMessenger _messenger;
        private bool _readFromDevice;

        private readonly ILogic _logic;

        private TraceResults _traceResults;

        private ITraceDataFileHandler _traceDataFileHandler;

        private IToolParameter _overallTraceStatusParameter;
        private IToolParameter _traceEndTimeStampParameter;
        /// <summary>
        /// End timestamp of the last trace that a download was started for. A new download needs a
        /// strictly larger value, and OnlineStateRequestMethod resets it to 0.
        /// </summary>
        private long _oldTraceEndTimeStamp;
        private TraceMode _traceMode;
        protected abstract string TraceVisualisationNavigationKey { get; }
        protected abstract TraceDataFileHandler CreateTraceDataFileHandler();
        /// <summary>
        /// Cache filled by GetTimeChannelDataTypeDefinition. It stays null until a double-typed
        /// definition has been found.
        /// </summary>
        private IDataTypeDefinition _timeChannelDataTypeDefintion;
        /// <summary>
        /// Set only through IgnoreNextResult and never cleared by this class. While true it blocks
        /// both automatic and explicit downloads.
        /// </summary>
        private bool _ignoreNextResult;

        public TraceResultManager(ILogic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// True only when online, the status parameter equals TraceStateIdleEnumEntry and the end
        /// timestamp is strictly newer than the last handled one. For example, with old 0 and new
        /// 1500 it is true; once ReadTraceIfNeeded stores 1500, a repeated 1500 gives false.
        /// </summary>
        private bool ReadTraceCanExecute
        {
            get
            {
                if (IsOnline)
                {
                    if (Equals(OverallTraceStatusParameter?.ObjectValue, TraceStateIdleEnumEntry))
                    {
                        var timestamp = TraceEndTimeStampParameter?.GetAs<long>();
                        // If the timestamp parameter is missing, the lifted comparison of a null
                        // long gives false, so no download starts.
                        return timestamp > _oldTraceEndTimeStamp;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Stays null until Initialise has run with a Messenger set.
        /// </summary>
        public ITraceResults TraceResults { get => _traceResults; }

        /// <summary>Imports a trace from CSV text into the results.</summary>
        public void ImportCsvTrace(string fileContent, string fileName) => _traceResults?.ImportCsvTrace(fileContent, fileName);

        /// <summary>
        /// Changing the mode first copies the selected result into the last over-plot result and
        /// then broadcasts TraceModeChanged. Setting the same value does nothing.
        /// </summary>
        public TraceMode TraceMode
        {
            get => _traceMode;
            set
            {
                if (_traceMode == value) return;

                _traceMode = value;
                // TraceResults is used here without a null check, so the mode must only change
                // after Initialise has created the collection.
                TraceResults.CopySelectedTraceResultToLastOverPlotResult();

                Messenger?.Send(MessageTypeDefines.TraceModeChanged,
                    new DataMessageArgs<TraceMode>(_traceMode, LoggingLevel.Verbose,
                        nameof(MessageTypeDefines.TraceModeChanged)));
            }
        }

        /// <summary>
        /// Starts an asynchronous download of the latest trace. When offline or while results are
        /// being ignored, the callback gets null at once. Once the download starts, the callback
        /// runs only after the follow-up parameter read; it gets null if that read has no result.
        /// </summary>
        public void ReadTraceFromDeviceAsync(Action<ITraceResult> callback)
        {
            // The result object is created before the device request so that the nested callbacks
            // fill in one shared instance.
            if (IsOnline && !_ignoreNextResult)
            {
                TraceResult result = new TraceResult(Messenger);
                // MaxCount falls back to 0 when the logic or its trace configuration is absent.
                CommunicationRequestDelegate?.Invoke()?.Trace?.GetTraceDataAsync(
                    _logic?.TraceConfiguration?.MaxCount ?? 0,
                    results =>
                    {
                        // Channels without a parameter address are dropped before any metadata
                        // lookup.
                        List<ITraceChannelResult> channels = results?.Where(channel =>
                            channel.ParameterAddress != null).ToList();
                        if (channels == null) return;
                        // Each channel takes its name, quantity, selected unit and data type from
                        // the matching tool parameter. Union-typed channels get this metadata but
                        // are neither initialised from their raw values nor added to AllChannels.
                        foreach (var channel in channels)
                        {
                            IToolParameter parameter = _logic?.GetToolParameter(channel.ParameterAddress);
                            channel.Name = parameter?.Name;
                            channel.PhysicalQuantity = parameter?.PhysicalQuantity;
                            channel.PhysicalUnitDefinition = parameter?.SelectedPhysicalUnitDefinition;
                            channel.DataTypeDefinition = parameter?.DataTypeDefinition;

                            if (channel.ValueType != typeof(UnionDefinition))
                            {
                                channel.Initialise(channel.TemporaryRawValues);
                                result.AllChannels.Add(channel);
                            }
                        }

                        // Channels also excludes union-typed channels, so Channels and AllChannels
                        // list the same data channels until the time channel is added to
                        // AllChannels below.
                        result.Channels = channels.Where(x => x.ValueType != typeof(UnionDefinition)).ToList();

                        // Rereads all 16 capture and trigger parameters from the device before the
                        // result is finished, so the time channel and CreateTriggerResult work on
                        // the values of the trace just downloaded rather than on cached ones.
                        _logic?.ReadParametersFromDeviceAsync(new[]
                        {
                            _logic?.GetToolParameter(this.BufferSizeParameterAddress),
                            _logic?.GetToolParameter(this.BaseCaptureParameterAddress),     // SampleTime
                            _logic?.GetToolParameter(this.ResolutionMultipleParameterAddress),
                            _logic?.GetToolParameter(this.CaptureSamplesParameterAddress),
                            _logic?.GetToolParameter(this.PreTriggerSamplesActiveParameterAddress), // PreTriggerSamples
                            _logic?.GetToolParameter(this.TriggerTypeActiveParameterAddress),
                            _logic?.GetToolParameter(this.TriggerEventActiveParameterAddress),
                            _logic?.GetToolParameter(this.DtTriggerId0ActiveParameterAddress),
                            _logic?.GetToolParameter(this.DtTriggerId1ActiveParameterAddress),
                            _logic?.GetToolParameter(this.DtTriggerId2ActiveParameterAddress),
                            _logic?.GetToolParameter(this.DtTriggerId3ActiveParameterAddress),
                            _logic?.GetToolParameter(this.ThresholdActiveParameterAddress),
                            _logic?.GetToolParameter(this.DiagnosisTriggerActiveParameterAddress),
                            _logic?.GetToolParameter(this.DiagnosisAxisIdActiveParameterAddress),
                            _logic?.GetToolParameter(this.DiagnosisIdActiveParameterAddress),
                            _logic?.GetToolParameter(this.DiagnosisInstanceActiveParameterAddress)
                        }, b =>
                        {
                            // A null answer from the parameter read is passed to the caller as a
                            // null result.
                            if (b == null)
                            {
                                callback?.Invoke(null);
                                return;
                            }

                            // Looks the parameters up again after the read instead of reusing the
                            // array, and takes their refreshed ObjectValue.
                            var sampleRateParameter = _logic?.GetToolParameter(this.BufferSizeParameterAddress);
                            var sampleTimeParameter = _logic?.GetToolParameter(this.BaseCaptureParameterAddress);
                            var resolutionParameter = _logic?.GetToolParameter(this.ResolutionMultipleParameterAddress);
                            var maxTraceSamplesCountParameter =
                                _logic?.GetToolParameter(this.CaptureSamplesParameterAddress);
                            var preTriggerSamplesParameter =
                                _logic?.GetToolParameter(this.PreTriggerSamplesActiveParameterAddress);

                            // Only these five are needed for the time channel. The trigger
                            // parameters are checked separately inside CreateTriggerResult.
                            if (sampleRateParameter == null ||
                                sampleTimeParameter == null ||
                                resolutionParameter == null ||
                                maxTraceSamplesCountParameter == null ||
                                preTriggerSamplesParameter == null)
                            {
                                Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(
                                    InfoBoxMessageArgs.InfoBoxTypeDefine.Warning, "Read Trace Error",
                                    "Help, I cannot read the trace ...", LoggingLevel.Error,
                                    "Help, I cannot read the trace ..."));
                                return;
                            }

                            // Each conversion's Key holds the converted value. The buffer size
                            // parameter becomes MaxNumberOfRecordsPerChannel, and the base capture
                            // parameter becomes the sample time.
                            var maxTraceRecords = sampleRateParameter.ObjectValue.ConvertTo<uint>();
                            var sampleTime = sampleTimeParameter.ObjectValue.ConvertTo<float>();
                            var resolution =
                                resolutionParameter.ObjectValue.ConvertTo<uint>();
                            var maxTraceSamplesCount =
                                maxTraceSamplesCountParameter.ObjectValue.ConvertTo<uint>();
                            var preTriggerSamples = preTriggerSamplesParameter.ObjectValue.ConvertTo<int>();

                            result.PreTriggerSamplesActive = preTriggerSamples.Key;
                            // The time channel is built from sample time, resolution, capture
                            // sample count and pre-trigger samples, and is added last to
                            // AllChannels.
                            result.TimeChannel = new TimeTraceChannelResult(
                                Translation.TimeText, sampleTime.Key, resolution.Key,
                                maxTraceSamplesCount.Key,
                                result.PreTriggerSamplesActive, GetTimeChannelDataTypeDefinition());
                            result.AllChannels.Add(result.TimeChannel);
                            result.MaxNumberOfRecordsPerChannel = maxTraceRecords.Key;
                            result.PreTriggerSamplesActive = preTriggerSamples.Key;

                            // The trigger position lies after the pre-trigger samples. For
                            // example, 100 pre-trigger samples at a SampleTime of 0.5 give 50, in
                            // the unit of SampleTime.
                            double timeOfTrigger = result.PreTriggerSamplesActive * result.SampleTime;
                            result.TraceTriggerResult = CreateTriggerResult(timeOfTrigger);

                            result.Date = result.CreationDateTime;
                            // A dedicated millisecond unit with uint.MaxValue as its id,
                            // translated with the shared time text, labels the time axis.
                            var timeUnitDefinition = new PhysicalUnitDefinition(uint.MaxValue, "time", "ms");
                            timeUnitDefinition.SetTranslationItem(new UnitTranslationItem(uint.MaxValue.ToString(),
                                "ms", Translation.TimeText));
                            result.TimeUnit = timeUnitDefinition;

                            // TraceResults is read into a local before the callback runs, and that
                            // instance receives the result.
                            var traceResults = TraceResults;
                            // The caller gets the finished result before it is stored. In Single
                            // mode it is also added to the collection, and in every mode it
                            // becomes the last over-plot result.
                            callback?.Invoke(result);
                            if (traceResults != null)
                            {
                                if (TraceMode == TraceMode.Single)
                                    traceResults.AddTraceResult(result);
                                this.TraceResults.CopyTraceResultToLastOverPlotResult(result);
                            }
                        });
                    });
            }
            else
            {
                // Offline, or while results are ignored, no device request is made.
                callback?.Invoke(null);
            }
        }

        /// <summary>
        /// Setting true suppresses downloads until a later call passes false.
        /// </summary>
        public void IgnoreNextResult(bool ignore)
        {
            _ignoreNextResult = ignore;
        }

        /// <summary>
        /// Describes the active trigger for a finished trace. It returns a TraceDataTriggerResult
        /// for a data trigger and a TraceDiagnosisTriggerResult for a diagnosis trigger. It returns
        /// null for any other trigger type, or when a required parameter cannot be found.
        /// </summary>
        private ITraceTriggerResult CreateTriggerResult(double preTriggerTime)
        {
            IToolParameter triggerTypeParameter = _logic?.GetToolParameter(this.TriggerTypeActiveParameterAddress);

            // Builds the data trigger result for the parameter at the given address, the parameter
            // whose value the trigger watches.
            TraceDataTriggerResult TraceDataTriggerResult(ParameterAddress address)
            {
                IToolParameter threshold = _logic?.GetToolParameter(this.ThresholdActiveParameterAddress);

                var parameter = _logic?.GetToolParameter(address);

                PhysicalUnitDefinition thresholdPhysicalUnitDefinition = parameter?.SelectedPhysicalUnitDefinition;
                var parameterDataType = parameter?.DataTypeDefinition;

                // The threshold container is set up with the watched parameter's info, user unit
                // converter and selected unit, so the threshold is shown in the same unit as that
                // parameter.
                var userValue =
                    ConfigValueContainerFactory.Create(parameter?.ParameterInfo, parameter?.UserUnitConverter,
                        thresholdPhysicalUnitDefinition, 1.0);

                // The threshold parameter is a union. For a non-enum watched parameter, the union
                // member equal to that data type is selected so the threshold is read with the
                // watched parameter's type.
                if (parameterDataType != null && parameterDataType.Type != typeof(EnumEntry))
                {
                    if (threshold != null)
                        threshold.SelectedUnionDataTypeDefinition =
                            threshold.UnionDataTypeDefinitions.FirstOrDefault(x => Equals(x, parameterDataType));
                }
                else
                {
                    // For an enum, the integer type matching the enum's byte size and signedness
                    // is selected. For example, a 2-byte unsigned enum selects ushort and a 4-byte
                    // signed enum selects int. Other sizes, and a null data type, leave the
                    // selection unchanged.
                    if (parameterDataType is IEnumDefinition enumDefinition)
                    {
                        if (threshold != null)
                        {
                            if (enumDefinition.EnumByteSize == 1 && enumDefinition.EnumValueSigned == false)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(byte)));
                            }

                            if (enumDefinition.EnumByteSize == 1 && enumDefinition.EnumValueSigned == true)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(sbyte)));
                            }

                            if (enumDefinition.EnumByteSize == 2 && enumDefinition.EnumValueSigned == false)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(ushort)));
                            }

                            if (enumDefinition.EnumByteSize == 2 && enumDefinition.EnumValueSigned == true)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(short)));
                            }

                            if (enumDefinition.EnumByteSize == 4 && enumDefinition.EnumValueSigned == false)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(uint)));
                            }

                            if (enumDefinition.EnumByteSize == 4 && enumDefinition.EnumValueSigned == true)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(int)));
                            }

                            if (enumDefinition.EnumByteSize == 8 && enumDefinition.EnumValueSigned == false)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(ulong)));
                            }

                            if (enumDefinition.EnumByteSize == 8 && enumDefinition.EnumValueSigned == true)
                            {
                                threshold.SelectedUnionDataTypeDefinition = threshold.UnionDataTypeDefinitions
                                    .FirstOrDefault(x => Equals(x.Type, typeof(long)));
                            }
                        }
                    }
                }

                // Copies the threshold parameter's current value into the container after the
                // union type has been chosen, so it is read with the matching type.
                userValue.SetValueOf(threshold);

                return new TraceDataTriggerResult
                {
                    TriggerType = triggerTypeParameter.GetAs<EnumEntry>(),
                    TriggerEvent =
                        _logic?.GetToolParameter(this.TriggerEventActiveParameterAddress)?.GetAs<EnumEntry>(),
                    ParameterAddress = parameter?.ParameterIdentifier?.ParameterAddress,
                    ParameterName = parameter?.Name,
                    ParameterUserUnit = thresholdPhysicalUnitDefinition,
                    ParameterDataType = parameterDataType,
                    Threshold = userValue,
                    PreTriggerTime = preTriggerTime,
                    TraceDataTriggerResultMetaData = new TraceDataTriggerResultMetaData()
                    {
                        ThresholdValue = userValue.ValueType == typeof(EnumEntry)
                            ? ((EnumEntry)userValue.ObjectValue).XmlName
                            : ((object)userValue.ObjectValue).ToString(),
                        ThresholdQuantity = userValue.PhysicalQuantity,
                        ThresholdUnit = thresholdPhysicalUnitDefinition
                    }
                };
            }

            // triggerTypeParameter was read from the device in ReadTraceFromDeviceAsync, so this
            // branch follows the trigger that was active for the downloaded trace.
            if (Equals(triggerTypeParameter?.ObjectValue, DataTriggerEnumEntry))
            {
                var dtTriggerEventParameter = _logic?.GetToolParameter(this.TriggerEventActiveParameterAddress);

                var dataTriggerIdParameter0 = _logic?.GetToolParameter(this.DtTriggerId0ActiveParameterAddress);
                var dataTriggerIdParameter1 = _logic?.GetToolParameter(this.DtTriggerId1ActiveParameterAddress);
                var dataTriggerIdParameter2 = _logic?.GetToolParameter(this.DtTriggerId2ActiveParameterAddress);
                var dataTriggerIdParameter3 = _logic?.GetToolParameter(this.DtTriggerId3ActiveParameterAddress);
                if (triggerTypeParameter != null &&
                    dtTriggerEventParameter != null &&
                    dataTriggerIdParameter0 != null &&
                    dataTriggerIdParameter1 != null &&
                    dataTriggerIdParameter2 != null &&
                    dataTriggerIdParameter3 != null)
                {
                    // The four data trigger id parameters form the address of the watched
                    // parameter, with an empty first component. Their types are ushort, uint,
                    // ushort and ushort.
                    var traceId = new ParameterAddress(string.Empty,
                        dataTriggerIdParameter0.GetAs<ushort>(),
                        dataTriggerIdParameter1.GetAs<uint>(),
                        dataTriggerIdParameter2.GetAs<ushort>(),
                        dataTriggerIdParameter3.GetAs<ushort>());
                    return TraceDataTriggerResult(traceId);
                }
            }
            else if (Equals(triggerTypeParameter?.ObjectValue, DiagnosisTriggerEnumEntry))
            {
                var diagnosisTriggerParameter = _logic?.GetToolParameter(this.DiagnosisTriggerActiveParameterAddress);

                var diagnosisAxisIdActiveParameter = _logic?.GetToolParameter(this.DiagnosisAxisIdActiveParameterAddress);
                var diagnosisIdActiveParameter = _logic?.GetToolParameter(this.DiagnosisIdActiveParameterAddress);
                var diagnosisInstanceActiveParameter = _logic?.GetToolParameter(this.DiagnosisInstanceActiveParameterAddress);

                if (diagnosisTriggerParameter != null &&
                    diagnosisAxisIdActiveParameter != null &&
                    diagnosisIdActiveParameter != null &&
                    diagnosisInstanceActiveParameter != null)
                {
                    // Finds the diagnosis whose axis id, id and indexer all equal the active
                    // parameter values. If none matches, DiagnosisDefinition is null but a result
                    // is still returned.
                    var selectedDiagnosisDefinition = _logic
                        ?.GetDiagnosisList().FirstOrDefault(x =>
                            Equals(x.DiagnosisIdentifier.AxisId, diagnosisAxisIdActiveParameter.ObjectValue) &&
                            Equals(x.DiagnosisIdentifier.Id, diagnosisIdActiveParameter.ObjectValue) &&
                            Equals(
                                x.DiagnosisIdentifier.Indexer, diagnosisInstanceActiveParameter.ObjectValue));

                    return new TraceDiagnosisTriggerResult
                    {
                        TriggerType = triggerTypeParameter?.GetAs<EnumEntry>(),
                        TriggerEvent = diagnosisTriggerParameter.GetAs<EnumEntry>(),
                        DiagnosisDefinition = selectedDiagnosisDefinition,
                        PreTriggerTime = preTriggerTime
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Replacing the messenger moves both subscriptions from the old instance to the new one,
        /// and then asks for the current online state. Setting null, as Dispose does, only
        /// unsubscribes.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(
                    MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);

                _messenger = value;

                _messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(
                    MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
                _messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);

                _messenger?.SendRequest(MessageTypeDefines.OnlineStateRequest,
                    new RequestMessageArgs<bool>(OnlineStateRequestMethod, LoggingLevel.Verbose,
                        nameof(MessageTypeDefines.OnlineStateRequest)));
            }
        }

        /// <summary>
        /// A newly loaded data model can hold new parameter instances, so the watched parameters
        /// are detached and then looked up again.
        /// </summary>
        private void DataModelLoadedMethod(MessageArgs obj)
        {
            CleanupParameters();
            InitParameters();
        }

        /// <summary>
        /// Without a logic instance the watched parameters stay null and no automatic download can
        /// start.
        /// </summary>
        private void InitParameters()
        {
            if (_logic != null)
            {
                OverallTraceStatusParameter =
                    _logic.GetToolParameter(OverallTraceStatusParameterAddress);
                TraceEndTimeStampParameter =
                    _logic.GetToolParameter(TraceEndTimeStampParameterAddress);
            }
        }

        private void CleanupParameters()
        {
            OverallTraceStatusParameter = null;
            TraceEndTimeStampParameter = null;
        }

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old parameter to the new one
        /// before invoking the handler once.
        /// </summary>
        public IToolParameter TraceEndTimeStampParameter
        {
            get => _traceEndTimeStampParameter;
            set
            {
                if (_traceEndTimeStampParameter != null)
                {
                    _traceEndTimeStampParameter.PropertyChanged -= TraceEndTimeStampParameterOnPropertyChanged;
                }

                _traceEndTimeStampParameter = value;
                if (_traceEndTimeStampParameter != null)
                {
                    _traceEndTimeStampParameter.PropertyChanged += TraceEndTimeStampParameterOnPropertyChanged;
                }

                TraceEndTimeStampParameterOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old parameter to the new one
        /// before invoking the handler once.
        /// </summary>
        public IToolParameter OverallTraceStatusParameter
        {
            get => _overallTraceStatusParameter;
            set
            {
                if (_overallTraceStatusParameter != null)
                {
                    _overallTraceStatusParameter.PropertyChanged -= OverallTraceStatusParameterOnPropertyChanged;
                }

                _overallTraceStatusParameter = value;
                if (_overallTraceStatusParameter != null)
                {
                    _overallTraceStatusParameter.PropertyChanged += OverallTraceStatusParameterOnPropertyChanged;
                }

                OverallTraceStatusParameterOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Only a change of ObjectValue while online leads to a download check.
        /// </summary>
        private void OverallTraceStatusParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IToolParameter.ObjectValue) && IsOnline)
            {
                ReadTraceIfNeeded();
            }
        }

        /// <summary>
        /// Only a change of ObjectValue while online leads to a download check.
        /// </summary>
        private void TraceEndTimeStampParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IToolParameter.ObjectValue) && IsOnline)
            {
                ReadTraceIfNeeded();
            }
        }

        /// <summary>
        /// Common path for both watched parameters. A status change and a timestamp change for the
        /// same trace start only one download, because the timestamp is stored first.
        /// </summary>
        private void ReadTraceIfNeeded()
        {
            if (ReadTraceCanExecute && !_ignoreNextResult)
            {
                // Recorded before the download starts, so events that arrive during the download
                // see no newer timestamp. A missing parameter keeps the previous value.
                _oldTraceEndTimeStamp = TraceEndTimeStampParameter?.GetAs<long>() ?? _oldTraceEndTimeStamp;
                ReadTraceFromDeviceAsync(b =>
                {
                    // Only a successful download shows the notification.
                    if (b == null) return;
                    // The notification text combines the device name and the connection address in
                    // quotes. Its action navigates to the trace visualisation page given by
                    // TraceVisualisationNavigationKey.
                    Messenger?.Send(MessageTypeDefines.ShowSuiteNotification, new SuiteNotificationMessageArgs(
                        Translation.TraceResultManagerNotificationNewResultHeaderText,
                        string.Format(
                            Translation.TraceResultManagerNotificationNewResultText,
                            _logic?.GetToolParameter(DeviceNameParameterAddress)?.BindableValueText + "\"" +
                            _logic?.GetConnectionAddress() +
                            "\""),
                        LoggingLevel.Info,
                        "New Trace downloaded",
                        notificationActions: new[]
                        {
                            new KeyValuePair<Action, string>(
                                () =>
                                {
                                    _logic?.HostServicesProvider?.GetNavigationService()
                                        ?.NavigateToAsync(
                                            new Uri($"local:DIAGNOSIS/{TraceVisualisationNavigationKey}"));
                                },
                                Translation.TraceResultManagerNotificationActionGotoNewResultText)
                        }));
                });
            }
        }

        /// <summary>
        /// Answer to the online state request sent from the Messenger setter. Resetting the
        /// timestamp to 0 makes any positive end timestamp count as new.
        /// </summary>
        private void OnlineStateRequestMethod(bool onlineState)
        {
            IsOnline = onlineState;
            _oldTraceEndTimeStamp = 0;
        }

        /// <summary>
        /// Online means any state other than Unknown, NotOnline and Connecting. Unlike
        /// OnlineStateRequestMethod, this handler keeps the last handled timestamp.
        /// </summary>
        private void LogicConnectionStateChangedMethod(
            DataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            IsOnline = dataMessageArgs.Data != LogicOnlineState.Unknown
                       && dataMessageArgs.Data != LogicOnlineState.NotOnline
                       && dataMessageArgs.Data != LogicOnlineState.Connecting;
        }

        private bool IsOnline { get; set; }
        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        /// <summary>
        /// Needs Messenger to be set first; otherwise no TraceResults is created and only the
        /// watched parameters are bound. Repeated calls keep the existing collection but bind the
        /// parameters again each time.
        /// </summary>
        public void Initialise()
        {
            lock (_creationLock)
            {
                if (Messenger != null && _traceResults == null)
                {
                    _traceDataFileHandler = CreateTraceDataFileHandler();
                    // The handler is initialised before TraceResults so that the collection gets a
                    // ready file handler.
                    _traceDataFileHandler.Initialise(_messenger, _logic);
                    _traceResults = new TraceResults(_logic, _traceDataFileHandler) { Messenger = this.Messenger };
                    _traceResults.Initialise();
                }
            }

            InitParameters();
        }

        /// <summary>
        /// Disposes the results, unsubscribes from the messenger and detaches both watched
        /// parameters, so no later change starts a download.
        /// </summary>
        public void Dispose()
        {
            TraceResults?.Dispose();
            Messenger = null;
            CleanupParameters();
        }

        public void SuspendEventing()
        {
            TraceResults?.SuspendEventing();
        }

        public void ResumeEventing()
        {
            TraceResults?.ResumeEventing();
        }

        /// <summary>
        /// Asks the messenger for all data type definitions and keeps the first whose type is
        /// double. If none is found, nothing is cached and the next call asks again.
        /// </summary>
        private IDataTypeDefinition GetTimeChannelDataTypeDefinition()
        {
            if (_timeChannelDataTypeDefintion != null) return _timeChannelDataTypeDefintion;
            IEnumerable<IDataTypeDefinition> availableDataTypes = null;
            _messenger?.SendRequest(MessageTypeDefines.DataTypeDefinitionsRequest,
                new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(result =>
                    {
                        availableDataTypes = result.ToList();
                    },
                    LoggingLevel.Verbose,
                    nameof(MessageTypeDefines.DataTypeDefinitionsRequest)));
                    _timeChannelDataTypeDefintion = availableDataTypes?.FirstOrDefault(x => x.Type == typeof(double));
                    return _timeChannelDataTypeDefintion;
        }
    }
}
