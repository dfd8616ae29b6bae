/*
 * Abstract page view model for setting up a device trace: the channels to record, the trigger, and
 * the commands that start and stop the trace. Subclasses supply the concrete parameter wrappers,
 * enum entries and method addresses, and this class links their change handlers, commands and
 * derived properties. InitDeviceData builds the device-bound state on resume, on a device data
 * model change and on each logic connection state message. CleanupDeviceData tears that state down
 * on suspend and before a rebuild. Channel rows come from TraceConfiguration.TraceChannelsList and
 * are wrapped as TraceChannelRowWrapper items in an observable collection that also holds one
 * AddTraceChannelRow. The selected trigger parameter and the four DtTriggerId parts are kept in
 * step in both directions, with a flag that stops the two update paths from feeding each other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Factories;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.TemplateSelectors;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis
{
    /// <summary>
    /// Subclasses fill in every abstract member below. The base class reads and writes device
    /// values only through those wrappers, enum entries and addresses.
    /// </summary>
    [NeedsWorkingLogicModules(LogicModule.TraceChannelsTable)]
    public abstract class ConfigureTracePageViewModel : BasePageViewModel, IConfigureTracePageViewModel
    {
        /// <summary>
        /// Composite wrapper over DtTriggerId0 to DtTriggerId3. It is created in InitDeviceData and
        /// disposed and cleared in CleanupDeviceData.
        /// </summary>
        private AddressToolParametersWrapper _dtTriggerId;
        private ObservableCollection<Wizards.TreeEntry> _treeParameterStructure;
        /// <summary>
        /// Backing field for SelectedTriggerToolParameter. While it is set, this class is
        /// subscribed to its PropertyChanged event, and the setter is the only place that
        /// subscribes or unsubscribes.
        /// </summary>
        private IToolParameter _selectedTriggerToolParameter;
        private IDiagnosisDefinition _selectedTriggerDiagnosisDefinition;
        /// <summary>
        /// Rows shown in the channel table: one TraceChannelRowWrapper per configured channel plus
        /// the AddRowDataElement entry. Replacing it through the property also moves the
        /// delete-event subscriptions to the new rows.
        /// </summary>
        private ObservableCollection<object> _traceChannelConfigRowsObservableCollection;
        /// <summary>
        /// Sorted view over the rows collection. It is rebuilt on the dispatcher each time the
        /// collection is replaced.
        /// </summary>
        private ListCollectionView _traceChannelConfigRowsListView;
        private ITraceConfiguration _traceConfiguration;
        /// <summary>
        /// Row that offers adding a channel. Its CanExecute flag is set to false once the channel
        /// count reaches TraceConfiguration.MaxCount.
        /// </summary>
        private AddTraceChannelRow _addRowDataElement;
        private TraceTriggerWizard _editTriggerWizard;
        private RelayCommand _startTraceCommand;
        private RelayCommand _stopTraceCommand;

        /// <summary>
        /// true, wenn WeitereParameter von SelectedTriggerToolParameter an DtTriggerId gesetzt werden.
        /// </summary>
        private bool _applyingDataTriggerParameter;

        /// <summary>
        /// Enum entries that map device enum values to meanings. The code compares them with Equals
        /// against TriggerSelection, TraceStatus and DataTriggerMode.
        /// </summary>
        protected abstract EnumEntry TriggerTypeNoTriggerEnumEntry { get; }
        public abstract EnumEntry TriggerTypeDataTriggerEnumEntry { get; }
        protected abstract EnumEntry TraceStateIdleEnumEntry { get; }
        protected abstract EnumEntry TraceStateWaitingForTirggerEnumEntry { get; }
        public abstract EnumEntry UserdefinedEnumEntry { get; }
        public abstract EnumEntry BitmaskAndEnumEntry { get; }
        public abstract EnumEntry BitmaskOrEnumEntry { get; }
        public abstract EnumEntry ThresholdEnumEntry { get; }
        /// <summary>
        /// Addresses of the three selection parameters that InitDeviceData reads to find the
        /// selected diagnosis in the logic's diagnosis list, matched on axis id, id and indexer.
        /// </summary>
        public abstract ParameterAddress DiagnosisInstanceSelectionToolParameter { get; }
        public abstract ParameterAddress DiagnosisIdSelectionToolParameter { get; }
        public abstract ParameterAddress AxisIdSelectionToolParameter { get; }

        /// <summary>
        /// Baue den Wizard neu auf.
        /// Bekommt alle ToolParameter des Wizards übergeben.
        /// </summary>
        protected abstract TraceTriggerWizard CreateEditTriggerWizard(ConfigureTracePageViewModel tracePageViewModel,
            ILogic logic,
            IMessenger messenger,
            IToolParameter triggerEventSelectionToolParameter,
            IToolValue dataTriggerModeToolValue,
            IToolParameter triggerSelectionToolParameter,
            IToolParameter selectedTriggerToolParameter,
            IToolParameter bitmaskSelectionToolParameter,
            IToolParameter thresholdSelectionToolParameter,
            IToolParameter diagnosisTriggerSelectionToolParameter,
            IDiagnosisDefinition selectedTriggerDiagnosisDefinition);

        /// <summary>
        /// Zeitraster für die Trace-Aufzeichnung muss in der jeweiligen Trace-Implementierung realisiert sein.
        /// </summary>
        public abstract ToolValueWrapper TraceResolution { get; set; }

        /// <summary>
        /// ID der Maximalen Dauer einer Trace-Aufzeichnung.
        /// Verwende ConfigurationParameters.TraceDurationInMsRange.Handle
        /// Muss in der jeweiligen Trace-Implementierung realisiert sein.
        /// </summary>
        public abstract ToolValueWrapper MaxDuration { get; set; }

        /// <summary>
        /// ID der Tace Bereichsauswahl.
        /// Verwende ConfigurationParameters.TraceSelection.Handle
        /// Muss in der jeweiligen Trace-Implementierung realisiert sein.
        /// </summary>
        public abstract ToolParameterWrapper TraceSelection { get; set; }

        /// <summary>
        /// ID des Trace Status.
        /// Verwende ConfigurationParameters.TraceStatus.Handle
        /// Muss in der jeweiligen Trace-Implementierung realisiert sein.
        /// </summary>
        [PropertyChangedEventHandler(nameof(OnTraceStatusChanged))]
        public abstract ToolParameterWrapper TraceStatus { get; set; }

        /// <summary>
        /// IDs der Trigger Selektion, dieser legt die Bedeutung der Bits
        /// des jeweiligen Parameters fest.
        /// Keine - Data - Diagnose Event - Bedienhandings Event.
        /// Die Parameter IDs müssen hier lokal implementiert werden.
        /// </summary>
        [PropertyChangedEventHandler(nameof(SelectedTriggerPartsOnPropertyChanged))] public abstract ToolParameterWrapper DtTriggerId0 { get; set; }
        /// <summary>
        /// The four trigger address parts are read in this order: axis id (ushort), id (uint),
        /// indexer (ushort) and list indexer (ushort). All four share one change handler, which
        /// reacts only to ObjectValue changes.
        /// </summary>
        [PropertyChangedEventHandler(nameof(SelectedTriggerPartsOnPropertyChanged))] public abstract ToolParameterWrapper DtTriggerId1 { get; set; }
        [PropertyChangedEventHandler(nameof(SelectedTriggerPartsOnPropertyChanged))] public abstract ToolParameterWrapper DtTriggerId2 { get; set; }
        [PropertyChangedEventHandler(nameof(SelectedTriggerPartsOnPropertyChanged))] public abstract ToolParameterWrapper DtTriggerId3 { get; set; }

        /// <summary>
        /// IDs der Methode StartTrace.
        /// MUSS in der jeweiligen Trace-Implementierung realisiert sein.
        /// </summary>
        protected abstract MethodAddress[] StartTraceCommandMethodAddresses { get; }

        /// <summary>
        /// IDs der Methode StopTrace.
        /// MUSS in der jeweiligen Trace-Implementierung realisiert sein.
        /// </summary>
        protected abstract MethodAddress[] StopTraceCommandMethodAddresses { get; }

        /// <summary>
        /// ID des Auswahlparameter für die Anzahl der Datensätze die vor dem Trigger
        /// aufgezeichnet werden sollen.
        /// MUSS Interagriert werden.
        /// </summary>
        public abstract ToolParameterWrapper PreTriggerSamplesSelection { get; set; }
        #region NEW UI
        //ToolValue => Selektion muss als ID gesetzt werden. Wizardschritt das im Code das auf enable disable wie alt realisiert wird.
        [PropertyChangedEventHandler(nameof(TriggerSelectionPropertyChanged))] public abstract ToolParameterWrapper TriggerSelection { get; set; }

        #region new Datatrigger Controls
        /// <summary>
        /// Changes to these three parameters refresh the derived value wrappers or the command
        /// states through the named handlers.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ThresholdSelectionOnPropertyChanged))] public abstract ToolParameterWrapper ThresholdSelection { get; set; }
        [PropertyChangedEventHandler(nameof(BitmaskSelectionOnPropertyChanged))] public abstract ToolParameterWrapper BitmaskSelection { get; set; }
        [PropertyChangedEventHandler(nameof(DataTriggerModeOnPropertyChanged))] public abstract ToolValueWrapper DataTriggerMode { get; set; }
        #endregion new Datatrigger Controls

        #region new Event controls
        /// <summary>
        /// Handed to the edit trigger wizard. Nothing else in this class reads it.
        /// </summary>
        public abstract ToolParameterWrapper TriggerEventSelection { get; set; }
        #endregion

        #region new Diagnostic controls
        /// <summary>
        /// Handed to the edit trigger wizard and otherwise unused here.
        /// </summary>
        public abstract ToolParameterWrapper DiagnosisTriggerSelection { get; set; }
        #endregion new Diagnostic controls
        #endregion new Ui

        #region TraceDuration
        /// <summary>
        /// Parameter für die maximalen Dauer der Trace
        /// BTV-ALARM-9685 Dieser Parameter wird automatisch beim Anwählen von einem Channel aktualisiert.
        /// BTV-ALARM-9665 Bekommt einen Reset Button, damit der letzte Wert wieder angewählt werden kann.
        /// </summary>
        public abstract ToolValueWrapper TraceDuration { get; set; }
        #endregion

        #region TriggerDuration
        /// <summary>
        /// BTV-ALARM-9474 Zeigt den Triggerzeitpunkt als horizontale Linie im Diagramm an
        /// </summary>
        public abstract ToolValueWrapper TriggerDuration { get; set; }
        #endregion

        /// <summary>
        /// Builds the tool parameter that the four address parts point to.
        /// SetupSelectedTriggerToolParameter ignores a null result and keeps the previous
        /// selection, whereas InitDeviceData assigns the result directly, so a null result clears
        /// the selection there.
        /// </summary>
        protected abstract IToolParameter CreateTriggerParameter(ushort selectedParameterAxisId, uint selectedParameterId, ushort selectedParameterIndexer, ushort selectedParameterListIndexer);

        /// <summary>
        /// BaseConstructor
        /// </summary>
        public ConfigureTracePageViewModel()
        {
            // Start asks the logic to start the trace on the device. If the delegate or its result
            // is null, nothing happens. The command is enabled only when online and the status is
            // idle.
            StartTraceCommand = new RelayCommand(obj =>
            {
                LogicRequestDelegate?.Invoke()?.StartTraceOnDevice();
            }, StartTraceCanExecute);

            StopTraceCommand = new RelayCommand(obj =>
            {
                // Only in the waiting-for-trigger state is IgnoreNextResult(true) called on the
                // result manager, and that call comes before the stop request.
                if (Equals(TraceStatus.ObjectValue, TraceStateWaitingForTirggerEnumEntry))
                {
                    LogicRequestDelegate?.Invoke()?.TraceResultManager.IgnoreNextResult(true);
                }

                // The stop request is sent in every state, whether or not the ignore flag was set.
                LogicRequestDelegate?.Invoke()?.StopTraceOnDevice();
            }, StopTraceCanExecute);

            // Copies MaxDuration, read as a float, into TraceDuration. This command has no
            // CanExecute delegate.
            ApplyMaxDurationCommand = new RelayCommand(o =>
                {
                    TraceDuration.SetAs(MaxDuration.GetAs<float>());
                });

            // The trigger change command can be disabled (see TriggerChangeCommandCanExecute). The
            // delete command has no CanExecute delegate.
            TriggerChangeCommand = new RelayCommand(TriggerChangeCommandExecute, TriggerChangeCommandCanExecute);
            TriggerDeleteCommand = new RelayCommand(TriggerDeleteCommandExecute);
        }

        /// <summary>
        /// Returns false only for a data trigger whose mode is user-defined. For example, a data
        /// trigger in threshold mode gives true, and no trigger or a null TriggerSelection also
        /// gives true. DataTriggerMode is dereferenced only once a data trigger is selected.
        /// </summary>
        private bool TriggerChangeCommandCanExecute()
        {
            if (!Equals(TriggerSelection?.GetAs<EnumEntry>(), TriggerTypeDataTriggerEnumEntry))
                return true;

            if (Equals(DataTriggerMode.GetAs<EnumEntry>(), UserdefinedEnumEntry))
                return false;

            return true;
        }

        /// <summary>
        /// Öffnet den DataTrigger-Wizard.
        /// </summary>
        /// <param name="o"></param>
        private void TriggerChangeCommandExecute(object o)
        {
            // Clearing first raises a change notification for null before the new wizard is
            // assigned, so every refresh raises two notifications.
            EditTriggerWizard = null;
            // The wizard gets the current parameter objects, not copies of their values.
            // DataTriggerMode.Container is cast with as, so the wizard gets null if that container
            // is not an IToolValue.
            EditTriggerWizard = CreateEditTriggerWizard(
                this,
                LogicRequestDelegate?.Invoke(),
                Messenger,
                TriggerEventSelection.ToolParameter,
                DataTriggerMode.Container as IToolValue,
                TriggerSelection.ToolParameter,
                SelectedTriggerToolParameter,
                BitmaskSelection.ToolParameter,
                ThresholdSelection.ToolParameter,
                DiagnosisTriggerSelection.ToolParameter,
                SelectedTriggerDiagnosisDefinition);

            // The wizard becomes visible only after it is fully built and assigned.
            EditTriggerWizard.ShowWizard = true;
        }

        private void TriggerDeleteCommandExecute(object o)
        {
            // The confirmation runs on a thread-pool thread and blocks that thread until the
            // dialog returns. The resets below therefore run off the UI thread.
            Task.Run(() =>
            {
                var task = HostDialogService.ShowMessageDialogAsync(Translation.ConfigureTracePageViewModelDeleteTriggerQuestionText, Translation.ConfigureTracePageViewModelDeleteTriggerText, SuiteUI.Contract.Dialog.DialogIcon.Question, SuiteUI.PlugInSide.Dialog.DialogButtons.YesNo);
                task.Wait();
                var result = task.Result;
                // The dialog result is an int compared with the Yes value. Any other answer leaves
                // the trigger untouched.
                if (result == (int)SuiteUI.Contract.Dialog.DialogResult.Yes)
                {
                    //Delete Trigger
                    //BTV-ALARM-9541 Select none on the application list
                    TriggerSelection.SetAs(TriggerTypeNoTriggerEnumEntry);

                    //BTV-ALARM-9540 Trigger Values reset
                    SelectedTriggerToolParameter = null;
                    // Assigning null to SelectedTriggerToolParameter just before this has already
                    // written zero into all four DtTriggerId parts through its setter.
                    SelectedTriggerDiagnosisDefinition = null;
                    // The bitmask is zeroed, while the threshold goes back to its parameter
                    // default rather than to zero.
                    BitmaskSelection.ToolParameter.SetAs(0);

                    ThresholdSelection.ToolParameter.ResetValueToDefault();

                    // A TriggerSelection notification is raised explicitly after all the resets.
                    OnPropertyChanged(nameof(TriggerSelection));
                }
            });
        }

        #region Properties NEW

        /// <summary>
        /// Only InitDeviceData and CleanupDeviceData replace this wrapper, and each change is
        /// announced.
        /// </summary>
        public AddressToolParametersWrapper DtTriggerId
        {
            get => _dtTriggerId;
            private set
            {
                _dtTriggerId = value;
                OnPropertyChanged(nameof(DtTriggerId));
            }
        }

        /// <summary>
        /// Written by UpdateTraceChannelConfigRowsListView, usually through the dispatcher.
        /// </summary>
        public ListCollectionView TraceChannelConfigRowsListView
        {
            get => _traceChannelConfigRowsListView;
            set
            {
                _traceChannelConfigRowsListView = value;
                OnPropertyChanged(nameof(TraceChannelConfigRowsListView));
            }
        }

        /// <summary>
        /// The attribute links this command to the method addresses the subclass lists in
        /// StartTraceCommandMethodAddresses.
        /// </summary>
        [RequiresMethods(RequiresMethodsAttributeType.AllMethods, nameof(StartTraceCommandMethodAddresses))]
        public RelayCommand StartTraceCommand
        {
            get => _startTraceCommand;
            private set
            {
                _startTraceCommand = value;
                OnPropertyChanged(nameof(StartTraceCommand));
            }
        }

        /// <summary>
        /// Same link for the stop command and StopTraceCommandMethodAddresses.
        /// </summary>
        [RequiresMethods(RequiresMethodsAttributeType.AllMethods, nameof(StopTraceCommandMethodAddresses))]
        public RelayCommand StopTraceCommand
        {
            get => _stopTraceCommand;
            private set
            {
                _stopTraceCommand = value;
                OnPropertyChanged(nameof(StopTraceCommand));
            }
        }

        /// <summary>
        /// True only for an existing, empty channel list. If the configuration or its list is null,
        /// both this and IsAnyChannelConfigured are false.
        /// </summary>
        public bool NoTraceChannels => TraceConfiguration?.TraceChannelsList != null && TraceConfiguration.TraceChannelsList.Count == 0;

        /// <summary>
        /// Private, but still raises a change notification. It is set to null in CleanupDeviceData
        /// before the rows collection is cleared.
        /// </summary>
        private AddTraceChannelRow AddRowDataElement
        {
            get => _addRowDataElement;
            set 
            { 
                _addRowDataElement = value;
                OnPropertyChanged(nameof(AddRowDataElement));
            }
        }

        public RelayCommand ApplyMaxDurationCommand { get; }

        /// <summary>
        /// Also drives ParametersWritable, so parameters count as writable only while at least one
        /// channel exists.
        /// </summary>
        public bool IsAnyChannelConfigured => TraceConfiguration?.TraceChannelsList != null &&
                                              TraceConfiguration.TraceChannelsList.Count > 0;

        public RelayCommand TriggerChangeCommand { get; }

        /// <summary>
        /// A null selection counts as no trigger, and any entry other than the no-trigger entry
        /// counts as a trigger.
        /// </summary>
        public bool HasTrigger
        {
            get
            {
                var selection = TriggerSelection?.GetAs<EnumEntry>();
                var result = selection != null &&
                             !selection.Equals(TriggerTypeNoTriggerEnumEntry);
                return result;
            }
        }

        #endregion

        #region BasePage

        /// <summary>
        /// Internal data model changes need no action on this page.
        /// </summary>
        protected override void InternalDataModelChanged()
        {
        }

        /// <summary>
        /// Cleanup runs before init so that the old configuration and row subscriptions are
        /// released before new ones are attached.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {
            CleanupDeviceData();
            InitDeviceData();
        }

        protected override void ActiveRoleChanged()
        {
        }

        /// <summary>
        /// Suspending drops all device-bound state. ResumeAsync rebuilds it.
        /// </summary>
        protected override void SuspendAsync()
        {
            CleanupDeviceData();
        }

        /// <summary>
        /// Rebuilding happens before the trigger command is re-evaluated, because its CanExecute
        /// reads DataTriggerMode and TriggerSelection.
        /// </summary>
        protected override void ResumeAsync()
        {
            InitDeviceData();

            TriggerChangeCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// Runs after ResumeAsync. SetupSelectedTriggerToolParameter keeps the parameter created in
        /// InitDeviceData if the new lookup returns null.
        /// </summary>
        protected override void PostResumeAsync()
        {
            base.PostResumeAsync();

            //Selected Trigger war beim InitDeviceData noch nicht gesetzt,
            //muss hier jetzt nachgezogen werden.
            SetupSelectedTriggerToolParameter();
        }
        #endregion

        public IToolParameter SelectedTriggerToolParameter
        {
            get => _selectedTriggerToolParameter;
            // Moves the PropertyChanged subscription from the old parameter to the new one, writes
            // its address into the four DtTriggerId parts, refreshes the dependent properties, and
            // then picks a threshold data type.
            set
            {
                if (_selectedTriggerToolParameter != null)
                {
                    _selectedTriggerToolParameter.PropertyChanged -=
                        SelectedTriggerToolParameterOnPropertyChanged;
                }

                _selectedTriggerToolParameter = value;

                if (_selectedTriggerToolParameter != null)
                {
                    _selectedTriggerToolParameter.PropertyChanged +=
                        SelectedTriggerToolParameterOnPropertyChanged;
                }

                // The flag is raised while the four parts are written. Without it, each write
                // would reach SelectedTriggerPartsOnPropertyChanged, build a new parameter and
                // re-enter this setter.
                _applyingDataTriggerParameter = true;
                if (_selectedTriggerToolParameter != null)
                {
                    // Order of the parts: axis id, parameter id, indexer, list indexer.
                    // SetupSelectedTriggerToolParameter reads them back in the same order.
                    DtTriggerId0.SetAs(_selectedTriggerToolParameter.ParameterIdentifier.AxisId);
                    DtTriggerId1.SetAs(_selectedTriggerToolParameter.ParameterIdentifier.Id);
                    DtTriggerId2.SetAs(_selectedTriggerToolParameter.ParameterIdentifier.Indexer);
                    DtTriggerId3.SetAs(_selectedTriggerToolParameter.ParameterIdentifier.ListIndexer);
                }
                else
                {
                    // A null selection stores address 0 in every part.
                    DtTriggerId0.SetAs(0);
                    DtTriggerId1.SetAs(0);
                    DtTriggerId2.SetAs(0);
                    DtTriggerId3.SetAs(0);
                }
                _applyingDataTriggerParameter = false;

                OnPropertyChanged(nameof(SelectedTriggerToolParameter));

                // The threshold and bitmask wrappers depend on the selected parameter, so they are
                // announced again once it changes.
                OnPropertyChanged(nameof(ThresholdSelectionValueWrapper));
                OnPropertyChanged(nameof(BitmaskSelectionValueWrapper));
                OnPropertyChanged(nameof(BitmaskSelectionBinaryString));

                // Looks for the threshold union definition whose Type equals the selected
                // parameter's ValueType. For example, a float parameter selects the float entry.
                // The method returns there, skipping the default assignment.
                var unit = ThresholdSelection?.ToolParameter?.UnionDataTypeDefinitions?
                    .FirstOrDefault(x => x.Type == _selectedTriggerToolParameter?.ValueType);
                if (unit != null)
                {
                    ThresholdSelection.SelectedUnionDataTypeDefinition = unit;
                    return;
                }

                // With no matching entry, the union's DefaultContentType is used. This step
                // expects the threshold parameter's DataTypeDefinition to be a UnionDefinition.
                if (ThresholdSelection != null)
                    ThresholdSelection.SelectedUnionDataTypeDefinition =
                        (ThresholdSelection.ToolParameter.DataTypeDefinition as UnionDefinition).DefaultContentType;
            }
        }

        /// <summary>
        /// Set from the diagnosis lookup in InitDeviceData and cleared by trigger deletion. It is
        /// also passed to the wizard.
        /// </summary>
        public IDiagnosisDefinition SelectedTriggerDiagnosisDefinition
        {
            get => _selectedTriggerDiagnosisDefinition;
            set
            {
                _selectedTriggerDiagnosisDefinition = value;
                OnPropertyChanged(nameof(SelectedTriggerDiagnosisDefinition));
            }
        }
        public RelayCommand TriggerDeleteCommand { get; }

        /// <summary>
        /// An empty property name, which means all properties by the INotifyPropertyChanged
        /// convention, or a Unit change refreshes the wrappers, since they are built with the
        /// parameter's unit.
        /// </summary>
        private void SelectedTriggerToolParameterOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs?.PropertyName == string.Empty ||
                propertyChangedEventArgs?.PropertyName == nameof(SelectedTriggerToolParameter.Unit))
            {
                OnPropertyChanged(nameof(ThresholdSelectionValueWrapper));
                OnPropertyChanged(nameof(BitmaskSelectionValueWrapper));
                OnPropertyChanged(nameof(BitmaskSelectionBinaryString));
            }
        }

        private bool StartTraceCanExecute()
        {
            // A missing TraceStatus gives null, which does not equal the idle entry, so start
            // stays disabled.
            return IsOnline && Equals((EnumEntry)TraceStatus?.ObjectValue, TraceStateIdleEnumEntry);
        }

        private bool StopTraceCanExecute()
        {
            // This is the exact opposite of start while online. A missing TraceStatus is not idle,
            // so stop is enabled online even without a status.
            return IsOnline && !Equals((EnumEntry)TraceStatus?.ObjectValue, TraceStateIdleEnumEntry);
        }

        private void OnTraceStatusChanged(object sender, PropertyChangedEventArgs e)
        {
            // Returns only if the change is neither an ObjectValue change nor from the TraceStatus
            // wrapper. Any event from TraceStatus, or any ObjectValue change from another sender,
            // refreshes both commands.
            if (e.PropertyName != nameof(TraceStatus.ObjectValue) && sender != TraceStatus)
                return;

            StartTraceCommand?.InvalidateCanExecute();
            StopTraceCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// Struktur des Classics
        /// </summary>
        public ITraceConfiguration TraceConfiguration
        {
            get => _traceConfiguration;
            // The old configuration is detached before the field changes, and the new one is
            // attached afterwards. The list handler then runs once so the rows match the new
            // configuration, or so it returns early for null.
            set
            {
                CleanupTraceConfiguration();

                _traceConfiguration = value;

                InitTraceConfiguration();
                OnTraceConfigurationTraceChannelListChanged(this, EventArgs.Empty);
            }
        }

        private void CleanupTraceConfiguration()
        {
            // Called before the field is replaced, so it still sees and detaches the old
            // configuration.
            if (TraceConfiguration == null)
                return;

            TraceConfiguration.TraceChannelsListChanged -=
                OnTraceConfigurationTraceChannelListChanged;
            TraceConfiguration.TraceChannelsListActiveFlagsChanged -=
                TraceConfigurationOnTraceChannelsListActiveFlagsChanged;
        }

        private void InitTraceConfiguration()
        {
            if (TraceConfiguration == null)
                return;

            TraceConfiguration.TraceChannelsListChanged +=
                OnTraceConfigurationTraceChannelListChanged;
            TraceConfiguration.TraceChannelsListActiveFlagsChanged +=
                TraceConfigurationOnTraceChannelsListActiveFlagsChanged;
        }

        /// <summary>
        /// Only the active flags changed, so the rows are not rebuilt. Only the availability flags
        /// and the writable check are refreshed.
        /// </summary>
        private void TraceConfigurationOnTraceChannelsListActiveFlagsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(IsAnyChannelConfigured));
            OnPropertyChanged(nameof(NoTraceChannels));
            CheckForParametersWritable();
        }
     
        private void SelectedTriggerPartsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The sender is not checked, so an ObjectValue change on any of the four parts
            // triggers a rebuild, unless the selected parameter setter is the one writing them.
            if (propertyChangedEventArgs.PropertyName != nameof(DtTriggerId0.ObjectValue) ||
                _applyingDataTriggerParameter)
                return;

            SetupSelectedTriggerToolParameter();
        }

        private void SetupSelectedTriggerToolParameter()
        {
            // A missing part means the subclass has not supplied the wrappers yet, and the current
            // selection is kept.
            if (DtTriggerId0 == null ||
                DtTriggerId1 == null ||
                DtTriggerId2 == null ||
                DtTriggerId3 == null)
                return;

            var selectedParameterAxisId = DtTriggerId0.GetAs<ushort>();
            var selectedParameterId = DtTriggerId1.GetAs<uint>();
            var selectedParameterIndexer = DtTriggerId2.GetAs<ushort>();
            var selectedParameterListIndexer = DtTriggerId3.GetAs<ushort>();

            var toolParameter = CreateTriggerParameter(selectedParameterAxisId,
                selectedParameterId,
                selectedParameterIndexer,
                selectedParameterListIndexer);

            //Wird im PropertyChanged an die anderen DtTrigger-ID's gesetzt
            if (toolParameter != null)
                SelectedTriggerToolParameter = toolParameter;
        }

        /// <summary>
        /// Rebuilds the rows from the configuration's channel list and enables or disables the add
        /// row against MaxCount.
        /// </summary>
        private void OnTraceConfigurationTraceChannelListChanged(object sender, EventArgs eventArgs)
        {
            if (TraceConfiguration == null)
                return;

            // With MaxCount 8, eight channels disable the add row and seven enable it. A null
            // channel list always leaves it enabled.
            if (TraceConfiguration.TraceChannelsList != null &&
                TraceConfiguration.TraceChannelsList.Count >= TraceConfiguration.MaxCount)
            {
                if (AddRowDataElement != null)
                    AddRowDataElement.CanExecute = false;
            }
            else
            {
                if (AddRowDataElement != null)
                    AddRowDataElement.CanExecute = true;
            }

            var collection = new ObservableCollection<object>();
            // Keeps every entry that is not a channel wrapper, which means the add row. This
            // expects the rows collection to be non-null, which is why InitDeviceData creates it
            // before setting TraceConfiguration.
            foreach (var element in TraceChannelConfigRowsObservableCollection.Where(x => !(x is TraceChannelRowWrapper)))
            {
                collection.Add(element);
            }

            if (TraceConfiguration.TraceChannelsList != null)
            {
                foreach (var element in TraceConfiguration.TraceChannelsList)
                {
                    // A new wrapper is made for every channel on every rebuild, and the old
                    // wrappers are deregistered when the collection is swapped.
                    var wrapper = new TraceChannelRowWrapper(LogicRequestDelegate?.Invoke(), Messenger, element, TranslationContainer);
                    // Each wrapper goes in just before the last entry, so the channel order is
                    // kept and the add row stays last. Starting from [Add], channel A gives [A,
                    // Add] and channel B gives [A, B, Add]. For an empty start, Math.Max stops the
                    // index from becoming -1.
                    collection.Insert(Math.Max(0, collection.Count - 1), wrapper);
                }
            }

            // Assigning through the property moves the delete-event subscriptions to the new
            // wrappers and schedules a new list view.
            TraceChannelConfigRowsObservableCollection = collection;

            OnPropertyChanged(nameof(IsAnyChannelConfigured));
            OnPropertyChanged(nameof(NoTraceChannels));
            CheckForParametersWritable();
        }




        #region Value Source for New UI

        /// <summary>
        /// Builds a new wrapper on every read from the selected parameter's info, converter and
        /// unit. It then copies the current ThresholdSelection value into it, because the value
        /// itself is kept in ThresholdSelection. The result is null when no trigger parameter is
        /// selected.
        /// </summary>
        public ConfigValueContainerWrapper ThresholdSelectionValueWrapper
        {
            get
            {
                if (SelectedTriggerToolParameter != null)
                {
                    var valueWrapper = new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(
                            SelectedTriggerToolParameter.ParameterInfo,
                            SelectedTriggerToolParameter.UserUnitConverter,
                            SelectedTriggerToolParameter.SelectedPhysicalUnitDefinition,
                            1d),
                        TranslationContainer);

                    //BTV-ALARM-9817 Zusätzing in Wertcontainer des Widgets setzen der Werte werden aber in ThresholdSelection vorgehalten, weil der Parameter des Logik-Groups in Pegasus ist
                    if (ThresholdSelection != null)
                        valueWrapper?.SetValueOf(ThresholdSelection);
                    return valueWrapper;
                }

                return null;
            }
        }

        /// <summary>
        /// Built the same way as the threshold wrapper, but filled from BitmaskSelection. Each read
        /// again gives a new instance.
        /// </summary>
        public ConfigValueContainerWrapper BitmaskSelectionValueWrapper
        {
            get
            {
                if (SelectedTriggerToolParameter != null)
                {
                    var valueWrapper = new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(
                            SelectedTriggerToolParameter.ParameterInfo,
                            SelectedTriggerToolParameter.UserUnitConverter,
                            SelectedTriggerToolParameter.SelectedPhysicalUnitDefinition,
                            1d),
                        TranslationContainer);

                    //BTV-ALARM-9855 Ausrichtung des Bitmask an dem Bitmask Auswahl wie im Classic.
                    if (BitmaskSelection != null)
                        valueWrapper?.SetValueOf(BitmaskSelection);
                    return valueWrapper;
                }

                return null;
            }
        }

        /// <summary>
        /// Reads BitmaskSelectionValueWrapper, so each access builds a new wrapper. The result is
        /// null when no trigger parameter is selected.
        /// </summary>
        public string BitmaskSelectionBinaryString =>
            BitmaskSelectionValueWrapper?.Container?.GetObjectValueAsBitString();

        public ObservableCollection<object> TraceChannelConfigRowsObservableCollection
        {
            get => _traceChannelConfigRowsObservableCollection;
            // Releases the old collection's wrappers and event, takes the new collection, makes
            // sure the add row is in it, subscribes, and registers its wrappers.
            set
            {
                if (_traceChannelConfigRowsObservableCollection != null)
                {
                    foreach (var item in _traceChannelConfigRowsObservableCollection)
                    {
                        if (item is TraceChannelRowWrapper traceChannelRowWrapper)
                            DeregisterData(traceChannelRowWrapper);
                    }

                    _traceChannelConfigRowsObservableCollection.CollectionChanged -= 
                        TraceChannelConfigRowsObservableCollectionOnCollectionChanged;
                }

                _traceChannelConfigRowsObservableCollection = value;

                if (_traceChannelConfigRowsObservableCollection != null)
                {
                    // Appends the add row only if it is missing. When the list handler passes a
                    // collection that already holds it, no second copy is added.
                    if (!_traceChannelConfigRowsObservableCollection.Contains(AddRowDataElement))
                        _traceChannelConfigRowsObservableCollection.Add(AddRowDataElement);

                    _traceChannelConfigRowsObservableCollection.CollectionChanged += 
                        TraceChannelConfigRowsObservableCollectionOnCollectionChanged;

                    foreach (var item in _traceChannelConfigRowsObservableCollection)
                    {
                        if (item is TraceChannelRowWrapper traceChannelRowWrapper)
                            RegisterData(traceChannelRowWrapper);
                    }
                }

                // The list view is rebuilt later on the UI dispatcher, while the property
                // notification below fires at once. Listeners may therefore still see the old view
                // briefly. Without a current dispatcher, no view is built.
                ApplicationDispatcher.Current?.InvokeAsync(()=>
                {
                    //BTV-ALARM-10086 Ausführung im UI-Thread um anderen Listener zu informieren.
                    UpdateTraceChannelConfigRowsListView();
                });

                OnPropertyChanged(nameof(TraceChannelConfigRowsObservableCollection));
            }
        }

        /// <summary>
        /// Makes a new view each time instead of refreshing the old one. A null collection leaves
        /// no view.
        /// </summary>
        private void UpdateTraceChannelConfigRowsListView()
        {
            if (_traceChannelConfigRowsObservableCollection != null)
            {
                TraceChannelConfigRowsListView = new ListCollectionView(_traceChannelConfigRowsObservableCollection);
                // The sort key is the string "SortIndex", so display order follows that property
                // on each row, not the order in the collection.
                TraceChannelConfigRowsListView.SortDescriptions?.Add(new SortDescription("SortIndex", ListSortDirection.Ascending));
            }
            else
            {
                TraceChannelConfigRowsListView = null;
            }
        }

        /// <summary>
        /// Keeps the delete subscriptions in step with items added or removed after the collection
        /// was assigned.
        /// </summary>
        private void TraceChannelConfigRowsObservableCollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (var item in notifyCollectionChangedEventArgs.OldItems)
                {
                    // The as cast gives null for the add row, and DeregisterData and RegisterData
                    // ignore null.
                    DeregisterData(item as TraceChannelRowWrapper);
                }
            }

            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (var item in notifyCollectionChangedEventArgs.NewItems)
                {
                    RegisterData(item as TraceChannelRowWrapper);
                }
            }
        }

        private void RegisterData(TraceChannelRowWrapper item)
        {
            if (item == null)
                return;

            // All three delete events go to this view model, so every row added here needs a
            // matching DeregisterData.
            item.DeletePressed += ItemOnDeletePressed;
            item.DeleteDataSetPressedOk += ItemOnDeleteDataSetPressedOk;
            item.DeleteDataSetPressedCancel += ItemOnDeleteDataSetPressedCancel;
        }

        private void DeregisterData(TraceChannelRowWrapper item)
        {
            if (item == null)
                return;

            item.DeletePressed -= ItemOnDeletePressed;
            item.DeleteDataSetPressedOk -= ItemOnDeleteDataSetPressedOk;
            item.DeleteDataSetPressedCancel -= ItemOnDeleteDataSetPressedCancel;
        }

        /// <summary>
        /// Replaced on each trigger change. The setter only stores the value and notifies.
        /// </summary>
        public TraceTriggerWizard EditTriggerWizard
        {
            get => _editTriggerWizard;
            set
            {
                _editTriggerWizard = value;
                OnPropertyChanged(nameof(EditTriggerWizard));
            }
        }
        #endregion


        private void ItemOnDeletePressed(object sender, EventArgs eventArgs)
        {
            //Kanal löschen. (Suche nach dem zu behandelden Element)
            Task.Run(() =>
            {
                var task = HostDialogService.ShowMessageDialogAsync(Translation.ConfigureTracePageViewModelDeleteTraceQuestionText, Translation.ConfigureTracePageViewModelDeleteTraceText, SuiteUI.Contract.Dialog.DialogIcon.Question, SuiteUI.PlugInSide.Dialog.DialogButtons.YesNo);
                task.Wait();
                var result = task.Result;
                if (result == (int)SuiteUI.Contract.Dialog.DialogResult.Yes)
                {
                    ItemOnDeleteDataSetPressedOk(sender, eventArgs);
                }
                else
                {
                    ItemOnDeleteDataSetPressedCancel(sender, eventArgs);
                }
            });
        }

        private void ItemOnDeleteDataSetPressedOk(object sender, EventArgs args)
        {
            // Acts only on rows still in the current collection. A row from a replaced collection
            // is ignored.
            if (TraceChannelConfigRowsObservableCollection.Contains(sender))
            {
                if (sender is TraceChannelRowWrapper wrapper)
                {
                    // Only channel wrappers are removed from the configuration. The later Remove
                    // call also fires CollectionChanged, which deregisters the wrapper a second
                    // time without effect.
                    TraceConfiguration.RemoveTraceChannel(wrapper.TraceChannelRow);
                    DeregisterData(wrapper);
                }
                TraceChannelConfigRowsObservableCollection.Remove(sender);

                // When the last channel is gone, TraceDuration and TriggerDuration are reset
                // through their default reset commands.
                if (!IsAnyChannelConfigured)
                {
                    //Alle Trace Channel sind entfernt, 
                    // den zuletzt angewendeten Zeitbereich auch löschen
                    TraceDuration?.DefaultResetButtonCommand?.Execute(null);

                    //Alle Trace Channel sind entfernt, 
                    // den zuletzt angewendeten Trigger ID auch löschen
                    TriggerDuration?.DefaultResetButtonCommand?.Execute(null);
                }
            }
        }
        /// <summary>
        /// Cancelling leaves the row and the channel unchanged.
        /// </summary>
        private void ItemOnDeleteDataSetPressedCancel(object sender, EventArgs eventArgs)
        {
            //Cancel löschen Abbrechen
        }

        /// <summary>
        /// Does nothing unless both the logic delegate and the messenger exist. Otherwise it builds
        /// the address wrapper, the add row, the rows collection and the configuration link in that
        /// order, then restores the selected trigger and diagnosis.
        /// </summary>
        private void InitDeviceData()
        {
            if (LogicRequestDelegate != null &&
                Messenger is { } msg)
            {
                // Groups the four trigger address parts under the name "Trigger" with a translated
                // description.
                DtTriggerId = new AddressToolParametersWrapper("Trigger", null, 
                    DtTriggerId0, 
                    DtTriggerId1, 
                    DtTriggerId2, 
                    DtTriggerId3,
                    Translation.ConfigureTracePageViewModelAdressConfigurationDescriptionText,
                    TranslationContainer);

                DtTriggerId.Messenger = msg;

                AddRowDataElement = new AddTraceChannelRow(LogicRequestDelegate?.Invoke(), Messenger, TranslationContainer);
                // The collection must exist before TraceConfiguration is set, because the
                // configuration setter runs the list handler, which reads this collection.
                TraceChannelConfigRowsObservableCollection = new ObservableCollection<object>();

                // Attaching the configuration fills the rows from its current channel list.
                TraceConfiguration = LogicRequestDelegate?.Invoke().TraceConfiguration;

                OnPropertyChanged(nameof(IsAnyChannelConfigured));

                #region NewSelectedTrigger

                var selectedParameterAxisId = DtTriggerId0.GetAs<ushort>();
                var selectedParameterId = DtTriggerId1.GetAs<uint>();
                var selectedParameterIndexer = DtTriggerId2.GetAs<ushort>();
                var selectedParameterListIndexer = DtTriggerId3.GetAs<ushort>();

                //Cache the toolparameter for the selected trigger because it is fetched
                //every GUI update (e.g. trace channel width) and needs to be refetched.
                SelectedTriggerToolParameter = CreateTriggerParameter(selectedParameterAxisId, selectedParameterId,
                    selectedParameterIndexer, selectedParameterListIndexer);

                // Reads the axis, diagnosis id and instance selections that the device currently
                // holds.
                var axisIdSelection = LogicRequestDelegate?.Invoke().GetToolParameter(AxisIdSelectionToolParameter, true).GetAs<ushort>();
                var diagnosisIdSelection = LogicRequestDelegate?.Invoke().GetToolParameter(DiagnosisIdSelectionToolParameter, true).GetAs<uint>();
                var diagnosisInstanceSelection = LogicRequestDelegate?.Invoke()?.GetToolParameter(DiagnosisInstanceSelectionToolParameter, true).GetAs<ushort>();

                // Takes the first diagnosis whose axis id, id and indexer all match those
                // selections. With no match, the definition is cleared.
                SelectedTriggerDiagnosisDefinition = LogicRequestDelegate?.Invoke().GetDiagnosisList().Where(x =>
                        Equals(x.DiagnosisIdentifier.AxisId, axisIdSelection) &&
                        Equals(x.DiagnosisIdentifier.Id, diagnosisIdSelection) &&
                        Equals(x.DiagnosisIdentifier.Indexer, diagnosisInstanceSelection))
                    .FirstOrDefault();

                #endregion NewSelectedTrigger
            }
        }
        private void CleanupDeviceData()
        {
            // The add row is cleared before the collection, so it is not appended to anything
            // while the collection is set to null.
            AddRowDataElement = null;
            // Setting null deregisters every wrapper and unsubscribes from the old collection. The
            // list view is then cleared on the dispatcher.
            TraceChannelConfigRowsObservableCollection = null;
            // Detaches the configuration events. The list handler returns early because the
            // configuration is now null.
            TraceConfiguration = null;
            DtTriggerId?.Dispose();
            DtTriggerId = null;
        }
        /// <summary>
        /// A threshold change only needs the threshold wrapper to be rebuilt, since it copies the
        /// value on each read.
        /// </summary>
        private void ThresholdSelectionOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(ThresholdSelectionValueWrapper));
        }

        /// <summary>
        /// A bitmask change affects both the value wrapper and its bit string.
        /// </summary>
        private void BitmaskSelectionOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(BitmaskSelectionValueWrapper));
            OnPropertyChanged(nameof(BitmaskSelectionBinaryString));
        }

        /// <summary>
        /// The trigger change command's state depends on the data trigger mode, so it and both
        /// trace commands are re-evaluated.
        /// </summary>
        private void DataTriggerModeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TriggerChangeCommand?.InvalidateCanExecute();
            StartTraceCommand?.InvalidateCanExecute();
            StopTraceCommand?.InvalidateCanExecute();
        }
        #region Mostly unneeded


        /// <summary>
        /// These lifecycle hooks need no work on this page.
        /// </summary>
        protected override void PreInitialiseViewModel() { }
        protected override void InitialiseViewModel() { }

        protected override void OnTranslationContainerChanged() { }

        /// <summary>
        /// Both trace commands check IsOnline, so they are re-evaluated whenever the online state
        /// changes.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            StartTraceCommand?.InvalidateCanExecute();
            StopTraceCommand?.InvalidateCanExecute();
        }
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// A TraceStatus change refreshes the start and stop commands, and a TriggerSelection
        /// change refreshes HasTrigger.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
            if (propertyName == nameof(TraceStatus))
            {
                StartTraceCommand?.InvalidateCanExecute();
                StopTraceCommand?.InvalidateCanExecute();
            }
            else if (propertyName == nameof(TriggerSelection))
            {
                OnPropertyChanged(nameof(HasTrigger));
            }
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

       
        /// <summary>
        /// Reacts to value changes or display text changes of the trigger type. It refreshes
        /// HasTrigger and the trigger change command, whose state depends on the trigger type.
        /// </summary>
        private void TriggerSelectionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ToolValueWrapper.ObjectValue) ||
            e.PropertyName == nameof(ToolParameterWrapper.BindableValueText))
            {
                OnPropertyChanged(nameof(HasTrigger));
                TriggerChangeCommand?.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// Parameters count as writable only while at least one channel is configured.
        /// CheckForParametersWritable is called after every change to the channel list or the
        /// active flags.
        /// </summary>
        public override bool ParametersWritable => IsAnyChannelConfigured;

        /// <summary>
        /// Returns null, so the page adds no extra fast or urgent update addresses.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
        /// <summary>
        /// Adds a subscription to logic connection state messages. Each message reruns
        /// InitDeviceData, which replaces the rows and configuration through their setters.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            Messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged,
                LogicConnectionStateChangedMethod);
        }

        private void LogicConnectionStateChangedMethod(ChangedDataMessageArgs<LogicOnlineState> obj)
        {
            InitDeviceData();
        }
        /// <summary>
        /// Unsubscribes before the base class, the reverse of the order in RegisterMessenger.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(
                MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
            base.DeregisterMessenger();
        }
        #endregion Mostly unused
    }
}
