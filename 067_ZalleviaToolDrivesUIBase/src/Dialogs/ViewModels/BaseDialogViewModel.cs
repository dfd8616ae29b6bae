/*
 * Base view model for dialogs. It gets host services lazily from HostServicesProvider and tracks
 * the logic's online state through the messenger. It runs an ordered initialise and dispose
 * lifecycle on a worker thread. InitialiseBase and DisposeBase each chain their hook sequence onto
 * one shared task, so the sequences run one after another in the order they were called. Before
 * the subclass hooks run, properties marked with RepresentsParameterAttribute are filled with tool
 * parameters or wrappers. They are nulled again on dispose.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels
{
    public abstract class BaseDialogViewModel : UIBase.ViewModels.BaseViewModel, INeedLogic
    {
        private IHostDialogService _hostDialogService;
        private INavigationService _navigationService;
        private IDrivesNotificationService _notificationService;
        private bool _isInitialised;
        private ITranslationContainer _translationContainer;
        /// <summary>
        /// Starts as an already completed task, so the first continuation runs at once. Each later
        /// InitialiseBase or DisposeBase continues from the last one, which keeps the lifecycle
        /// sequences in order.
        /// </summary>
        private Task _lifecycleTask = Task.FromResult(0);

        protected BaseDialogViewModel()
        {
        }

        /// <summary>
        /// Raised through OnFinished; derived dialogs raise it from their commands to hand back a
        /// result object.
        /// </summary>
        public event EventHandler<ObjectEventArgs> Finished;

        /// <summary>
        /// Must be set before the initialise sequence runs, because InitPropertyParameters invokes
        /// it directly.
        /// </summary>
        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        public bool IsOnline
        {
            get
            {
                // The request callback writes this local. The getter returns whatever it holds
                // once SendRequest returns, and it stays false if Messenger is null or the
                // callback has not run by then.
                var isOnline = false;
                Messenger?.SendRequest(MessageTypeDefines.LogicConnectionStateRequest,
                    new RequestMessageArgs<LogicOnlineState>(onlineState =>
                    {
                        // Simulation counts as online, the same rule OnLogicConnectionStateChanged
                        // applies.
                        isOnline = onlineState == LogicOnlineState.Online ||
                                   onlineState == LogicOnlineState.Simulation;
                    }, LoggingLevel.Level_0, "Logic Connection State Request"));
                return isOnline;
            }
        }

        public Version VersionInfo
        {
            // GetType gives the runtime type, so this is the version of the assembly that declares
            // the concrete dialog, not this base class.
            get { return Assembly.GetAssembly(GetType()).GetName().Version; }
        }

        public IHostServicesProvider HostServicesProvider { get; set; }

        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            set
            {
                _translationContainer = value;
                OnPropertyChanged();
            }
        }

        public IHostDialogService HostDialogService
        {
            get
            {
                // Resolved on first access and cached. A null provider or a null result leaves the
                // field null, so the next access tries again; the two service getters below follow
                // the same pattern.
                if (_hostDialogService == null)
                {
                    _hostDialogService = HostServicesProvider?.GetHostDialogService();
                }

                return _hostDialogService;
            }
        }

        public INavigationService NavigationService
        {
            get
            {
                if (_navigationService == null)
                {
                    _navigationService = HostServicesProvider?.GetNavigationService();
                }

                return _navigationService;
            }
        }

        public IDrivesNotificationService NotificationService
        {
            get
            {
                if (_notificationService == null)
                {
                    _notificationService = HostServicesProvider?.GetNotificationService();
                }

                return _notificationService;
            }
        }

        public bool IsInitialised
        {
            get => _isInitialised;
            set
            {
                // Skipping an unchanged value avoids a redundant change notification.
                if (_isInitialised == value)
                {
                    return;
                }

                _isInitialised = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set on the calling thread before any worker runs. A second InitialiseBase call is
        /// ignored until DisposeBase, and DisposeBase is ignored if the dialog was never
        /// initialised.
        /// </summary>
        public bool IsDisplayed { get; private set; }

        public IUserInterface UserInterface { get; set; }

        public void InitialiseBase()
        {
            if (IsDisplayed)
            {
                return;
            }

            IsDisplayed = true;

            // The continuation uses default options, so it also runs after an earlier sequence has
            // faulted. PreInitialiseAsync fills the parameter properties before the subclass
            // InitialiseAsync, and PostInitialiseAsync marks the dialog initialised only after
            // InitialiseAsync returns.
            _lifecycleTask = _lifecycleTask.ContinueWith(_ =>
            {
                PreInitialiseAsync();
                InitialiseAsync();
                PostInitialiseAsync();
            }, TaskScheduler.Default);
        }

        /// <summary>
        /// Only acts after InitialiseBase; disposal also runs on a worker thread, after any
        /// initialisation still in progress has finished.
        /// </summary>
        public void DisposeBase()
        {
            if (!IsDisplayed)
            {
                return;
            }

            IsDisplayed = false;

            _lifecycleTask = _lifecycleTask.ContinueWith(_ =>
            {
                // PreDisposeAsync clears IsInitialised and nulls the parameter properties before
                // the subclass DisposeAsync runs.
                PreDisposeAsync();
                DisposeAsync();
                PostDisposeAsync();
            }, TaskScheduler.Default);
        }

        protected override void RegisterMessenger()
        {
            // DeregisterMessenger removes the same message type and handler pair, so the two must
            // stay in step.
            Messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged,
                OnLogicConnectionStateChanged);
        }

        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(
                MessageTypeDefines.LogicConnectionStateChanged, OnLogicConnectionStateChanged);
        }

        protected virtual void PreDisposeAsync()
        {
            // IsInitialised is cleared first, so bindings see the dialog as not ready before its
            // parameter properties become null.
            IsInitialised = false;
            CleanupPropertyParameters();
        }

        protected virtual void PostDisposeAsync()
        {
        }

        protected virtual void PreInitialiseAsync()
        {
            InitPropertyParameters();
        }

        protected virtual void PostInitialiseAsync()
        {
            // This runs only after the subclass InitialiseAsync has returned, in the same worker
            // sequence.
            IsInitialised = true;
        }

        protected virtual void OnFinished(ObjectEventArgs e)
        {
            Finished?.Invoke(this, e);
        }

        private void OnLogicConnectionStateChanged(DataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            OnOnlineStateChanged(dataMessageArgs.Data == LogicOnlineState.Online ||
                           dataMessageArgs.Data == LogicOnlineState.Simulation);
        }

        private void OnOnlineStateChanged(bool value)
        {
            OnlineStateChanged(value);
            // The IsOnline notification comes after the subclass hook; bindings then re-read the
            // getter, which sends a new request rather than using the pushed value.
            OnPropertyChanged("IsOnline");
        }

        protected abstract void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group);

        protected abstract void DisposeAsync();

        protected abstract void InitialiseAsync();

        protected abstract void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName);

        protected abstract void OnlineStateChanged(bool onlineState);

        private void InitPropertyParameters()
        {
            // If the logic is null, no property is assigned and the properties keep their current
            // values.
            var logic = LogicRequestDelegate.Invoke();
            if (logic == null)
            {
                return;
            }

            foreach (var propertyInfo in StaticClassAnalysis.GetAllPropertyInfos())
            {
                // Attributes are looked up with inherit set to true. The property type decides
                // what is assigned. An IToolParameter type gets the raw parameter, and a type that
                // accepts ToolParameterWrapper gets a read wrapper. A type that accepts
                // WritableToolParameterWrapper gets a writable one. A property of type object
                // matches the second case, because object accepts ToolParameterWrapper. A property
                // whose type fits none of these is left untouched.
                if (propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true)
                        .FirstOrDefault() is RepresentsParameterAttribute representsProject)
                {
                    var parameter = logic.GetToolParameter(representsProject.AddressString, true);
                    if (typeof(IToolParameter).IsAssignableFrom(propertyInfo.PropertyType))
                    {
                        propertyInfo.SetValue(this, parameter);
                    }
                    else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(ToolParameterWrapper)))
                    {
                        // The wrapper receives the TranslationContainer and Messenger references
                        // held at this moment. Assigning a new TranslationContainer later does not
                        // reach wrappers that already exist.
                        var toolParameterWrapper = new ToolParameterWrapper(parameter, TranslationContainer)
                        {
                            Messenger = Messenger
                        };
                        propertyInfo.SetValue(this, toolParameterWrapper);
                    }
                    else if (propertyInfo.PropertyType.IsAssignableFrom(typeof(WritableToolParameterWrapper)))
                    {
                        var writableToolParameterWrapper =
                            new WritableToolParameterWrapper(parameter, TranslationContainer)
                            {
                                Messenger = Messenger
                            };
                        propertyInfo.SetValue(this, writableToolParameterWrapper);
                    }
                }
            }
        }

        private void CleanupPropertyParameters()
        {
            foreach (var propertyInfo in StaticClassAnalysis.GetAllPropertyInfos())
            {
                // The attribute is read from the property found by name on the runtime type. If
                // that lookup returns null, the property is skipped.
                var declaredProperty = GetType().GetProperty(propertyInfo.Name);
                if (declaredProperty?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true).FirstOrDefault() is RepresentsParameterAttribute)
                {
                    // The old value is read before the property is nulled, so bindings see null
                    // before the wrapper is disposed. Only values that are a
                    // ToolParameterWrapperBase are disposed; raw IToolParameter values are just
                    // released.
                    var oldValue = propertyInfo.GetValue(this);
                    propertyInfo.SetValue(this, null);
                    (oldValue as ToolParameterWrapperBase)?.Dispose();
                }
            }
        }
    }
}
