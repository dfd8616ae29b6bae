/*
 * Abstract base for the view model of one configurable drive part. It lets the user add, edit or
 * delete the part through a popup wizard, and each command checks first that the logic is not
 * online. It listens to a wrapper of the configured part and passes its error and warning changes
 * on to bound views. Over the messenger it receives connection-state and drive-configuration
 * messages and re-raises change notifications for its derived properties. Subclasses fill in the
 * abstract hooks that run around messenger registration, clearing and refresh. A wrapper receives
 * the messenger that is set at the moment it is assigned.
 */
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ConfigurationContainerWrappers;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels
{
    public abstract class PartViewModelBase : INotifyPropertyChanged, INeedMessenger
    {
        #region Public Properties

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name. The refresh code also passes
        /// string.Empty, which WPF bindings treat as "every property changed".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion PropertyChanged

        /// <summary>
        /// Assigned once in the constructor and never replaced.
        /// </summary>
        public IElectricDriveComponents DriveComponents { get; }

        #region Attributes

        private List<string> _errors = new List<string>();

        private List<string> _warnings = new List<string>();

        private bool _isConfigured;

        private bool _isSelected;

        private bool _isEditable = true;
        private bool _isDeletable = true;

        private bool _hasLicenseInformation;
        private bool _applyingData;
        private bool _isLocked;
        private string _nocCodeText;
        private bool _showAddWizard;
        private bool _showEditWizard;
        private ElectricDriveConfiguratorWizard _wizard;
        private IMessenger _messenger;
        private TranslationContainer _translationContainer;
        private IElectricDriveConfigurationContainerWrapper _configuredPart;
        private List<string> _errors2;
        private List<string> _warnings2;
        #endregion Attributes
        #endregion Public Properties
        #region View interface

        public abstract string ComponentIdentifikationKey { get; }
        protected abstract void PublishClear();
        protected abstract void ConfiguredPartChanged();
        public abstract string InfoText { get; }
        public abstract string EditDescriptionText { get; }
        public abstract string ClearDescriptionText { get; }
        public abstract bool IsConfigured { get; }
        protected abstract void DriveConfigurationChanged();
        protected abstract void RegisterMessenger();
        protected abstract void DeregisterMessenger();
        protected abstract void SetApplyingData();

        #endregion
        #region Constructor
        /// <summary>
        /// Each command reads IsOnline when it executes, not when it is created, and every read
        /// sends a fresh request over the messenger. With no messenger set, IsOnline is false, so
        /// the commands run.
        /// </summary>
        protected PartViewModelBase(IElectricDriveComponents driveComponents)
        {
            DriveComponents = driveComponents;
            // Activate prepares and shows the wizard before ShowAddWizard is raised, so the view
            // sees an initialised wizard.
            AddCommand = new RelayCommand(b =>
            {
                if (!IsOnline)
                {
                    Activate();
                    ShowAddWizard = true;
                }
            });

            EditCommand = new RelayCommand(b =>
            {
                if (!IsOnline)
                {
                    Activate();
                    ShowEditWizard = true;
                }
            });

            // Delete opens no wizard. It hands off to DeleteMethod, which asks the user for
            // confirmation before anything is cleared.
            DeleteCommand = new RelayCommand(_ =>
            {
                if (!IsOnline)
                {
                    DeleteMethod();
                }
            });
            FocusListCommand = new RelayCommand((b) => { }, null);
        }

        /// <summary>
        /// Because the method is async void, DeleteCommand returns at once and the 50 ms delay and
        /// the dialog run afterwards.
        /// </summary>
        private async void DeleteMethod()
        {
            await Task.Delay(50);
            // With no HostDialogService, dialogResult is null. The Wait is then skipped and null
            // == 2 evaluates to false, so nothing is cleared.
            var dialogResult = HostDialogService?.ShowMessageDialogAsync(Translation.PartViewModelDeleteTriggerQuestionText,
                                                                         Translation.PartViewModelDeleteTriggerText, DialogIcon.Question,
                                                                         DialogButtons.YesNo);
            // Blocks until the dialog task completes, so Result can be read right after.
            dialogResult?.Wait();

            // The part is cleared only when the dialog result equals 2. Any other answer leaves it
            // as it is.
            if (dialogResult?.Result == 2)
            {
                // The wizard goes back to its first visible page before the clear is published.
                // First throws if no pages are visible. With no wizard set, only PublishClear
                // runs.
                Wizard?.GoToElement(Wizard.VisibleWizardViewModels.First());
                PublishClear();
            }

        }
        #endregion
        #region IncludeElement interface 
        public IHostDialogService HostDialogService { get; set; }
        #endregion
        #region Properties

        /// <summary>
        /// The old wrapper loses its handler and messenger before the swap, so it stops raising
        /// into this model. Assigning the same instance detaches it, reattaches it and still
        /// notifies. ConfiguredPartChanged runs last, after bindings have been told.
        /// </summary>
        public IElectricDriveConfigurationContainerWrapper ConfiguredPart
        {
            get => _configuredPart;
            set
            {
                if (_configuredPart != null)
                {
                    ConfiguredPart.PropertyChanged -= ConfiguredPartOnPropertyChanged;
                    ConfiguredPart.Messenger = null;
                }
                _configuredPart = value;
                if (_configuredPart != null)
                {
                    ConfiguredPart.Messenger = Messenger;
                    ConfiguredPart.PropertyChanged += ConfiguredPartOnPropertyChanged;
                }


                OnPropertyChanged();
                ConfiguredPartChanged();
            }
        }

        /// <summary>
        /// Translates the wrapper's property names into this model's error and warning properties.
        /// An empty name refreshes all four. A HasContextErrors change also refreshes HasWarnings,
        /// because warnings are hidden while errors exist.
        /// </summary>
        private void ConfiguredPartOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == string.Empty)
            {
                OnPropertyChanged(nameof(HasErrors));
                OnPropertyChanged(nameof(Errors));
                OnPropertyChanged(nameof(HasWarnings));
                OnPropertyChanged(nameof(Warnings));
            }
            else if (e.PropertyName == nameof(ConfiguredPart.HasContextErrors))
            {
                OnPropertyChanged(nameof(HasErrors));
                OnPropertyChanged(nameof(HasWarnings));
            }
            else if (e.PropertyName == nameof(ConfiguredPart.ContextErrors))
            {
                OnPropertyChanged(nameof(Errors));
            }
            else if (e.PropertyName == nameof(ConfiguredPart.HasContextWarnings))
            {
                OnPropertyChanged(nameof(HasWarnings));
            }
            else if (e.PropertyName == nameof(ConfiguredPart.ContextWarnings))
            {
                OnPropertyChanged(nameof(Warnings));
            }
        }

        public string NocCodeText
        {
            get => _nocCodeText;
            set
            {
                _nocCodeText = value;
                OnPropertyChanged();
            }
        }

        #endregion General-Properties

        #region View properties

        public string Image { get; set; }
        /// <summary>
        /// left upper label for view
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// text if part is unsupported in project
        /// </summary>
        public string FallbackText { get; set; }

        #endregion View Properties

        #region Logik properties

        /// <summary>
        /// The callback sets the local variable, and the value is read as soon as SendRequest
        /// returns. Only an answer given during that call counts. With no messenger or no answer,
        /// the result is false.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                bool online = false;
                Messenger?.SendRequest(MessageTypeDefines.OnlineStateRequest,
                                       new RequestMessageArgs<bool>(b => online = b, LoggingLevel.Off,
                                                                    "OnlineStateRequest"));
                return online;
            }
        }

        #endregion Logik properties

        #region Commands

        public virtual ICommand DeleteCommand { get; protected set; }

        public virtual ICommand EditCommand { get; protected set; }

        public virtual ICommand AddCommand { get; protected set; }

        public ICommand FocusListCommand { get; }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old wizard to the new one, so only the
        /// current wizard can reset the Show flags.
        /// </summary>
        public ElectricDriveConfiguratorWizard Wizard
        {
            get => _wizard;
            protected set
            {
                if ( _wizard != null)
                {
                    _wizard.PropertyChanged -= WizardOnPropertyChanged;
                }

                _wizard = value;

                if (_wizard != null)
                {
                    _wizard.PropertyChanged += WizardOnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Closing the wizard clears both flags, whichever command opened it.
        /// </summary>
        private void WizardOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Wizard.ShowWizard) && !_wizard.ShowWizard)
            {
                ShowEditWizard = false;
                ShowAddWizard = false;
            }
        }

        #endregion
        #region add,edit,deleteable


        /// <summary>
        /// Unlike the other setters, this one raises only on a real change.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Evaluated on every read, and each read queries the online state.
        /// DriveConfigurationChangedMethod raises the notifications that make bindings re-read this
        /// value.
        /// </summary>
        public virtual bool IsEditable => IsConfigured && !IsOnline;

        public virtual bool IsDeletable => IsConfigured && !IsOnline;

        #endregion

        #region Error & Warning

        /// <summary>
        /// With no configured part, there are no errors.
        /// </summary>
        public bool HasErrors => ConfiguredPart?.HasContextErrors ?? false;


        /// <summary>
        /// Null, not empty, when no part is configured.
        /// </summary>
        public IEnumerable<string> Errors => ConfiguredPart?.ContextErrors;

        /// <summary>
        /// If ConfiguredPart is null, the left side is false and the &amp;&amp; stops before the
        /// second access. For example, warnings true with errors true gives false, and warnings
        /// true with errors false gives true.
        /// </summary>
        public bool HasWarnings =>( ConfiguredPart?.HasContextWarnings ?? false) && !ConfiguredPart.HasContextErrors;

        public IEnumerable<string> Warnings => ConfiguredPart?.ContextWarnings;

        #endregion
        public bool ApplyingData
        {
            get => _applyingData;
            set
            {
                _applyingData = value;
                OnPropertyChanged();
            }
        }

        public bool IsLocked
        {
            get => _isLocked;
            set
            {
                _isLocked = value;
                OnPropertyChanged();
            }
        }

        public virtual bool ShowInfoTextIcon => IsConfigured;

        public bool ShowAddWizard
        {
            get => _showAddWizard;
            set
            {
                _showAddWizard = value;
                OnPropertyChanged();
            }
        }

        public bool ShowEditWizard
        {
            get => _showEditWizard;
            set
            {
                _showEditWizard = value;
                OnPropertyChanged();
            }
        }

        #region Activate Wizard

        /// <summary>
        /// Needs Wizard to be set. InitWizard runs before ShowWizard so that the shown wizard
        /// starts freshly initialised.
        /// </summary>
        public virtual void Activate()
        {
            Wizard.InitWizard();
            Wizard.ShowWizard = true;
        }

        #endregion
        #region INeedMessenger implementation

        /// <summary>
        /// Order matters. The subclass deregisters while the old messenger is still stored, and it
        /// registers after the new one is stored. Setting the same messenger re-registers both
        /// handlers, and setting null only deregisters.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                DeregisterMessenger();

                _messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);

                _messenger = value;

                _messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
                _messenger?.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);

                RegisterMessenger();

            }
        }
        /// <summary>
        /// The subclass hook runs first, so its state is current before the computed properties are
        /// re-raised. The closing empty-name notification refreshes every binding. The argument is
        /// never read, which is why Reload can pass null.
        /// </summary>
        protected void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            DriveConfigurationChanged();
            OnPropertyChanged(nameof(IsEditable));
            OnPropertyChanged(nameof(IsDeletable));
            OnPropertyChanged(nameof(IsConfigured));
            OnPropertyChanged(nameof(ShowInfoTextIcon));
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// IsOnline is always re-raised first, because every transition can change the command
        /// guards.
        /// </summary>
        private void LogicConnectionStateChangedMethod(
            ChangedDataMessageArgs<LogicOnlineState> obj)
        {
            OnPropertyChanged(nameof(IsOnline));
            // Restarting to Connected is ignored apart from that. Restarting to ConnectedOnlyRam
            // still goes on to a refresh.
            if (obj.OldData == LogicOnlineState.Restarting &&
                obj.Data == LogicOnlineState.Connected)
            {
                return;
            }

            // Going from an uninitialised or restarting state to either connected state refreshes,
            // for example NotInit to ConnectedOnlyRam.
            if (obj.OldData == LogicOnlineState.NotInit ||
                obj.OldData == LogicOnlineState.Restarting ||
                obj.OldData == LogicOnlineState.RestartingOff)
            {
                if (obj.Data == LogicOnlineState.Connected || obj.Data == LogicOnlineState.ConnectedOnlyRam)
                {
                    DriveConfigurationChangedMethod(obj);
                }
            }

            // The reverse also refreshes, for example Connected to RestartingOff. Connected to
            // Connected matches neither branch and does nothing more.
            if (obj.Data == LogicOnlineState.NotInit ||
                obj.Data == LogicOnlineState.Restarting ||
                obj.Data == LogicOnlineState.RestartingOff)
            {
                if (obj.OldData == LogicOnlineState.Connected || obj.OldData == LogicOnlineState.ConnectedOnlyRam)
                {
                    DriveConfigurationChangedMethod(obj);
                }
            }
        }
       
        #endregion

     /// <summary>
     /// Execute every Function which has to be executed every time the Element becomes visible
     /// </summary>
     public virtual void Reload()
        {
           // Runs the same refresh as a configuration-change message, then lets the subclass
           // update its applying-data state.
           DriveConfigurationChangedMethod(null);
            SetApplyingData();
        }


    }
}
