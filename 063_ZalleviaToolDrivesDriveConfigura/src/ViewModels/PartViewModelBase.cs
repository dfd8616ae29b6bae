/*
 * Base view model for one configurable part tile. It holds display texts, error and warning lists,
 * the selection, lock and online flags, and the configured device, and raises property change
 * notifications for the view. The Select and Clear commands only act while the part is offline.
 * Select publishes the view model on the message hub. Clear asks for confirmation, drops the
 * configured device, rewinds the wizard and then lets the derived class announce the removal
 * through PublishClear. Derived classes supply the wizard, the identification key and the edit and
 * clear texts.
 */
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public abstract class PartViewModelBase : PropertyChangedBase
    {
        private bool _isConfigured;
        private bool _isSelected;
        private bool _hasLicenseInformation;
        private ConfiguredDevice _configuredPart;
        private bool _isOnline;
        private bool _applyingData;
        private bool _isLocked;
        private bool _showInfoTextIcon;
        private string _infoText;

        /// <summary>
        /// Called at the end of a confirmed clear, after the part and the wizard have been reset,
        /// so derived classes can publish their own cleared message.
        /// </summary>
        protected abstract void PublishClear();

        public abstract string ComponentIdentifikationKey { get; }

        public abstract string EditDescriptionText { get; }

        public abstract string ClearDescriptionText { get; }

        /// <summary>
        /// Both commands are built here and do nothing while IsOnline is true, so an online part
        /// can be neither selected nor cleared from the UI.
        /// </summary>
        protected PartViewModelBase(IMessageHub messageHub)
        {
            SelectCommand = new RelayCommand(
                a =>
                {
                    if (!IsOnline)
                    {
                        messageHub.Publish((PartViewModelBase)this);
                    }
                });

            ClearCommand = new RelayCommand(
                _ =>
                {
                    if (!IsOnline)
                    {
                        ClearMethod();
                    }
                });
        }

        /// <summary>
        /// Shows a yes/no question through HostDialogService and waits for its result. Any result
        /// other than 2 clears the part, including the null result when no dialog service is set,
        /// so without a service the part is cleared without asking.
        /// </summary>
        private async void ClearMethod()
        {
            await Task.Delay(50);
            var result = HostDialogService?.ShowMessageDialogAsync(
                Translation.PartViewModelDeleteTriggerQuestionText,
                Translation.PartViewModelDeleteTriggerText,
                DialogIcon.Question,
                DialogButtons.YesNo);
            result?.Wait();
            var selected = result?.Result;

            if (selected != 2)
            {
                // The part is dropped and IsConfigured reset before the wizard is sent back to its
                // first visible step with its view models reset, and only then is the clear
                // published.
                ConfiguredPart = null;
                IsConfigured = false;

                (Wizard as BaseWizard)?.GoToElement(((BaseWizard)Wizard).VisibleWizardViewModels.First(), resetModelView: true);
                PublishClear();
            }
        }

        private string _nocCodeText;
        private List<string> _errors = new List<string>();
        private List<string> _warnings = new List<string>();
        private bool _isEditable = true;
        private bool _isDeletable = true;

        public Zallevia.SuiteUI.Contract.Dialog.IHostDialogService HostDialogService { get; set; }
        /// <summary>
        /// Setting a part copies the current IsOnline value into its OnlineState; with the IsOnline
        /// setter, this keeps the part's state equal to the view model's whichever of the two is
        /// assigned last.
        /// </summary>
        public ConfiguredDevice ConfiguredPart
        {
            get
            {
                return _configuredPart;
            }
            set
            {
                _configuredPart = value;
                if (_configuredPart != null)
                {
                    _configuredPart.OnlineState = IsOnline;
                }

                OnPropertyChanged(nameof(ConfiguredPart));
            }
        }

        public List<string> Errors
        {
            get => _errors;
            // HasWarnings is raised here too because it is false whenever any error exists.
            set
            {
                _errors = value;
                OnPropertyChanged(nameof(Errors));
                OnPropertyChanged(nameof(HasErrors));
                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        public List<string> Warnings
        {
            get => _warnings;
            set
            {
                _warnings = value;
                OnPropertyChanged(nameof(Warnings));
                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        public string InfoText
        {
            get => _infoText;
            set
            {
                _infoText = value;
                OnPropertyChanged(nameof(InfoText));
            }
        }

        public string NocCodeText
        {
            get => _nocCodeText;
            set
            {
                _nocCodeText = value;
                OnPropertyChanged(nameof(NocCodeText));
            }
        }

        public string Image { get; set; }

        public string Name { get; set; }

        public string FallbackText { get; set; }

        public bool IsConfigured
        {
            get => _isConfigured;
            set => SetProperty(ref _isConfigured, value);
        }

        public bool IsOnline
        {
            get => _isOnline;
            set
            {
                _isOnline = value;
                if (_configuredPart != null)
                {
                    _configuredPart.OnlineState = value;
                }

                OnPropertyChanged(nameof(IsOnline));
            }
        }

        public virtual ICommand ClearCommand { get; protected set; }

        public virtual ICommand EditCommand { get; protected set; }

        public virtual ICommand SelectCommand { get; protected set; }

        public IWizard Wizard { get; protected set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public bool IsEditable
        {
            get => _isEditable;
            set => SetProperty(ref _isEditable, value);
        }

        public bool IsDeletable
        {
            get => _isDeletable;
            set => SetProperty(ref _isDeletable, value);
        }

        public bool HasErrors
        {
            // A null list counts as empty, so HasErrors returns false instead of throwing.
            get => (Errors ?? new List<string>()).Any();
        }

        public bool HasWarnings
        {
            // Warnings are hidden while errors exist: one warning together with one error gives
            // HasWarnings false.
            get => (Warnings ?? new List<string>()).Any() && !HasErrors;
        }

        public bool ApplyingData
        {
            get => _applyingData;
            set
            {
                _applyingData = value;
                OnPropertyChanged(nameof(ApplyingData));
            }
        }

        public bool IsLocked
        {
            get => _isLocked;
            set
            {
                _isLocked = value;
                OnPropertyChanged(nameof(IsLocked));
            }
        }

        /// <summary>
        /// Returns a new command that does nothing on every read; derived classes may override it.
        /// </summary>
        public virtual ICommand ShowLicenseInformationCommand => new RelayCommand(_ => { });

        public bool ShowInfoTextIcon
        {
            get => _showInfoTextIcon;
            set {
                _showInfoTextIcon = value;
                OnPropertyChanged(nameof(ShowInfoTextIcon));
                    }
        }

        /// <summary>
        /// Wizard must already be assigned, normally by the derived constructor. This only makes
        /// the wizard visible, so overrides prepare the wizard state before calling it.
        /// </summary>
        public virtual void Activate()
        {
            Wizard.ShowWizard = true;
        }
    }
}
