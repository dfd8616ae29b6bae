/*
 * Drives the connected device and reports the logic's connection state. Device commands go through
 * the object returned by CommunicationRequestDelegate. Each command first checks
 * CanCommunicateWithDevice and, when that is false, calls the callback straight away with a
 * failure value. Disconnect runs a fixed order of steps: suspend manager events, optionally flush
 * the data model tool file and stop live reading, close the progress dialog, disconnect the link,
 * then notify the connection manager. The LogicOnlineState setter pauses component updates, issue
 * reporting and formulas while the data tree switches state, then resumes them in reverse order
 * and publishes the change through the Messenger.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Logic.TimeMeasureInformationHandler;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using Zallevia.Tool.Drives.LogicBase.LiveModeHandler;
using Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        public bool Disconnect(bool hardDisconnect = false, bool closeCurrentProgressDialog = true)
        {
            // Manager events are suspended first so the steps below do not raise change
            // notifications while the connection is being taken down.
            SuspendEventingOfManagers();

            // Set before any teardown so later handlers can tell a user-requested disconnect from
            // a lost connection.
            UserTriggerdDisconnect = true;

            // A hard disconnect skips the file write and the stopping of live reads and goes
            // straight to breaking the link.
            if (!hardDisconnect)
            {
                // allow connection manager to prepare things for disconnection
                _connectionManager?.PreDisconnectionCleanup();

                // The event starts unsignalled and is set by the write callback, turning the
                // asynchronous write into a bounded blocking wait.
                ManualResetEvent waitForWriteDataModelToolFileToDevice = new ManualResetEvent(false);
                WriteDataModelToolFileToDevice((x) =>
                    {
                        try
                        {
                            // The callback can arrive after the wait below has timed out and the
                            // event has been disposed; the ObjectDisposedException is swallowed so
                            // a late completion cannot throw on the communication thread.
                            waitForWriteDataModelToolFileToDevice.Set();
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                    });

                // Waits at most 1000 * 5 = 5000 ms; if the write has not finished by then,
                // disconnection goes ahead anyway.
                waitForWriteDataModelToolFileToDevice.WaitOne(1000 * 5);
                waitForWriteDataModelToolFileToDevice.Dispose();

                // Parameter and diagnosis polling are stopped only after the file write, so the
                // write is not competing with live reads.
                _liveModeManager?.StopParameterReading();
                _liveModeManager?.StopDiagnosisReading();
            }

            // The progress dialog is marked complete only when the caller asks for it and a
            // container exists.
            if (HasConnectionProgressCompletedContainer != null && closeCurrentProgressDialog)
            {
                HasConnectionProgressCompletedContainer.HasCompleted = true;
            }

            // If the delegate, its result or its Connection is null, the chain yields null and the
            // ?? makes the result true, so the local teardown below still runs.
            bool result = CommunicationRequestDelegate?.Invoke()?.Connection?.Disconnect() ?? true;
            if (result)
            {
                // The connection manager and DisconnectedFromDevice are told only when the link
                // reports success; on false the method returns false and the logic keeps its
                // current state apart from the suspended events and the flag set above.
                _connectionManager?.OnDisconnecting();

                DisconnectedFromDevice(closeCurrentProgressDialog);
            }
            return result;
        }

        /// <summary>
        /// Reads one parameter back from the device and writes its value into the data model,
        /// keeping the address on the ignore list for the whole round trip.
        /// </summary>
        internal void UpdateSingleParameterFromDeviceToDataModel(ParameterAddress address, int delay, Action<bool> callback = null)
        {
            // While the address is on the ignore list, the read below is not competing with other
            // handling of that same address; the address is removed again in the read callback.
            AddToIgnoreList(address);

            // Blocks the calling thread for delay milliseconds before the read is issued; it does
            // not yield, so calling this on a UI thread freezes it for that time.
            Task.Delay(delay).Wait();

            ReadParameterFromDeviceAsync(GetToolParameter(address, true), (result) =>
               {
                   // Only the first returned key/value pair is used; when the result or its
                   // Parameters is null, nothing is applied to the data model.
                   var kvp = result?.Parameters?.FirstOrDefault();
                   if (kvp != null)
                   {
                       ApplyOnlineParameterValueToDataModel(kvp.Value.Key, kvp.Value.Value);
                   }

                   // Success means only that a result came back, not that a value was applied; the
                   // callback runs before the address leaves the ignore list.
                   callback?.Invoke(result != null);

                   RemoveFromIgnoreList(address);
               }, true);
        }

        /// <summary>
        /// Requests a stop of the motor.
        /// </summary>
        public void RequestStopAsync(Action<bool> callback)
        {
            // Both values are passed to the device as zero; what zero means for the stop is
            // decided by the Movement implementation.
            const float deceleration = 0;
            const float jerk = 0;
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Movement?.Stop(deceleration, jerk, callback);
            }
            else
            {
                callback?.Invoke(false);
            }
        }


        public void EngageHoldingBrake(EnumEntry brakeSelector, Action<bool> callback)
        {
            if (CanCommunicateWithDevice && brakeSelector != null)
            {
                // The brake selector's index chooses which brake, and the index of
                // BrakeClosedEnumEntry is the requested state; a null selector fails through the
                // else branch.
                CommunicationRequestDelegate?.Invoke()?.Movement?.HoldingBrake((uint)brakeSelector.Index, (uint)BrakeClosedEnumEntry.Index, callback);
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void DisengageHoldingBrake(EnumEntry brakeSelector, Action<bool> callback)
        {
            if (CanCommunicateWithDevice && brakeSelector != null)
            {
                // Same call as EngageHoldingBrake, but with the index of BrakeOpenedEnumEntry as
                // the requested state.
                CommunicationRequestDelegate?.Invoke()?.Movement?.HoldingBrake((uint)brakeSelector.Index, (uint)BrakeOpenedEnumEntry.Index, callback);
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void SaveOffsetToEncoder(Action<IDataExchangeResult> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DeviceControl?.SaveOffsetToEncoder(callback);
            }
            else
            {
                // Without a usable connection the callback gets null instead of a data-exchange
                // result, so callers must treat null as failure.
                callback?.Invoke(null);
            }
        }

        public void RemoveParameterSet(ushort requestedSlotIndex, Action<MethodReturnCode> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // Without a usable connection the callback gets MethodReturnCode.Error, matching
                // RemoveApplicationInformation below.
                CommunicationRequestDelegate?.Invoke().Parameterisation?.RemoveParameterSet(requestedSlotIndex, callback);
            }
            else
            {
                callback?.Invoke(MethodReturnCode.Error);
            }
        }

        public void RemoveApplicationInformation(ushort requestedSlotIndex, Action<MethodReturnCode> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke().Parameterisation?.RemoveApplicationInformation(requestedSlotIndex, callback);
            }
            else
            {
                callback?.Invoke(MethodReturnCode.Error);
            }
        }

        public void StartHoming(EnumEntry method, Action<bool> callback)
        {
            // The homing method is accepted only when its parent enum has Id 1035 and
            // communication is possible; a null method or any other parent goes to the failure
            // callback without touching the device.
            if (method != null && method.Parent.Id == 1035 && CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Movement?.StartHoming(method.Index, callback);
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void StartRecord(int index, Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // The first argument is passed as the constant 1, and index selects the record to
                // start.
                CommunicationRequestDelegate?.Invoke()?.Movement?.StartRecord(1, index, (x) =>
                   {
                       // After the device answers, the current record index is re-read so the data
                       // model follows the device; this read has no callback and is not awaited,
                       // so the caller's callback can run before the new index arrives.
                       ReadParameterFromDeviceAsync(GetToolParameter(CurrentRecordIndexParameterAddress, true), null, true);
                       callback?.Invoke(x);
                   });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void SetClosedLoopSetByDevice(Action<bool> callback, uint id, float transitionTime = 2f)
        {
            if (CanCommunicateWithDevice)
            {
                // Delegates to the closed-loop table manager; transitionTime defaults to 2 when
                // the caller omits it.
                _closedLoopTableManager.SetClosedLoopSetByDevice(callback, id, transitionTime);
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void JogLeft(Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // Jogging in the negative direction uses the MM_NEGATIVE index; JogRight and
                // JogStop differ only in using MM_POSITIVE and MM_NULL.
                CommunicationRequestDelegate?.Invoke()?.Movement?.Jog((uint)MM_NEGATIVE.Index, (x)=>
                {
                    callback?.Invoke(x);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void JogRight(Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Movement?.Jog((uint)MM_POSITIVE.Index, (x) =>
                {
                    callback?.Invoke(x);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void JogStop(Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Movement?.Jog((uint)MM_NULL.Index, (x) =>
                {
                    callback?.Invoke(x);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void SingleStepLeft(long distance, float velocity, Action<bool> callback)
        {
            // A left step is the same relative move as a right step with the sign flipped:
            // distance 500 becomes a target of -500 relative to the actual position.
            long relativeTargetPosition = -distance;
            float maximumVelocity = velocity;
            float accelerationJog = 0;

            var parameter = GetToolParameter(DefaultValueMaximumSpeedParameterAddress, true);
            // Acceleration, delay and jerk come from the default-value parameters in the data
            // model; any missing parameter gives 0 for that value. Velocity comes from the caller
            // and the jog acceleration is fixed at 0.
            float acceleration = GetToolParameter(DefaultValueMaximumAccelerationParameterAddress, true)?.GetAs<float>() ?? 0;
            float delay = GetToolParameter(DefaultValueMaximumDelayParameterAddress, true)?.GetAs<float>() ?? 0;
            float jerk = GetToolParameter(DefaultValueMaximumJerkParameterAddress, true)?.GetAs<float>() ?? 0;

            if (CanCommunicateWithDevice)
            {
                // MM_RELATIVE_ACTUAL_POSITION makes the target an offset from the current position
                // rather than an absolute coordinate.
                CommunicationRequestDelegate?.Invoke()?.Movement?.StartPositionSet((uint)MM_RELATIVE_ACTUAL_POSITION.Index, relativeTargetPosition, accelerationJog, maximumVelocity, acceleration, delay, jerk, (x) =>
                 {
                     callback?.Invoke(x);
                 });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void SingleStepRight(long distance, float velocity, Action<bool> callback)
        {
            // Unlike SingleStepLeft, the distance is used unchanged: 500 stays 500.
            long relativeTargetPosition = distance;
            float maximumVelocity = velocity;
            float accelerationJog = 0;

            var parameter = GetToolParameter(DefaultValueMaximumSpeedParameterAddress, true);
            float acceleration = GetToolParameter(DefaultValueMaximumAccelerationParameterAddress, true)?.GetAs<float>() ?? 0;
            float delay = GetToolParameter(DefaultValueMaximumDelayParameterAddress, true)?.GetAs<float>() ?? 0;
            float jerk = GetToolParameter(DefaultValueMaximumJerkParameterAddress, true)?.GetAs<float>() ?? 0;

            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Movement?.StartPositionSet((uint)MM_RELATIVE_ACTUAL_POSITION.Index, relativeTargetPosition, accelerationJog, maximumVelocity, acceleration, delay, jerk, (x) =>
                 {
                     callback?.Invoke(x);
                 });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Absolute move to targetPosition at the given velocity. The profile values are taken the
        /// same way as in the single-step methods, and MM_ABSOLUTE_POSITION is used as the
        /// positioning mode.
        /// </summary>
        public void MoveToTargetPosition(long targetPosition, float velocity, Action<bool> callback)
        {

            long absolutTargetPosition = targetPosition;
            float maximumVelocity = velocity;
            float accelerationJog = 0;

            var parameter = GetToolParameter(DefaultTargetSpeedParameterAddress, true);
            float acceleration = GetToolParameter(DefaultValueMaximumAccelerationParameterAddress, true)?.GetAs<float>() ?? 0;
            float delay = GetToolParameter(DefaultValueMaximumDelayParameterAddress, true)?.GetAs<float>() ?? 0;
            float jerk = GetToolParameter(DefaultValueMaximumJerkParameterAddress, true)?.GetAs<float>() ?? 0;

            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Movement?.StartPositionSet((uint)MM_ABSOLUTE_POSITION.Index, absolutTargetPosition, accelerationJog, maximumVelocity, acceleration, delay, jerk, (x) =>
               {
                   callback?.Invoke(x);
               });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void ExecuteAutotuningAlgorithm(Action<bool> callback)
        {
            try
            {
                // With no callback the method returns without sending anything, so the algorithm
                // is started only when a caller is waiting for the result.
                if (callback == null) return;
                if (CanCommunicateWithDevice)
                {
                    CommunicationRequestDelegate?.Invoke()?.Movement?.Autotuning((uint)ATUN_ALGORITHM.Index, callback);
                }
                else
                {
                    callback?.Invoke(false);
                }
            }
              catch (Exception e)
            {
                // Any exception during the request is published as a communication error and
                // turned into a failed callback instead of reaching the caller.
                Messenger?.Send(MessageTypeDefines.CommunicationErrorDetected, new TextMessageArgs("Failed to start autotuning algorithm. " + e.Message, LoggingLevel.Error, "Failed to start autotuning algorithm. " + e.Message));
                callback?.Invoke(false);
            }
        }

        public void ExecuteAutotuningTestRun(Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // Same Autotuning call as the algorithm run but with ATUN_TEST; unlike that
                // method, it has no exception handling and still sends the command when callback
                // is null.
                CommunicationRequestDelegate?.Invoke()?.Movement?.Autotuning((uint)ATUN_TEST.Index, callback);
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void AssignAutotuningParameters(Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                // ATUN_ASSIGN selects the assign step of autotuning; the call is otherwise
                // identical to the test run.
                CommunicationRequestDelegate?.Invoke()?.Movement?.Autotuning((uint)ATUN_ASSIGN.Index, callback);
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Gets the connection handler of this drive.
        /// </summary>
        public IConnectionHandler ConnectionHandler
        {
            // Returns the connection manager through its IConnectionHandler interface, so it is
            // null until that manager exists.
            get { return _connectionManager; }
        }

        public ObservableCollection<IBusConnector> BusConnectors { get; set; }


        /// <summary>
        /// Gets or sets whether the logic is online or offline.
        /// </summary>
        public LogicOnlineState LogicOnlineState
        {
            get { return _logicOnlineState; }
            set
            {
                // Setting the same state again does nothing: the managers are not toggled and no
                // message is sent.
                if (_logicOnlineState == value)
                {
                    return;
                }

                LogicOnlineState oldValue = _logicOnlineState;
                _logicOnlineState = value;

                if (_logicOnlineState == LogicOnlineState.Online)
                {
                    // Each manager gets its own token, and the same token is handed back on enable
                    // so each manager can match the enable to its own disable.
                    var updateToken = new DisableStateToken();
                    var issueReportingToken = new DisableStateToken();
                    var formulasToken = new DisableStateToken();

                    _driveComponentsManager?.DisableUpdates(updateToken);
                    _dataIssueManager?.DisableIssueReporting(issueReportingToken);
                    _formulasManager?.DisableFormulas(formulasToken);

                    DataModel?.SetDataTreeState(DataState.Online);
                    // The user unit converter is rebuilt after the data tree state changes, so
                    // conversions follow the new state.
                    DataModel?.UpdateOnlyUserUnitConverter(CreateUserUnitConverter());

                    // Writes 4 into the internal calculation-status parameter, only on the way
                    // online and while formulas are still disabled.
                    GetToolValue(CalculationStatusInternalParameterAddress)?.SetAs(4);

                    // Re-enabled in the reverse order of disabling: formulas first, then issue
                    // reporting, then component updates.
                    _formulasManager?.EnableFormulas(formulasToken);
                    _dataIssueManager?.EnableIssueReporting(issueReportingToken);
                    _driveComponentsManager?.EnableUpdates(updateToken);
                    // Going online sets the quality to Configured and going offline sets it to
                    // Invalid; each assignment goes through the LogicConnectionQuality setter and
                    // can send its own message before the online-state message.
                    LogicConnectionQuality = LogicConnectionQuality.Configured;
                }
                else if (_logicOnlineState == LogicOnlineState.Offline)
                {
                    var updateToken = new DisableStateToken();
                    var issueReportingToken = new DisableStateToken();
                    var formulasToken = new DisableStateToken();

                    _driveComponentsManager?.DisableUpdates(updateToken);
                    _dataIssueManager?.DisableIssueReporting(issueReportingToken);
                    _formulasManager?.DisableFormulas(formulasToken);

                    DataModel?.SetDataTreeState(DataState.Offline);
                    DataModel?.UpdateOnlyUserUnitConverter(CreateUserUnitConverter());

                    _formulasManager?.EnableFormulas(formulasToken);
                    _dataIssueManager?.EnableIssueReporting(issueReportingToken);
                    _driveComponentsManager?.EnableUpdates(updateToken);
                    LogicConnectionQuality = LogicConnectionQuality.Invalid;
                }

                // Sent for every real change, including any state other than Online or Offline,
                // and carries both the old and the new value.
                Messenger?.Send(MessageTypeDefines.LogicConnectionStateChanged,
                       new ChangedDataMessageArgs<LogicOnlineState>(oldValue, _logicOnlineState, LoggingLevel.Debug, "Logic_ConnectionStateChanged"));
            }
        }

        /// <summary>
        /// Gets or sets the quality of the connection.
        /// </summary>
        public LogicConnectionQuality LogicConnectionQuality
        {
            get { return _logicConnectionQuality; }
            set
            {
                // Only a real change is stored and announced, so repeated assignments of the same
                // quality send no message.
                if (_logicConnectionQuality == value)
                {
                    return;
                }

                _logicConnectionQuality = value;

                Messenger?.Send(MessageTypeDefines.LogicConnectionQualityChanged,
                    new DataMessageArgs<LogicConnectionQuality>(_logicConnectionQuality, LoggingLevel.Info, string.Empty));
            }
        }

        #region ReInit

        public IToolParameter ReInitRequestedCounterToolParameter { get; set; }

        public IToolParameter ReInitFinishedCounterToolParameter { get; set; }

        /// <summary>
        /// Thin wrapper over _isReInitSent; it has no change check and sends no message.
        /// </summary>
        public bool ReInitWasSent
        {
            get { return _isReInitSent; }
            set { _isReInitSent = value; }
        }

        #endregion

        /// <summary>
        /// Sets/Gets the developer mode of the logic such that all parts of the tool can react in their own.
        /// This is the variant set by the test database.
        /// </summary>
        public bool IsDeveloperModeEnabledByTestDatabase
        {
            get { return _isDeveloperModeEnabledByTestDatabase; }
            set
            {
                // No equality check: every assignment sends DeveloperModeChanged, even when the
                // value stays the same.
                _isDeveloperModeEnabledByTestDatabase = value;

                // The message carries the combined IsDeveloperModeEnabled value, so turning this
                // source off still reports true while the plugin source is on.
                Messenger?.Send(MessageTypeDefines.DeveloperModeChanged, new BoolMessageArgs(IsDeveloperModeEnabled, LoggingLevel.Info, "Developer Mode changed."));
            }
        }

        public virtual bool IsDeveloperModeEnabled
        {
            // Developer mode is on when either source enables it; derived classes may override
            // this rule.
            get { return IsDeveloperModeEnabledPlugin || IsDeveloperModeEnabledByTestDatabase; }
        }

        /// <summary>
        /// Sets/Gets the developer mode of the logic such that all parts of the tool can react in their own.
        /// This is the plugin based one.
        /// </summary>
        public bool IsDeveloperModeEnabledPlugin
        {
            get { return _isDeveloperModeEnabledPlugin; }
            set
            {
                _isDeveloperModeEnabledPlugin = value;

                // Like the test-database setter, it sends the combined value on every assignment.
                Messenger?.Send(MessageTypeDefines.DeveloperModeChanged, new BoolMessageArgs(IsDeveloperModeEnabled, LoggingLevel.Info, "Developer Mode changed."));
            }
        }

        public virtual bool IsDebugModeEnabled
        {
            get { return _isDebugModeEnabled; }
            set
            {
                _isDebugModeEnabled = value;
                // Unlike developer mode, the message carries this flag's own value, and it too is
                // sent on every assignment.
                Messenger?.Send(MessageTypeDefines.DebugModeChanged, new BoolMessageArgs(_isDebugModeEnabled, LoggingLevel.Info, "Debug Mode changed."));
            }
        }

        /// <summary>
        /// Gets the manager for formulas
        /// </summary>
        public IFormulasManager FormulasManager { get { return _formulasManager; } }

        /// <summary>
        /// Gets the manager for the measure information (start/end)
        /// </summary>
        public ITimeMeasureInformationManager TimeMeasureInformationManager { get { return _timeMeasureInformationManager; } }

        public bool UnsavedChangesToDeviceDetected
        {
            get { return _unsavedChangesToDeviceDetected; }
            private set
            {
                // Only this class can set the flag, and every assignment sends a message, whether
                // or not the value changed.
                _unsavedChangesToDeviceDetected = value;
                Messenger?.Send(MessageTypeDefines.UnsavedChangesToDeviceDetectedChanged, new BoolMessageArgs(_unsavedChangesToDeviceDetected, LoggingLevel.Debug, "UnsavedChangesToDeviceDetected"));
            }
        }

        /// <summary>
        /// Tears down the logic: disposes every manager, unregisters from the shared drive
        /// component service, cleans up communication and then the data model.
        /// </summary>
        public void CleanUp()
        {
            if (_managers != null)
            {
                foreach (IManager manager in _managers)
                {
                    // Null entries in the manager list are skipped.
                    manager?.Dispose();
                }
            }

            Zallevia.Tool.Drives.LogicBase.DriveComponents.DriveComponentService.Current.RemoveRegisteredLogic(this);

            CommunicationRequestDelegate?.Invoke()?.CleanUp();

            // DontUpdateUnits is true only while the data model is being cleaned up, so unit
            // updates are held back during that cleanup and allowed again afterwards.
            DontUpdateUnits = true;

            DataModel?.CleanUp();

            DontUpdateUnits = false;
        }

        public bool FirstSetupWizardActive { get; set; }

        protected TextValueContainer ConnectionProgressHeaderContainer
        {
            get { return _connectionProgressHeaderContainer; }
        }

        protected TextValueContainer ConnectionProgressMessageContainer
        {
            get { return _connectionProgressMessageContainer; }
        }

        /// <summary>
        /// Disconnect sets HasCompleted on this container to close the progress dialog when asked.
        /// </summary>
        protected HasCompletedContainer HasConnectionProgressCompletedContainer
        {
            get { return _hasConnectionProgressCompletedContainer; }
        }

        public PhysicalUnitDefinition GetActualPhysicalUnitDefinitionForPhysicalQuantity(IPhysicalQuantity physicalQuantity)
        {
            // Returns null when no data model is set; otherwise the data model decides the result.
            return DataModel?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity);
        }

        public string GetDefaultDeviceXmlFirmwareVersion()
        {
            // Returns null when no data model is set.
            return DataModel?.GetDefaultDeviceXmlFirmwareVersion();
        }

        public ParameterGroupManager ParameterGroupManager { get { return _parameterGroupManager; } }

        public ILiveModeManager LiveModeManager { get { return _liveModeManager; } }
    }
}
