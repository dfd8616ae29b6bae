/*
 * Base view model for an autotuning parameter page. Derived pages supply wrappers for the start
 * gains, the filter time, the resulting gains and the tuning and test motion limits, while this
 * class decides when the autotuning wizard may be opened. That enabled state combines the online
 * flag passed in through OnlineStateChanged with the connection handler's master control flag. It
 * is re-announced on online changes, on HasMasterControlChanged messages and on resume. Running
 * the command shows the wizard page as an overlay and then resumes it, while most of the base
 * page's lifecycle hooks are left empty here.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class AutotuningPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Holds the last value given to OnlineStateChanged and is false until that method is first
        /// called.
        /// </summary>
        private bool _onlineState;
        private RelayCommand _autotuningCommand;

        public abstract ToolParameterWrapper KppStartWrapper { get; set; }
        public abstract ToolParameterWrapper KpvStartWrapper { get; set; }
        public abstract ToolParameterWrapper KivStartWrapper { get; set; }
        public abstract ToolParameterWrapper FilterTimeVelocityFilterWrapper { get; set; }

        public abstract ToolParameterWrapper KppWrapper { get; set; }
        public abstract ToolParameterWrapper KpvWrapper { get; set; }
        public abstract ToolParameterWrapper KivWrapper { get; set; }

        public abstract ToolParameterWrapper MovementAllowedWrapper { get; set; }
        public abstract ToolParameterWrapper MeasurementCyclesWrapper { get; set; }
        public abstract ToolParameterWrapper StrokeAtunWrapper { get; set; }
        public abstract ToolParameterWrapper MaxVatunWrapper { get; set; }
        public abstract ToolParameterWrapper MaxAatunWrapper { get; set; }
        public abstract ToolParameterWrapper MaxDatunWrapper { get; set; }
        public abstract ToolParameterWrapper MaxJatunWrapper { get; set; }

        public abstract ToolParameterWrapper TestCyclesWrapper { get; set; }
        public abstract ToolParameterWrapper StrokeTestWrapper { get; set; }
        public abstract ToolParameterWrapper MaxVtestWrapper { get; set; }
        public abstract ToolParameterWrapper MaxAtestWrapper { get; set; }
        public abstract ToolParameterWrapper MaxDtestWrapper { get; set; }
        public abstract ToolParameterWrapper MaxJtestWrapper { get; set; }
        public abstract ToolParameterWrapper PureOpenLoopWrapper { get; set; }
        public abstract ToolParameterWrapper AmplitudeNoiseWrapper { get; set; }

        public bool OnlineState
        {
            get => _onlineState;
            set
            {
                _onlineState = value;
                OnPropertyChanged(nameof(OnlineState));
            }
        }

        /// <summary>
        /// Computed on each read rather than stored, so bindings only see a change when a
        /// notification for this property is raised explicitly. It is false whenever the logic
        /// delegate, its result or the connection handler is null, even while online.
        /// </summary>
        public bool AutotuningIsEnabled
        {
            get
            {
                var connectionHandler = LogicRequestDelegate?.Invoke()?.ConnectionHandler;
                return connectionHandler != null
                       && connectionHandler.HasMasterControl
                       && OnlineState;
            }
        }

        public RelayCommand AutotuningCommand
        {
            get => _autotuningCommand;
            set
            {
                _autotuningCommand = value;
                OnPropertyChanged(nameof(AutotuningCommand));
            }
        }

        public abstract bool OpenLoopEnabled { get; }

        protected AutotuningPageViewModel() : base()
        {
            PageStateDisplay = PageState.NotApplicable;

            // The command's can-execute predicate reads AutotuningIsEnabled, so every path that
            // changes master control or the online flag must also call InvalidateCanExecute for
            // buttons to update.
            AutotuningCommand = new RelayCommand(OnAutotuningCommand, () => AutotuningIsEnabled);
        }

        /// <summary>
        /// The flag is stored first so that the notification and the can-execute check that follow
        /// read the new value.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            OnlineState = onlineState;
            OnPropertyChanged(nameof(AutotuningIsEnabled));
            AutotuningCommand?.InvalidateCanExecute();
        }

        protected override void DeviceDataModelChanged() { }
        protected override void InternalDataModelChanged() { }
        protected override void ActiveRoleChanged() { }

        /// <summary>
        /// OpenLoopEnabled is abstract and not backed by a field here, so it is re-announced on
        /// every resume to pick up values derived while the page was inactive. The command is
        /// rechecked at the same time.
        /// </summary>
        protected override void ResumeAsync()
        {
            OnPropertyChanged(nameof(OpenLoopEnabled));
            AutotuningCommand?.InvalidateCanExecute();
        }
        protected override void SuspendAsync() { }
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group) { }
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName) { }
        protected override void HandlePropertyChanges(string propertyName) { }

        /// <summary>
        /// The base registration runs first, and DeregisterMessenger removes the same handler with
        /// the same message type so that the subscription is paired.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            Messenger?.Register(MessageTypeDefines.HasMasterControlChanged, HasMasterControlChangedMethod);
        }

        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
            Messenger?.Deregister(MessageTypeDefines.HasMasterControlChanged, HasMasterControlChangedMethod);
        }

        /// <summary>
        /// The message's own value is ignored, and HasMasterControl is read again from the
        /// connection handler through AutotuningIsEnabled.
        /// </summary>
        private void HasMasterControlChangedMethod(Zallevia.Tool.Drives.Interfaces.Logic.BoolMessageArgs boolMessageArgs)
        {
            OnPropertyChanged(nameof(AutotuningIsEnabled));
            AutotuningCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// Nothing happens while the lazily loaded wizard content is null. The overlay call is not
        /// awaited, so Resume runs as soon as the overlay has been started.
        /// </summary>
        private void OnAutotuningCommand(object obj)
        {
            if (UserInterface?.ParameterisationAutotuningWizardPageLazyLoadingWrapper?.Content != null)
            {
                HostDialogService?.ShowOverlayPageAsync(UserInterface.ParameterisationAutotuningWizardPageLazyLoadingWrapper.Content);
                UserInterface?.ParameterisationAutotuningWizardPageLazyLoadingWrapper?.Resume();
            }
        }
    }
}
