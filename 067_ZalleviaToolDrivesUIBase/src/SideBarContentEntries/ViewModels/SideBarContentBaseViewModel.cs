namespace Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.SuiteUI.Contract.Navigation;
    using Zallevia.Tool.CommonUIComponents.Helpers;
    using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Interfaces.Messenger;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.Factories;
    using Zallevia.Tool.Drives.UIBase.Helpers;
    using Zallevia.Tool.Drives.UIBase.ViewModels;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    /// <summary>
    /// Class for the view models of the content views of the sidebar. This includes handling of the INeedLogic interface
    /// as well as the initialisation and disposal.
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.ViewModels.BaseViewModel" />
    /// <seealso cref="T:Zallevia.Tool.Drives.Interfaces.Logic.INeedLogic" />
    public abstract class SideBarContentBaseViewModel
        : BaseViewModel, INeedLogic
    {
        private ITranslationContainer _translationContainer;

        private IHostDialogService _hostDialogService;

        private INavigationService _navigationService;

        private IDrivesNotificationService _notificationService;

        private bool _isInitialised;

        private Task _lifecycleTask = Task.FromResult(0);

        /// <summary>
        /// Initialises a new instance of the <see cref="SideBarContentBaseViewModel" /> class.
        /// </summary>
        protected SideBarContentBaseViewModel()
        {
        }

        /// <summary>
        /// Occurs when the dialog is finished / closed.
        /// </summary>
        public event EventHandler<Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs.ObjectEventArgs> Finished;

        /// <summary>
        /// Gets or sets the logic request delegate to externally inject logic.
        /// </summary>
        /// <value>The logic request delegate.</value>
        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is online.
        /// </summary>
        /// <value><c>true</c> if this instance is online; otherwise, <c>false</c>.</value>
        public bool IsOnline
        {
            get
            {
                // Both Online and WriteReadOnly count as online; every other state counts as
                // offline.
                bool isOnline = false;
                // The request callback sets the local before the getter returns only if the
                // messenger answers synchronously; with no messenger, or no answer, the page
                // reports offline.
                this.Messenger?.SendRequest(MessageTypeDefines.LogicConnectionStateRequest, new RequestMessageArgs<LogicOnlineState>(
                    onlineState => isOnline = onlineState == LogicOnlineState.Online || onlineState == LogicOnlineState.WriteReadOnly,
                    default(LoggingLevel),
                    "Logic Connection State Request"));
                return isOnline;
            }
        }

        /// <summary>
        /// Gets the version information.
        /// </summary>
        public Version VersionInfo
        {
            get
            {
                // Uses the assembly of the concrete derived type, so each page reports the version
                // of its own assembly, not of this base library.
                return Assembly.GetAssembly(this.GetType()).GetName().Version;
            }
        }

        /// <summary>
        /// Gets or sets the host services provider.
        /// </summary>
        /// <value>The host services provider.</value>
        public IHostServicesProvider HostServicesProvider { get; set; }

        /// <summary>
        /// Gets or sets the translation container.
        /// </summary>
        /// <value>The translation container.</value>
        public ITranslationContainer TranslationContainer
        {
            get
            {
                return _translationContainer;
            }

            set
            {
                _translationContainer = value;
                this.OnPropertyChanged("TranslationContainer");
            }
        }

        /// <summary>
        /// Gets the host dialog service.
        /// </summary>
        /// <value>The host dialog service.</value>
        public IHostDialogService HostDialogService
        {
            get
            {
                if (_hostDialogService == null)
                {
                    // Cached once obtained; while no provider is set the lookup is retried on
                    // every get and yields null.
                    _hostDialogService = HostServicesProvider?.GetHostDialogService();
                }
                return _hostDialogService;
            }
        }

        /// <summary>
        /// Gets the navigation service.
        /// </summary>
        /// <value>The navigation service.</value>
        public INavigationService NavigationService
        {
            get
            {
                if (_navigationService == null)
                {
                    // Same lazy caching as the dialog service: null until a provider is set, then
                    // fixed for the lifetime of this instance.
                    _navigationService = HostServicesProvider?.GetNavigationService();
                }

                return _navigationService;
            }
        }

        /// <summary>
        /// Gets the notification service.
        /// </summary>
        /// <value>The notification service.</value>
        public IDrivesNotificationService NotificationService
        {
            get
            {
                if (_notificationService == null)
                {
                    // Same lazy caching: a provider assigned later is consulted only while the
                    // cached service is still null.
                    _notificationService = HostServicesProvider?.GetNotificationService();
                }

                return _notificationService;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is initialised.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is initialised; otherwise, <c>false</c>.
        /// </value>
        public bool IsInitialised
        {
            get
            {
                return _isInitialised;
            }

            set
            {
                // Skipping equal values avoids raising a change notification when the flag is set
                // again to its current state.
                if (this._isInitialised == value)
                {
                    return;
                }

                this._isInitialised = value;
                this.OnPropertyChanged("IsInitialised");
            }
        }

        /// <summary>
        /// Gets or sets the user interface.
        /// </summary>
        /// <value>The user interface.</value>
        public Zallevia.Tool.Drives.Interfaces.UserInterface.IUserInterface UserInterface { get; set; }

        /// <summary>
        /// Called when the object gets initialised. Has to be extended by derived view models.
        /// </summary>
        public void InitialiseBase()
        {
            // The three phases run in order on a thread-pool thread, not the UI thread, so
            // overrides that touch UI objects have to marshal back themselves. The task is not
            // awaited, and an exception in it is not observed by the caller.
            this._lifecycleTask = this._lifecycleTask.ContinueWith(_ =>
                {
                    // Pre runs first so the parameter properties are populated before the derived
                    // InitialiseAsync uses them, and Post sets IsInitialised only after both.
                    this.PreInitialiseAsync();
                    this.InitialiseAsync();
                    this.PostInitialiseAsync();
                }, TaskScheduler.Default);
        }

        /// <summary>
        /// Called when the object gets disposed. Has to be extended by derived view models.
        /// </summary>
        public void DisposeBase()
        {
            // Disposal also runs detached on a thread-pool thread, after any initialisation still
            // in progress has finished.
            this._lifecycleTask = this._lifecycleTask.ContinueWith(_ =>
                {
                    this.PreDisposeAsync();
                    this.DisposeAsync();
                    this.PostDisposeAsync();
                }, TaskScheduler.Default);
        }

        /// <summary>
        /// Class for the registration of the message service.
        /// </summary>
        protected override void RegisterMessenger()
        {
            // Empty because here is nothing to do
        }

        /// <summary>
        /// Class for the deregistration of the message service.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            // Empty because here is nothing to do
        }

        /// <summary>
        /// Reports the group essential attibute valid.
        /// </summary>
        /// <param name="groupIsAvailable">if set to <c>true</c> [group is available].</param>
        /// <param name="group">The group.</param>
        protected abstract void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group);

        /// <summary>
        /// Called when the object gets disposed. Has to be implemented by derived view models.
        /// </summary>
        protected abstract void DisposeAsync();

        /// <summary>
        /// Called when the object gets initialised. Has to be implemented by derived view models.
        /// </summary>
        protected abstract void InitialiseAsync();

        /// <summary>
        /// Reports the single essential attibute valid.
        /// </summary>
        /// <param name="propertyIsAvailable">if set to <c>true</c> [property is available].</param>
        /// <param name="propertyName">The property name.</param>
        protected abstract void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName);

        /// <summary>
        /// Determines whether the online state has been changed or not.
        /// </summary>
        /// <param name="onlineState">Is true if this instance is online; otherwise, <c>false</c>.</param>
        protected abstract void OnlineStateChanged(bool onlineState);

        /// <summary>
        /// Preprocess for the disposal of this instance.
        /// </summary>
        protected virtual void PreDisposeAsync()
        {
            // The flag is cleared before the parameters are released, so bindings watching
            // IsInitialised see the page as not ready before its wrappers become null.
            this.IsInitialised = false;
            this.CleanupPropertyParameters();
        }

        /// <summary>
        /// Postprocess for the disposal of this instance.
        /// </summary>
        protected virtual void PostDisposeAsync()
        {
            // Empty because here is nothing to do
        }

        /// <summary>
        /// Preprocess for the initialisation of this instance.
        /// </summary>
        protected virtual void PreInitialiseAsync()
        {
            // Without a logic instance this does nothing, and every parameter property keeps its
            // previous value, usually null.
            this.InitPropertyParameters();
        }

        /// <summary>
        /// Postprocess for the initialisation of this instance.
        /// </summary>
        protected virtual void PostInitialiseAsync()
        {
            // Set last, so a true value means the parameter properties and the derived
            // initialisation are in place.
            this.IsInitialised = true;
        }

        /// <summary>
        /// Called when the <see cref="Finished" /> event should be raised.
        /// </summary>
        /// <param name="e">The <see cref="Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs.ObjectEventArgs" /> instance containing the event data.</param>
        protected virtual void OnFinished(Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs.ObjectEventArgs e)
        {
            Finished?.Invoke(this, e);
        }

        /// <summary>
        /// Determines whether the on online state has been changed or not.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [new value].</param>
        private void OnOnlineStateChanged(bool value)
        {
            this.OnlineStateChanged(value);
            // IsOnline is computed on each get, so this notification only tells bindings to query
            // the messenger again.
            this.OnPropertyChanged("IsOnline");
        }

        /// <summary>
        /// Initialises the property parameters: This means that all tool parameters and the according wrapper classes are connected to the
        /// view model via reflection.
        /// </summary>
        private void InitPropertyParameters()
        {
            // The logic is requested once per initialisation through the injected delegate; a
            // missing delegate or a null result skips all binding.
            var logic = this.LogicRequestDelegate?.Invoke();
            if (logic == null)
            {
                return;
            }

            foreach (var propertyInfo in StaticClassAnalysis.GetAllPropertyInfos())
            {
                // Only properties carrying the attribute are bound, and its address string selects
                // the tool parameter on the logic.
                var representsParameterAttribute = propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true)?.FirstOrDefault() as RepresentsParameterAttribute;
                if (representsParameterAttribute != null)
                {
                    var toolParameter = logic.GetToolParameter(representsParameterAttribute.AddressString, true);
                    // Property type decides what is stored: the raw parameter, a read-only
                    // wrapper, or a writable wrapper. The ToolParameterWrapper branch is tested
                    // first, so a property typed as a common base of both wrapper types gets the
                    // read-only one.
                    if (typeof(IToolParameter).IsAssignableFrom(propertyInfo.PropertyType))
                    {
                        propertyInfo.SetValue(this, toolParameter);
                    }
                    else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ToolParameterWrapper)))
                    {
                        // The wrapper takes the current translation container and messenger, so
                        // both have to be set before initialisation starts.
                        var wrapper = new ToolParameterWrapper(toolParameter, this.TranslationContainer) { Messenger = Messenger };

                        propertyInfo.SetValue(this, wrapper);
                    }
                    else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(WritableToolParameterWrapper)))
                    {
                        var wrapper = new WritableToolParameterWrapper(toolParameter, this.TranslationContainer) { Messenger = Messenger };

                        propertyInfo.SetValue(this, wrapper);
                    }
                }
            }
        }

        /// <summary>
        /// Cleanup the property parameter of type ToolParameterWrapper.
        /// </summary>
        private void CleanupPropertyParameters()
        {
            foreach (PropertyInfo propertyInfo in StaticClassAnalysis.GetAllPropertyInfos())
            {
                // The attribute is looked up by name on the runtime type, so a hidden or
                // overriding property of the same name in a derived class decides whether it is
                // cleaned up.
                var representsParameterAttribute = this.GetType().GetProperty(propertyInfo.Name)?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true)?.FirstOrDefault();
                if (representsParameterAttribute is RepresentsParameterAttribute)
                {
                    // The old value is read before the property is cleared, so bindings let go of
                    // the wrapper before it is disposed; raw tool parameters are only cleared,
                    // never disposed.
                    var toolParameterWrapper = propertyInfo.GetValue(this);
                    propertyInfo.SetValue(this, null);
                    (toolParameterWrapper as ToolParameterWrapperBase)?.Dispose();
                }
            }
        }
    }
}
