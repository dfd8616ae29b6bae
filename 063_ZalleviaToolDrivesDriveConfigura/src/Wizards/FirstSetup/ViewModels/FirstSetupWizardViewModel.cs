/*
 * Drives a six-step first-setup wizard for a drive. The constructor builds one header per step and
 * asks the subclass for the matching pages through GeneratePages, and later code reaches those
 * pages by fixed index. While the wizard is resumed, the device-configured parameter enables or
 * disables the five step headers after the first one and the Next command, and an apply on the
 * drive-configuration page holds them disabled until it ends. Finish can first run a closed-loop
 * calculation behind a progress dialog, when the application data page has asked for one, and then
 * closes the wizard the same way cancel does: it suspends every page and announces the close by
 * message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Zallevia.Tool.Drives.DriveConfiguration.CustomEventArgs;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Wizards.FirstSetup;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    /// <summary>
    /// Header order here matches the page order built by GeneratePages. The casts by Pages index
    /// further down depend on that order, so adding, removing or reordering a step means updating
    /// every Pages[n] cast and the header list together.
    /// </summary>
    public abstract class FirstSetupWizardViewModel : UIBase.Wizards.WizardBase.ViewModels.WizardBaseViewModel
    {
        #region Fields

        /// <summary>
        /// Mirrors the boolean value of IsDeviceConfigured and gates both the step headers and the
        /// Next command.
        /// </summary>
        private bool _isDriveComponentsAvailable;

        private WizardHeaderViewModel _deviceSettingsHeaderViewModel;
        private WizardHeaderViewModel _applicationDataHeaderViewModel;
        private WizardHeaderViewModel _hardwareSwitchesHeaderViewModel;
        private WizardHeaderViewModel _homingMethodHeaderViewModel;
        private WizardHeaderViewModel _softwareLimitsHeaderViewModel;

        /// <summary>
        /// True from the start to the end of an apply on the drive-configuration page; while it is
        /// set, the headers stay disabled and Next is blocked.
        /// </summary>
        private bool _isInApply;
        /// <summary>
        /// Set by the application data page's CalculateClosedLoop event and decides whether Finish
        /// runs the closed-loop calculation before closing.
        /// </summary>
        private bool _calculateClosedLoopNeeded;

        /// <summary>
        /// Shared with the progress dialog: Finish sets it to false before showing the dialog and
        /// to true once the calculation step is over.
        /// </summary>
        private readonly HasCompletedContainer _hasProgressCompletedContainer;
        private readonly TextValueContainer _progressHeaderContainer;
        private readonly TextValueContainer _progressMessageContainer;

        #endregion Fields

        #region Constructors

        public FirstSetupWizardViewModel()
        {
            // This header stands for the drive-configuration page and closes its group. No field
            // holds it, so SetHeaderViewModelStates never disables it and that first step stays
            // reachable.
            var parameterGroupWizardHeaderViewModel = new WizardHeaderViewModel(Translation.ParameterGroupEnumToTitleDriveConfigurationText)
                {IsLastInGroup = true};
            _deviceSettingsHeaderViewModel = new WizardHeaderViewModel(Translation.DeviceSettingsTitle);
            _applicationDataHeaderViewModel = new WizardHeaderViewModel(Translation.ApplicationDataTitle);
            _hardwareSwitchesHeaderViewModel = new WizardHeaderViewModel(Translation.HardwareSwitchTitle);
            _homingMethodHeaderViewModel = new WizardHeaderViewModel(Translation.HomingMethodTitle);
            _softwareLimitsHeaderViewModel = new WizardHeaderViewModel(Translation.SoftwareLimitsTitle);

            // A failure while loading an image stops the remaining images from being assigned but
            // does not stop construction, so the wizard still opens.
            try
            {
                parameterGroupWizardHeaderViewModel.DefaultHeaderImage =
                    new BitmapImage(new Uri(
                        @"pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/parameterization_32.png",
                        UriKind.Absolute));
                _deviceSettingsHeaderViewModel.DefaultHeaderImage =
                    new BitmapImage(new Uri(
                        @"pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/DeviceSettings.png",
                        UriKind.Absolute));
                _applicationDataHeaderViewModel.DefaultHeaderImage =
                    new BitmapImage(new Uri(
                        @"pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/mass_32.png",
                        UriKind.Absolute));
                _hardwareSwitchesHeaderViewModel.DefaultHeaderImage =
                    new BitmapImage(new Uri(
                        @"pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/sensors_32.png",
                        UriKind.Absolute));
                _homingMethodHeaderViewModel.DefaultHeaderImage =
                    new BitmapImage(new Uri(
                        @"pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/reference_move_32.png",
                        UriKind.Absolute));
                _softwareLimitsHeaderViewModel.DefaultHeaderImage =
                    new BitmapImage(new Uri(
                        @"pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/set_point_32.png",
                        UriKind.Absolute));
            }
            catch
            {
                //ignore
            }

            WizardHeaderViewModels = new ObservableCollection<WizardHeaderViewModel>
            {
                parameterGroupWizardHeaderViewModel,
                _deviceSettingsHeaderViewModel,
                _applicationDataHeaderViewModel,
                _hardwareSwitchesHeaderViewModel,
                _homingMethodHeaderViewModel,
                _softwareLimitsHeaderViewModel
            };

            // Runs inside the base constructor, before any derived constructor body, so overrides
            // must build Pages without relying on derived instance state.
            GeneratePages();

            ApplyButtonText = Translation.FirstSetupWizardFinishText;
            IsCancelingAvailable = false;
            _hasProgressCompletedContainer = new HasCompletedContainer();
            _progressHeaderContainer = new TextValueContainer(Translation.ClosedLoopPageViewModelCalculatingText);
            _progressMessageContainer = new TextValueContainer(Translation.CmmtAsLogicPleaseWaitText);
        }

        #endregion Constructors

        #region Methods

        protected abstract void GeneratePages();

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            // Other parts of the program can move the wizard to a step by sending a message, and
            // each target page is fetched by its fixed index.
            Messenger?.Register<MessageArgs>(MessageTypeDefines.NavigateToHardwaeSwitchesStepMessage,
                NavigateToHardwaeSwitchesStepMethod);
            Messenger?.Register<MessageArgs>(MessageTypeDefines.NavigateToHomingStepMessage,
                NavigateToHomingStepMethod);
        }

        private void NavigateToHardwaeSwitchesStepMethod(MessageArgs obj)
        {
            // Index 3 is the hardware switches page in GeneratePages order, and the cast throws if
            // a subclass puts a different page type there.
            NavigateTo((HardwareSwitchesViewModel) Pages[3]);
        }

        private void NavigateToHomingStepMethod(MessageArgs obj)
        {
            // Index 4 is the homing page in GeneratePages order.
            NavigateTo((HomingMethodViewModel) Pages[4]);
        }

        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
        }

        [PropertyChangedEventHandler(nameof(IsDeviceConfiguredToolParameterOnPropertyChanged))]
        protected abstract Interfaces.DataModel.IToolParameter IsDeviceConfigured { get; set; }

        private void IsDeviceConfiguredToolParameterOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            // An empty property name signals that every property may have changed, so it is
            // handled like an ObjectValue change.
            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                IsDriveComponentsAvailable = ((CommonLibBase.Interfaces.ICalculatable) IsDeviceConfigured).GetAs<bool>();
                
                // During an apply the headers are left alone; DriveConfigurationOnApplying sets
                // them again when the apply ends.
                if (!_isInApply)
                    SetHeaderViewModelStates(IsDriveComponentsAvailable);
            }
        }

        public bool IsDriveComponentsAvailable
        {
            get { return _isDriveComponentsAvailable; }
            set
            {
                _isDriveComponentsAvailable = value;
                {
                    OnPropertyChanged(nameof(IsDriveComponentsAvailable));
                }
            }
        }

        /// <summary>
        /// Hooks page events on every resume; the Applying and CalculateClosedLoop handlers are
        /// removed in SuspendAsync.
        /// </summary>
        protected override void ResumeAsync()
        {
            base.ResumeAsync();
            LogicRequestDelegate().FirstSetupWizardActive = true;
            // Read directly here because the change handler reacts only to later changes, and a
            // value set before resume would otherwise be missed.
            IsDriveComponentsAvailable = ((CommonLibBase.Interfaces.ICalculatable)IsDeviceConfigured).GetAs<bool>();

            ((DriveConfigurationViewModel) Pages[0]).Applying += DriveConfigurationOnApplying;
            ((ApplicationDataViewModel) Pages[2]).CalculateClosedLoop += OnCalculateClosedLoop;

            ((SoftwareLimitsViewModel) Pages[5]).IsInitiallyConfigured = IsDriveComponentsAvailable;

            // Applies the current state at once, so the headers and Next match the device each
            // time the wizard resumes.
            SetHeaderViewModelStates(IsDriveComponentsAvailable);
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        private void OnCalculateClosedLoop(object sender, EventArgs eventArgs)
        {
            // Only records the request; the calculation itself waits until Finish.
            _calculateClosedLoopNeeded = true;
        }


        protected override void SuspendAsync()
        {
            base.SuspendAsync();

            ((DriveConfigurationViewModel) Pages[0]).Applying -= DriveConfigurationOnApplying;
            ((ApplicationDataViewModel) Pages[2]).CalculateClosedLoop -= OnCalculateClosedLoop;
            // Clears the flag that ResumeAsync set.
            LogicRequestDelegate().FirstSetupWizardActive = false;
        }

        private void DriveConfigurationOnApplying(object sender, BooleanEventArgs booleanEventArgs)
        {
            // State true marks the start of an apply and false its end. For example, State true
            // disables all five headers whatever IsDriveComponentsAvailable is, and State false
            // enables them again if the device is configured.
            _isInApply = booleanEventArgs.State;
            SetHeaderViewModelStates(!_isInApply && IsDriveComponentsAvailable);
        }

        private void SetHeaderViewModelStates(bool state)
        {
            if (_deviceSettingsHeaderViewModel != null) _deviceSettingsHeaderViewModel.IsEnabled = state;
            if (_applicationDataHeaderViewModel != null) _applicationDataHeaderViewModel.IsEnabled = state;
            if (_hardwareSwitchesHeaderViewModel != null) _hardwareSwitchesHeaderViewModel.IsEnabled = state;
            if (_homingMethodHeaderViewModel != null) _homingMethodHeaderViewModel.IsEnabled = state;
            if (_softwareLimitsHeaderViewModel != null) _softwareLimitsHeaderViewModel.IsEnabled = state;

             // Next's enabled state depends on the same flags, so the command is told to query it
             // again.
             NavigateNextCommand.InvalidateCanExecute();
        }

        /// <summary>
        /// Finish handler: the closed-loop calculation runs first only when the application data
        /// page asked for it, and the wizard closes in both cases.
        /// </summary>
        protected override async void OnApplyCommand(object dataContext)
        {
            if (_calculateClosedLoopNeeded)
            {
                // Set to false before the dialog is shown, so the dialog stays open until the
                // calculation step sets it back to true.
                _hasProgressCompletedContainer.HasCompleted = false;
                Messenger?.SendRequest<bool>(
                    MessageTypeDefines.ShowProgressDialog,
                    new RequestProgressDialogMessageArgs(_progressHeaderContainer, _progressMessageContainer,
                        _hasProgressCompletedContainer));


                // Logic that is not IElectricDriveLogic gives null here. That yields null
                // simulation arguments and skips the calculation, but the dialog is still marked
                // completed below.
                var logic = LogicRequestDelegate?.Invoke() as IElectricDriveLogic;

                var simulationArgs = await Task.Run(async () => logic?.SimulationArgs);
                if (simulationArgs != null)
                {
                    // Fixed settings for this run: an acceleration simulation that overwrites the
                    // closed-loop set values.
                    simulationArgs.ClosedLoopAdjustment = 50;
                    simulationArgs.SimulationType = SimulationType.Acceleration;
                    simulationArgs.OverrideClosedLoopSetValues = true;

                    // Runs on a worker thread so the UI thread stays free to show the progress
                    // dialog.
                    await Task.Run(async () => logic?.CalculateClosedLoop(simulationArgs));
                }

                _hasProgressCompletedContainer.HasCompleted = true;
            }

            // Finish closes the wizard through the same teardown as cancel.
            OnCancelCommand(null);
        }

        protected override void OnCancelCommand(object dataContext)
        {
            
            // Hides the overlay page and resets the wizard before any suspending begins.
            HostDialogService?.HideOverlayPageAsync();

            Reset();

            // Each page is suspended before the wizard itself, and only then is the close
            // broadcast as FirstSetupWizardClosed.
            foreach (var page in Pages)
            {
                page.SuspendBase();
            }

            SuspendBase();

            Messenger.Send(MessageTypeDefines.FirstSetupWizardClosed,
                new BoolMessageArgs(true, LoggingLevel.Information, "First Setup Wizard closed"));
        }

        protected override bool NavigateNextCommandCanExecute()
        {
            // On top of the base rules, Next stays disabled during an apply and while the device
            // reports no configured components.
            return !_isInApply && IsDriveComponentsAvailable && base.NavigateNextCommandCanExecute();
        }

        protected override bool ApplyCommandCanExecute()
        {
            // Finish is always available, even while Next is blocked.
            return true;
        }

        #endregion Methods
    }

    /// <summary>
    /// Supplies the six page types in step order. Each type must match the cast the base class
    /// makes at its index, for example ApplicationDataViewModel at 2, HomingMethodViewModel at 4
    /// and SoftwareLimitsViewModel at 5.
    /// </summary>
    public abstract class FirstSetupWizardViewModel<TTypeDriveConfigurationViewModel, TTypeDeviceSettingsViewModel, TTypeApplicationDataViewModel,
            TTypeHardwareSwitchesViewModel, TTypeHomingMethodViewModel, TTypeSoftwareLimitsViewModel>
        : FirstSetupWizardViewModel
        where TTypeDriveConfigurationViewModel : WizardBasePageViewModel, new()
        where TTypeDeviceSettingsViewModel : WizardBasePageViewModel, new()
        where TTypeApplicationDataViewModel : ApplicationDataViewModel, new()
        where TTypeHardwareSwitchesViewModel : WizardBasePageViewModel, IHardwareSwitchesViewModel, new()
        where TTypeHomingMethodViewModel : HomingMethodViewModel, new()
        where TTypeSoftwareLimitsViewModel : SoftwareLimitsViewModel, new()
    {
        #region Methods

        protected override void GeneratePages()
        {
            // ForceSuspend is turned off only for the drive-configuration page, which is created
            // first so that it lands at index 0.
            Pages = new List<WizardBasePageViewModel>
            {
                new TTypeDriveConfigurationViewModel {ForceSuspend = false},
                new TTypeDeviceSettingsViewModel(),
                new TTypeApplicationDataViewModel(),
                new TTypeHardwareSwitchesViewModel(),
                new TTypeHomingMethodViewModel(),
                new TTypeSoftwareLimitsViewModel()
            };
        }

        #endregion Methods
    }
}
