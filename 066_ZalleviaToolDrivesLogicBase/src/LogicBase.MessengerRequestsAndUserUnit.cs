/*
 * Wires the logic to a messenger: it answers requests about connection state, connection quality,
 * developer and debug mode and pending reinitialisation, and it reacts to data model and
 * connection events. When a data model is loaded, the unit, gear and feed parameters are fetched
 * from it again, and any stored abgleich values are replayed into it under a lock. Each parameter
 * property setter moves its PropertyChanged handler from the old parameter to the new one. Changes
 * to the active user unit are then routed to either a full unit selection or a selection without
 * calculation on the data model.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Drives.GenericParameterObserver;
using Zallevia.Drives.WorkingModes.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Conversion;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Drives.Interfaces.Logic.ParameterRestrictions;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.Logic.RulesInfo;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.OperationData;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase
{
    /// <summary>
    /// Abstract base class of the whole logic
    /// </summary>
    public abstract partial class LogicBase : ILogic
    {
        /// <summary>
        /// Gets or sets the messenger module, when the messenger is set the logic registers
        /// to some events and request's from asked with the old messenger an after that deregister
        /// from theire. Also it broadcasts the own events and request's in the messenger. When you
        /// inherite from the LogicBase, you should NOT override this property.
        /// </summary>
        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // The handlers are removed from the current messenger before the field is
                // replaced. Otherwise the old messenger would keep calling into this logic after a
                // new one, or null, is assigned. Assigning null only deregisters.
                _messenger?.Deregister(MessageTypeDefines.ErroneousDisconectionChanged, ErroneousDisconectionChangedMethod);
                _messenger?.Deregister(MessageTypeDefines.DataModelOnlineParameterChanged, DataModelOnlineParameterChanged);
                _messenger?.Deregister(MessageTypeDefines.DataModelLoaded, OnDataModelLoaded);

                _messenger?.Deregister(MessageTypeDefines.IsDataModelChangingChanged, IsDataModelChangingChangedMethod);
                _messenger?.Deregister(MessageTypeDefines.ConnectionQualityChanged, LogicConnectionQualityChangedMethod);

                _messenger?.DeregisterRequest(MessageTypeDefines.LogicConnectionStateRequest, Logic_ConnectionStateRequestMethod);
                _messenger?.DeregisterRequest(MessageTypeDefines.ReInitRequestedRequest, OnReInitRequestedRequest);
                _messenger?.DeregisterRequest(MessageTypeDefines.ReInitRebootRequestedRequest, OnReInitRebootRequestedRequest);
                _messenger?.DeregisterRequest(MessageTypeDefines.ReinitRequestedToolParameterRequest, OnReinitRequestedToolParameterRequest);
                _messenger?.DeregisterRequest(MessageTypeDefines.IsDeveloperModeChangedRequest, IsDeveloperModeChangedRequestMethod);
                _messenger?.DeregisterRequest(MessageTypeDefines.IsDebugModeChangedRequest, IsDebugModeChangedRequestMethod);
                _messenger?.DeregisterRequest(MessageTypeDefines.LogicConnectionQualityRequest, LogicConnectionQualityRequestMethod);

                // Every Register and RegisterRequest below targets the newly assigned messenger.
                // The null-conditional calls make assigning null a plain detach.
                _messenger = value;

                _messenger?.Register(MessageTypeDefines.ErroneousDisconectionChanged, ErroneousDisconectionChangedMethod);
                _messenger?.Register(MessageTypeDefines.DataModelOnlineParameterChanged, DataModelOnlineParameterChanged);
                _messenger?.Register(MessageTypeDefines.DataModelLoaded, OnDataModelLoaded);

                _messenger?.Register(MessageTypeDefines.IsDataModelChangingChanged, IsDataModelChangingChangedMethod);
                _messenger?.Register(MessageTypeDefines.ConnectionQualityChanged, LogicConnectionQualityChangedMethod);

                _messenger?.RegisterRequest(MessageTypeDefines.LogicConnectionStateRequest, Logic_ConnectionStateRequestMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.ReinitRequestedToolParameterRequest, OnReinitRequestedToolParameterRequest);
                _messenger?.RegisterRequest(MessageTypeDefines.ReInitRebootRequestedRequest, OnReInitRebootRequestedRequest);
                _messenger?.RegisterRequest(MessageTypeDefines.ReInitRequestedRequest, OnReInitRequestedRequest);
                _messenger?.RegisterRequest(MessageTypeDefines.IsDeveloperModeChangedRequest, IsDeveloperModeChangedRequestMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.IsDebugModeChangedRequest, IsDebugModeChangedRequestMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.LogicConnectionQualityRequest, LogicConnectionQualityRequestMethod);

                // The same messenger, including null, is passed to each non-null manager, so the
                // managers always follow the logic's messenger.
                foreach (var manager in _managers)
                    if (manager != null)
                        manager.Messenger = _messenger;
            }
        }

        /// <summary>
        /// Answers true only when LogicConnectionQuality is Good. Any other state answers false,
        /// and a null request is ignored.
        /// </summary>
        private void LogicConnectionQualityRequestMethod(RequestMessageArgs<bool> obj)
        {
            obj?.AnswerMethod?.Invoke(LogicConnectionQuality == LogicConnectionQuality.Good);
        }

        private void IsDeveloperModeChangedRequestMethod(RequestMessageArgs<bool> obj)
        {
            obj?.AnswerMethod?.Invoke(IsDeveloperModeEnabled);
        }

        private void IsDebugModeChangedRequestMethod(RequestMessageArgs<bool> obj)
        {
            obj?.AnswerMethod?.Invoke(IsDebugModeEnabled);
        }

        /// <summary>
        /// A null message or a false value both count as Bad, so only an explicit true sets the
        /// quality to Good.
        /// </summary>
        private void LogicConnectionQualityChangedMethod(BoolMessageArgs obj)
        {
            LogicConnectionQuality = obj != null && obj.Value
                ? LogicConnectionQuality.Good
                : LogicConnectionQuality.Bad;
        }

        /// <summary>
        /// The progress header and message are set before the description is applied, so the user
        /// sees a wait text while the firmware device XML is handled. The method returns true only
        /// if the device XML manager exists and accepts the connection result's XML content.
        /// </summary>
        private bool ApplyConnectionResult(IConnectionResult connectionResult)
        {
            ConnectionProgressHeaderContainer.Value = Translation.LogicWaitForFirmwareApplyHeader;
            ConnectionProgressMessageContainer.Value = Translation.CmmtAsLogicPleaseWaitText;
            if (_deviceEngpXmlManager != null && _deviceEngpXmlManager.SetFirmwareDeviceXmlContent(connectionResult))
            {
                // The wait event is signalled on success and on failure alike, so a thread waiting
                // for the device XML is released in both cases. The return value tells the caller
                // which case happened.
                _waitForDeviceXmlEvent.Set();
                return true;
            }

            // The failure path, taken when the manager is null or rejects the content, shows an
            // information box logged at error level before the event is released.
            Messenger?.Send(MessageTypeDefines.ShowInfoBox,
                            new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Information,
                                                   "No valid description file",
                                                   "The device hat no valid description file! Connection could not be established. Your firmware maybe is to old for the device.",
                                                   LoggingLevel.Error,
                                                   "The device hat no valid description file!"));
            _waitForDeviceXmlEvent.Set();
            return false;
        }

        /// <summary>
        /// Answers the reboot-required parameter's value only while the device can be communicated
        /// with and the parameter has been resolved. In every other case it answers false rather
        /// than leaving the request unanswered.
        /// </summary>
        private void OnReInitRebootRequestedRequest(RequestMessageArgs<bool> requestMessageArgs)
        {
            if (CanCommunicateWithDevice && ReInitRebootRequestedToolParameter != null)
                requestMessageArgs.AnswerMethod(ReInitRebootRequestedToolParameter.GetAs<bool>());
            else
                requestMessageArgs.AnswerMethod(false);
        }

        private void OnReinitRequestedToolParameterRequest(RequestMessageArgs<IToolParameter> obj)
        {
            // Unlike UpdateLogicParameters, this passes true as the second argument to
            // GetToolParameter, so the answer is looked up here rather than taken from the cached
            // ReInitRequestedToolParameter.
            obj.AnswerMethod?.Invoke(GetToolParameter(ReInitIsRequestedParameterAddress, true));
        }

        private void IsDataModelChangingChangedMethod(BoolMessageArgs boolMessageArgs)
        {
            // The flag is stored so that ActiveUserUnitOnPropertyChanged can skip the full unit
            // recalculation while it is true.
            IsDataModelChangingChanged = boolMessageArgs.Value;
        }
        /// <summary>
        /// Written by the IsDataModelChangingChanged message and read before every full user unit
        /// update.
        /// </summary>
        public bool IsDataModelChangingChanged { get; set; }

        private void OnReInitRequestedRequest(RequestMessageArgs<bool> requestMessageArgs)
        {
            // Same rule as the reboot request: it answers true only when communication is
            // possible, the parameter exists and its value is true.
            if (CanCommunicateWithDevice && ReInitRequestedToolParameter != null)
                requestMessageArgs.AnswerMethod(ReInitRequestedToolParameter.GetAs<bool>());
            else
                requestMessageArgs.AnswerMethod(false);
        }

        /// <summary>
        /// Gets the drive components
        /// </summary>
        public IDriveComponents DriveComponents => _driveComponentsManager.DriveComponents;

        /// <summary>
        /// Gets the record table
        /// </summary>
        public IRecordTable RecordTable => _recordTableManager.RecordTable;

        /// <summary>
        /// Gets the transition table
        /// </summary>
        public ITransitionTable TransitionTable => _recordTableManager.TransitionTable;

        /// <summary>
        /// Gets the cam tables
        /// </summary>
        public IEnumerable<ICamTable> CamTables => _camTablesManager.CamTables;

        /// <summary>
        /// Gets the trace configuration
        /// </summary>
        public ITraceConfiguration TraceConfiguration => _traceConfigurationManager.TraceConfiguration;

        /// <summary>
        /// Gets the extended process data
        /// </summary>
        public IProcessChannelConfiguration ProcessChannelConfiguration => _extendedProcessDataManager.ProcessChannelConfiguration;

        /// <summary>
        /// Gets the RAW trace data
        /// </summary>
        public ITraceResults TraceResults => _traceResultsManager.TraceResults;

        /// <summary>
        /// Gets the closed loop table
        /// </summary>
        public IClosedLoopTable ClosedLoopTable => _closedLoopTableManager.ClosedLoopTable;

        /// <summary>
        /// Gets the parameter restrictions
        /// </summary>
        public IParameterRestrictionsManager ParameterRestrictionsManager => _parameterRestrictionsManager;

        /// <summary>
        /// Gets the data manager for data issues.
        /// </summary>
        public IDataIssueManager DataIssueManager => _dataIssueManager;

        /// <summary>
        /// Forwarded to the connection and options managers by the setter below.
        /// </summary>
        private IHostServicesProvider _hostServicesProvider;

        /// <summary>
        /// Gets or sets the provider for <see cref="IHostServices" /> instances.
        /// </summary>
        public IHostServicesProvider HostServicesProvider
        {
            get => _hostServicesProvider;
            set
            {
                // A null value is stored here but not forwarded. The two managers keep whatever
                // provider they were last given.
                _hostServicesProvider = value;
                if (value != null)
                {
                    _toolConnectionManager.HostServicesProvider = value;
                    _toolOptionsManager.HostServicesProvider = value;
                }
            }
        }

        public ITranslationContainer TranslationContainer { get; set; }

        public IEnumerable<ParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel
        {
            // Yields null while no data model is present.
            get { return DataModel?.ReadOnlyParameterAddressesNeededInProjectDataModel; }
        }

        /// <summary>
        /// Eventhandler when the logic connection state is asked
        /// </summary>
        private void Logic_ConnectionStateRequestMethod(RequestMessageArgs<LogicOnlineState> requestMessageArgs)
        {
            // A null request or a missing answer method is silently ignored.
            requestMessageArgs?.AnswerMethod?.Invoke(LogicOnlineState);
        }

        private void OnDataModelLoaded(MessageArgs obj)
        {
            // The lock guards _abgleichResult. It keeps the stored result from changing while its
            // parameters are replayed into the freshly loaded model.
            lock (_abgleichResultLock)
            {
                // The logic parameters are re-resolved first. The property setters then attach
                // their PropertyChanged handlers to the new model's parameters before the stored
                // values are applied.
                UpdateLogicParameters();
                if (_abgleichResult != null)
                {
                    // Each stored address and value pair is written into the new data model.
                    // Without this, values held before the reload would not reach the new model.
                    foreach (var abgleichParam in _abgleichResult.Parameters)
                    {
                        ApplyOnlineParameterValueToDataModel(abgleichParam.Key, abgleichParam.Value);
                    }
                }
            }

            // Live reading restarts only after the lock is released, and it is skipped when no
            // live mode manager exists.
            _liveModeManager?.RestartParameterReading();
        }

        private void UpdateLogicParameters()
        {
            // Each assignment goes through a property setter that detaches the handler from the
            // previous parameter and attaches it to the new one. A parameter that cannot be
            // resolved leaves the property null with no handler attached.
            ActiveUserUnit = GetToolParameter(ActiveUserUnitParameterAddress);
            NextUserUnit = GetToolParameter(NextUserUnitParameterAddress);
            GearRatioMotorSide = GetToolParameter(GearRatioMotorSideParameterAddress);
            GearRatioDrivingShaft = GetToolParameter(GearRatioDrivingShaftParameterAddress);
            FeedConstantNumerator = GetToolParameter(FeedNumeratorParameterAddress);
            FeedConstantDenominator = GetToolParameter(FeedDenomeratorParameterAddress);
            IsDeviceConfigured = GetToolParameter(DeviceConfiguredParameterAddress);
            // These reinit parameters are the values read by the reinit request handlers, so those
            // handlers answer false until this method has run and found them.
            ReInitRequestedToolParameter = GetToolParameter(ReInitIsRequestedParameterAddress);
            ReInitInProgressToolParameter = GetToolParameter(ReInitInProgressParameterAddress);
            ReInitRebootRequestedToolParameter = GetToolParameter(ReInitIsRebootRequiredParameterAddress);
            ReInitRequestedCounterToolParameter = GetToolParameter(ReInitRequestParameterAddress);
            ReInitFinishedCounterToolParameter = GetToolParameter(ReInitCounterParameterAddress);
        }

        private IToolParameter _nextUserUnit;

        /// <summary>
        /// Gets or sets the <see cref="IToolParameter"/> of the next user unit
        /// </summary>
        public IToolParameter NextUserUnit
        {
            // The getter returns the parameter as last assigned, which UpdateLogicParameters sets
            // after each data model load.
            get { return _nextUserUnit; }
            set
            {
                // Unsubscribing the previous parameter first ensures a replaced parameter can no
                // longer trigger this handler.
                if (_nextUserUnit != null)
                    _nextUserUnit.PropertyChanged -= NextUserUnitOnPropertyChanged;

                _nextUserUnit = value;

                if (_nextUserUnit != null)
                    _nextUserUnit.PropertyChanged += NextUserUnitOnPropertyChanged;
            }
        }

        private void NextUserUnitOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        private void IsDeviceConfiguredOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private IToolParameter _activeUserUnit;

        /// <summary>
        /// Gets or sets the <see cref="IToolParameter"/> of the active user unit
        /// </summary>
        public IToolParameter ActiveUserUnit
        {
            // Changes to this parameter drive unit selection on the data model through
            // ActiveUserUnitOnPropertyChanged.
            get { return _activeUserUnit; }
            set
            {
                // The old parameter is detached before replacement, so only the current active
                // user unit parameter can trigger unit selection.
                if (_activeUserUnit != null)
                    _activeUserUnit.PropertyChanged -= ActiveUserUnitOnPropertyChanged;

                _activeUserUnit = value;

                if (_activeUserUnit != null)
                    _activeUserUnit.PropertyChanged += ActiveUserUnitOnPropertyChanged;
            }
        }

        private IToolParameter _gearRatioMotorSide;

        /// <summary>
        /// Gets or sets the <see cref="IToolParameter"/> of the motor side gear ratio 
        /// </summary>
        public IToolParameter GearRatioMotorSide
        {
            get { return _gearRatioMotorSide; }
            set
            {
                // All four gear and feed parameters share UpdateUserUnitConverterOnly as their
                // change handler, so a change to any one of them is handled the same way.
                if (_gearRatioMotorSide != null)
                    _gearRatioMotorSide.PropertyChanged -= UpdateUserUnitConverterOnly;

                _gearRatioMotorSide = value;

                if (_gearRatioMotorSide != null)
                    _gearRatioMotorSide.PropertyChanged += UpdateUserUnitConverterOnly;
            }
        }

        private IToolParameter _gearRatioDrivingShaft;

        /// <summary>
        /// Gets or sets the <see cref="IToolParameter"/> of the driving shaft side gear ratio 
        /// </summary>
        public IToolParameter GearRatioDrivingShaft
        {
            get { return _gearRatioDrivingShaft; }
            set
            {
                // Same detach-then-attach pattern as the motor side gear ratio, using the shared
                // handler.
                if (_gearRatioDrivingShaft != null)
                    _gearRatioDrivingShaft.PropertyChanged -= UpdateUserUnitConverterOnly;

                _gearRatioDrivingShaft = value;

                if (_gearRatioDrivingShaft != null)
                    _gearRatioDrivingShaft.PropertyChanged += UpdateUserUnitConverterOnly;
            }
        }

        private IToolParameter _feedConstantNumerator;

        /// <summary>
        /// Gets or sets the <see cref="IToolParameter"/> of the feed constant numerator
        /// </summary>
        public IToolParameter FeedConstantNumerator
        {
            get { return _feedConstantNumerator; }
            set
            {
                // Same detach-then-attach pattern, using the shared handler.
                if (_feedConstantNumerator != null)
                    _feedConstantNumerator.PropertyChanged -= UpdateUserUnitConverterOnly;

                _feedConstantNumerator = value;

                if (_feedConstantNumerator != null)
                    _feedConstantNumerator.PropertyChanged += UpdateUserUnitConverterOnly;
            }
        }

        private IToolParameter _feedConstantDenominator;

        /// <summary>
        /// Gets or sets the <see cref="IToolParameter"/> of the feed constant denominator
        /// </summary>
        public IToolParameter FeedConstantDenominator
        {
            get { return _feedConstantDenominator; }
            set
            {
                // Same detach-then-attach pattern, using the shared handler.
                if (_feedConstantDenominator != null)
                    _feedConstantDenominator.PropertyChanged -= UpdateUserUnitConverterOnly;

                _feedConstantDenominator = value;

                if (_feedConstantDenominator != null)
                    _feedConstantDenominator.PropertyChanged += UpdateUserUnitConverterOnly;
            }
        }

        private void ActiveUserUnitOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A full update is considered for an empty property name while the data tree is
            // Online, or for a ProjectValue change in any state. For example, an empty name while
            // the tree is Online qualifies, while an empty name in any other state does not.
            if ((Equals(DataModelRequestDelegate?.Invoke()?.DataTreeState, DataState.Online)
                 && propertyChangedEventArgs.PropertyName == "")
                || Equals(propertyChangedEventArgs.PropertyName, "ProjectValue"))
            {
                // Even when the change qualifies, the full update is skipped while DontUpdateUnits
                // or IsDataModelChangingChanged is set. In that case control falls through to the
                // selection without calculation below instead of returning.
                if (!DontUpdateUnits && !IsDataModelChangingChanged)
                {
                    UpdateActiveUserUnit();
                    return;
                }
            }

            // This branch handles an empty name, a suppressed or non-online ProjectValue change,
            // and any OnlineValue or SavedValue change. For example, OnlineValue changing while
            // online fails the first test and lands here. Any other property name is ignored.
            if (propertyChangedEventArgs.PropertyName == ""
                || Equals(propertyChangedEventArgs.PropertyName, "ProjectValue")
                || Equals(propertyChangedEventArgs.PropertyName, "OnlineValue")
                || Equals(propertyChangedEventArgs.PropertyName, "SavedValue"))
            {
                SetUserUnitWithoutCalculation();
            }
        }

        private void SetUserUnitWithoutCalculation()
        {
            // The flag is raised only for the duration of the data model call, which marks that
            // the unit is being switched without recalculating values.
            _unitIsChangingInOnlineState = true;

            var userUnitConverter = CreateUserUnitConverter();
            // The active unit's value is passed as an EnumEntry. If it holds some other type, null
            // is passed. Nothing is done when no data model is returned.
            DataModelRequestDelegate?.Invoke()?.SelectUnitWithoutCalculation(userUnitConverter, _activeUserUnit.ObjectValue as EnumEntry);

            _unitIsChangingInOnlineState = false;
        }

        /// <summary>
        /// Updates the active user unit based on the other units
        /// </summary>
        public void UpdateActiveUserUnit()
        {
            // Builds a fresh converter on each call. The data model then selects the active unit
            // with calculation, unlike SetUserUnitWithoutCalculation. Nothing happens if the
            // delegate or the data model it returns is null.
            var userUnitConverter = CreateUserUnitConverter();
            DataModelRequestDelegate?.Invoke()?.SelectUnit(userUnitConverter, _activeUserUnit.ObjectValue as EnumEntry);
        }
    }
}
