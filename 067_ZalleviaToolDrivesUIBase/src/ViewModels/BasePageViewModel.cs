using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.CommonLib.Extensions;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using MessageTypeDefines = Zallevia.Tool.Drives.Interfaces.Messenger.MessageTypeDefines;

namespace Zallevia.Tool.Drives.UIBase.ViewModels
{
    /// <summary>
    /// Abstract view model class for creating generated drive pages.
    /// All pages resided in the solution must inherit from this class.
    /// </summary>
    public abstract class BasePageViewModel : BaseViewModel, Zallevia.Tool.Drives.Interfaces.Logic.INeedLogic, INeedInitialise,
        INeedMessenger
    {
        private Zallevia.SuiteUI.Contract.Dialog.IHostDialogService _hostDialogService;
        private Zallevia.SuiteUI.Contract.Navigation.INavigationService _navigationService;
        private IDrivesNotificationService _notificationService;
        /// <summary>
        /// backing page is available private variable
        /// </summary>
        private bool _pageIsAvailable = true;
        /// <summary>
        /// backing page is available user defined private variable
        /// </summary>
        private bool _pageIsAvailableUserDefined = true;
        /// <summary>
        /// Backing name for the PageIsAvailableTitle property.
        /// </summary>
        private string _pageIsAvailableTitle;

        /// <summary>
        /// Backing name for the PageIsAvailableMessage property.
        /// </summary>
        private string _pageIsAvailableMessage;

        /// <summary>
        /// Backing name for the PageIsAvailableTitle property if user defined.
        /// </summary>
        private string _pageIsAvailableTitleUserDefined;

        /// <summary>
        /// Backing name for the PageIsAvailableMessage property if user defined.
        /// </summary>
        private string _pageIsAvailableMessageUserDefined;

        /// <summary>
        /// private variable linked to the IsInitialised property. Contains the initialised state of the whole view model
        /// </summary>
        private bool _isInitialised;

        /// <summary>
        /// Contains the information if the page is undocked
        /// </summary>
        private bool _isPageUndocked;

        /// <summary>
        /// private variable linked to the TranslationContainer property. Contains translations for the current view model
        /// </summary>
        private ITranslationContainer _translationContainer;

        /// <summary>
        /// private variable indicates if you are bonded within a process internal load process step
        /// </summary>
        private bool _isInInternalLoadingProcessStep;

        /// <summary>
        /// private variable indicates if you the page contains error
        /// </summary>
        private bool _hasPageError;

        /// <summary>
        /// private variable indicates if you the page contains warning
        /// </summary>
        private bool _hasPageWarning;

        /// <summary>
        /// private variable indicates whether the ResumeBase was called and was not suspended again immediately
        /// </summary>
        private bool _resumeTriggered;

        /// <summary>
        /// Private variable indicates whether the resume actions have been executed and not been suspended yet
        /// </summary>
        private bool _resumed;

        /// <summary>
        /// Private variable containing the configuration valid state
        /// </summary>
        private bool _configurationIsValid;

        /// <summary>
        /// Private variable for the loading state of the page.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        ///  Private variable for the visibility of the main view of the page.
        /// </summary>
        private bool _isViewHidden;

        private string _internalState;

        /// <summary>
        /// Hold the reference to the IUserInterface.
        /// </summary>
        private IUserInterface _userInterface;

        /// <summary>
        /// Abstract method which is called before "InitializeViewModel()" to initialise parameter values before the
        /// UI elements are bound to the parameters.
        /// </summary>
        protected abstract void PreInitialiseViewModel();

        /// <summary>
        /// Abstract method which is called after "InitializeViewModel()" to initialise parameter values after the
        /// UI elements are bound to the parameters.
        /// </summary>
        protected abstract void InitialiseViewModel();

        /// <summary>
        /// Callback function in order to inform that the TranslationContainer object in the current view model has been
        /// changed meaning that the translations have been also changed.
        /// </summary>
        protected abstract void OnTranslationContainerChanged();

        /// <summary>
        /// Callback function called when the ConfigurationIsValid property has changed when the device is configured or unconfigured.
        /// </summary>
        protected abstract void ConfigurationIsValidChanged();

        /// <summary>
        /// Abstract method which is called when the drive device has changed or a new device was added to the cache model "DeviceDataModel".
        /// </summary>
        protected abstract void DeviceDataModelChanged();

        /// <summary>
        /// Method which is called when the drive internal data model has changed or a driven data was added to the cache model "InternalDataModel"
        /// </summary>
        protected abstract void InternalDataModelChanged();

        /// <summary>
        /// Method which is called when the drive active and / or connected "Role" has changed via e.g. "CurrentRoleChanged" callback interface.
        /// </summary>
        protected abstract void ActiveRoleChanged();

        /// <summary>
        /// Abstract method which returns additional parameter addresses for the Fast Update Mode which are available at the current page.
        /// Example: GetAdditionalFastUpdateParameterAddresses() => new List<ParameterAddress> {new ParameterAddress("P-0-9999"),
        /// new ParameterAddress {RawAddress = new RawParameterAddress(23, 7, 0, 22)}};
        /// </summary>
        /// <returns>ParameterAddress IEnumerable collection which are online mapped with high priority if the device is connected and online. Can also be null!</returns>
        protected abstract IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses();

        /// <summary>
        /// Abstract method which returns additional parameter addresses for the Urgent Update Mode which are available at the current page.
        /// Example: GetAdditionalUrgentUpdateParameterAddresses() => new List<ParameterAddress> {new ParameterAddress("P-0-9999"),
        /// new ParameterAddress {RawAddress = new RawParameterAddress(23, 7, 0, 22)}};
        /// </summary>
        /// <returns>ParameterAddress IEnumerable collection which are online mapped with high priority if the device is connected and online. Can also be null!</returns>
        protected abstract IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses();

        /// <summary>
        /// Abstract method which is called when the view model has been switched to not active (not visible) so that
        /// the view model performs a "suspend" state via clean a up actions. Clean up means e.g. to
        /// deregister the view model from mapping sets for deregistering e.g. the Fast Update Mode on the drive.
        /// Important: Do NOT call a empty callback Action or await functions!!! Deadlocks will be created!
        /// </summary>
        protected abstract void SuspendAsync();

        /// <summary>
        /// Abstract method which is called when the view model has been switched to active (visible) so that
        /// the view model performs a "resume" state via initialize actions. Initializing means e.g. to
        /// register the view model from mapping sets for registering e.g. the Urgent Update Mode on the drive.
        /// Important: Do NOT call a empty callback Action or await functions!!! Deadlocks will be created!
        /// </summary>
        protected abstract void ResumeAsync();

        /// <summary>
        /// Report method for group essential attributes (only essential parameters) in which it is not guaranteed
        /// that the current firmware supports all essential parameters.
        /// </summary>
        /// <param name="groupIsAvailable">true: All parameters of the group are found in the  current firmware, false: At least one parameter is not supported by the current firmware.</param>
        /// <param name="group">Name of the current group.</param>
        protected abstract void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group);

        /// <summary>
        /// Report method for single essential attributes (only essential parameters) in which it is not guaranteed
        /// that the current firmware supports all essential parameters.
        /// </summary>
        /// <param name="propertyIsAvailable">true: All parameters in the method are found in the  current firmware, false: At least one parameter is not supported by the current firmware.</param>
        /// <param name="propertyName">Name of the method.</param>
        protected abstract void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName);

        /// <summary>
        /// Abstract method which is called when the Online State Changed. Implement the method to react on this change
        /// (e.g. suspend, unmap, etc.)
        /// </summary>
        /// <param name="onlineState">If true the drive communication is available, otherwise not.</param>
        protected abstract void OnlineStateChanged(bool onlineState);

        /// <summary>
        /// Abstract method which is called when a key action is published to the displayed page.
        /// </summary>
        /// <param name="modifierKeys">Pressed modifier keys.</param>
        /// <param name="dataKey">Pressed key.</param>
        public abstract void PublishAction(ModifierKeys modifierKeys, Key dataKey);

        /// <summary>
        /// Basic constructor of the view model class for the generated drive pages.
        /// </summary>
        protected BasePageViewModel()
        {
            // Initialise command used to view help for this page.
            this.OpenContextHelpCommand = new RelayCommand(
                o =>
                {
                    // Null when no logic is connected, which still gives a help URI with an empty
                    // file name.
                    var helpFileName = this.LogicRequestDelegate?.Invoke()?.HelpFileName;

                    if (!string.IsNullOrWhiteSpace(this.FullQualifiedHelpPageName))
                    {
                        // Example: file Drives.chm and page name Motor give
                        // help:Drives.chm?Motor.htm. Without a page name only the file is opened.
                        this.NavigationService.NavigateToAsync(new Uri($"help:{helpFileName}?{this.FullQualifiedHelpPageName}.htm"));
                    }
                    else
                    {
                        this.NavigationService.NavigateToAsync(new Uri($"help:{helpFileName}"));
                    }
                });
        }


        /// <summary>
        /// Gets or sets the logic request delegate pointing directly into the logic layer where e.g. communication calls are sent.
        /// </summary>
        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        /// <summary>
        /// Extern call for initialise the view model after the View and the Bindings are created / connected
        /// with the method "InitializeComponent" in the View C# constructor.
        /// Note: 'InitialiseViewModel' is called after 'PreInitialiseViewModel'. This means, during initialise the
        /// view model connects itself to the model in the logic layer. Therefore, all subcomponents of the
        /// view are initialised at this point itself.
        /// </summary>
        public void Initialise()
        {
            // Set before the abstract hooks run, so it is already true while
            // PreInitialiseViewModel and InitialiseViewModel execute, and it stays true even if
            // one of them throws.
            this.InitialiseExecuted = true;

            // Call to pre initialise the logic model parameters in the view model target object
            this.PreInitialiseViewModel();

            // Call to initialise the logic model parameters in the view model target object
            this.InitialiseViewModel();

            // The pages are initialised in suspend state -> after InitialiseViewModel() -> IsInitialised = false
            // To correct the state for a page active / resume state change, ResumeBase() is called
            // NOTE: It is not appropriately to interact with other pages as “Master / Slave” at this place.
            // Cannot be guaranteed that other view models are available!
            // 'OnlineStateChanged' Custom callback change is called to react on online state changes from drive.
            this.ResumeBase(isOnline => this.OnOnlineStateChanged(this.IsOnline));
        }

        /// <summary>
        /// Gets or sets whether the Initialise() has been executed. 
        /// </summary>
        public bool InitialiseExecuted { get; set; }

        /// <summary>
        /// Command for displaying the context sensitive help.
        /// </summary>
        public RelayCommand OpenContextHelpCommand { get; }

        /// <summary>
        /// Gets the online state of the drive. Use for an ONLINE/OFFLINE indication.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                // The result is only what the reply callback writes before SendRequest returns.
                // With no messenger, or no reply, the page reads as offline.
                var isOnline = false;

                // Get Connection State from Messenger:
                this.Messenger
                    ?.SendRequest(
                        MessageTypeDefines.LogicConnectionStateRequest,
                        new RequestMessageArgs<LogicOnlineState>(
                            onlineState => { isOnline = onlineState is LogicOnlineState.Online or LogicOnlineState.OnlineCommunicationError; },
                            LoggingLevel.Off,
                            "Logic Connection State Request"));

                return isOnline;
            }
        }

        /// <summary>
        /// Gets or sets a bool indicating if a page error has occured.
        /// </summary>
        public bool HasPageError
        {
            get => this._hasPageError;
            set
            {
                this._hasPageError = value;
                this.OnPropertyChanged(nameof(this.HasPageError));
            }
        }

        /// <summary>
        /// Gets or sets a bool indicating if a page warning has occured.
        /// </summary>
        public bool HasPageWarning
        {
            get => this._hasPageWarning;
            set
            {
                this._hasPageWarning = value;
                this.OnPropertyChanged(nameof(this.HasPageWarning));
            }
        }

        /// <summary>
        /// Gets or sets a bool indicating if the page is undocked.
        /// </summary>
        public bool IsPageUndocked
        {
            get => this._isPageUndocked;
            set
            {
                this._isPageUndocked = value;
                this.OnPropertyChanged(nameof(this.IsPageUndocked));
            }
        }

        /// <summary>
        /// Starts an action as a sub execution thread.
        /// </summary>
        /// <param name="action">asynchronous action</param>
        private void ContinueWith(Action action)
            {
            lock (this._currentTaskLock)
            {
                // Appends the action to a single chain of tasks so device, internal, role, suspend
                // and resume work for this page runs strictly one item at a time, in the order it
                // was queued. The lock keeps two threads from reading the same tail and forking
                // the chain. A continuation with no options runs even when the previous task
                // faulted, so one failing action does not stop the ones queued after it.
                this._currentTask = this._currentTask.ContinueWith(t =>
                {
                    action();
                });
            }
        }

        /// <summary>
        /// Gets or sets if the configuration is valid, that means all parameters and methods are accessible and page can be opened.
        /// </summary>
        public bool ConfigurationIsValid
        {
            get => _configurationIsValid;
            private set
            {
                // Returns early on an unchanged value, so the callback and the writable pass run
                // only on a real change.
                if (this._configurationIsValid == value) return;
                this._configurationIsValid = value;
                this.OnPropertyChanged(nameof(this.ConfigurationIsValid));
                this.OnPropertyChanged(nameof(this.ParametersWritable));
                // callback function
                this.ConfigurationIsValidChanged();
                // Runs after the derived callback, so the wrappers pick up ParametersWritable as
                // the callback left it.
                this.CheckForParametersWritable();
            }
        }

        /// <summary>
        /// Gets if the tool parameters are writable.
        /// </summary>
        public virtual bool ParametersWritable => this.ConfigurationIsValid;

        /// <summary>
        /// Gets a value indicating if currently the test database is in use.
        /// </summary>
        public virtual bool TestDatabaseInUse => this.LogicRequestDelegate?.Invoke()?.TestDatabaseInUse == true;

        /// <summary>
        /// Gets the message should be displayed if no page is available.
        /// </summary>
        public string PageIsAvailableMessage => !this._pageIsAvailableUserDefined ? this._pageIsAvailableMessageUserDefined : this._pageIsAvailableMessage;

        /// <summary>
        /// Gets the title should be displayed if no page is available.
        /// </summary>
        public string PageIsAvailableTitle => !this._pageIsAvailableUserDefined ? this._pageIsAvailableTitleUserDefined : this._pageIsAvailableTitle;

        /// <summary>
        /// Returns true if page is available otherwise false.
        /// </summary>
        public bool PageIsAvailable => this._pageIsAvailable && this._pageIsAvailableUserDefined || this.IsInitialised == false;

        /// <summary>
        /// Event handler for change of configuration from device cache.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Arguments.</param>
        private void ConfigurationIsValidOnPropertyChanged(object sender, EventArgs args)
        {
            // Falls back to true when there is no logic or no drive components, so without a
            // device the configuration counts as valid and parameters stay writable.
            this.ConfigurationIsValid = this.LogicRequestDelegate?.Invoke()?.DriveComponents?.IsDeviceConfigured ?? true;
        }

        /// <summary>
        /// Sets the user defined availability of the page with the title and message to display if not available.
        /// </summary>
        /// <param name="value">User defined availability of the page.</param>
        /// <param name="title">Title displayed if the page is not available.</param>
        /// <param name="message">Message displayed if the page is not available.</param>
        protected void SetPageValid(bool value, string title = null, string message = null)
        {
            // Returns before storing anything when the flag is unchanged. Calling again with the
            // same value but a new title or message keeps the old texts.
            if (this._pageIsAvailableUserDefined == value)
                return;

            this._pageIsAvailableTitleUserDefined = title;
            this._pageIsAvailableMessageUserDefined = message;
            this._pageIsAvailableUserDefined = value;

            this.OnPropertyChanged(nameof(this.PageIsAvailable));
            this.OnPropertyChanged(nameof(this.PageIsAvailableTitle));
            this.OnPropertyChanged(nameof(this.PageIsAvailableMessage));
        }

        /// <summary>
        /// Gets the version of the assembly containing the current page.
        /// </summary>
        public Version VersionInfo => Assembly.GetAssembly(this.GetType()).GetName().Version;
        
        /// <summary>
        /// Provides access to the host services.
        /// </summary>
        public IHostServicesProvider HostServicesProvider { get; set; }

        /// <summary>
        /// Gets or sets the translation container.
        /// </summary>
        public ITranslationContainer TranslationContainer
        {
            get => this._translationContainer;
            set
            {
                // Notifies and calls the hook even when the same container is assigned again.
                this._translationContainer = value;
                this.OnPropertyChanged(nameof(this.TranslationContainer));
                this.OnTranslationContainerChanged();
            }
        }

        /// <summary>
        /// Gets the communication dialog service.
        /// </summary>
        public Zallevia.SuiteUI.Contract.Dialog.IHostDialogService HostDialogService
        {
            get
            {
                if (this._hostDialogService == null)
                {
                    // Only a non-null result is cached. While no provider is set, every read asks
                    // again and returns null.
                    this._hostDialogService = this.HostServicesProvider?.GetHostDialogService();
                }

                return this._hostDialogService;
            }
        }

        /// <summary>
        /// Gets the navigation service.
        /// </summary>
        public Zallevia.SuiteUI.Contract.Navigation.INavigationService NavigationService
        {
            get
            {
                if (this._navigationService == null)
                {
                    // Same lazy lookup as the dialog service, retried until the provider returns a
                    // value.
                    this._navigationService = this.HostServicesProvider?.GetNavigationService();
                }

                return this._navigationService;
            }
        }

        /// <summary>
        /// Gets the notification service.
        /// </summary>
        public IDrivesNotificationService NotificationService
        {
            get
            {
                if (this._notificationService == null)
                {
                    // Same lazy lookup, retried while no value is available.
                    this._notificationService = this.HostServicesProvider?.GetNotificationService();
                }

                return this._notificationService;
            }
        }

        /// <summary>
        /// Gets or sets the initialised state
        /// </summary>
        public bool IsInitialised
        {
            get => this._isInitialised;

            set
            {
                // Check if set (To avoid endless loop)
                if (this._isInitialised == value)
                    return;

                this._isInitialised = value;
                this.OnPropertyChanged(nameof(this.IsInitialised));
                this.OnPropertyChanged(nameof(this.PageIsAvailable));
                this.OnPropertyChanged(nameof(this.PageIsAvailableTitle));
                this.OnPropertyChanged(nameof(this.PageIsAvailableMessage));
            }
        }

        /// <summary>
        /// Register to different messages sent from the DrivesContainer Toolmanager.
        /// </summary>
        protected override void RegisterMessenger()
        {
            // Register to the data changed event from the connected Logic.
            this.Messenger
                ?.Register(
                    MessageTypeDefines.LogicConnectionStateChanged,
                    new Action<ChangedDataMessageArgs<LogicOnlineState>>(this.OnOnlineStateChanged));
        }

        /// <summary>
        /// Deregister from different messages sent from the DrivesContainer Toolmanager.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            // Deregister from the data changed event from the connected Logic.
            this.Messenger
                ?.Deregister(
                    MessageTypeDefines.LogicConnectionStateChanged,
                    new Action<ChangedDataMessageArgs<LogicOnlineState>>(this.OnOnlineStateChanged));
        }

        /// <summary>
        /// Call this method from this method if data model has changed.
        /// </summary>
        public void DeviceDataModelChangedBase()
        {
            // Changes that arrive while the page is hidden are dropped. The next resume rebuilds
            // everything through PreResumeAsync.
            if (this.IsDisplayed == false)
                return;

            this.ContinueWith(() =>
            {
                this.PreDeviceDataModelChanged();
                this.DeviceDataModelChanged();
                this.PostDeviceDataModelChanged();
            });
        }

        /// <summary>
        /// Call this method if data model should be changed. IsInternalParameterLoading is used for internal parameter purposes
        /// to ensure that OnDataChangingHandler methods are working.
        /// </summary>
        protected virtual void PreDeviceDataModelChanged()
        {
            // Handlers are removed while the old wrappers are still in place. Only then are the
            // wrappers disposed and rebuilt for the new data model.
            this.DeregisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetDevicePropertyInfos());
            this.CleanupPropertyDeviceParameters();
            this.InitPropertyDeviceParameters();
        }


        /// <summary>
        /// Call this method after the data model is loaded.
        /// </summary>
        protected virtual void PostDeviceDataModelChanged()
        {
            // Check the essential parameter management
            this.CheckForPageEssentials();
            this.CheckForGroupEssentials();
            this.CheckForSingleEssentials();
            this.CheckForRequiredMethods();
            this.CheckForParametersWritable();
            // register after init datamodel parameters only! and after init property parameters only!            
            this.DeregisterUrgentUpdateSet();
            this.DeregisterFastUpdateSet();
            this.RegisterFastUpdateSet();
            this.RegisterUrgentUpdateSet();
            // Handlers go on last, after the wrappers have been rebuilt, so they attach to the new
            // instances.
            this.RegisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetDevicePropertyInfos());
        }

        /// <summary>
        /// Call this method from this method if internal data model has changed.
        /// </summary>
        public void InternalDataModelChangedBase()
        {
            if (this.IsDisplayed == false)
                return;

            this.ContinueWith(() =>
            {
                this.PreInternalDataModelChanged();
                this.InternalDataModelChanged();
                this.PostInternalDataModelChanged();
            });
        }

        /// <summary>
        /// Call this method if data model should be changed. IsInternalParameterLoading is used for internal parameter purposes
        /// to ensure that OnDataChangingHandler methods are working.
        /// </summary>
        protected virtual void PreInternalDataModelChanged()
        {
            // Only the internal property list is rebuilt here. Device wrappers and the update sets
            // are left as they are.
            this.DeregisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetInternalPropertyInfos());
            this.CleanupPropertyInternalParameters();
            this.InitPropertyInternalParameters();
        }

        /// <summary>
        /// Call this method after the data model is loaded.
        /// </summary>
        protected virtual void PostInternalDataModelChanged()
        {
            this.RegisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetInternalPropertyInfos());
        }

        /// <summary>
        /// Call this method if Role changed handler has some changes.
        /// </summary>
        public void ActiveRoleChangedBase()
        {
            if (this.IsDisplayed == false)
                return;

            this.ContinueWith(() =>
            {
                this.PreActiveRoleChanged();
                this.ActiveRoleChanged();
                this.PostActiveRoleChanged();
            });
        }

        /// <summary>
        /// Call this method if Role changed handler has some changes.
        /// </summary>
        private void PreActiveRoleChanged()
        {
            // Same steps as a device data model change, because the role decides which device
            // parameters resolve.
            this.DeregisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetDevicePropertyInfos());
            this.CleanupPropertyDeviceParameters();
            this.InitPropertyDeviceParameters();
        }

        /// <summary>
        /// Call this method if Role changed handler has some changes.
        /// </summary>
        private void PostActiveRoleChanged()
        {
            // Check the essential parameter management
            this.CheckForPageEssentials();
            this.CheckForGroupEssentials();
            this.CheckForSingleEssentials();
            this.CheckForRequiredMethods();
            this.CheckForParametersWritable();
            // register after init datamodel parameters only! and after init property parameters only!            
            this.DeregisterUrgentUpdateSet();
            this.DeregisterFastUpdateSet();
            this.RegisterFastUpdateSet();
            this.RegisterUrgentUpdateSet();
            this.RegisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetDevicePropertyInfos());
        }

        /// <summary>
        /// Deregister from urgent update mode mappings.
        /// </summary>
        private void DeregisterUrgentUpdateSet()
        {
            this.LogicRequestDelegate?.Invoke()?.LiveModeManager.DeregisterUrgentUpdateSet(this);
        }

        /// <summary>
        /// Registers urgent update mode mappings.
        /// </summary>
        private void RegisterUrgentUpdateSet()
        {
            var addressList = new List<ParameterAddress>();
            // Urgent updates cover the read-only parameters on the page and fast updates the
            // writable ones, so each page parameter ends up in exactly one of the two sets.
            // Additional addresses come on top.
            var parametersFromDevice = this.GetAllDeviceParametersOnGraphicalPage()
                ?.Where(x => !x.IsWriteable)
                .Select(x => x.ParameterIdentifier.ParameterAddress);
            if (parametersFromDevice != null && parametersFromDevice.Any())
            {
                addressList.AddRange(parametersFromDevice);
            }

            var additionalAddress = this.GetAdditionalUrgentUpdateParameterAddresses();
            if (additionalAddress != null && additionalAddress.Any())
            {
                addressList.AddRange(additionalAddress);
            }

            // Distinct removes addresses that appear both on the page and in the additional list.
            // Example: page address A plus additional addresses A and B gives the set {A, B}. An
            // empty array is still registered.
            this.LogicRequestDelegate?.Invoke()?.LiveModeManager.RegisterUrgentUpdateSet(
                this,
                addressList.Distinct().ToArray());
        }

        /// <summary>
        /// Deregister from fast update mode mappings.
        /// </summary>
        private void DeregisterFastUpdateSet()
        {
            this.LogicRequestDelegate?.Invoke()?.LiveModeManager.DeregisterFastUpdateSet(this);
        }

        /// <summary>
        /// Registers fast update mode mappings.
        /// </summary>
        private void RegisterFastUpdateSet()
        {
            var addressList = new List<ParameterAddress>();
            var parametersFromDevice = this.GetAllDeviceParametersOnGraphicalPage()
                ?.Where(x => x.IsWriteable)
                .Select(x => x.ParameterIdentifier.ParameterAddress);
            if (parametersFromDevice != null && parametersFromDevice.Any())
            {
                addressList.AddRange(parametersFromDevice);
            }

            var additionalAddress = this.GetAdditionalFastUpdateParameterAddresses();
            if (additionalAddress != null && additionalAddress.Any())
            {
                addressList.AddRange(additionalAddress);
            }

            // Registered even when empty, which replaces any earlier fast set for this page.
            this.LogicRequestDelegate?.Invoke()?.LiveModeManager.RegisterFastUpdateSet(this, addressList.Distinct().ToArray());
        }

        /// <summary>
        /// Method for interchanging a view model slides into the background.
        /// </summary>
        /// <param name="callback">Callback after the method is executed. If SuspendAsync() was called before executed ResumeAsync() result callback parameter is "false"</param>
        public void SuspendBase(Action<bool> callback = null)
        {
            // A second suspend while already hidden queues nothing and reports false at once, so
            // suspend actions cannot run twice in a row.
            if (this.IsDisplayed == false)
            {
                callback?.Invoke(false);
                return;
            }

            this.IsDisplayed = false;
            // The flag is cleared synchronously, before the queued work runs. A ResumeBase that
            // was queued earlier but has not run yet will therefore see false and skip its resume
            // actions.
            this._resumeTriggered = false;

            this.ContinueWith(() =>
            {
                // Suspend actions run only when the latest call was a suspend and resume actions
                // actually ran before. Example: ResumeBase then SuspendBase in quick succession.
                // The resume item finds _resumeTriggered false and reports false. The suspend item
                // then finds _resumed false and also reports false. Neither side runs, so a
                // mapping is never deregistered before it was registered.
                if (this._resumeTriggered == false && this._resumed == true)
                {
                    this.PreSuspendAsync();
                    this.SuspendAsync();
                    this.PostSuspendAsync();
                    this._resumed = false;
                    callback?.Invoke(true);
                }
                else
                {
                    callback?.Invoke(false);
                }
            });
        }

        /// <summary>
        /// Method for Suspend actions in the time of call body "this.SupendBase" method
        /// </summary>
        protected virtual void PreSuspendAsync()
        {
            // Handlers come off while the wrappers still hold their current values. After cleanup
            // the properties are null and the handlers could no longer be found to remove.
            this.DeregisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetAllPropertyInfos());
            // Set the initialised state to false
            this.IsInitialised = false;
            // Deregister before clean ups
            this.DeregisterUrgentUpdateSet();
            this.DeregisterFastUpdateSet();
            var driveComponents = this.LogicRequestDelegate?.Invoke()?.DriveComponents;
            if (driveComponents != null)
            {
                driveComponents.DeviceConfiguredChanged -= this.ConfigurationIsValidOnPropertyChanged;
            }

            // Cleanup after deregister
            this.CleanupPropertyDeviceParameters();
            this.CleanupPropertyInternalParameters();
        }

        /// <summary>
        /// Method for Suspend actions after the suspend call body from "this.SuspendBase" method.
        /// </summary>
        protected virtual void PostSuspendAsync()
        {

        }

        /// <summary>
        /// Method for interchanging a view model to the foreground.
        /// </summary>
        /// <param name="callback">Callback after the method is executed. If ResumeAsync() was called before executed SuspendAsync() result callback parameter is "false"</param>
        public void ResumeBase(Action<bool> callback = null)
        {
            // A second resume while already displayed queues nothing and reports false at once.
            // This keeps update sets and event handlers from being registered twice.
            if (this.IsDisplayed == true)
            {
                callback?.Invoke(false);
                return;
            }

            this.IsDisplayed = true;
            this._resumeTriggered = true;

            this.ContinueWith(() =>
            {
                // Mirror of the suspend rule. Resume actions run only if no suspend arrived after
                // this call and the page is not already resumed.
                if (this._resumeTriggered == true && this._resumed == false)
                {
                    this.PreResumeAsync();
                    this.ResumeAsync();
                    this.PostResumeAsync();
                    this._resumed = true;
                    callback?.Invoke(true);
                }
                else
                {
                    callback?.Invoke(false);
                }
            });
        }

        /// <summary>
        /// Method for Resume actions in the time of call body "this.ResumeBase" method
        /// </summary>
        protected virtual void PreResumeAsync()
        {
            // Wrappers are created before the checks and the update set registration in
            // PostResumeAsync, because both read the property values these calls fill in.
            this.InitPropertyDeviceParameters();
            this.InitPropertyInternalParameters();
            var driveComponents = this.LogicRequestDelegate?.Invoke()?.DriveComponents;
            if (driveComponents != null)
            {
                // Removed again in PreSuspendAsync. Each resume without a matching suspend would
                // add one more handler.
                driveComponents.DeviceConfiguredChanged += this.ConfigurationIsValidOnPropertyChanged;
            }
            // Reads the current configuration once right away, because the event fires only on
            // later changes.
            this.ConfigurationIsValidOnPropertyChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Method for Resume actions after the resume call body from "this.ResumeBase" method.
        /// </summary>
        protected virtual void PostResumeAsync()
        {
            // Check the essential parameter management
            this.CheckForPageEssentials();
            this.CheckForGroupEssentials();
            this.CheckForSingleEssentials();
            this.CheckForRequiredMethods();
            this.CheckForParametersWritable();
            // Do register after the Init (Init is done before the bindings are pushed to UI) 
            this.RegisterFastUpdateSet();
            this.RegisterUrgentUpdateSet();
            // Forwarding the Initialised state to true
            this.IsInitialised = true;
            // Register after init properties (the Init is called with xml in the derived ctor)
            this.RegisterPropertyChangedEventsByAttributes(this.StaticClassAnalysis.GetAllPropertyInfos());
            // OnPropertyChanged with an empty name sends the update to all bindings in the page
            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// True true if the current view model is displayed otherwise (suspended) false.
        /// </summary>
        public bool IsDisplayed { get; private set; }

        /// <summary>
        /// Gets or sets the userinterface.
        /// </summary>
        public IUserInterface UserInterface
        {
            get => this._userInterface;
            set
            {
                // Store the new ref and update the registration to the new ref.
                this.DeregisterUserInterface();
                this._userInterface = value;
                this.RegisterUserInterface();
            }
        }

        /// <summary>
        /// Register all events for the UserInterface.
        /// </summary>
        protected virtual void RegisterUserInterface()
        {
        }

        /// <summary>
        /// Deregister all events for the UserInterface.
        /// </summary>
        protected virtual void DeregisterUserInterface()
        {
        }

        /// <summary>
        /// Gets or sets help page name.
        /// Is used for call help behavior, where input parameter "pageName" is
        /// in general the "Id" value from "Documentation/HtmlBook/Toc.xml"
        /// </summary>
        public string FullQualifiedHelpPageName { get; set; }

        /// <summary>
        /// Gets or sets the loading state.
        /// </summary>
        public bool IsLoading
        {
            get => this._isLoading;
            set
            {
                this._isLoading = value;
                this.OnPropertyChanged(nameof(this.IsLoading));
            }
        }

        /// <summary>
        /// Gets or sets the visibility of the main view of the page.
        /// </summary>
        public bool IsViewHidden
        {
            get => this._isViewHidden;
            set
            {
                this._isViewHidden = value;
                this.OnPropertyChanged(nameof(this.IsViewHidden));
            }
        }

        /// <summary>
        /// Checks if the parameters are writable or not. 
        /// </summary>
        protected virtual void CheckForParametersWritable()
        {
            // If user has no need for checking for ConfigurationValidPage
            // no need for evaluating if the parameters have to be disabled
            // due to configuration invalidity
            if (GetType().GetCustomAttributes(typeof(ConfigurationNotMandatoryAttribute)).FirstOrDefault() is
                ConfigurationNotMandatoryAttribute)
            {
                return;
            }

            
            foreach (var property in this.StaticClassAnalysis.GetAllPropertyInfos())
            {
                // Only tool parameter and tool value wrappers carry the configured writable flag.
                // Any other property type is skipped.
                if (typeof(ToolParameterWrapper).IsAssignableFrom(property?.PropertyType) &&
                property != null)
                {
                    var propWrapper = property.GetValue(this) as ToolParameterWrapper;
                    if (propWrapper != null)
                    {
                        propWrapper.IsConfiguredWriteable = this.ParametersWritable;
                    }
                }
                else if (typeof(ToolValueWrapper).IsAssignableFrom(property?.PropertyType) &&
                property != null)
                {
                    var propWrapper = property.GetValue(this) as ToolValueWrapper;
                    if (propWrapper != null)
                    {
                        propWrapper.IsConfiguredWriteable = this.ParametersWritable;
                    }
                }
            }

            // Raised even when nothing changed, because derived classes may compute
            // ParametersWritable from more than the configuration.
            this.OnPropertyChanged(nameof(this.ParametersWritable));
        }

        /// <summary>
        /// Checks if the methods required by the commands of the page are supported by the current device.
        /// </summary>
        private void CheckForRequiredMethods()
        {
            var propertyInfos = this.StaticClassAnalysis.GetAllPropertyInfos();
            foreach (var property in propertyInfos.Where(x =>
                         x.GetCustomAttributes(typeof(RequiresMethodsAttribute), true).FirstOrDefault() is
                             RequiresMethodsAttribute))
            {
                // To access the custom attribute an instance from the View Model is needed. A new created Instance will not work!
                var essentialCheckAttribute = 
                    property.GetCustomAttributes(typeof(RequiresMethodsAttribute), true).FirstOrDefault() as RequiresMethodsAttribute;

                if (essentialCheckAttribute != null)
                {
                    var requiredMethodsAreSupported = true;
                    // The command is optional. Without a RelayCommand the result is still reported
                    // through ReportSingleEssentialAttibuteValid.
                    var relayCommand = property.GetValue(this) as RelayCommand;

                    // ByName resolves each attribute value as a method address string. ByAddress
                    // treats each value as the name of a property whose value holds the method
                    // address or addresses.
                    if (essentialCheckAttribute.Type == RequiresMethodsAttributeType.ByName)
                    {
                        foreach (var addressString in essentialCheckAttribute.Values)
                        {
                            var method =
                                this.LogicRequestDelegate?.Invoke()?.GetMethodDefinition(addressString, true);
                            if (method != null)
                            {
                                // A method counts as supported only if it resolves and is part of
                                // both firmware and optional. Any single failure keeps the result
                                // false for the whole property.
                                if (method.IsNotPartOfFirmware || method.IsNotPartOfOptional)
                                {
                                    requiredMethodsAreSupported = false;
                                }
                                // Else true. Don't change it here as the other values may include a false!!
                            }
                            else
                            {
                                requiredMethodsAreSupported = false;
                            }
                        }
                    }
                    else if (essentialCheckAttribute.Type == RequiresMethodsAttributeType.ByAddress)
                    {
                        var propertyInfosAsList = this
                            .StaticClassAnalysis.GetAllPropertyInfos();
                        foreach (var name in essentialCheckAttribute.Values)
                        {
                            foreach (var propertyInfo in propertyInfosAsList)
                            {
                                if (Equals(propertyInfo?.Name, name))
                                {
                                    var methodAddress = propertyInfo?.GetValue(this);
                                    // The generic enumerable type array is not known, yet.
                                    var methodAddresses = methodAddress as IEnumerable<MethodAddress>;
                                    // The property may hold either one MethodAddress or an
                                    // enumerable of them. A single address is wrapped so both
                                    // shapes take the same loop.
                                    if (methodAddresses == null &&
                                        methodAddress is MethodAddress methodAddress2)
                                    {
                                        methodAddresses = new List<MethodAddress>() { methodAddress2 };
                                    }

                                    if (methodAddresses != null)
                                    {
                                        // Check all method addresses of this property
                                        foreach (var methodAddr in methodAddresses)
                                        {
                                            var method =
                                                this.LogicRequestDelegate?.Invoke()?.GetMethodDefinition(methodAddr, true);
                                            if (method != null)
                                            {
                                                if (method.IsNotPartOfFirmware || method.IsNotPartOfOptional)
                                                {
                                                    requiredMethodsAreSupported = false;
                                                }
                                            }
                                            else
                                            {
                                                requiredMethodsAreSupported = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (requiredMethodsAreSupported)
                    {
                        if (relayCommand is not null)
                        {
                            relayCommand.DisabledByRequiresMethodsAttribute = false;
                        }
                        ReportSingleEssentialAttibuteValid(true, property.Name);
                    }
                    else
                    {
                        if (relayCommand is not null)
                        {
                            // The tooltip is set only on failure and is not reset on a later
                            // success.
                            relayCommand.ToolTipText = Translation.RelayCommandNotSupportedText;
                            relayCommand.DisabledByRequiresMethodsAttribute = true;
                        }
                        ReportSingleEssentialAttibuteValid(false, property.Name);
                    }
                }
            }

        }

        /// <summary>
        /// Checks if all single essential parameters are available in the current device. Calls the based callback
        /// if a single parameter (for reporting) is not successful. Callback for reporting is optional but recommended!
        /// </summary>
        private void CheckForSingleEssentials()
        {
            var propertyInfos = this.StaticClassAnalysis.GetAllPropertyInfos();
            foreach (var property in propertyInfos.Where(x =>
                         (x.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as
                              RepresentsParameterAttribute)?.EssentialType == Attributes.EssentialType.Single))
            {
                this.ReportSingleEssentialAttibuteValid(
                    this.CheckIfEssentialPropertyIsAvailable(property),
                    property.Name);
            }
        }

        /// <summary>
        /// Checks if all group essential parameters are available in the current device. Calls based callback
        /// if a group is not successful.
        /// </summary>
        private void CheckForGroupEssentials()
        {
            // One group name is produced per distinct group of the group essential properties, so
            // each group is checked and reported once.
            var groupAttributePropertyInfos =
                this.StaticClassAnalysis.GetAllPropertyInfos().Select(x => x.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute)
                    .Where(x => x != null && x.EssentialType == Attributes.EssentialType.Group)
                    .Select(x => x.Group)
                    .Distinct();

            foreach (var group in groupAttributePropertyInfos)
            {
                var propertiesAreAvailable = true;
                // Reads the runtime type's public properties, not the cached analysis list used
                // elsewhere.
                foreach (var property in this.GetType().GetProperties())
                {
                    var attribute = property.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute;

                    if (attribute != null
                        && attribute.EssentialType == Attributes.EssentialType.Group
                        && attribute.Group == group)
                    {
                        if (!this.CheckIfEssentialPropertyIsAvailable(property))
                        {
                            propertiesAreAvailable = false;
                            // One missing member is enough to fail the group, so the remaining
                            // properties are not checked.
                            break;
                        }
                    }
                }

                this.ReportGroupEssentialAttibuteValid(propertiesAreAvailable, group);
            }
        }

        /// <summary>
        /// Check if all essentials of this page are available for showing the page.
        /// </summary>
        private void CheckForPageEssentials()
        {
            var pageIsAvailable = HasAllEssentialPageInformation(
                this.LogicRequestDelegate?.Invoke(),
                this.GetType(),
                this);

            // The texts and notifications change only when availability flips. A page that stays
            // unavailable raises nothing more.
            if (this._pageIsAvailable != pageIsAvailable)
            {
                this._pageIsAvailable = pageIsAvailable;
                this._pageIsAvailableTitle = Translation.BasePageViewModelPageDisabledText;
                this._pageIsAvailableMessage = Translation.BasePageViewModelPageDisabledMessageText;
                this.OnPropertyChanged(nameof(this.PageIsAvailable));
                this.OnPropertyChanged(nameof(this.PageIsAvailableTitle));
                this.OnPropertyChanged(nameof(this.PageIsAvailableMessage));
            }
        }

        /// <summary>
        /// Checks if all page essential parameters are available in the current device by given type.
        /// </summary>
        public static bool HasAllEssentialPageInformation(ILogic logic, Type type, BasePageViewModel targetViewModel)
        {
            // Without logic, or with a type that is not a page, the page always counts as
            // unavailable.
            if (logic == null || typeof(BasePageViewModel).IsAssignableFrom(type) == false)
                return false;

            foreach (var property in type.GetProperties())
            {
                var attribute = property.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault()
                    as RepresentsParameterAttribute;

                // With a live view model the resolved property values are checked. Without one,
                // for example when deciding about a page type before it is created, the attribute
                // address string is looked up directly in the logic.
                if (targetViewModel != null)
                {
                    if (attribute != null
                        && attribute.EssentialType == Attributes.EssentialType.All)
                    {
                        if (targetViewModel.CheckIfEssentialPropertyIsAvailable(property) == false)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (attribute != null
                        && attribute.EssentialType == Attributes.EssentialType.All)
                    {
                        var toolParameter = logic.GetToolParameter(attribute.AddressString, true);
                        if (toolParameter == null ||
                            toolParameter.IsNotPartOfFirmware ||
                            toolParameter.IsNotPartOfOptional)
                        {
                            return false;
                        }
                    }
                }
            }

            // Check for ManuallyAddedAddressStringsToEssentialForPage
            if (type.GetCustomAttributes(typeof(ManuallyAddedAddressStringsToEssentialForPageAttribute)).FirstOrDefault() is ManuallyAddedAddressStringsToEssentialForPageAttribute manuallyAddedPropertiesEssentialForPage)
            {
                foreach (var addressString in manuallyAddedPropertiesEssentialForPage.AddressStrings)
                {
                    // The prefix selects the lookup: P for a parameter, M for a method, D for a
                    // diagnosis. Strings with any other prefix are not checked and never block the
                    // page.
                    if (addressString.StartsWith("P"))
                    {
                        // Is a parameter
                        var parameter = logic.GetToolParameter(addressString, true);

                        if (parameter == null || 
                            parameter.IsNotPartOfFirmware || 
                            parameter.IsNotPartOfOptional)
                            return false;
                    }
                    else if (addressString.StartsWith("M"))
                    {
                        // Is a method
                        var method = logic.GetMethodList(true).FirstOrDefault(x => x.MethodIdentifier.ToString().Equals(addressString));
                        // Fails on null as well as on a method missing from firmware or optional,
                        // because the property pattern does not match null.
                        if (method is not {IsNotPartOfFirmware: false, IsNotPartOfOptional: false })
                            return false;
                    }
                    else if (addressString.StartsWith("D"))
                    {
                        // Is a diagnosis
                        var diag = logic.GetDiagnosisList().FirstOrDefault(x => x.DiagnosisIdentifier.ToString().Equals(addressString));
                        if (diag == null || diag.IsNotPartOfFirmware || diag.IsNotPartOfOptional)
                            return false;
                    }
                }
            }

            // Check for NeedsWorkingLogicModules
            if (type.GetCustomAttributes(typeof(NeedsWorkingLogicModulesAttribute)).FirstOrDefault() is NeedsWorkingLogicModulesAttribute logicModules)
            {
                // Passes the component indexer of the live page, or null when only the type is
                // checked.
                if (!logicModules.CheckToModulesAreAvailable(logic, targetViewModel?.FilterComponentIndexer))
                    return false;
            }
           
            return true;
        }

        /// <summary>
        /// Check if a single propertyInfo including the value containing the parameter
        /// is available in current device.
        /// </summary>
        private bool CheckIfEssentialPropertyIsAvailable(PropertyInfo propertyInfo)
        {
            bool isAvailable = true;
           
            // Reads the current property value, so this must run after the Init methods have
            // filled the wrappers.
            var checkValue = propertyInfo.GetValue(this);

            if (checkValue is ToolParameterWrapper toolParameter)
            {
                // Need to exclude C-1-20 from the essential condition IsUserWriteable && DataStorageId == 0.
                // Because user has to able to access always the ProductKey content of C-1-20.
                if (toolParameter.ToolParameter is null ||
                    toolParameter.ToolParameter.IsNotPartOfFirmware ||
                    toolParameter.ToolParameter.IsNotPartOfOptional ||
                    (toolParameter.ToolParameter.IsUserWriteable &&
                     toolParameter.ToolParameter.DataStorageId == 0 &&
                     this.LogicRequestDelegate?.Invoke()?.ParameterRestrictionsManager is
                     { } parameterRestrictionManager &&
                     parameterRestrictionManager
                         .IsInAllEssentialWritableParametersAreCorrectStorageClassIgnoreList(
                             toolParameter.ToolParameter.ParameterIdentifier
                                 .ParameterAddress) == false))
                {
                    isAvailable = false;
                }
            }
            else if (checkValue is IToolParameter toolParameter2)
            {
                // Need to exclude C-1-20 from the essential condition IsUserWriteable && DataStorageId == 0.
                // Because user has to able to access always the ProductKey content of C-1-20.
                if (toolParameter2.IsNotPartOfFirmware ||
                    toolParameter2.IsNotPartOfOptional ||
                    (toolParameter2.IsUserWriteable &&
                     toolParameter2.DataStorageId == 0 &&
                     this.LogicRequestDelegate?.Invoke()
                         ?.ParameterRestrictionsManager is { } parameterRestrictionManager &&
                     parameterRestrictionManager
                         .IsInAllEssentialWritableParametersAreCorrectStorageClassIgnoreList(
                             toolParameter2.ParameterIdentifier.ParameterAddress) == false))
                {
                    isAvailable = false;
                }
            }
            else if (checkValue is IToolParameterValueContainer toolValue)
            {
                // Need to exclude C-1-20 from the essential condition IsUserWriteable && DataStorageId == 0.
                // Because user has to able to access always the ProductKey content of C-1-20.
                if (toolValue.IsNotPartOfFirmware ||
                    toolValue.IsNotPartOfOptional ||
                    (toolValue.IsUserWriteable &&
                     toolValue.DataStorageId == 0 &&
                     this.LogicRequestDelegate?.Invoke()
                         ?.ParameterRestrictionsManager is { } parameterRestrictionManager &&
                     parameterRestrictionManager
                         .IsInAllEssentialWritableParametersAreCorrectStorageClassIgnoreList(
                             toolValue.ParameterIdentifier.ParameterAddress) == false))
                {
                    isAvailable = false;
                }
            }
            else if (checkValue is FileInfoWrapper fileToolValue)
            {
                // A file counts as missing only when it is in the default set but missing from
                // firmware or optional. Files that are not in the default set are always accepted.
                if (Equals((fileToolValue).IsInDefault, true) &&
                    (!Equals((fileToolValue).IsInFirmware, true) ||
                     !Equals((fileToolValue).IsInOptional, true)))
                {
                    isAvailable = false;
                }
            }
            else if (checkValue == null)
            {
                // Unsupported Addressed Parameter Definition
                isAvailable = false;
            }

            return isAvailable;
        }

        /// <summary>
        /// Callback for handling IsOnlineChanged event arguments.
        /// </summary>
        /// <param name="dataMessageArgs">Connectionstate data message args.</param>
        private void OnOnlineStateChanged(DataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            // Same rule as IsOnline: Online and OnlineCommunicationError both mean online, and
            // every other state means offline.
            this.OnOnlineStateChanged(
                dataMessageArgs.Data == LogicOnlineState.Online ||
                dataMessageArgs.Data == LogicOnlineState.OnlineCommunicationError);
        }

        /// <summary>
        /// Callback for handling IsOnlineChanged event arguments based on a target online state.
        /// </summary>
        /// <param name="value">Target online state.</param>
        private void OnOnlineStateChanged(bool value)
        {
            // The page hook runs first and the binding refresh second. IsOnline is queried again
            // through the messenger instead of using the value passed in here.
            this.OnlineStateChanged(value);
            this.OnPropertyChanged(nameof(this.IsOnline));
        }

        /// <summary>
        /// Gets call back functions of "PropertyChangedEventHandler" via "GetMethodInfoByName(GetType(), name)" method.
        /// </summary>
        /// <returns>MethodInfo data type callback method or null.</returns>
        /// <param name="type">Used type methods are searched from.</param>
        /// <param name="name">Name of the requested method.</param>
        private MethodInfo GetMethodInfoByName(System.Type type, string name)
        {
            do
            {
                var methodInfo = type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance);
                if (methodInfo != null)
                {
                    // Public instance methods are searched before non-public ones, one level at a
                    // time from the runtime type upward. A derived class therefore wins over a
                    // base class, and a public overload wins over a private method of the same
                    // name.
                    return methodInfo;
                }

                methodInfo = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (methodInfo != null)
                {
                    return methodInfo;
                }

                // The walk stops once BasePageViewModel itself has been searched, so handler names
                // are resolved only on the page hierarchy and never on BaseViewModel or above. An
                // ambiguous overload set makes GetMethod throw rather than return null.
                if (type.BaseType == null || type == typeof(BasePageViewModel))
                {
                    break;
                }

                type = type.BaseType;
            } while (true);

            return null;
        }

        /// <summary>
        /// Returns all parameters which are shown on the current graphical page.
        /// </summary>
        /// <returns>IEnumerable containing the tool parameters which are shown on the current graphical page.</returns>
        public IEnumerable<IToolParameter> GetAllDeviceParametersOnGraphicalPage()
        {
            var logic = this.LogicRequestDelegate?.Invoke();
            var retVal = new List<IToolParameter>();

            if (logic == null)
            {
                return retVal;
            }

            var propertyInfos = this.StaticClassAnalysis.GetAllPropertyInfos();
            foreach (var propertyInfo in propertyInfos)
            {
                var attributes = propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute;

                if (attributes != null)
                {
                    IToolParameter toolParameter = null;
                    // Parameters are resolved the same way as in InitPropertyDeviceParameters, so
                    // the live update sets match what the page shows.
                    if (attributes.AttributeAddressType == RequiresMethodsAttributeType.ByName)
                    {
                        toolParameter = logic.GetToolParameter(attributes.AddressString, true);
                    }
                    else if (attributes.AttributeAddressType == RequiresMethodsAttributeType.ByAddress)
                    {
                        // ByAddress names a sibling property that holds the ParameterAddress. If
                        // several properties share the name, the last match wins.
                        foreach (var property in propertyInfos)
                        {
                            if (Equals(property?.Name, attributes.AddressString))
                            {
                                var parameterAddress = property?.GetValue(this) as ParameterAddress;
                                if (parameterAddress != null)
                                {
                                    toolParameter = this.LogicRequestDelegate?.Invoke()?.GetToolParameter(parameterAddress, true);
                                }
                            }
                        }
                    }

                    if (toolParameter != null)
                    {
                        retVal.Add(toolParameter);
                    }
                }
                
            }

            // Parameters from the logic modules named in NeedsWorkingLogicModules are appended as
            // well, so table pages also receive live updates.
            foreach (var toolParameter in this.GetToolParameterSetFromNeededLogicModules())
            {
                if (toolParameter != null)
                {
                    retVal.Add(toolParameter);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the tool parameter set from all needed logic modules. 
        /// </summary>
        protected IEnumerable<IToolParameter> GetToolParameterSetFromNeededLogicModules()
        {
            var tooParameterSet = new List<IToolParameter>();

            // Only pages with the attribute contribute. Every other page gets an empty list.
            if ((GetType().GetCustomAttributes(typeof(NeedsWorkingLogicModulesAttribute)).FirstOrDefault() is NeedsWorkingLogicModulesAttribute attribute))
            {
                if (attribute.Modules.Contains(LogicModule.RecordTable))
                {
                    var recordContentTable = this.LogicRequestDelegate?.Invoke()?.RecordTable?.GetAllToolParameters();
                    if (recordContentTable != null)
                        tooParameterSet.AddRange(recordContentTable);
                }
                if (attribute.Modules.Contains(LogicModule.RecordTransitionTable))
                {
                    var recordTransitionTable = this.LogicRequestDelegate?.Invoke()?.TransitionTable?.GetAllToolParameters();
                    if (recordTransitionTable != null)
                        tooParameterSet.AddRange(recordTransitionTable);
                }
                if (attribute.Modules.Contains(LogicModule.TraceChannelsTable))
                {
                    var traceChannels = this.LogicRequestDelegate?.Invoke()?.TraceConfiguration?.GetAllToolParameters();
                    if (traceChannels != null)
                        tooParameterSet.AddRange(traceChannels);
                }
                if (attribute.Modules.Contains(LogicModule.DriveComponents))
                {
                    var driveComponentsTable = this.LogicRequestDelegate?.Invoke()?.DriveComponents?.GetAllToolParameters();
                    if (driveComponentsTable != null)
                        tooParameterSet.AddRange(driveComponentsTable);
                }
                if (attribute.Modules.Contains(LogicModule.ClosedLoopTable))
                {
                    var closedLoopTable = this.LogicRequestDelegate?.Invoke()?.ClosedLoopTable?.GetAllToolParameters();
                    if (closedLoopTable != null)
                        tooParameterSet.AddRange(closedLoopTable);
                }
                if (attribute.Modules.Contains(LogicModule.CamTable))
                {
                    var camTable = this.LogicRequestDelegate?.Invoke()?.CamTables
                                       //Only take in account a CamTable which has the same ComponentIndexer or both are null.
                                      ?.FirstOrDefault(x => Equals(this.FilterComponentIndexer, x?.ComponentIndexer))
                                       ?.GetAllToolParameters();
                    if (camTable != null)
                        tooParameterSet.AddRange(camTable);
                }
            }

            return tooParameterSet;
        }

        /// <summary>
        /// Method initialises ToolParameter instances from LiveModeManager as class properties that are provided by the user decorated
        /// with the given attributes
        /// </summary>
        private void InitPropertyDeviceParameters()
        {
            // The flag marks the span in which properties are set from the logic rather than by
            // the user.
            this._isInInternalLoadingProcessStep = true;

            var logic = this.LogicRequestDelegate?.Invoke();
            // With no logic, no property is touched and any existing wrappers stay in place.
            if (logic == null)
            {
                return;
            }

            var propertyInfos = this.StaticClassAnalysis.GetAllPropertyInfos();
            foreach (var propertyInfo in propertyInfos)
            {
                var attributes = propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute;

                if (attributes != null)
                {
                    IToolParameter toolParameter = null;
                    if (attributes.AttributeAddressType == RequiresMethodsAttributeType.ByName)
                    {
                        toolParameter = logic.GetToolParameter(attributes.AddressString, true);
                    }
                    else if (attributes.AttributeAddressType == RequiresMethodsAttributeType.ByAddress)
                    {
                        foreach (var property in propertyInfos)
                        {
                            if (Equals(property?.Name, attributes.AddressString))
                            {
                                var parameterAddress = property?.GetValue(this) as ParameterAddress;
                                if (parameterAddress != null)
                                {
                                    toolParameter = this.LogicRequestDelegate?.Invoke()?.GetToolParameter(parameterAddress, true);
                                }
                            }
                        }
                    }

                    if (toolParameter != null)
                    {
                        // The first matching branch wins. A property typed as the interface gets
                        // the raw parameter. For the wrappers, the declared type must be the
                        // wrapper or one of its base types. Example: a property typed as
                        // ToolParameterWrapper matches the first wrapper branch and never reaches
                        // the derived wrapper branches.
                        if (typeof(IToolParameter).IsAssignableFrom(propertyInfo.PropertyType))
                        {
                            propertyInfo.SetValue(this, toolParameter);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ToolParameterWrapper)))
                        {
                            var useWrapper = new ToolParameterWrapper(toolParameter, this.TranslationContainer);
                            // Each new wrapper shares the page messenger. Wrappers are created
                            // fresh on every call, so the old ones must be cleaned up first or
                            // they are never disposed.
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(WritableToolParameterWrapper)))
                        {
                            var useWrapper = new WritableToolParameterWrapper(toolParameter, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(AlwaysWritableToolParameterWrapper)))
                        {
                            var useWrapper = new AlwaysWritableToolParameterWrapper(toolParameter, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ReadableToolParameterWrapper)))
                        {
                            var useWrapper = new ReadableToolParameterWrapper(toolParameter, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(LockableToolParameterWrapper)))
                        {
                            var useWrapper = new LockableToolParameterWrapper(toolParameter, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                    }
                }
            }

            this._isInInternalLoadingProcessStep = false;
        }

        /// <summary>
        /// Cleans-up all defined properties decorated with RepresentsParameter attribute
        /// </summary>
        private void CleanupPropertyDeviceParameters()
        {
            var propertyInfos = this.StaticClassAnalysis.GetAllPropertyInfos();
            foreach (var propertyInfo in propertyInfos)
            {
                var attribute =
                    propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault();

                if (attribute is RepresentsParameterAttribute)
                {
                    // Only wrapper values are disposed and set to null. A raw IToolParameter value
                    // assigned directly stays in the property.
                    if (propertyInfo.GetValue(this) is ToolParameterWrapperBase toolParameter)
                    {
                        toolParameter.Dispose();
                        propertyInfo.SetValue(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Method initialises ToolParameter instances from LiveModeManager as class properties that are provided by the user decorated
        /// with the given attributes
        /// </summary>
        private void InitPropertyInternalParameters()
        {
            this._isInInternalLoadingProcessStep = true;

            var logic = this.LogicRequestDelegate?.Invoke();
            if (logic == null)
            {
                return;
            }

            var propertyInfos = this.StaticClassAnalysis.GetAllPropertyInfos();
            foreach (var propertyInfo in propertyInfos)
            {
                var attributes = propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() as RepresentsParameterAttribute;

                if (attributes != null)
                {
                    IToolValue toolValue = null;
                    if (attributes.AttributeAddressType == RequiresMethodsAttributeType.ByName)
                    {
                        // Internal values are resolved with GetToolValue and have no second
                        // argument, unlike device parameters.
                        toolValue = logic.GetToolValue(attributes.AddressString);
                    }
                    else if (attributes.AttributeAddressType == RequiresMethodsAttributeType.ByAddress)
                    {
                        foreach (var property in propertyInfos)
                        {
                            if (Equals(property?.Name, attributes.AddressString))
                            {
                                // For internal values the named property must hold an
                                // InternalParameterAddress. A plain ParameterAddress is skipped.
                                var parameterAddress = property?.GetValue(this) as InternalParameterAddress;
                                if (parameterAddress != null)
                                {
                                    toolValue = this.LogicRequestDelegate?.Invoke()?.GetToolValue(parameterAddress);
                                }
                            }
                        }
                    }

                    if (toolValue != null)
                    {
                        if (typeof(IToolValue).IsAssignableFrom(propertyInfo.PropertyType))
                        {
                            propertyInfo.SetValue(this, toolValue);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ToolValueWrapper)))
                        {
                            var useWrapper = new ToolValueWrapper(toolValue, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(WritableToolValueWrapper)))
                        {
                            var useWrapper = new WritableToolValueWrapper(toolValue, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(AlwaysWritableToolValueWrapper)))
                        {
                            var useWrapper = new AlwaysWritableToolValueWrapper(toolValue, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                        else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ReadableToolValueWrapper)))
                        {
                            var useWrapper = new ReadableToolValueWrapper(toolValue, this.TranslationContainer);
                            useWrapper.Messenger = this.Messenger;
                            propertyInfo.SetValue(this, useWrapper);
                        }
                    }
                }
            }

            this._isInInternalLoadingProcessStep = false;
        }

        /// <summary>
        /// Cleans-up all defined properties decorated with RepresentsParameter attribute
        /// </summary>
        private void CleanupPropertyInternalParameters()
        {
            var propertyInfos = this.StaticClassAnalysis.GetAllPropertyInfos();
            foreach (var propertyInfo in propertyInfos)
            {
                var attribute =
                    propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault();

                if (attribute is RepresentsParameterAttribute)
                {
                    // Disposes only ToolValueWrapper values, so the raw IToolValue instances set
                    // during Init are left in place.
                    if (propertyInfo.GetValue(this) is ToolValueWrapper toolValue)
                    {
                        toolValue.Dispose();
                        propertyInfo.SetValue(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Find the "PropertyChangedEventHandlerAttribute" attribute types and register callback methods to this view model.
        /// </summary>
        /// <param name="propertyInfos">Only the defined type prpoerty infos (Single, Group or All - see "EssentialType" enum)-</param>
        private void RegisterPropertyChangedEventsByAttributes(IEnumerable<PropertyInfo> propertyInfos)
        {
            foreach (var propertyInfo in propertyInfos)
            {
                var attributes =
                    propertyInfo?.GetCustomAttributes(typeof(PropertyChangedEventHandlerAttribute)).Cast<PropertyChangedEventHandlerAttribute>();

                // GetCustomAttributes never returns null, so this branch is always entered.
                // Properties without the attribute simply yield an empty loop.
                if (attributes != null)
                {
                    if (propertyInfo.GetValue(this) is INotifyPropertyChanged notifyPropertyChanged)
                    {
                        foreach (var attribute in attributes)
                        {
                            var methodInfo = this.GetMethodInfoByName(this.GetType(), attribute.PropertyChangedEventName);

                            // The handler must match PropertyChangedEventHandler exactly: a void
                            // method taking (object, PropertyChangedEventArgs).
                            if (methodInfo != null
                                && methodInfo.ReturnType == typeof(void)
                                && methodInfo.GetParameters().Length == 2
                                && methodInfo.GetParameters()[0].ParameterType == typeof(object)
                                && methodInfo.GetParameters()[1].ParameterType == typeof(PropertyChangedEventArgs))
                            {
                                var eventInfo = typeof(INotifyPropertyChanged).GetEvent("PropertyChanged");
                                if (eventInfo != null)
                                {
                                    // Passing false makes a failed bind return null instead of
                                    // throwing. The handler is bound by name, so the most derived
                                    // public or non-public instance method with that name is used.
                                    var methodHandler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, attribute.PropertyChangedEventName, false);
                                    eventInfo.AddEventHandler(notifyPropertyChanged, methodHandler);
                                    // Only the first valid attribute on a property is used.
                                    // Further handler attributes on the same property are ignored.
                                    break; // Execute registering only one time!!
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// De register to call the defined callback methods in each "PropertyChangedEventHandlerAttribute" PropertyChanged attribute.
        /// </summary>
        /// <param name="propertyInfos">Only the defined type prpoerty infos (Single, Group or All - see "EssentialType" enum)-</param>
        private void DeregisterPropertyChangedEventsByAttributes(IEnumerable<PropertyInfo> propertyInfos)
        {
            foreach (var propertyInfo in propertyInfos)
            {
                var attributes =
                    propertyInfo?.GetCustomAttributes(typeof(PropertyChangedEventHandlerAttribute)).Cast<PropertyChangedEventHandlerAttribute>();

                if (attributes != null)
                {
                    if (propertyInfo.GetValue(this) is INotifyPropertyChanged notifyPropertyChanged)
                    {
                        foreach (var attribute in attributes)
                        {
                            var methodInfo = this.GetMethodInfoByName(this.GetType(), attribute.PropertyChangedEventName);

                            if (methodInfo != null
                                && methodInfo.ReturnType == typeof(void)
                                && methodInfo.GetParameters().Length == 2
                                && methodInfo.GetParameters()[0].ParameterType == typeof(object)
                                && methodInfo.GetParameters()[1].ParameterType == typeof(PropertyChangedEventArgs))
                            {
                                var eventInfo = typeof(INotifyPropertyChanged).GetEvent("PropertyChanged");
                                if (eventInfo != null && eventInfo != null)
                                {
                                    var methodHandler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, attribute.PropertyChangedEventName, false);
                                    // Removal builds a new delegate of the same target and method,
                                    // which delegate equality treats as equal to the one that was
                                    // added.
                                    eventInfo.RemoveEventHandler(notifyPropertyChanged, methodHandler);
                                    break; // Execute registering only one time!!
                                }
                                else
                                {
                                    // Leaving here ends the whole deregistration pass, not just
                                    // the current property.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plain setter for callers that cannot use the property setter. It always raises the
        /// change notification.
        /// </summary>
        public void SetHasPageError(bool value)
        {
            this.HasPageError = value;
        }

        public void SetHasPageWarning(bool value)
        {
            this.HasPageWarning = value;
        }

        public void SetIsPageUndocked(bool value)
        {
            this.IsPageUndocked = value;
        }

        public void PublishActionBase(ModifierKeys modifierKeys, Key dataKey)
        {
            // Keys are ignored while the page is suspended, so only the displayed page reacts.
            if (this.IsDisplayed == false)
            {
                return;
            }

            // F1 with no modifier always opens help and never reaches the page.
            if (dataKey == Key.F1 && modifierKeys == ModifierKeys.None)
            {
                this.OpenContextHelpCommand?.Execute(null);
                return;
            }

            // Need this check because otherwise base view model won't open/close
            // System Errors on Ctrl+F7 on the TuningEditor!
            if (dataKey == Key.F7 && modifierKeys == ModifierKeys.Control)
            {
                return;
            }

            // Ctrl+Shift+F7 is swallowed here too, so neither F7 combination reaches
            // PublishAction.
            if (dataKey == Key.F7 && modifierKeys == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                return;
            }

            this.PublishAction(modifierKeys, dataKey);
        }

        /// <summary>
        /// Sets the IsLoading state to true, which enables the "Loading" view in the generated pages
        /// and IsViewHidden to true for hiding the main view.
        /// Note: Use asynchron because of Thread Owner Exception!
        /// </summary>
        protected void SetIsLoadingAsync()
        {
            // The work goes through the dispatcher because these properties are bound to the UI.
            // Without a dispatcher nothing changes.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                this.IsLoading = true;
                this.IsViewHidden = true;
            });
        }

        /// <summary>
        /// Resets the IsLoading state to false, which disables the "Loading" view in the generated pages.
        /// Note: Use asynchron because of Thread Owner Exception!
        /// </summary>
        protected void ResetIsLoadingAsync(int delayMilliseconds = 0)
        {
            // Blocks the calling thread for the whole delay before the reset is queued. Calling
            // this on the UI thread freezes the UI for that time.
            if (delayMilliseconds != 0)
                Thread.Sleep(delayMilliseconds);

            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                this.IsLoading = false;
                this.IsViewHidden = false;
            });
        }

        /// <summary>
        /// The chain starts from a completed task, so the first queued action can start right away.
        /// </summary>
        private Task _currentTask = Task.FromResult(0);
        private readonly object _currentTaskLock = new object();

        /// <summary>
        /// Sets the internal state of the page to the given value.
        /// </summary>
        /// <param name="key">HostCommunicationMessage Key value</param>
        /// <param name="value">HostCommunicationMessage Value</param>
        public void SetAttribute(string key, string value)
        {
            // The key is not used. Any call replaces the state with the given value.
            this.InternalState = value;
        }

        /// <summary>
        /// Gets or sets the internal state of the page when a channel is shared and an internal page(e.g. TorqueOptimizer) is available
        /// and to be shown.
        /// When the value it set to "locked", the CRL will ignore the request to "unlock the locked page"
        /// The state should be "locked" in scenarios where the page(e.g TorqueOptimizer) is running and the wizard should not be allowed to open
        /// and "unlocked" in scenarios where the page and the wizard both can be opened
        /// </summary>
        protected string InternalState
        {
            get => this._internalState;
            set
            {
                this._internalState = value;
                this.OnPropertyChanged(nameof(this.InternalState));
            }
        }
    }
}
