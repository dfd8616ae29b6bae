/*
 * Prepares the shared drive logic after a project is loaded or pasted and, in
 * SyncProjectDataToDevice, pushes project data to a connected device. The sync reads the unit,
 * feed-constant and gear-ratio parameters. From the reinit counters and the reinit-creating
 * parameters it decides whether the device must reinitialise, and it may first ask the user to
 * force master control. It then writes the unit-related parameters, waits for a reinit, checks
 * that the device's active user unit matches the project and copies the whole project. Each
 * asynchronous step is made blocking with wait handles, so the sync runs on its calling thread and
 * calls the caller's callback only when it reaches its end.
 */
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.ConnectionHandler;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.LogicBase.Helper;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic
    {
        #region IService

        /// <summary>
        /// After a project load, refreshes the project parameter and tool-value sets from the saved
        /// copy, and also the online sets when the tree holds online data. This runs while updates,
        /// issue reporting and formulas are suspended, and the method then rebuilds the user-unit
        /// converter.
        /// </summary>
        public void PostpareLoad()
        {
            // Stays set for the whole copy below and is cleared only after all three managers have
            // been enabled again.
            DontUpdateUnits = true;

            // Each manager gets its own token, and the same instance is handed back to the
            // matching Enable call below. The managers are null-checked, so a missing manager just
            // skips its step.
            DisableStateToken nextUserUnitStateToken = new DisableStateToken();
            DisableStateToken reportStackToken = new DisableStateToken();
            DisableStateToken formulasToken = new DisableStateToken();

            // Suspended in the order units, issues, formulas and resumed below in the reverse
            // order, so the suspensions nest.
            _driveComponentsManager?.DisableUpdates(nextUserUnitStateToken);
            _dataIssueManager?.DisableIssueReporting(reportStackToken);
            _formulasManager?.DisableFormulas(formulasToken);

            // The data model is fetched afresh through the delegate for every call. If the
            // delegate or its result is null, the comparison fails and nothing is copied, and any
            // state other than Project or ProjectWithOnline also copies nothing.
            if (Equals(DataModelRequestDelegate?.Invoke()?.DataTreeState, DataState.Project))
            {
                DataModelRequestDelegate?.Invoke()?.CopySavedToProjectParameters();
                DataModelRequestDelegate?.Invoke()?.CopySavedToolValuesToProjectToolValues();
            }
            else if (Equals(DataModelRequestDelegate?.Invoke()?.DataTreeState, DataState.ProjectWithOnline))
            {
                DataModelRequestDelegate?.Invoke()?.CopySavedToProjectParameters();
                DataModelRequestDelegate?.Invoke()?.CopySavedToolValuesToProjectToolValues();
                // The order saved to project, then project to online, matters here: the online set
                // receives the project values that were just refreshed from the saved copy, not
                // the stale ones.
                DataModelRequestDelegate?.Invoke()?.CopyProjectToOnlineParameters();
                DataModelRequestDelegate?.Invoke()?.CopyProjectToolValuesToOnlineToolValues();
            }

            _formulasManager?.EnableFormulas(formulasToken);
            _dataIssueManager?.EnableIssueReporting(reportStackToken);
            _driveComponentsManager?.EnableUpdates(nextUserUnitStateToken);

            DontUpdateUnits = false;

            // Built only after the flag is cleared and all managers are active again, and passed
            // to the data model as the only update.
            var userUnitConverter = CreateUserUnitConverter();
            DataModelRequestDelegate?.Invoke()?.UpdateOnlyUserUnitConverter(userUnitConverter);
        }

        /// <summary>
        /// A paste needs no copy between data sets; it only rebuilds the user-unit converter and
        /// hands it to the data model, like the last step of PostpareLoad.
        /// </summary>
        public void PostparePaste()
        {
            var userUnitConverter = CreateUserUnitConverter();
            DataModelRequestDelegate?.Invoke()?.UpdateOnlyUserUnitConverter(userUnitConverter);
        }

        /// <summary>
        /// Blocks its caller until the sync finishes or aborts. The callback runs at the end of a
        /// successful pass and is skipped on the early returns after a disconnect, while the
        /// reinit-failure path passes it on to a new sync run.
        /// </summary>
        public void SyncProjectDataToDevice(Action callback = null)
        {
            // Issue reporting stays off for the sync. The early exits after the power-stage
            // dialog, after a failed master-control request and after a failed reinit request
            // re-enable it with this token before returning, as does the normal end.
            DisableStateToken reportStackToken = new DisableStateToken();

            _dataIssueManager?.DisableIssueReporting(reportStackToken);

            UpdateLogicParameters();

            // Reads the five unit parameters from the device, not silently, so their online values
            // logged and compared below are current.
            ReadParametersFromDeviceSync(new[]
            {
                ActiveUserUnit,
                FeedConstantNumerator,
                FeedConstantDenominator,
                GearRatioMotorSide,
                GearRatioDrivingShaft,
            }, silent: false);


            // Time is written in 12-hour form with milliseconds.
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ActiveUserUnit Read: {ActiveUserUnit.BindableValueText}");

            // Stopping first replaces any cyclic read already running. The four reinit parameters
            // are then polled with interval argument 1, and each result goes to
            // ReadParametersResultCallback. On the successful path the polling is stopped again
            // before the full project copy.
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StopCyclicParametersRead2();
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StartCyclicParametersRead2(new List<IToolParameter>
            {
                ReInitRequestedToolParameter,
                ReInitInProgressToolParameter,
                ReInitRequestedCounterToolParameter,
                ReInitFinishedCounterToolParameter,
            }, 1, ReadParametersResultCallback);

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} SyncProjectDataToDevice");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} --------------------------------------------------------------------------------------------------");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ActiveUserUnit in Project: {ActiveUserUnit.ProjectValue}, in Device {ActiveUserUnit.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} NextUserUnit in Project: {NextUserUnit.ProjectValue}, in Device: {NextUserUnit.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} axisFeedConstantNumerator in Project {FeedConstantNumerator.ProjectValue}, in Device: {FeedConstantNumerator.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} axisFeedConstantDenominator in Project {FeedConstantDenominator.ProjectValue}, in Device: {FeedConstantDenominator.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} gearRatioMotorSide in Project {GearRatioMotorSide.ProjectValue}, in Device: {GearRatioMotorSide.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} gearRatioDrivingShaft in Project {GearRatioDrivingShaft.ProjectValue}, in Device: {GearRatioDrivingShaft.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} --------------------------------------------------------------------------------------------------");

            // Collects from GetDataList(true) the parameters that would make the device
            // reinitialise when written. A non-empty result sets reInitNeeded, and a null result
            // counts as not needed because the Count check uses ?., so it compares null with 0 and
            // yields false.
            var reInitNeededRelatedParameters = GetAllReInitCreatingParametersOnWriteToDevice(GetDataList(true));

            // Second reinit trigger, computed once and used both for the master-control decision
            // and later to decide whether to request a reinit and wait for it.
            bool userUnitChangeNeededByFormulaValueChanges = IsReInitNeededByUserUnitCalculationOperands();

            var reInitNeeded = reInitNeededRelatedParameters?.Count > 0;

            // One of the conditions that must all hold before the user is asked to force master
            // control.
            var hasAnyBodyPowerStage = _connectionManager.GetHasAnyBodyPowerStageWhilePlugInIsNotFullyConnected();

            ReadParametersFromDeviceSync(new List<IToolParameter>
            {
                ReInitRequestedCounterToolParameter,
                ReInitFinishedCounterToolParameter,
            }, silent: false);
            // Requested greater than finished means the device has a reinit pending. The dialog
            // appears only when a reinit is pending or needed, the plug-in lacks master control
            // and a power stage is reported. For example, counters 5 and 5 with no reinit-creating
            // parameters and no formula trigger skip the dialog even without master control.
            if ((ReInitRequestedCounterToolParameter.OnlineItem.GetAs<uint>() > ReInitFinishedCounterToolParameter.OnlineItem.GetAs<uint>()
                 || reInitNeeded || userUnitChangeNeededByFormulaValueChanges)
                && _connectionManager != null && !_connectionManager.HasMasterControl
                && hasAnyBodyPowerStage)
            {
                // The dialog answers through a callback, so this event turns the request into a
                // blocking wait. shouldDisconnect is written in the callback and read only after
                // WaitOne returns.
                ManualResetEvent resetEvent = new ManualResetEvent(false);
                bool shouldDisconnect = false;
                Messenger?.SendRequest
                (
                    MessageTypeDefines.ShowMessageBoxDialog,
                    new RequestMessageBoxMessageArgs
                    (
                        Translation.PowerStageForReInitRequestHeader,
                        Translation.PowerStageForReInitRequestHeaderText,
                        DialogIcon.Warning,
                        new[]
                        {
                            new DialogButton(Translation.CmmtAsUserInterfaceForceMasterControlText,0,true,false),
                            new DialogButton(Translation.CmmtAsUserInterfaceStayOfflineText,1,false,true),
                        },
                        button =>
                        {
                            // Only the button flagged as cancel leads to a disconnect; any other
                            // button goes on to force master control.
                            if (button.IsCancel)
                            {
                                shouldDisconnect = true;
                            }
                            resetEvent.Set();
                        },
                        LoggingLevel.Info,
                        $"The device must be reinitialised. However, master control and power stage is already set by another participant, which blocks the process. By forcing the master control to the plug-in, the process can be continued, but it should be ensured that there is no danger to life and limb."
                    ));
                // Blocks without timeout until a button has been chosen.
                resetEvent.WaitOne();
                if (shouldDisconnect)
                {
                    _dataIssueManager?.EnableIssueReporting(reportStackToken);
                    // Reporting is re-enabled before disconnecting, and the callback is not
                    // invoked on this path.
                    Disconnect();
                    return;
                }
                else
                {
                    // Master control is requested asynchronously and the value passed to the
                    // callback is ignored; success is judged afterwards from HasMasterControl.
                    ManualResetEvent resetEventPS = new ManualResetEvent(false);
                    ConnectionHandler?.RequestMasterControlAsync(
                        b =>
                        {
                            resetEventPS.Set();
                        }
                    );
                    resetEventPS.WaitOne();
                    // If master control is still not held, the sync is abandoned: reporting is
                    // turned back on, the connection is dropped and an error box is shown.
                    if (!_connectionManager.HasMasterControl)
                    {
                        _dataIssueManager?.EnableIssueReporting(reportStackToken);
                        Disconnect();
                        Messenger?.Send
                        (
                            MessageTypeDefines.ShowInfoBox,
                            new InfoBoxMessageArgs
                            (
                                InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                                Translation.PowerStageForReInitRequestFailedHeader,
                                Translation.PowerStageForReInitRequestFailedText,
                                LoggingLevel.Error,
                                $"Master control and power stage could not be forced. Connection failed!"
                            )
                        );
                        return;
                    }
                }
            }

            // Debug output only: whether project and device values differ for each unit parameter.
            // The first line compares the project's active unit with the device's next unit.
            Messenger?.Logger?.Debug($"ActiveUserUnit.ProjectItem.GetAs<int>() != NextUserUnit.OnlineItem.GetAs<int>() => {ActiveUserUnit.ProjectItem.GetAs<int>() != NextUserUnit.OnlineItem.GetAs<int>()}");
            Messenger?.Logger?.Debug($"axisFeedConstantNumerator.ProjectItem.GetAs<uint>() != axisFeedConstantNumerator.OnlineItem.GetAs<uint>() => {FeedConstantNumerator.ProjectItem.GetAs<uint>() != FeedConstantNumerator.OnlineItem.GetAs<uint>()}");
            Messenger?.Logger?.Debug($"axisFeedConstantDenominator.ProjectItem.GetAs<uint>() != axisFeedConstantDenominator.OnlineItem.GetAs<uint>() => {FeedConstantDenominator.ProjectItem.GetAs<uint>() != FeedConstantDenominator.OnlineItem.GetAs<uint>()}");
            Messenger?.Logger?.Debug($"gearRatioMotorSide.ProjectItem.GetAs<uint>() != gearRatioMotorSide.OnlineItem.GetAs<uint>() => {GearRatioMotorSide.ProjectItem.GetAs<uint>() != GearRatioMotorSide.OnlineItem.GetAs<uint>()}");
            Messenger?.Logger?.Debug($" gearRatioDrivingShaft.ProjectItem.GetAs<uint>() != gearRatioDrivingShaft.OnlineItem.GetAs<uint>() => {GearRatioDrivingShaft.ProjectItem.GetAs<uint>() != GearRatioDrivingShaft.OnlineItem.GetAs<uint>()}");

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} --------------------------------------------------------------------------------------------------");

            // The counters are re-read so this check uses the device's values after the dialog and
            // the master-control request. A pending reinit is executed now, before the unit
            // parameters are written.
            ReadParametersFromDeviceSync(new List<IToolParameter>
            {
                ReInitRequestedCounterToolParameter,
                ReInitFinishedCounterToolParameter,
            }, silent: false);
            if (ReInitRequestedCounterToolParameter.OnlineItem.GetAs<uint>() > ReInitFinishedCounterToolParameter.OnlineItem.GetAs<uint>())
            {
                Messenger?.Logger?.Debug("ReInit on device needed");
                AutoResetEvent reInitSentExecuted = new AutoResetEvent(false);
                // ReInitWasSent is set before sending. The result passed to the callback is not
                // checked; the wait only makes sure the command has completed before the write
                // below.
                ReInitWasSent = true;
                ReInitOnDevice
                (
                    result =>
                    {
                        reInitSentExecuted.Set();
                    },
                    silent: false
                );
                reInitSentExecuted.WaitOne();
            }

            // Picks the legal entry whose bit mask differs from the active unit's only in bit 16
            // (XOR with 0x00010000). An active mask of 0x00000003 selects the entry with
            // 0x00010003, and 0x00010003 selects 0x00000003. FirstOrDefault yields null when no
            // entry matches.
            NextUserUnit.ProjectValue = NextUserUnit.LegalPossibilities.Cast<EnumEntry>().ToList().FirstOrDefault(e => ((e.BitMask ^ 0x00010000) == ((EnumEntry)ActiveUserUnit.ProjectValue).BitMask));
            // The online side is derived the same way, but from the device's active unit, so the
            // project and online next units can differ.
            NextUserUnit.OnlineValue = NextUserUnit.LegalPossibilities.Cast<EnumEntry>().ToList().FirstOrDefault(e => ((e.BitMask ^ 0x00010000) == ((EnumEntry)ActiveUserUnit.OnlineValue).BitMask));

            // The online values of the feed constant and gear ratio are overwritten locally with
            // the project values ahead of the write below.
            FeedConstantNumerator.OnlineValue = FeedConstantNumerator.ProjectValue;
            FeedConstantDenominator.OnlineValue = FeedConstantDenominator.ProjectValue;

            GearRatioMotorSide.OnlineValue = GearRatioMotorSide.ProjectValue;
            GearRatioDrivingShaft.OnlineValue = GearRatioDrivingShaft.ProjectValue;

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} NextUserUnit Changed to: {NextUserUnit.ProjectValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} axisFeedConstantNumerator Changed to: {FeedConstantNumerator.ProjectValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} axisFeedConstantDenominator Changed to: {FeedConstantDenominator.ProjectValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} gearRatioMotorSide Changed to: {GearRatioMotorSide.ProjectValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} gearRatioDrivingShaft Changed to: {GearRatioDrivingShaft.ProjectValue}");

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ReInitRequestedCounterToolParameter Online Value: {ReInitRequestedCounterToolParameter.OnlineValue}, Object Value: {ReInitRequestedCounterToolParameter.ObjectValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ReInitFinishedCounterToolParameter: {ReInitFinishedCounterToolParameter.OnlineValue}");

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} --------------------------------------------------------------------------------------------------");

            // The write is asynchronous; this event blocks until its callback runs, and the write
            // result is ignored.
            AutoResetEvent writeNextUserUnitLock = new AutoResetEvent(initialState: false);
            WriteParametersToDeviceAsync(
                new List<IToolParameter>
                {
                    NextUserUnit,
                    FeedConstantNumerator,
                    FeedConstantDenominator,
                    GearRatioDrivingShaft,
                    GearRatioMotorSide,
                },
                result =>
                {
                    writeNextUserUnitLock.Set();
                }
            );

            // WaitOne without a timeout returns only once signalled, so the field is set to true
            // whenever execution gets here.
            _writeReinitParametersFinished = writeNextUserUnitLock.WaitOne();

            // Re-read after the write so the reinit check below sees the counters as the device
            // reports them now.
            ReadParametersFromDeviceSync(new List<IToolParameter>
            {
                ReInitRequestedCounterToolParameter,
                ReInitFinishedCounterToolParameter,
            }, silent: false);

            // Resetting discards any earlier signal. The handler is attached to both the
            // in-progress flag and the finished counter before the reinit request is sent, so
            // changes caused by that request are not missed.
            _reInitLock.Reset();
            ReInitInProgressToolParameter.PropertyChanged += OnReInitFinishedToolParameterOnPropertyChanged;
            ReInitFinishedCounterToolParameter.PropertyChanged += OnReInitFinishedToolParameterOnPropertyChanged;

            // Reinit is requested and awaited when the formula check demanded a unit change or the
            // device has a reinit pending; otherwise the sync goes straight to checking the active
            // unit.
            if (userUnitChangeNeededByFormulaValueChanges || ReInitRequestedCounterToolParameter.OnlineItem.GetAs<uint>() > ReInitFinishedCounterToolParameter.OnlineItem.GetAs<uint>())
            {
                _reInitLock.Reset();
                // Up to three attempts. When all fail, the handlers attached above are detached
                // before the restart, so the new run does not attach them a second time.
                if (!TryReInitRequestXTimesSync(3))
                {
                    var title = Translation.CmmtAsLogicReInitFailedText;
                    var message = Translation.CmmtAsLogicReInitFailedContentText;
                    Messenger?.Send
                    (
                        MessageTypeDefines.ShowInfoBox,
                        new InfoBoxMessageArgs
                        (
                            InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                            title,
                            message,
                            LoggingLevel.Error,
                            message
                        )
                    );
                    _dataIssueManager?.EnableIssueReporting(reportStackToken);
                    ReInitInProgressToolParameter.PropertyChanged -= OnReInitFinishedToolParameterOnPropertyChanged;
                    ReInitFinishedCounterToolParameter.PropertyChanged -= OnReInitFinishedToolParameterOnPropertyChanged;
                    // After an error, the connection is re-established and the whole sync is run
                    // again with the same callback, which replaces this run.
                    ConnectOnly(
                        () =>
                        {
                            SyncProjectDataToDevice(callback);
                        });
                    return;
                }
                else
                {
                    Messenger?.Logger?.Debug("Reinit command send");
                }

                Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} Waiting for ReinitRequest...");
                Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ReInitRequestedCounterToolParameter Online Value: {ReInitRequestedCounterToolParameter.OnlineValue}, Object Value: {ReInitRequestedCounterToolParameter.ObjectValue}");
                Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ReInitRequestedToolParameter Online Value: {ReInitRequestedToolParameter.OnlineValue}, Object Value: {ReInitRequestedToolParameter.ObjectValue}");

                // 30000 ms is 30 seconds. A timeout only ends the wait and its outcome is only
                // logged; the active-unit comparison below decides whether the sync failed.
                int reinitTimeout = 30000;
                Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} Waiting {reinitTimeout / 1000} seconds. ReinitRequest should be true?: {userUnitChangeNeededByFormulaValueChanges}");
                var result = _reInitLock.WaitOne(reinitTimeout);
                Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} Reinit Signal recieved: {result}, Timeout {!result}");
            }

            // Cleared so no later wait inherits a pending signal. The active unit is then read
            // from the device to verify the outcome of the reinit.
            _reInitLock.Reset();
            ReadParameterFromDeviceSync(ActiveUserUnit, silent: false);
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ActiveUserUnit Read: {ActiveUserUnit.BindableValueText}");

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} --------------------------------------------------------------------------------------------------");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ActiveUserUnit in Project: {ActiveUserUnit.ProjectValue}, in Device {ActiveUserUnit.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} NextUserUnit in Project: {NextUserUnit.ProjectValue}, in Device: {NextUserUnit.OnlineValue}");
            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} --------------------------------------------------------------------------------------------------");

            // If the project and device active units differ after the reinit, the sync ends with a
            // disconnect and an error box, and the callback is not invoked.
            if (!Equals(ActiveUserUnit.ProjectValue, ActiveUserUnit.OnlineValue))
            {
                Disconnect();
                Messenger?.Send
                (
                    MessageTypeDefines.ShowInfoBox,
                    new InfoBoxMessageArgs
                    (
                        InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                        Translation.ReinitTimeoutTitle,
                        Translation.ReinitTimeoutText,
                        LoggingLevel.Error,
                        "There was an error transferring the project to the device. The configuration on the device may be damaged. Please reconnect and reload the configuration into the device."
                    )
                );
                return;
            }

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} Preventing PropertyChanged of ReInitFinishedCounterToolParameter ...");

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} ReInitFinishedCounterToolParameter changed from {ReInitFinishedCounterToolParameter.ProjectValue} to {ReInitFinishedCounterToolParameter.ObjectValue}");

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} Reinit Parameters to write: {reInitNeededRelatedParameters.Count}");
            // The reinit phase is over, so both handlers are detached and later counter changes no
            // longer reach them.
            if (ReInitInProgressToolParameter != null)
            {
                ReInitInProgressToolParameter.PropertyChanged -= OnReInitFinishedToolParameterOnPropertyChanged;
            }

            if (ReInitFinishedCounterToolParameter != null)
            {
                ReInitFinishedCounterToolParameter.PropertyChanged -= OnReInitFinishedToolParameterOnPropertyChanged;
            }

            // Cyclic polling of the reinit parameters ends before the full copy starts.
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StopCyclicParametersRead2();

            Messenger?.Logger?.Debug($"ID: {0} Time:{DateTime.Now:h:mm:ss.fff} Copying all Parameters to device...");
            var copyAllEvent = new AutoResetEvent(initialState: false);
            // Copies the whole project to the device and blocks until its completion callback
            // runs.
            CopyProjectToDevice
            (
                () =>
                {
                    copyAllEvent.Set();
                }
            );
            copyAllEvent.WaitOne();

            // The counters are checked once more after the full copy. If a reinit is pending, up
            // to three requests are sent, and their outcome does not stop the sync.
            ReadParametersFromDeviceSync(new List<IToolParameter>
            {
                ReInitRequestedCounterToolParameter,
                ReInitFinishedCounterToolParameter,
            }, silent: false);

            if (ReInitRequestedCounterToolParameter.OnlineItem.GetAs<uint>() > ReInitFinishedCounterToolParameter.OnlineItem.GetAs<uint>())
            {
                TryReInitRequestXTimesSync(3);
            }

            // Reached only on the successful path; after it, reporting is re-enabled and the
            // callback runs.
            ApplyConnectionFullyEstablished();

            _dataIssueManager?.EnableIssueReporting(reportStackToken);
            callback?.Invoke();
        }

        /// <summary>
        /// Sends the reinit command up to times times, stops at the first success and returns
        /// whether any attempt succeeded. A times of 0 or less returns false without sending
        /// anything. Each attempt is made blocking by waiting on the event its callback sets.
        /// </summary>
        private bool TryReInitRequestXTimesSync(int times, int delay = ChangedTraceStateReadDelay)
        {
            bool reinitresult = false;
            AutoResetEvent reInitExecutedAutoResetEvent = new AutoResetEvent(false);
            for (int i = 0; i < times && !reinitresult; i++)
            {
                // Reset at the start of each attempt so that only this attempt's callback releases
                // the wait.
                reInitExecutedAutoResetEvent.Reset();
                ReInitWasSent = true;
                ReInitOnDevice
                (
                    b =>
                    {
                        // The captured i is the current attempt's index, counted from 0, because
                        // the loop waits for this callback before incrementing.
                        reinitresult = b;
                        if (b == false)
                        {
                            Messenger?.Logger?.Error("Reinit Error. Try: " + i);
                            // On failure the pause runs inside the callback before the event is
                            // set, so it spaces the attempts. With times 3, two failures and then
                            // a success, the method returns true after two pauses of delay
                            // milliseconds.
                            Task.Delay(delay).Wait();
                        }
                        else
                        {
                            Messenger?.Logger?.Debug("Reinit command send. Successfull try: " + i);
                            reinitresult = true;
                            reInitExecutedAutoResetEvent.Set();
                        }

                        // Set on both outcomes; on success this is the second Set for the same
                        // attempt.
                        reInitExecutedAutoResetEvent.Set();
                    },
                    silent: true
                );
                // Blocks without a timeout until this attempt's callback has run.
                reInitExecutedAutoResetEvent.WaitOne();
            }

            return reinitresult;
        }

        #endregion
    }
}
