using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.ClosedLoopSimulation.Interfaces;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Extensions;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Wizards.Autotuning;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels
{
    /// <summary>
    /// Represents a view model for the start page of the auto tuning/closed loop
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels.WizardBasePageViewModel" />
    public class StartAutotuningPageViewModel : WizardBasePageViewModel
    {
        #region Constants

        /// <summary>
        /// The default closed loop adjustment
        /// </summary>
        public const int DefaultClosedLoopAdjustment = 2;

        /// <summary>
        /// Keys "Low" and "High" are not read anywhere in this class; stiffness is chosen through
        /// the Stiffness enum instead.
        /// </summary>
        private const string LowKey = "Low";
        private const string HighKey = "High";

        private const string RigidBodyKey = "RigidBody";

        /// <summary>
        /// Slider positions run 1 (soft) to 3 (hard); the middle position equals
        /// DefaultClosedLoopAdjustment, which is why the mapping uses that constant for index 1.
        /// </summary>
        private const int SliderSoftValue = 1;
        private const int SliderMiddleValue = 2;
        private const int SliderHardValue = 3;

        #endregion

        #region Fields

        private int _closedLoopAdjustment = DefaultClosedLoopAdjustment;
        private RelayCommand _startAutotuningCommand;
        /// <summary>
        /// Per stiffness, the transformation values ordered soft, middle, hard; read through
        /// _sliderIndexMapping.
        /// </summary>
        private Dictionary<Stiffness, List<int>> _sliderTransformations = new Dictionary<Stiffness, List<int>>();
        /// <summary>
        /// Maps a slider position (1..3) to the list index (0..2) in _sliderTransformations.
        /// </summary>
        private Dictionary<int, int> _sliderIndexMapping = new Dictionary<int, int>();
        private Stiffness _stiffness;
        private IAxis _axis;
        private RelayCommand _prepareValuesCommand;

        #endregion

        #region Ctors

        /// <inheritdoc />
        public StartAutotuningPageViewModel()
        {
            // Handler is empty, so subscribing here has no effect on state.
            PropertyChanged += StartAutotuningPageViewModel_PropertyChanged;

            // Runs before InitSliderTransformations and before any logic delegate is set, so
            // ForceTransferPrinciple is Undefined and Stiffness falls back to Middle.
            // PrepareValuesCommand is still null here, so the Stiffness setter does not start a
            // calculation.
            DetermineDefaultStiffness();
            DetermineDefaultClosedLoopAdjustment();

            // Must run before DetermineCurrentTransformationValue is used, otherwise that method
            // returns -1 for every input.
            InitSliderTransformations();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether the axis is linear.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is linear; otherwise, <c>false</c>.
        /// </value>
        public bool IsAxisLinear => Axis == null || Axis.Linear;

        /// <summary>
        /// Gets a value indicating whether this instance is user defined.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is user defined; otherwise, <c>false</c>.
        /// </value>
        public bool IsUserDefinedAxis => Axis != null && Axis.IsUserDefinedAxis;

        /// <summary>
        /// Gets the applied force transfer principle
        /// </summary>
        /// <value>
        /// The force transfer principle.
        /// </value>
        public ForceTransferPrincipleEnum ForceTransferPrinciple
        {
            get
            {
                // Undefined whenever there is no logic, the drive components are not electric, or
                // no axis configuration container exists; every default below then treats the axis
                // as "other".
                return !(LogicRequestDelegate?.Invoke()?.DriveComponents is IElectricDriveComponents drv) || drv.AxisConfigurationContainer == null ? ForceTransferPrincipleEnum.Undefined : drv.AxisConfigurationContainer.ForceTransferPrinciple;
            }
        }

        /// <summary>
        /// Gets or sets the closed loop adjustment value. It is mapped to the index of the current value in the _sliderTransformations list.
        /// Valid values: 1, 2 and 3.
        /// </summary>
        /// <value>
        /// The closed loop adjustment.
        /// </value>
        public int ClosedLoopAdjustment
        {
            get { return _closedLoopAdjustment; }
            set
            {
                _closedLoopAdjustment = value;
                OnPropertyChanged(nameof(ClosedLoopAdjustment));
            }
        }

        /// <summary>
        /// Gets or sets the start auto tuning command.
        /// </summary>
        /// <value>
        /// The start auto tuning command.
        /// </value>
        public RelayCommand StartAutotuningCommand
        {
            get { return _startAutotuningCommand; }
            set
            {
                _startAutotuningCommand = value;
                OnPropertyChanged(nameof(StartAutotuningCommand));
            }
        }

        /// <summary>
        /// Gets or sets the prepare values command.
        /// </summary>
        /// <value>
        /// The prepare values command.
        /// </value>
        public RelayCommand PrepareValuesCommand
        {
            get { return _prepareValuesCommand; }
            set
            {
                _prepareValuesCommand = value;
                OnPropertyChanged(nameof(PrepareValuesCommand));
            }
        }

        /// <summary>
        /// Gets or sets the start auto tuning action.
        /// </summary>
        /// <value>
        /// The start auto tuning action.
        /// </value>
        public Action<object> StartAutotuningAction { get; set; }

        /// <summary>
        /// Gets or sets the prepare start values action.
        /// </summary>
        /// <value>
        /// The prepare start values action.
        /// </value>
        public Action<object> PrepareStartValuesAction { get; set; }

        /// <summary>
        /// Gets a value indicating whether [start auto tuning is enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [start auto tuning is enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool StartAutotuningIsEnabled
        {
            get
            {
                // If the logic delegate is missing or returns null, the connection handler is null
                // and the flag yields false.
                var connectionHandler = LogicRequestDelegate?.Invoke()?.ConnectionHandler;
                // Tuning needs all three: master control, power stage and an online connection.
                // Only master control and power stage changes raise a notification here, so a
                // change of IsOnline alone does not refresh this flag.
                return connectionHandler != null && connectionHandler.HasMasterControl && connectionHandler.HasPowerstage && IsOnline;
            }
        }

        /// <summary>
        /// Gets the low stiffness text.
        /// </summary>
        /// <value>
        /// The low stiffness text.
        /// </value>
        public string LowStiffnessText => Translation.StartAutotuningPageViewModelLowStiffnessText + DetermineAdditionalText();

        /// <summary>
        /// Gets the high stiffness text.
        /// </summary>
        /// <value>
        /// The high stiffness text.
        /// </value>
        public string HighStiffnessText => Translation.StartAutotuningPageViewModelHighStiffnessText + DetermineAdditionalText();

        /// <summary>
        /// Gets the rigid body text.
        /// </summary>
        /// <value>
        /// The rigid body text.
        /// </value>
        public string RigidBodyText => Translation.StartAutotuningPageViewModelRigidBodyText + DetermineAdditionalText();

        /// <summary>
        /// Gets or sets the stiffness.
        /// </summary>
        /// <value>
        /// The stiffness.
        /// </value>
        public Stiffness Stiffness
        {
            get { return _stiffness; }
            set
            {
                _stiffness = value;
                OnPropertyChanged(nameof(Stiffness));
                // Each stiffness change (including those from DetermineDefaultStiffness)
                // re-prepares start values behind a progress dialog, but only once ResumeAsync has
                // created the command and the page is displayed.
                PrepareValuesCommand?.Execute(this);
            }
        }

        /// <summary>
        /// Gets or sets the axis.
        /// </summary>
        /// <value>
        /// The axis.
        /// </value>
        public IAxis Axis
        {
            get { return _axis; }
            set
            {
                // Setting the axis resets both stiffness and adjustment to their defaults,
                // discarding any selection the user made.
                _axis = value;
                OnPropertyChanged(nameof(Axis));
                OnPropertyChanged(nameof(IsAxisLinear));
                OnPropertyChanged(nameof(IsUserDefinedAxis));
                OnPropertyChanged(nameof(ForceTransferPrinciple));

                DetermineDefaultStiffness();
                DetermineDefaultClosedLoopAdjustment();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determines the transformation value for a specific stiffness and closed loop adjustment
        /// </summary>
        /// <returns></returns>
        public int DetermineCurrentTransformationValue()
        {
            // Example: Stiffness Low with adjustment 3 maps to index 2 and returns 15; High with 2
            // returns 3. Any adjustment outside 1..3 yields -1.
            if (_sliderTransformations.ContainsKey(Stiffness))
            {
                if (_sliderIndexMapping.ContainsKey(ClosedLoopAdjustment))
                {
                    return _sliderTransformations[Stiffness][_sliderIndexMapping[ClosedLoopAdjustment]];
                }
            }

            return -1;
        }

        /// <summary>
        /// Determines the default stiffness.
        /// </summary>
        public void DetermineDefaultStiffness()
        {
            // Set Middle first so any principle not listed keeps Middle. Every assignment triggers
            // the Stiffness setter, so a Ball_nut axis raises two changes and two prepare calls.
            Stiffness = Stiffness.Middle;
            if (ForceTransferPrinciple == ForceTransferPrincipleEnum.Ball_nut)
            {
                Stiffness = Stiffness.Low;
            }
            else if (ForceTransferPrinciple == ForceTransferPrincipleEnum.Toothed_belt || ForceTransferPrinciple == ForceTransferPrincipleEnum.Spindle_drive || ForceTransferPrinciple == ForceTransferPrincipleEnum.Magnetic_rotary_direct || ForceTransferPrinciple == ForceTransferPrincipleEnum.Linear__Synchronous)
            {
                Stiffness = Stiffness.High;
            }
        }

        /// <summary>
        /// Determines the default closed loop adjustment.
        /// </summary>
        public void DetermineDefaultClosedLoopAdjustment()
        {
            // Only a user-defined rotary axis starts at the soft position; a null axis counts as
            // linear and gets the default 2.
            if (!IsAxisLinear && IsUserDefinedAxis)
            {
                ClosedLoopAdjustment = SliderSoftValue;
            }
            else
            {
                ClosedLoopAdjustment = DefaultClosedLoopAdjustment;
            }
        }

        /// <inheritdoc />
        protected override void InitialiseViewModel()
        {
            base.InitialiseViewModel();

            DetermineDefaultStiffness();
            DetermineDefaultClosedLoopAdjustment();
        }

        private void DriveConfigurationChangedAction(MessageArgs obj)
        {
            DetermineDefaultStiffness();
            DetermineDefaultClosedLoopAdjustment();
        }

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            Messenger?.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedAction);
            Messenger?.Register<Zallevia.Tool.Drives.Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.HasMasterControlChanged, HasMasterControlChangedMethod);
            Messenger?.Register<Zallevia.Tool.Drives.Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.HasPowerstageChanged, HasPowerstageChangedMethod);
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();

            Messenger?.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedAction);
            Messenger?.Deregister<Zallevia.Tool.Drives.Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.HasMasterControlChanged, HasMasterControlChangedMethod);
            Messenger?.Deregister<Zallevia.Tool.Drives.Interfaces.Logic.BoolMessageArgs>(MessageTypeDefines.HasPowerstageChanged, HasPowerstageChangedMethod);
        }

        private void HasPowerstageChangedMethod(Zallevia.Tool.Drives.Interfaces.Logic.BoolMessageArgs boolMessageArgs)
        {
            OnPropertyChanged(nameof(StartAutotuningIsEnabled));
        }

        private void HasMasterControlChangedMethod(Zallevia.Tool.Drives.Interfaces.Logic.BoolMessageArgs boolMessageArgs)
        {
            OnPropertyChanged(nameof(StartAutotuningIsEnabled));
        }

        private void StartAutotuningPageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <inheritdoc />
        protected override void ResumeAsync()
        {
            base.ResumeAsync();

            // Axis is set before the commands are recreated, so the defaults it triggers do not
            // run a preparation with a command from a previous resume.
            Axis = (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer?.Axis;

            StartAutotuningCommand = new RelayCommand(OnStartAutotuningCommand);

            string headerText = Translation.ClosedLoopPageViewModelCalculatingText;
            string messageText = Translation.ClosedLoopPageViewModelWaitText;
            PrepareValuesCommand = new RelayCommand(_ =>
            {
                // Re-reads the command when executed: SuspendAsync or a started tuning nulls it,
                // so a pending stiffness change then skips preparing values.
                var cmd = PrepareValuesCommand;

                if (cmd == null || !IsDisplayed)
                    return;

                var closedLoopProgressDialog = new ToolProgressDialog { Message = messageText, Caption = headerText };
                // Runs off the UI thread; waits until the dialog is shown, then prepares the
                // values and closes the dialog by marking it completed. Exceptions from
                // PrepareStartValuesAction stay inside the task; the dialog is still closed.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        HostDialogService.ShowProgressDialogAsync(closedLoopProgressDialog).Wait();
                        OnClosedLoopAdjustmentChangedCommand(this);
                    }
                    finally
                    {
                        closedLoopProgressDialog.HasCompleted = true;
                    }
                });
            });
            // Runs after the command exists, so the defaults set here start a value preparation if
            // the page is displayed.
            DetermineDefaultStiffness();
            DetermineDefaultClosedLoopAdjustment();
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
            base.SuspendAsync();

            PrepareValuesCommand = null;
            StartAutotuningCommand = null;
        }

        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        private void OnStartAutotuningCommand(object obj)
        {
            // Cleared first so that stiffness changes during tuning no longer trigger a
            // preparation.
            PrepareValuesCommand = null;

            StartAutotuningAction?.Invoke(this);
        }

        private void OnClosedLoopAdjustmentChangedCommand(object obj)
        {
            PrepareStartValuesAction?.Invoke(this);
        }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
            DetermineDefaultStiffness();
            DetermineDefaultClosedLoopAdjustment();
        }

        /// <summary>
        /// CallerMemberName supplies the name of the calling text property, which selects the rule;
        /// any other caller gets an empty suffix.
        /// </summary>
        private string DetermineAdditionalText([CallerMemberName] string propertyName = null)
        {
            if (propertyName == nameof(LowStiffnessText))
            {
                // Low stiffness is recommended only for a non-user-defined ball-nut axis, matching
                // the default chosen in DetermineDefaultStiffness.
                return ForceTransferPrinciple == ForceTransferPrincipleEnum.Ball_nut  && !IsUserDefinedAxis ? $" {Translation.StartAutotuningPageViewModelRecommendedText}" : string.Empty;
            }
            if (propertyName == nameof(HighStiffnessText))
            {
                return ( ForceTransferPrinciple == ForceTransferPrincipleEnum.Linear__Synchronous ||
                         ForceTransferPrinciple == ForceTransferPrincipleEnum.Toothed_belt ||
                         ForceTransferPrinciple == ForceTransferPrincipleEnum.Spindle_drive ||
                         ForceTransferPrinciple == ForceTransferPrincipleEnum.Magnetic_rotary_direct ) &&
                       !IsUserDefinedAxis ? $" {Translation.StartAutotuningPageViewModelRecommendedText}" : string.Empty;
            }
            if (propertyName == nameof(RigidBodyText))
            {
                // For a user-defined axis, rigid body is the only option marked as recommended.
                return IsUserDefinedAxis ? $" {Translation.StartAutotuningPageViewModelRecommendedText}" : string.Empty;
            }

            return string.Empty;
        }

        private void InitSliderTransformations()
        {
            _sliderIndexMapping.Clear();
            _sliderIndexMapping.Add(SliderSoftValue, 0);
            _sliderIndexMapping.Add(DefaultClosedLoopAdjustment, 1);
            _sliderIndexMapping.Add(SliderHardValue, 2);

            // The first entry of every list is SliderSoftValue (1), so the soft position gives 1
            // regardless of stiffness.
            var lowValues = new List<int> { SliderSoftValue, 7, 15 };
            var hightValues = new List<int> { SliderSoftValue, 3, 6 };
            var middleValues = new List<int> { SliderSoftValue, 5, 10 };

            _sliderTransformations.Clear();
            _sliderTransformations.Add(Stiffness.Low, lowValues);
            _sliderTransformations.Add(Stiffness.High, hightValues);
            _sliderTransformations.Add(Stiffness.Middle, middleValues);
        }

        #endregion
    }

    #region Inner Type StatusAutotuningPage

    /// <summary>
    /// Represents a view model for the status page of the auto tuning wizard
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels.WizardBasePageViewModel" />
    public class StatusAutotuningPageViewModel : WizardBasePageViewModel
    {
        #region Fields

        private bool _isCalculating;

        #endregion

        #region Ctor

        /// <inheritdoc />
        public StatusAutotuningPageViewModel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is calculating.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is calculating; otherwise, <c>false</c>.
        /// </value>
        public bool IsCalculating
        {
            get { return _isCalculating; }
            set
            {
                _isCalculating = value;
                OnPropertyChanged(nameof(IsCalculating));
            }
        }

        #endregion

        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
    #endregion
}
