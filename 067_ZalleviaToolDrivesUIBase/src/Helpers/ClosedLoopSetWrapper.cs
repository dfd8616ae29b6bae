/*
 * Wraps one closed-loop controller set so a UI can show its active parameters, edit a separate
 * copy of them and write that copy back. Each value is held in a pair of container wrappers: a
 * live one and an edit one. The edit wizard loads the live values into the edit side with
 * CopyParametersToEdit, and CopyEditToParameters writes them back and applies the set through the
 * logic's closed-loop table. CalculateClosedLoop fills the edit side from a closed-loop
 * simulation, while property-change handlers keep dependent edit values in step: Kiv from Kpv and
 * Tn, and load inertia from application mass. The shared online and power-stage state decides
 * whether the commands are enabled, and Dispose undoes the subscriptions made in the constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.Validation;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Interfaces.Logic.DiagnosticDisplay.States;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Abstract view-model base for one closed-loop set. It exposes a sort index for ordering sets,
    /// raises property-change notifications for binding, and must be disposed to release its
    /// messenger registration and event subscriptions.
    /// </summary>
    public abstract class ClosedLoopSetWrapper : ISortIndex, INotifyPropertyChanged, IDisposable

    {
        #region Fields
        /// <summary>
        /// Drive logic that supplies the connection handler, the issue manager, the closed-loop
        /// table and the calculations; every use is null-conditional, so a null logic turns those
        /// calls into no-ops.
        /// </summary>
        private IElectricDriveLogic _logic;

        /// <summary>
        /// Messenger used for the power-stage registration, the online-state request and the
        /// confirmation dialog; Dispose sets it to null after deregistering.
        /// </summary>
        private IMessenger _messenger;

        /// <summary>
        /// The wrapped set; its Id gives the display name and sort order, and it is passed to the
        /// closed-loop table calls.
        /// </summary>
        private IClosedLoopSet _closedLoopSet;

        private ITranslationContainer _translationContainer;

        private double _axisMassValue;

        private RelayCommand _closedLoopSetEditCommand;
        private RelayCommand _closedLoopSetToActiveCommand;

        private IWizard _wizard;

        private IWizard _closedLoopSetToActiveParametersWizard;

        private ReadableToolValueWrapper _calculationStatus;
        private RelayCommand _calculateClosedLoopCommand;
        private bool _onlineState;

        private bool _isAxisLinear;

        private bool _isCalculating;

        private int _closedLoopAdjustment;

        private bool _hasPowerStage;
        #endregion

        #region Abstract functions and properties

        /// <summary>
        /// Gets a value indicating whether parameters writable.
        /// </summary>
        public abstract bool ParametersWritable { get; }
        #endregion

        #region Constructors

        /// <summary>
        /// True when the set may be changed: there is no connection handler, the tool is offline,
        /// or it is online and the handler reports no power stage. It is false only when the tool
        /// is online, a handler exists and its HasPowerstage is not false. The expression is read
        /// as (no handler) OR (online AND no power stage) OR (offline), because &amp;&amp; binds
        /// tighter than ||.
        /// </summary>
        public bool HasNotPowerStage
        {
            get
            {
                var connectionHandler = _logic?.ConnectionHandler;
                if (connectionHandler == null || OnlineState && connectionHandler.HasPowerstage == false ||
                    OnlineState == false)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Creates the live and edit wrappers for every parameter and subscribes to the events that
        /// keep dependent values and command states current. It then asks for the logic's
        /// connection state, which sets OnlineState; until the reply arrives OnlineState is false,
        /// so HasNotPowerStage is true.
        /// </summary>
        public ClosedLoopSetWrapper(IElectricDriveLogic logic, 
                                    IMessenger messenger, 
                                    IClosedLoopSet closedLoopSet, 
                                    double axisMassValue, 
                                    bool isAxisLinear, 
                                    ITranslationContainer translationContainer)
        {
            _logic = logic;
            _closedLoopSet = closedLoopSet;
            _isAxisLinear = isAxisLinear;
            _messenger = messenger;
            TranslationContainer = translationContainer;

            // Each command is enabled only while ParametersWritable and HasNotPowerStage both
            // hold; see the CanExecute methods further down.
            ClosedLoopSetEditCommand = new RelayCommand(OnClosedLoopSetEditCommand, ClosedLoopSetEditCommandCanExecute);
            ClosedLoopSetToActiveCommand = new RelayCommand(OnClosedLoopSetToActiveCommand, ClosedLoopSetToActiveCommandCanExecute);

            // Subscribed so the command states are re-queried when the device configuration
            // changes; Dispose removes the same handler.
            if (logic?.DriveComponents != null)
            {
                logic.DriveComponents.DeviceConfiguredChanged += IsDeviceConfiguredChanged;
            }


            _axisMassValue = axisMassValue;

            // Live-value wrappers; a null set passes null containers, so each wrapper is still
            // created and the later null-conditional calls do not throw.
            this.KppContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KppContainer, TranslationContainer);
            this.KpvContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KpvContainer, TranslationContainer);
            this.KivContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KivContainer, TranslationContainer);
            this.TnVelocityContainerWrapper = new InternalConfigValueContainerWrapper(closedLoopSet?.TnClosedLoopSetVelocityContainer, TranslationContainer);
            this.KpqContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KpqContainer, TranslationContainer);
            this.KiqContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KiqContainer, TranslationContainer);
            this.KpdContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KpdContainer, TranslationContainer);
            this.KidContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KidContainer, TranslationContainer);
            this.LoadInertiaContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.LoadInertiaContainer, TranslationContainer);
            this.TimeConstantVelocityFilterContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.TimeConstantVelocityFilterContainer, TranslationContainer);
            this.ApplicationMassContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.ApplicationMassContainer, TranslationContainer);

            // Edit-side counterparts of the live wrappers; the wizard and the calculation change
            // only these until CopyEditToParameters writes them back.
            this.KppEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KppEditContainer, TranslationContainer);
            this.KpvEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KpvEditContainer, TranslationContainer);
            this.KivEditContainerWrapper = new ReadableConfigValueContainerWrapper(closedLoopSet?.KivEditContainer, TranslationContainer);
            this.TnVelocityEditContainerWrapper = new InternalConfigValueContainerWrapper(closedLoopSet?.TnEditVelocityContainer, TranslationContainer);
            this.KpqEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KpqEditContainer, TranslationContainer);
            this.KiqEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KiqEditContainer, TranslationContainer);
            this.KpdEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KpdEditContainer, TranslationContainer);
            this.KidEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.KidEditContainer, TranslationContainer);
            this.LoadInertiaEditContainerWrapper = new ReadableConfigValueContainerWrapper(closedLoopSet?.LoadInertiaEditContainer, TranslationContainer);
            this.TimeConstantVelocityFilterEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.TimeConstantVelocityFilterEditContainer, TranslationContainer);
            // Both the filter time constant and the application mass are inputs to the closed-loop
            // calculation, so a user edit on either sets ClosedLoopInputValueHasChanged, and an
            // application-mass change also recomputes load inertia.
            this.TimeConstantVelocityFilterEditContainerWrapper.PropertyChanged += ClosedLoopInputValueContainerWrapper_PropertyChanged;
            this.ApplicationMassEditContainerWrapper = new ConfigValueContainerWrapper(closedLoopSet?.ApplicationMassEditContainer, TranslationContainer);
            this.ApplicationMassEditContainerWrapper.PropertyChanged += ClosedLoopInputValueContainerWrapper_PropertyChanged;

            // Tn and Kpv feed the Kiv formula (Kiv = Kpv / Tn), so a change on either one
            // recomputes the Kiv edit value.
            TnVelocityEditContainerWrapper.PropertyChanged += TnVelocityEditContainerWrapperOnPropertyChanged;
            KpvEditContainerWrapper.PropertyChanged += TnVelocityEditContainerWrapperOnPropertyChanged;

            IsCalculating = false;
            SimulationArgs = _logic?.SimulationArgs;
            // Default adjustment value passed to the simulation as
            // SimulationArgs.ClosedLoopAdjustment.
            ClosedLoopAdjustment = 50;
            CalculateClosedLoopCommand = new RelayCommand(OnCalculateClosedLoopCommand, CalculateClosedLoopCommandCanExecute);

            // Power-stage changes arrive through the messenger and refresh HasNotPowerStage and
            // the command states.
            _messenger?.Register<BoolMessageArgs>(MessageTypeDefines.HasPowerstageChanged, HasPowerstageChangedMethod);
            _messenger?.SendRequest<LogicOnlineState>(MessageTypeDefines.LogicConnectionStateRequest,
                                                                    new RequestMessageArgs<LogicOnlineState>(
                                                                        (onlineState) =>
                                                                        {
                                                                            // Both parameterized and non-parameterized online
                                                                            // states count as online; any other state counts as
                                                                            // offline.
                                                                            OnlineState =
                                                                                onlineState ==
                                                                                    LogicOnlineState.OnlineParameterized ||
                                                                                onlineState == LogicOnlineState.OnlineNotParameterized;
                                                                        },
                                                                        LoggingLevel.KeyInformation,
                                                                        "Logic Connection State Request"));
        }
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Wizard shown by the edit command; the setter raises a change notification so a bound
        /// view can open the new wizard.
        /// </summary>
        public IWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                OnPropertyChanged();
            }
        }

        public IWizard ClosedLoopSetToActiveParametersWizard
        {
            get => _closedLoopSetToActiveParametersWizard;
            set
            {
                _closedLoopSetToActiveParametersWizard = value;
                OnPropertyChanged();
            }
        }
        

        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            set
            {
                _translationContainer = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the showed closed loop set name.
        /// </summary>
        public string ClosedLoopSetName => Translation.ClosedLoopSetWrapperCloseLoopSetText + " " + (this._closedLoopSet?.Id + 1);

        /// <summary>
        /// Gets the showed closed loop set ID.
        /// </summary>
        public string ClosedLoopSetId => (this._closedLoopSet?.Id + 1).ToString();
        
        public RelayCommand ClosedLoopSetEditCommand { get => _closedLoopSetEditCommand; set { _closedLoopSetEditCommand = value; OnPropertyChanged(); } }
        public RelayCommand ClosedLoopSetToActiveCommand { get => _closedLoopSetToActiveCommand; set { _closedLoopSetToActiveCommand = value; OnPropertyChanged(); } }

        
        #endregion

        /// <summary>
        /// Sets are ordered by their zero-based Id; with no set the index falls back to 0.
        /// </summary>
        public long SortIndex => this._closedLoopSet?.Id ?? 0;

        #region Protected functions

        public bool IsAxisLinear => _isAxisLinear;

        public bool IsAxisRotative => !this.IsAxisLinear;

        protected IElectricDriveLogic Logic => _logic;
        #endregion

        /// <summary>
        /// The setter raises a change notification, and the value is copied into SimulationArgs
        /// each time CalculateClosedLoop runs.
        /// </summary>
        public int ClosedLoopAdjustment
        {
            get => _closedLoopAdjustment;
            set { _closedLoopAdjustment = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand CalculateClosedLoopCommand
        {
            get => _calculateClosedLoopCommand;
            set { _calculateClosedLoopCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Taken from the logic in the constructor; when it is null, CalculateClosedLoop returns
        /// without doing anything.
        /// </summary>
        public ISimulationArgs SimulationArgs { get; set; }

        /// <summary>
        /// Set from the connection-state reply; HasNotPowerStage reads it.
        /// </summary>
        public bool OnlineState
        {
            get => _onlineState;
            set
            {
                _onlineState = value; OnPropertyChanged();
            }
        }


        /// <summary>
        /// IsIdle is derived from this value, so the setter raises notifications for both
        /// properties.
        /// </summary>
        public bool IsCalculating { get => _isCalculating;
            set {_isCalculating = value; OnPropertyChanged();
                OnPropertyChanged(nameof(IsIdle));
            } }

        /// <summary>
        /// Gets a value indicating whether the closed loop input value for the edit container eg load inertia or application mass had changed
        /// </summary>
        public bool ClosedLoopInputValueHasChanged { get; set; }


        public bool IsIdle => !IsCalculating;

        public ConfigValueContainerWrapper KppContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KpvContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KivContainerWrapper { get; private set; }

        public InternalConfigValueContainerWrapper TnVelocityContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KpqContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KiqContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KpdContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KidContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper LoadInertiaContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper TimeConstantVelocityFilterContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper ApplicationMassContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KppEditContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KpvEditContainerWrapper { get; private set; }

        public ReadableConfigValueContainerWrapper KivEditContainerWrapper { get; private set; }

        public InternalConfigValueContainerWrapper TnVelocityEditContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KpqEditContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KiqEditContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KpdEditContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper KidEditContainerWrapper { get; private set; }

        public ConfigValueContainerWrapper LoadInertiaEditContainerWrapper { get; private set; }
        
        public ConfigValueContainerWrapper TimeConstantVelocityFilterEditContainerWrapper { get; private set; }
        
        public ConfigValueContainerWrapper ApplicationMassEditContainerWrapper { get; private set; }
        #region Functions

        /// <summary>
        /// Undoes the registrations and subscriptions made in the constructor so the messenger, the
        /// wrappers and the drive components no longer call back into this object. Handlers are
        /// removed before the wrapper properties are set to null, because they can only be detached
        /// while the references still exist.
        /// </summary>
        public void Dispose()
        {
            _messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.HasPowerstageChanged, HasPowerstageChangedMethod);

            _messenger = null;
            _closedLoopSet = null;
            if (this.TimeConstantVelocityFilterEditContainerWrapper != null)
            {
                this.TimeConstantVelocityFilterEditContainerWrapper.PropertyChanged -= ClosedLoopInputValueContainerWrapper_PropertyChanged;
            }

            if (this.ApplicationMassEditContainerWrapper != null)
            {
                this.ApplicationMassEditContainerWrapper.PropertyChanged -= ClosedLoopInputValueContainerWrapper_PropertyChanged;
            }

            if (this.TnVelocityEditContainerWrapper != null)
            {
                this.TnVelocityEditContainerWrapper.PropertyChanged -= TnVelocityEditContainerWrapperOnPropertyChanged;
            }

            if (KpvEditContainerWrapper != null)
            {
                this.KpvEditContainerWrapper.PropertyChanged -= TnVelocityEditContainerWrapperOnPropertyChanged;
            }
            

            if(_logic?.DriveComponents != null)
                _logic.DriveComponents.DeviceConfiguredChanged -= IsDeviceConfiguredChanged;

            KppContainerWrapper = null;
            KpvContainerWrapper = null;
            KivContainerWrapper = null;
            TnVelocityContainerWrapper = null;
            KpqContainerWrapper = null;
            KiqContainerWrapper = null;
            KpdContainerWrapper = null;
            KidContainerWrapper = null;
            LoadInertiaContainerWrapper = null;
            TimeConstantVelocityFilterContainerWrapper = null;
            ApplicationMassContainerWrapper = null;

            KppEditContainerWrapper = null;
            KpvEditContainerWrapper = null;
            KivEditContainerWrapper = null;
            TnVelocityEditContainerWrapper = null;
            KpqEditContainerWrapper = null;
            KiqEditContainerWrapper = null;
            KpdEditContainerWrapper = null;
            KidEditContainerWrapper = null;
            LoadInertiaEditContainerWrapper = null;
            TimeConstantVelocityFilterEditContainerWrapper = null;
            ApplicationMassEditContainerWrapper = null;
        }

        /// <summary>
        /// Writes every edit value back into its live parameter and then applies the set through
        /// the closed-loop table. Issue reporting is disabled around the whole batch, so any
        /// intermediate combination of values is not reported before the set is complete; the same
        /// token is passed to both the disable and the enable calls.
        /// </summary>
        public void CopyEditToParameters()
        {
            DisableStateToken disableStateToken = new DisableStateToken();
            _logic?.DataIssueManager?.DisableIssueReporting(disableStateToken);
            this.KppContainerWrapper?.SetValueOf(this.KppEditContainerWrapper);
            this.KpvContainerWrapper?.SetValueOf(this.KpvEditContainerWrapper);
            this.KivContainerWrapper?.SetValueOf(this.KivEditContainerWrapper);
            this.TnVelocityContainerWrapper?.SetValueOf(this.TnVelocityEditContainerWrapper);
            this.KpqContainerWrapper?.SetValueOf(this.KpqEditContainerWrapper);
            this.KiqContainerWrapper?.SetValueOf(this.KiqEditContainerWrapper);
            this.KpdContainerWrapper?.SetValueOf(this.KpdEditContainerWrapper);
            this.KidContainerWrapper?.SetValueOf(this.KidEditContainerWrapper);
            this.LoadInertiaContainerWrapper?.SetValueOf(this.LoadInertiaEditContainerWrapper);
            this.TimeConstantVelocityFilterContainerWrapper?.SetValueOf(this.TimeConstantVelocityFilterEditContainerWrapper);
            this.ApplicationMassContainerWrapper?.SetValueOf(this.ApplicationMassEditContainerWrapper);
            // Applied after all eleven values have been copied, so the table receives the complete
            // edited set.
            _logic?.ClosedLoopTable?.ApplyClosedLoopSet(_closedLoopSet);
            _logic?.DataIssueManager?.EnableIssueReporting(disableStateToken);
        }

        /// <summary>
        /// Loads the live values into the edit wrappers, with issue reporting disabled in the same
        /// way as CopyEditToParameters.
        /// </summary>
        public void CopyParametersToEdit()
        {
            DisableStateToken disableStateToken = new DisableStateToken();
            _logic?.DataIssueManager?.DisableIssueReporting(disableStateToken);

            this.KppEditContainerWrapper?.SetValueOf(this.KppContainerWrapper);
            this.KpvEditContainerWrapper?.SetValueOf(this.KpvContainerWrapper);
            this.KivEditContainerWrapper?.SetValueOf(this.KivContainerWrapper);
            this.KpqEditContainerWrapper?.SetValueOf(this.KpqContainerWrapper);
            this.KiqEditContainerWrapper?.SetValueOf(this.KiqContainerWrapper);
            this.KpdEditContainerWrapper?.SetValueOf(this.KpdContainerWrapper);
            this.KidEditContainerWrapper?.SetValueOf(this.KidContainerWrapper);
            this.LoadInertiaEditContainerWrapper?.SetValueOf(this.LoadInertiaContainerWrapper);
            this.TimeConstantVelocityFilterEditContainerWrapper?.SetValueOf(this.TimeConstantVelocityFilterContainerWrapper);
            this.ApplicationMassEditContainerWrapper?.SetValueOf(this.ApplicationMassContainerWrapper);
            // Tn is copied last. If its change notification carries ObjectValue or an empty name,
            // Kiv edit is recomputed as Kpv edit / Tn edit, and at that point Kpv edit already
            // holds the copied live value.
            this.TnVelocityEditContainerWrapper?.SetValueOf(this.TnVelocityContainerWrapper);

            _logic?.DataIssueManager?.EnableIssueReporting(disableStateToken);
        }

        /// <summary>
        /// Pushes this set into the active parameters, but only while HasNotPowerStage still holds.
        /// The check is repeated here because the state may have changed since the command was
        /// enabled.
        /// </summary>
        public void ApplyClosedLoopSetToActiveParameters()
        {
            if (HasNotPowerStage)
            {
                DisableStateToken disableStateToken = new DisableStateToken();
                _logic?.DataIssueManager?.DisableIssueReporting(disableStateToken);
                _logic?.ClosedLoopTable?.ApplyClosedLoopSetToActiveParameters(_closedLoopSet);
                _logic?.DataIssueManager?.EnableIssueReporting(disableStateToken);
            }
        }

        /// <summary>
        /// Reverse of the method above: the closed-loop table copies the active parameters into
        /// this set, with issue reporting disabled during the call.
        /// </summary>
        public void ApplyActiveParametersToClosedLoopSet()
        {
            DisableStateToken disableStateToken = new DisableStateToken();
            _logic?.DataIssueManager?.DisableIssueReporting(disableStateToken);
            _logic?.ClosedLoopTable?.ApplyActiveParametersToClosedLoopSet(this._closedLoopSet);
            _logic?.DataIssueManager?.EnableIssueReporting(disableStateToken);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }



        #endregion


        #region Command handling
        /// <summary>
        /// Opens the edit wizard. Setting Wizard to null first raises a separate notification
        /// before the new wizard is assigned. The edit values are loaded before ShowWizard is set,
        /// so the wizard opens with the current live values.
        /// </summary>
        private void OnClosedLoopSetEditCommand(object obj)
        {
            Wizard = null;
            Wizard = new ClosedLoopSetWizard( _logic, this);
            if (Wizard is ClosedLoopSetWizard wizard)
            {
                wizard.WizardClosedLoopSetParametersViewModel.Title = this.ClosedLoopSetName;
            }

            CopyParametersToEdit();

            Wizard.ShowWizard = true;
        }

        /// <summary>
        /// Asks a yes/no question that includes the set's name. The answer comes back
        /// asynchronously through SetToActiveAnswerMethod, so nothing is applied here.
        /// </summary>
        private void OnClosedLoopSetToActiveCommand(object obj)
        {
            _messenger?.SendRequest<DialogButton>(MessageTypeDefines.ShowMessageBoxDialog,
                                                  new RequestMessageBoxMessageArgs(
                                                      Translation.ClosedLoopSetWrapperAssignToActiveTitleText,
                                                      string.Format(
                                                          Translation.ClosedLoopSetWrapperAssignToActiveQuestionText,
                                                          ClosedLoopSetName),
                                                      DialogIcon.Question, DialogButtons.YesNo,
                                                      SetToActiveAnswerMethod,
                                                      LoggingLevel.KeyInformation,
                                                      "Set closed loop set to active parameters"));
        }

        private void SetToActiveAnswerMethod(DialogButton dialogButton)
        {
            // Only a button whose Id is 4 applies the set; any other answer leaves the active
            // parameters unchanged.
            if (dialogButton.Id == 4)
            {
                ApplyClosedLoopSetToActiveParameters();
            }
        }

        /// <summary>
        /// All three commands share the same rule: parameters must be writable and HasNotPowerStage
        /// must hold.
        /// </summary>
        private bool ClosedLoopSetToActiveCommandCanExecute()
        {
            return ParametersWritable && HasNotPowerStage;
        }

        private bool ClosedLoopSetEditCommandCanExecute()
        {
            return ParametersWritable && HasNotPowerStage;
        }

        private bool CalculateClosedLoopCommandCanExecute()
        {
            return ParametersWritable && HasNotPowerStage;
        }

        /// <summary>
        /// Re-queries all three commands, because device configuration can affect
        /// ParametersWritable or the connection state.
        /// </summary>
        private void IsDeviceConfiguredChanged(object sender, EventArgs eventArgs)
        {
            ClosedLoopSetEditCommand?.InvalidateCanExecute();
            ClosedLoopSetToActiveCommand?.InvalidateCanExecute();
            this.CalculateClosedLoopCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// The returned task is not awaited, so the command returns right away while the
        /// calculation continues in the background.
        /// </summary>
        private void OnCalculateClosedLoopCommand(object obj)
        {
            CalculateClosedLoop();
        }

        /// <summary>
        /// Runs the closed-loop simulation on a worker thread, then writes the resulting gains into
        /// the edit wrappers; the live parameters are not touched until CopyEditToParameters runs.
        /// IsCalculating is true for the whole run, so bound views can show busy state through
        /// IsIdle.
        /// </summary>
        public async Task CalculateClosedLoop()
        {
            if (this.SimulationArgs == null)
            {
                return;
            }

            IsCalculating = true;
            this.SimulationArgs.SimulationType = SimulationType.ClosedLoop;
            this.SimulationArgs.ClosedLoopAdjustment = ClosedLoopAdjustment;
            // Defaults for the out values: when Logic is null the Task.Run body does nothing and
            // every edit value is set to 0.
            float currentKPQ = 0;
            float currentKIQ = 0;
            float currentKPD = 0;
            float currentKID = 0;
            float velocityKP = 0;
            float velocityKI = 0;
            float positionGain = 0;
            double totalInertia = 0;
            double inertiaRatio = 0;

            // The inputs are read from the edit wrappers inside the worker task, so the simulation
            // uses the values being edited, including application mass and the filter time
            // constant.
            await Task.Run(() =>
            {
                this.Logic?.CalculateClosedLoop(this.SimulationArgs, out currentKPQ, out currentKIQ, out currentKPD, out currentKID, out velocityKP, out velocityKI, out positionGain,
                    this.ApplicationMassEditContainerWrapper.GetAs<double>(), this.TimeConstantVelocityFilterEditContainerWrapper.GetAs<float>(), out totalInertia,
                    out inertiaRatio);
            });


            // The code after the await runs on the context captured at the await, and issue
            // reporting stays disabled while the edit values are written.
            DisableStateToken disableStateToken = new DisableStateToken();
            _logic?.DataIssueManager?.DisableIssueReporting(disableStateToken);
            
            this.KpqEditContainerWrapper.SetAs<float>(currentKPQ);
            this.KiqEditContainerWrapper.SetAs<float>(currentKIQ);
            this.KpdEditContainerWrapper.SetAs<float>(currentKPD);
            this.KidEditContainerWrapper.SetAs<float>(currentKID);
            // Setting Kpv edit fires the Kiv recompute using the old Tn. The next line then
            // overwrites Kiv with the calculated integral gain.
            this.KpvEditContainerWrapper.SetAs<float>(velocityKP);
            this.KivEditContainerWrapper.SetAs<float>(velocityKI);
            this.KppEditContainerWrapper.SetAs<float>(positionGain);
            this.LoadInertiaEditContainerWrapper.SetAs<double>(totalInertia);

            // Tn is derived only when KI is non-zero, to avoid dividing by zero; otherwise the
            // previous Tn is kept. Example: KP 0.2 and KI 10 give Tn 0.02, and the Tn change
            // handler then recomputes Kiv as 0.2 / 0.02 = 10, which matches the calculated KI.
            if (Math.Abs(velocityKI) > Single.Epsilon)
            {
                var tnVelocity = velocityKP / velocityKI;

                this.TnVelocityEditContainerWrapper.SetAs<float>(tnVelocity);
            }

            IsCalculating = false;

            _logic?.DataIssueManager?.EnableIssueReporting(disableStateToken);
        }

        /// <summary>
        /// The payload is ignored; the handler re-raises HasNotPowerStage, which reads the
        /// connection handler itself, and refreshes all three commands.
        /// </summary>
        private void HasPowerstageChangedMethod(BoolMessageArgs obj)
        {
            OnPropertyChanged(nameof(HasNotPowerStage));
            ClosedLoopSetEditCommand?.InvalidateCanExecute();
            ClosedLoopSetToActiveCommand?.InvalidateCanExecute();
            this.CalculateClosedLoopCommand?.InvalidateCanExecute();
        }
        #endregion

        /// <summary>
        /// Keeps Kiv edit consistent with Kiv = Kpv / Tn whenever the value of either source
        /// changes. An empty property name is the INotifyPropertyChanged convention for "all
        /// properties changed", so it is handled too; nameof here only produces the string
        /// "ObjectValue".
        /// </summary>
        private void TnVelocityEditContainerWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(KppContainerWrapper.ObjectValue) || e.PropertyName == string.Empty)
            {
                var kvpValue = this.KpvEditContainerWrapper?.GetAs<double>();
                var tnValue = this.TnVelocityEditContainerWrapper?.GetAs<double>();

                if (tnValue.HasValue && kvpValue.HasValue)
                {
                    // Skipped when Tn is effectively zero, leaving Kiv unchanged. Example: Kpv 0.5
                    // and Tn 0.01 give Kiv 50.
                    if (Math.Abs(tnValue.Value) > Double.Epsilon)
                    {
                        var kiValue = kvpValue.Value / tnValue.Value;
                        this.KivEditContainerWrapper?.SetAs<double>(kiValue);
                    }
                }
            }
        }

        /// <summary>
        /// Handles changes on the application-mass and filter-time-constant edit wrappers. The
        /// sender counts as application mass when its ParameterIdentifier equals that of the live
        /// application-mass wrapper; in that case the load inertia edit value is recomputed from
        /// the new mass.
        /// </summary>
        private void ClosedLoopInputValueContainerWrapper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var container = sender as ConfigValueContainerWrapper;
            if (Equals(container?.ParameterIdentifier, this.ApplicationMassContainerWrapper?.ParameterIdentifier))
            {
                if (e.PropertyName == string.Empty || e.PropertyName == nameof(ConfigValueContainerWrapper.ObjectValue))
                {
                    var applicationMass = this.ApplicationMassEditContainerWrapper?.GetAs<double>();

                    if (applicationMass.HasValue)
                    {
                        // If Logic is null, the result is null and load inertia keeps its current
                        // value.
                        var totalInertia = this.Logic?.GetTotalInertia(applicationMass.Value);

                        if (totalInertia.HasValue)
                        {
                            this.LoadInertiaEditContainerWrapper.SetAs<double>(totalInertia.Value);
                        }
                    }
                }
            }

            // Applies to both subscribed wrappers: a change caused by user editing marks the
            // calculation inputs as changed, while changes from code, such as
            // CopyParametersToEdit, leave the flag alone as long as IsEditedByUser stays false.
            if (e.PropertyName == string.Empty ||
                e.PropertyName == nameof(ConfigValueContainerWrapper.IsEditedByUser))
            {
                if (container != null && container.IsEditedByUser)
                {
                    ClosedLoopInputValueHasChanged = true;
                }
            }
        }

        private void OnSetClosedLoopSetCallback(bool obj)
        {
        }
    }
}
