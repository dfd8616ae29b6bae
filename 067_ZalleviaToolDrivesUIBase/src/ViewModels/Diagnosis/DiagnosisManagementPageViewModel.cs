/*
 * Backs a diagnosis management page that lists each diagnosis with a user-writeable error
 * reaction, paired with its diag log setting, and keeps one three-state log checkbox in step with
 * those settings. The list is built on a thread-pool thread and applied on the UI dispatcher. A
 * version counter discards loads that a newer load or a cleanup has overtaken. Setting the
 * checkbox writes every log setting of a warning-level diagnosis, while edits to single settings
 * or error reactions recompute the checkbox. IsInUpdateValues stops the two directions from
 * feeding back into each other. Diagnosis messages from a messenger request or change notification
 * are stored and copied into the matching wrappers' DiagnosisData, including wrappers from a list
 * loaded later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Controls.DiagnosisListControl;
using Zallevia.Tool.Drives.UIBase.Controls.DiagnosisManagementListControl;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis
{
    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
    public abstract class DiagnosisManagementPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Pages start with their display state Disabled.
        /// </summary>
        public DiagnosisManagementPageViewModel()
        {
            PageStateDisplay = PageState.Disabled;
        }
        private bool _showManagementHeaders;

        /// <summary>
        /// The current diagnosis messages.
        /// </summary>
        private IEnumerable<DiagnosisMessage> _diagnosisMessages;

        /// <summary>
        /// The enumerable sorting set of diagnosis messages (diagnosis wrapper)-objects shown at the ui.
        /// </summary>
        private ListCollectionView _diagnosisList;

        /// <summary>
        /// The enumerable sorting set of diagnosis management messages (diagnosis wrapper)-objects shown at the ui.
        /// </summary>
        private ListCollectionView _diagnosisManagementList;


        /// <summary>
        /// Gets the associated link for "Link to memory".
        /// </summary>
        public abstract LinkItem LinkToDiagnosisMemoryLinkItem { get; }

        /// <summary>
        /// Keeps the latest messages so the DiagnosisList setter can copy them into a list that is
        /// loaded after they arrived; the setter raises no change notification.
        /// </summary>
        public IEnumerable<DiagnosisMessage> DiagnosisMessages
        {
            get => _diagnosisMessages;
            set => _diagnosisMessages = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the headers of the management panel are shown or hidden.
        /// </summary>
        /// <value>
        ///   <c>true</c> if headers should be shown; otherwise, <c>false</c>.
        /// </value>
        public bool ShowManagementHeaders
        {
            get => _showManagementHeaders;
            set
            {
                // The notification is raised on every set, even when the value is unchanged.
                _showManagementHeaders = value;
                OnPropertyChanged(nameof(ShowManagementHeaders));
            }
        }

        /// <summary>
        /// Gets or sets the value of the log-checkbox.
        /// </summary>
        /// <value>
        ///   If true, all logs in the check list are set to 1.
        ///   If false, all logs in the check list are set to 0.
        /// </value>
        private bool? _isLogSettings;

        /// <summary>
        /// Three-state value of the log checkbox: true or false when all warning-level log settings
        /// agree, null when they are mixed.
        /// </summary>
        public bool? IsLogSettings
        {
            get => _isLogSettings;
            set
            {

                 // Leaving the mixed state with a request for false is turned into true, so the
                 // first click on a mixed checkbox switches every matching setting on.
                 if (_isLogSettings == null && value == false )
                {
                    value = true;
                }
                _isLogSettings = value;
                // UpdateValues runs after the field is stored, because it writes the new value
                // into the log settings.
                UpdateValues();
                OnPropertyChanged(nameof(IsLogSettings));
            }
        }

        /// <inheritdoc />
        protected override void OnlineStateChanged(bool onlineState)
        { }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
            // The old wrappers belong to the previous data model, so they are cleared before a
            // fresh list is built.
            Cleanup();
            LoadingAsync();
        }

        /// <inheritdoc />
        protected override void InternalDataModelChanged()
        { }

        /// <inheritdoc />
        protected override void ActiveRoleChanged()
        {
            // Writeability can differ per role, so the list is rebuilt from scratch.
            Cleanup();
            LoadingAsync();
        }

        /// <inheritdoc />
        protected override void ResumeAsync()
        {
            // The answer goes to CurrentDiagnosisMessagesAnswerMethod and may arrive before the
            // list load finishes. The messages are then only stored, and the DiagnosisList setter
            // applies them once the list is set.
            Messenger?.SendRequest<IDiagnosisMessageResult>(
                MessageTypeDefines.CurrentDiagnosisMessagesRequest,
                new RequestMessageArgs<IDiagnosisMessageResult>(CurrentDiagnosisMessagesAnswerMethod, LoggingLevel.Information, GetType().Name + ": current diagnosis messages request"));
             LoadingAsync();
        }

        /// <summary>
        /// Subscribes to change notifications for the current diagnosis messages in addition to the
        /// base registrations.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            Messenger?.Register<DataMessageArgs<IDiagnosisMessageResult>>(MessageTypeDefines.CurrentDiagnosisMessagesChanged, CurrentDiagnosisMessagesChangedMethod);
        }


        /// <summary>
        /// Removes the same handler that RegisterMessenger added, so the page stops receiving
        /// message updates.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
            Messenger?.Deregister<DataMessageArgs<IDiagnosisMessageResult>>(MessageTypeDefines.CurrentDiagnosisMessagesChanged, CurrentDiagnosisMessagesChangedMethod);
        }

        /// <summary>
        /// Suspending drops the list and invalidates any running load; it does not deregister the
        /// messenger.
        /// </summary>
        protected override void SuspendAsync()
        {
            Cleanup();
        }

        /// <summary>
        /// Increments the load version first, so a load still in flight sees a mismatch and
        /// disposes its wrappers instead of applying them. The current wrappers are disposed before
        /// the list is set to null; the setters then detach the event handlers. Setting
        /// DiagLogSettingsList to null does not recompute the checkbox, so IsLogSettings keeps its
        /// last value.
        /// </summary>
        private void Cleanup()
        {
            Interlocked.Increment(ref _loadVersion);
            if (DiagnosisList != null)
            {
                foreach (var diagnosisListElementWrapper in DiagnosisList)
                {
                    (diagnosisListElementWrapper as DiagnosisManagementListElementWrapper)?.Dispose();
                }
            }
            DiagnosisList = null;
            DiagLogSettingsList = null;
            ErrorReactionList = null;
        }

        /// <summary>
        /// Called when [property diag log settings parameter changed] by external call back.
        /// Updates the state of the log checkbox.
        /// Contains the information if group or single parameter changed.
        /// </summary>
        /// <param name="sender">The sender (<see cref="IToolParameter"/>).</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> with the new value.</param>
        private void OnDiagLogSettingsParameterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //PropertyName empty mean Group-Property and Value mean Single-Element changed
            if (e.PropertyName == String.Empty || e.PropertyName == "ObjectValue")
            {
                // While UpdateValues is writing many settings, each write would otherwise trigger
                // a full recompute of the checkbox; it is skipped and done once afterwards.
                if (!IsInUpdateValues)
                {
                    SetIsLogSettings();
                }
            }
        }

        /// <inheritdoc />
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        { }

        /// <inheritdoc />
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        { }

        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName)
        { }

        /// <summary>
        /// Method to handle the answer of the external request.
        /// </summary>
        /// <param name="dataMessageArgs">The data message arguments.</param>
        private void CurrentDiagnosisMessagesChangedMethod(DataMessageArgs<IDiagnosisMessageResult> dataMessageArgs)
        {
            // Notifications that arrive while offline are ignored, so DiagnosisMessages keeps its
            // previous contents.
            if (IsOnline)
            {
                DiagnosisMessages = dataMessageArgs.Data.DiagnosisMessages;
                SetActiveErrorList(dataMessageArgs.Data.DiagnosisMessages);
            }
        }

        /// <summary>
        /// Method to handle the answer of the internal request.
        /// </summary>
        /// <param name="diagnosisMessageResult">The diagnosis message result.</param>
        private void CurrentDiagnosisMessagesAnswerMethod(IDiagnosisMessageResult diagnosisMessageResult)
        {
            // A null result clears the stored messages; SetActiveErrorList then leaves the
            // wrappers untouched.
            DiagnosisMessages = diagnosisMessageResult?.DiagnosisMessages;
            SetActiveErrorList(diagnosisMessageResult?.DiagnosisMessages);
        }

        /// <summary>
        /// Sets the checkbox-activation of the current active diagnoses.
        /// </summary>
        /// <param name="diagnosisMessages">The active diagnosis messages.</param>
        private void SetActiveErrorList(IEnumerable<DiagnosisMessage> diagnosisMessages)
        {
            // For each message, the list is scanned for the first wrapper whose
            // DiagnosisIdentifier equals the message's identifier, and that wrapper gets the
            // message's data. Wrappers without a matching message keep whatever data they had.
            // Nothing happens if either the messages or the list is null.
            if (diagnosisMessages != null && DiagnosisList != null)
            {
                foreach (var diagnosisMessage in diagnosisMessages)
                {
                    foreach (var diagnosisManagementListElementWrapper in DiagnosisList)
                    {
                        // Items that are not management wrappers yield null here and so do not
                        // match.
                        if (Equals((diagnosisManagementListElementWrapper as DiagnosisManagementListElementWrapper)?.DiagnosisDefinition
                                .DiagnosisIdentifier, diagnosisMessage.DiagnosisIdentifier))
                        {
                            if (diagnosisManagementListElementWrapper is DiagnosisManagementListElementWrapper wrapper)
                            {
                                wrapper.DiagnosisData = diagnosisMessage.DiagnosisData;
                            }
                            // Only the first wrapper with a matching identifier is updated.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the diag log checkboxes and error reactions.
        /// </summary>
        private void UpdateValues()
        {
            // The flag tells the property and level-change handlers to skip their recompute while
            // this loop writes.
            IsInUpdateValues = true;
            // Before a load has set the lists, the checkbox value is only stored and nothing is
            // written.
            if (DiagLogSettingsList != null)
            {
                var diagnosisList = LogicRequestDelegate?.Invoke().GetDiagnosisList();
                if (diagnosisList != null)
                {
                    foreach (var diagnosisDefinition in diagnosisList)
                    {
                        // A parameter matches a definition when AxisId, Id and Indexer all agree;
                        // the first match is used.
                        var diagLogSettings =
                            DiagLogSettingsList?.Where(x =>
                                x.ParameterIdentifier.AxisId == diagnosisDefinition.DiagnosisIdentifier.AxisId
                                && x.ParameterIdentifier.Id == diagnosisDefinition.DiagLogSettingsId
                                && x.ParameterIdentifier.Indexer == diagnosisDefinition.DiagnosisIdentifier.Indexer)
                                .ToList().FirstOrDefault();
                        var errorReaction =
                            ErrorReactionList?.Where(x =>
                                x.ParameterIdentifier.AxisId == diagnosisDefinition.DiagnosisIdentifier.AxisId
                                && x.ParameterIdentifier.Id == diagnosisDefinition.ErrorReactionId
                                && x.ParameterIdentifier.Indexer == diagnosisDefinition.DiagnosisIdentifier.Indexer)
                                .ToList().FirstOrDefault();
                       // Only log settings that are user-writeable and whose error reaction
                       // currently equals the warning entry are written. For example, with the
                       // checkbox set to true, a warning-level diagnosis gets true while an
                       // error-level one keeps its own setting.
                       if (diagLogSettings is { IsUserWriteable: true } && errorReaction is { } && 
                            Equals(((ICalculatable)errorReaction).ObjectValue, DiagnosisLevelWarningEnumEntry))
                         {
                            ((ICalculatable)diagLogSettings).SetAs(IsLogSettings);
                        }
                    }
                }
            }
            IsInUpdateValues = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether update values from UI is active.
        /// </summary>
        /// <value>
        ///   <c>true</c> if update from UI is active; otherwise, <c>false</c>.
        /// </value>
        public bool IsInUpdateValues { get; set; }

        /// <summary>
        /// Called when [level configured value changed] from wrapper.
        /// Calls the adjustment of the checkbox-value.
        /// </summary>
        /// <param name="sender">The sender (<see cref="DiagnosisManagementListElementWrapper"/>).</param>
        /// <param name="eventArgs">The event arguments (no arguments).</param>
        private void WrapperOnLevelConfiguredValueChanged(object sender, EventArgs eventArgs)
        {
            // Derives the log setting of one diagnosis from its configured level compared with the
            // warning entry's index, then recomputes the checkbox.
            if (!IsInUpdateValues)//No feedback as a result of the multiple adjustment of the column
            {
                if ((sender as DiagnosisManagementListElementWrapper)?.DiagnosisDefinition != null)
                {
                    var errorReaction = (sender as DiagnosisManagementListElementWrapper)?.LevelConfigured;
                    var diagLogSetting = (sender as DiagnosisManagementListElementWrapper)?.DiagLogSetting;
                    // If the level is null, the nullable comparisons are all false and nothing is
                    // written. For example, with a warning index of 2, level 1 turns logging off,
                    // level 3 turns it on, and level 2 takes the checkbox value.
                    if (errorReaction?.GetAs<int>() < DiagnosisLevelWarningEnumEntry.Index)
                    {
                        diagLogSetting?.SetAs(false);
                    }
                    else
                    {
                        if (errorReaction?.GetAs<int>() > DiagnosisLevelWarningEnumEntry.Index)
                        {
                            diagLogSetting?.SetAs(true);
                        }
                        else
                        {
                            if (errorReaction?.GetAs<int>() == DiagnosisLevelWarningEnumEntry.Index)
                            {
                                // In the mixed state there is no single value to adopt, so the
                                // setting is left as it is.
                                if (IsLogSettings.HasValue )
                                {
                                    diagLogSetting?.SetAs(IsLogSettings);
                                }
                            }
                        }
                    }
                }
                // The recompute also picks up the diagnosis that just entered or left the warning
                // level.
                SetIsLogSettings();
            }
        }

        /// <summary>
        /// Loads the diagnosis list in the background.
        /// </summary>
        private void LoadingAsync()
        {
            // Loading runs on a thread-pool thread; only faults are handed to
            // TaskExceptionHandler, and the property setters (including OnPropertyChanged) run on
            // the UI thread.
            Interlocked.Increment(ref _loadVersion);
            // The version was incremented just before this, so a load started earlier and still
            // running will drop its result. Faults are passed to TaskExceptionHandler.
            Task.Run(LoadingAsyncTask).
                  ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Incremented by LoadingAsync and Cleanup on the UI thread and read on the loading thread,
        /// hence the Interlocked and Volatile access. A load applies its lists only if the value it
        /// captured is still current.
        /// </summary>
        private int _loadVersion;

        private void LoadingAsyncTask()
        {
            // Captured at the start of the load so that applyLoadedLists can tell whether anything
            // newer began in the meantime.
            var loadVersion = Volatile.Read(ref _loadVersion);
            // Without a logic delegate nothing is loaded and the current lists stay as they are.
            if (LogicRequestDelegate != null)
            {
                ObservableCollection<DiagnosisManagementListElementWrapper> rightSortableListElements = new ObservableCollection<DiagnosisManagementListElementWrapper>();
                // Only the editable data list is searched for the parameters of each diagnosis.
                var editableListElements = LogicRequestDelegate.Invoke()?.GetDataList(true);
                var diagnosisList = LogicRequestDelegate?.Invoke().GetDiagnosisList();
                List<IToolParameter> diagLogSettingsCheckBoxes = new List<IToolParameter>();
                List<IToolParameter> diagToolParameters = new List<IToolParameter>();
                
                // Each definition is matched against the editable parameters by AxisId, Id and
                // Indexer; only the first match of each kind is used.
                foreach (var diagnosisDefinition in diagnosisList)
                {
                    var diagLogSettings = editableListElements?.Where(x =>
                        x.ParameterIdentifier.AxisId == diagnosisDefinition.DiagnosisIdentifier.AxisId
                        && x.ParameterIdentifier.Id == diagnosisDefinition.DiagLogSettingsId
                        && x.ParameterIdentifier.Indexer == diagnosisDefinition.DiagnosisIdentifier.Indexer)
                        .ToList();
                    var errorReaction =
                        editableListElements?.Where(x =>
                            x.ParameterIdentifier.AxisId == diagnosisDefinition.DiagnosisIdentifier.AxisId
                            && x.ParameterIdentifier.Id == diagnosisDefinition.ErrorReactionId
                            && x.ParameterIdentifier.Indexer == diagnosisDefinition.DiagnosisIdentifier.Indexer)
                            .ToList();
                    // Writeable log settings are collected even when the error reaction is not
                    // writeable, so they still count toward the checkbox.
                    if (diagLogSettings?.FirstOrDefault()?.IsUserWriteable == true)
                    {
                        diagLogSettingsCheckBoxes.Add(diagLogSettings.FirstOrDefault());
                    }
                    // A row is created only for a writeable error reaction. Its log setting
                    // wrapper may wrap null when no matching log setting exists.
                    if (errorReaction?.FirstOrDefault()?.IsUserWriteable == true)
                    {
                        diagToolParameters.Add(errorReaction.FirstOrDefault());
                        ToolParameterWrapper errorReactionToolParameter =
                            new ToolParameterWrapper(errorReaction?.FirstOrDefault(), TranslationContainer);
                        ToolParameterWrapper diagLogSetting =
                            new ToolParameterWrapper(diagLogSettings?.FirstOrDefault(), TranslationContainer);
                        // Only the error reaction wrapper is given the messenger.
                        errorReactionToolParameter.Messenger = Messenger;
                        rightSortableListElements.Add(new DiagnosisManagementListElementWrapper(diagnosisDefinition,
                            errorReactionToolParameter, diagLogSetting, null));
                    }
                }

                // Runs on the UI thread because it replaces bound lists and raises property
                // notifications.
                Action applyLoadedLists = () =>
                {
                    // A newer load or a cleanup started after this load; its wrappers are dropped.
                    if (loadVersion != Volatile.Read(ref _loadVersion))
                    {
                        foreach (var wrapper in rightSortableListElements)
                        {
                            wrapper.Dispose();
                        }
                        return;
                    }
                    // Cleanup disposes the previous wrappers and increments the version again, so
                    // any other load that is still running is discarded too.
                    Cleanup();
                    // ErrorReactionList must be set before DiagLogSettingsList, because that
                    // setter calls SetIsLogSettings, which reads the error reactions. In the
                    // reverse order no diagnosis would be recognised as warning level, the probe
                    // list would be empty and the checkbox would be computed as false.
                    ErrorReactionList = diagToolParameters;
                    DiagLogSettingsList = diagLogSettingsCheckBoxes;
                    var diagnosisManagementList = new ListCollectionView(rightSortableListElements);
                    // Sorts ascending by the property path
                    // DiagnosisDefinition.DiagnosisIdentifier, resolved by name on each row.
                    SortDescription diagnosisSortDescription =
                        new SortDescription($"{nameof(DiagnosisListElementWrapper.DiagnosisDefinition)}.{nameof(DiagnosisListElementWrapper.DiagnosisDefinition.DiagnosisIdentifier)}", ListSortDirection.Ascending);
                    diagnosisManagementList.SortDescriptions?.Add(diagnosisSortDescription);
                    // Set last, so its setter hooks the wrappers and applies the stored messages
                    // once the parameter lists are in place.
                    DiagnosisList = diagnosisManagementList;
                };
                // Without a WPF application there is no dispatcher, and the lists are applied
                // directly on the loading thread; with one, Invoke blocks that thread until they
                // are applied.
                var dispatcher = System.Windows.Application.Current?.Dispatcher;
                if (dispatcher != null)
                {
                    dispatcher.Invoke(applyLoadedLists);
                }
                else
                {
                    applyLoadedLists();
                }
            }
        }

        /// <summary>
        /// Gets or sets the diagnosis list.
        /// </summary>
        /// <value>
        /// The diagnosis list.
        /// </value>
        public  ListCollectionView DiagnosisList
        {
            get => _diagnosisList;
            set
            {
                // The level-change handler is moved from the old wrappers to the new ones, so
                // replaced rows no longer call back into the page. Items that are not management
                // wrappers are skipped.
                if (_diagnosisList != null)
                {
                    foreach (var element in _diagnosisList)
                    {
                        if (element is DiagnosisManagementListElementWrapper wrapper) wrapper.LevelConfiguredValueChanged -= WrapperOnLevelConfiguredValueChanged;
                    }
                }

                _diagnosisList = value;
                if (_diagnosisList != null)
                {
                    foreach (var element in _diagnosisList)
                    {
                        if (element is DiagnosisManagementListElementWrapper wrapper) wrapper.LevelConfiguredValueChanged += WrapperOnLevelConfiguredValueChanged;
                    }
                }
                // Copies any stored messages into the new rows, so an answer that arrived before
                // the load is not lost.
                SetActiveErrorList(DiagnosisMessages);
               
                OnPropertyChanged(nameof(DiagnosisList));
            }
        }

        /// <summary>
        /// Gets or sets the diag log list.
        /// </summary>
        /// <value>
        /// The diag log list.
        /// </value>
        public List<IToolParameter> DiagLogSettingsList
        {
            get => _diagLogSettingsList;
            set
            {
                // The PropertyChanged handler is moved from the old parameters to the new ones, so
                // only the current settings can trigger a recompute.
                if (_diagLogSettingsList != null)
                {
                    foreach (var toolParameter in _diagLogSettingsList)
                    {
                        toolParameter.PropertyChanged -= OnDiagLogSettingsParameterPropertyChanged;
                    }
                }
                _diagLogSettingsList = value;
                if (_diagLogSettingsList != null)
                {
                    foreach (var toolParameter in _diagLogSettingsList)
                    {
                       
                        toolParameter.PropertyChanged += OnDiagLogSettingsParameterPropertyChanged;
                    }
                    // The recompute runs only for a non-null list; clearing the list leaves
                    // IsLogSettings unchanged.
                    SetIsLogSettings();
                }
                OnPropertyChanged(nameof(DiagLogSettingsList));
            }
        }

        /// <summary>
        /// Gets or sets the error reaction list.
        /// </summary>
        /// <value>
        /// The error reaction list.
        /// </value>
        public List<IToolParameter> ErrorReactionList
        {
            // Unlike the other lists, no event handlers are attached here, so error reaction
            // changes reach the checkbox through the wrappers' level-change event.
            get => _errorReactionList;
            set
            {
                _errorReactionList = value;
                OnPropertyChanged(nameof(ErrorReactionList));
            }
        }

        /// <summary>
        /// Backing fields for the parameter lists; only the setters above replace them, so event
        /// hooks stay consistent.
        /// </summary>
        private List<IToolParameter> _diagLogSettingsList;
        private List<IToolParameter> _errorReactionList;

        /// <summary>
        /// Local filter for throwing warnings of the diagnoses marked by checkbox.
        /// </summary>
        protected abstract EnumEntry DiagnosisLevelWarningEnumEntry { get; }

        /// <summary>
        /// Determines the state of the log checkbox from the diag log settings of the warning-level diagnoses.
        /// </summary>
        private void SetIsLogSettings()
        {
            // Collects the current values of the user-writeable log settings whose error reaction
            // equals the warning entry, then reduces them to one checkbox state.
            var diagnosisList = LogicRequestDelegate?.Invoke().GetDiagnosisList();
            if (diagnosisList != null)
            {
                List<bool> probeList = new List<bool>();
                foreach (var diagnosisDefinition in diagnosisList)
                {
                    var diagLogSettings =
                        DiagLogSettingsList?.Where(x =>
                            x.ParameterIdentifier.AxisId == diagnosisDefinition.DiagnosisIdentifier.AxisId
                            && x.ParameterIdentifier.Id == diagnosisDefinition.DiagLogSettingsId
                            && x.ParameterIdentifier.Indexer == diagnosisDefinition.DiagnosisIdentifier.Indexer)
                            .ToList().FirstOrDefault();
                    var errorReaction =
                        ErrorReactionList?.Where(x =>
                            x.ParameterIdentifier.AxisId == diagnosisDefinition.DiagnosisIdentifier.AxisId
                            && x.ParameterIdentifier.Id == diagnosisDefinition.ErrorReactionId
                            && x.ParameterIdentifier.Indexer == diagnosisDefinition.DiagnosisIdentifier.Indexer)
                            .ToList().FirstOrDefault();
                    if (diagLogSettings is { IsUserWriteable: true })
                    {
                        // A missing error reaction is compared as null and so does not count as
                        // warning level.
                        if (Equals(errorReaction != null ? ((ICalculatable)errorReaction).ObjectValue : null,
                                DiagnosisLevelWarningEnumEntry))
                        {
                            probeList.Add(((ICalculatable)diagLogSettings).GetAs<bool>());
                        }
                    }
                }

                // All() is true for an empty list, so with no warning-level diagnoses the checkbox
                // shows false. For example, [true, true] gives true, [true, false] gives null and
                // [] gives false.
                if (probeList.All(x => x == false))
                {
                    // The backing field is written directly, so the value is not coerced and
                    // UpdateValues does not write it back into the settings.
                    _isLogSettings = false;
                }
                else
                {
                    if (probeList.All(x => x == true))
                    {
                        _isLogSettings = true;
                    }
                    else
                    {
                        _isLogSettings = null;
                    }
                }

                // Raised even when the state did not change, so the bound checkbox always re-reads
                // the value.
                OnPropertyChanged(nameof(IsLogSettings));
            }
        }
    }
}
