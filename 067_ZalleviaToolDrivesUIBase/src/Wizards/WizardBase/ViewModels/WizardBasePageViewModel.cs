/*
 * Provides a base for wizard page view models built on BasePageViewModel. It supplies empty
 * implementations of the base lifecycle, data-change, validity and key-input hooks, so a concrete
 * page must implement only HandlePropertyChanges and overrides just the hooks it needs. It adds
 * error and warning flags and a reference to the owning WizardBaseViewModel. Setting any of these
 * three raises OnPropertyChanged, so bindings such as the documented navigation command binding
 * follow changes. ForceSuspend is a plain flag that starts true and raises no notification.
 */
using System.Windows.Input;
using Zallevia.Tool.Drives.UIBase.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels
{
    public abstract class WizardBasePageViewModel : BasePageViewModel
    {
        #region Methods and Events

        #region Constructor

        public WizardBasePageViewModel()
        {
        }

        #endregion Constructor

        #endregion Methods and Events

        #region Members

        private bool _hasError;

        private bool _hasWarning;

        /// <summary>
        /// Starts true, so ForceSuspend reads true until a caller sets it to false.
        /// </summary>
        private bool _forceSuspend = true;

        /// <summary>
        /// True, when error occurs
        /// </summary>
        public bool HasError
        {
            get => _hasError;
            set
            {
                _hasError = value;
                // The notification fires on every set, even when the value is unchanged, and the
                // string must match the property name or bound views will not refresh.
                OnPropertyChanged("HasError");
            }
        }

        /// <summary>
        /// True, when warning occurs
        /// </summary>
        public bool HasWarning
        {
            get => _hasWarning;
            set
            {
                _hasWarning = value;
                OnPropertyChanged("HasWarning");
            }
        }

        /// <summary>
        /// Setting ForceSuspend raises no property change, so a view bound to it keeps the value it
        /// first read.
        /// </summary>
        public bool ForceSuspend
        {
            get => _forceSuspend;
            set => _forceSuspend = value;
        }

        /// <summary>
        /// Wizard Base ViewModel Object is need for Controlling Navigation from pages view
        /// </summary>
        /// <example>
        /// Command="{Binding WizardBaseViewModel.NavigateNextCommand}
        /// </example>
        public WizardBaseViewModel WizardBaseViewModel
        {
            get => _wizardBaseViewModel;
            set
            {
                _wizardBaseViewModel = value;
                OnPropertyChanged("WizardBaseViewModel");
            }
        }

        #endregion Members

        #region Abstracts

        /// <summary>
        /// Re-declaring the base method as abstract override forces every concrete subclass to
        /// implement its own property-change handling.
        /// </summary>
        protected abstract override void HandlePropertyChanges(string propertyName);

        #endregion Abstracts

        #region Navigation

        /// <summary>
        /// Backing field for WizardBaseViewModel; it is null until a caller assigns the owning
        /// wizard.
        /// </summary>
        private WizardBaseViewModel _wizardBaseViewModel;

        #endregion Navigation

        #region Overrides

        /// <summary>
        /// These overrides are deliberately empty, so a page that does not override them does
        /// nothing on resume, suspend, data-model, role, validity or online-state changes.
        /// </summary>
        protected override void ResumeAsync()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <summary>
        /// Key presses reach this empty method and are ignored unless a subclass overrides it.
        /// </summary>
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }
        #endregion Overrides

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }
    }
}
