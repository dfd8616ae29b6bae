/*
 * Abstract base that connects a set of drive components to a messenger and a logic object, and
 * decides when configuration changes may be announced. Initialise(messenger, logic) stores both
 * and registers handlers for data-model loads and is-applying requests. It then binds the
 * device-configured parameter, lets the subclass set up parameters and containers, raises
 * ConfigurationContainerChanged, sends a drive configuration message and validates. Announcements
 * are gated in two ways: a lock-protected list of disable tokens (DisableUpdates/EnableUpdates)
 * and a plain suspend flag (SuspendEventing/ResumeEventing). Releasing the last token, or
 * resuming, reruns cleanup, notification and validation. Reflection helpers collect the tool
 * parameters exposed as properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ICalculatable = Zallevia.Tool.Drives.CommonLibBase.Interfaces.ICalculatable;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>
    /// Derived classes supply the parameter address, container cleanup, validation and parameter
    /// setup, and this base calls them in fixed orders.
    /// </summary>
    public abstract class DriveComponents : IDriveComponents, IDisposable
    {
        #region fields

        private IMessenger _messenger;
        private IToolParameter _isDeviceConfiguredToolParameter;

        /// <summary>
        /// Only DisableUpdates, EnableUpdates and UpdatesDisabled take this lock; the history
        /// getter and the suspend flag are read without it.
        /// </summary>
        readonly private object _lockObject = new object();
        /// <summary>
        /// Active tokens; any entry means updates are disabled. The same token may appear more than
        /// once, and Remove takes out one occurrence only.
        /// </summary>
        readonly private List<DisableStateToken> _disableStateHolders = new List<DisableStateToken>();
        /// <summary>
        /// Every token ever added, trimmed when it exceeds twice HistoryMaxCount: with 100, the
        /// 201st entry triggers removal of the oldest 100, leaving 101.
        /// </summary>
        readonly private List<DisableStateToken> _disableStateHoldersChacheHistory = new List<DisableStateToken>();

        private bool _isApplyingComponent;
        /// <summary>
        /// Set by SuspendEventing and cleared by ResumeEventing; it blocks both change
        /// notifications independently of the token list.
        /// </summary>
        private bool _eventingDisabled;
        private string _visuallySelectedComponentKey;
        /// <summary>
        /// Filled lazily on first use and never reset, so it reflects the concrete runtime type.
        /// </summary>
        private List<PropertyInfo> _propertyInfos;
        private IEnumerable<PropertyInfo> _devicePropertyInfos;
        #endregion

        #region constructor
        protected DriveComponents()
        {
        }
        #endregion

        #region properties

        public bool UpdatesDisabled
        {
            get
            {
                lock (_lockObject)
                {
                    return _disableStateHolders?.Any() == true;
                }
            }
        }
        public bool IsApplyingComponent
        {
            get => _isApplyingComponent;
            set
            {
                if (_isApplyingComponent == value) return;
                _isApplyingComponent = value;
                Messenger?.Send(MessageTypeDefines.IsApplyingDriveComponentChanged, new DataMessageArgs<bool>(value, LoggingLevel.Trace, $"IsApplyingComponent = {value}"));
            }

        }
        public IEnumerable<DisableStateToken> DisableStateHoldersChacheHistory
        {
            get { return _disableStateHoldersChacheHistory; }
        }

        /// <summary>
        /// The bound parameter must also implement ICalculatable, because the cast is unchecked;
        /// with no parameter bound the result is false.
        /// </summary>
        public bool IsDeviceConfigured => ((ICalculatable)_isDeviceConfiguredToolParameter)?.GetAs<bool>() ?? false;

        #region IDriveComponents event
        public event EventHandler ConfigurationContainerChanged;
        public event EventHandler DeviceConfiguredChanged;
        #endregion

        public string VisuallySelectedComponentKey
        {
            get { return _visuallySelectedComponentKey; }
            set
            {
                if (_visuallySelectedComponentKey == value) return;
                _visuallySelectedComponentKey = value;
                Messenger?.Send(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, new DataMessageArgs<string>(value, LoggingLevel.Trace, $"VisuallySelectedComponentKey changed to {value}"));
            }
        }
        #endregion

        #region methods

        #region public methods



        #region ToolParameter

        /// <summary>
        /// Accessor for the tool parameter which represents if the device is configured. Implemented for usage of DeviceConfigChanged event.
        /// It is not mandatory to use DeviceConfigured but it is mostly recommended as the visualisation reacts automatically to this event.
        /// This accessor is set again for every new data model.
        /// </summary>
        protected IToolParameter IsDeviceConfiguredToolParameter
        {
            get => _isDeviceConfiguredToolParameter;
            private set
            {
                // Unsubscribing from the old parameter first stops it from raising
                // DeviceConfiguredChanged after it has been replaced.
                if (_isDeviceConfiguredToolParameter != null)
                {
                    _isDeviceConfiguredToolParameter.PropertyChanged -= IsDeviceConfiguredToolParameterOnPropertyChanged;
                }

                _isDeviceConfiguredToolParameter = value;

                if (_isDeviceConfiguredToolParameter != null)
                {
                    _isDeviceConfiguredToolParameter.PropertyChanged += IsDeviceConfiguredToolParameterOnPropertyChanged;
                }

                // Raised on every assignment, including null or the same instance, so listeners
                // re-read IsDeviceConfigured for each new data model.
                DeviceConfiguredChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        private void IsDeviceConfiguredToolParameterOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty property name means all properties changed, so it is treated like a value
            // change; other property changes are ignored.
            if (propertyChangedEventArgs.PropertyName == string.Empty || propertyChangedEventArgs.PropertyName == "ObjectValue")
                DeviceConfiguredChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Messenger and other default helper methods.
        /// </summary>
        protected void SendMessengerDriveConfigChanged()
        {
            if (UpdateAllowed && !_eventingDisabled)
            {
                Messenger?.Send(MessageTypeDefines.DriveConfigurationChanged, new MessageArgs(LoggingLevel.Debug, $"Drive Configuration Changed {DateTime.UtcNow}"));
            }
        }
        protected IMessenger Messenger
        {
            get => _messenger;
            private set
            {
                // Handlers are removed from the previous messenger before being added to the new
                // one, so reassigning does not leave duplicates, and assigning null only detaches.
                _messenger?.Deregister(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.DeregisterRequest(MessageTypeDefines.IsApplyingDriveComponentRequest, IsApplyingDriveComponentRequestMethod);
                _messenger = value;
                _messenger?.Register(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.IsApplyingDriveComponentRequest, IsApplyingDriveComponentRequestMethod);
            }
        }

        private void IsApplyingDriveComponentRequestMethod(RequestMessageArgs<bool> requestMessageArgs)
        {
            // Answers the request synchronously with the current flag.
            requestMessageArgs?.AnswerMethod?.Invoke(IsApplyingComponent);
        }

        private void DataModelLoadedMethod(MessageArgs messageArgs)
        {
            // Each data-model load clears the containers and reruns the full initialisation, which
            // rebinds the device-configured parameter.
            CleanupContainers();
            Initialise();
        }

        protected ILogic Logic { get; set; }

        #endregion

        #region init and dispose

        public void Initialise(IMessenger messenger, ILogic logic)
        {
            // Messenger is assigned first so that its handlers are registered. Logic must be
            // non-null before Initialise() runs, because Initialise() dereferences it.
            Messenger = messenger;
            Logic = logic;
            Initialise();
        }
        protected void Initialise()
        {
            IsDeviceConfiguredToolParameter = Logic.GetToolParameter(IsDeviceConfiguredToolParameterAddress, true);
            InitialiseParameters();
            // Cleanup runs after InitialiseParameters, so containers are rebuilt from the freshly
            // bound parameters.
            CleanupContainers();
            InvokeConfigurationContainerChanged();
            // Unlike SendMessengerDriveConfigChanged, this send ignores UpdateAllowed and the
            // suspend flag, and it requires a non-null Messenger.
            Messenger.Send(MessageTypeDefines.DriveConfigurationChanged, new MessageArgs(LoggingLevel.Debug, $"Drive Configuration Changed {DateTime.UtcNow}"));

            // Every call to Validate in this class passes null as the component.
            Validate(null);
        }

        /// <summary>
        /// Address of the tool parameter which represents if the device is configured.
        /// Needs to be implemented in derived classes.
        /// </summary>
        protected abstract ParameterAddress IsDeviceConfiguredToolParameterAddress { get; }

        protected abstract void CleanupContainers();
        protected abstract void Validate(string component);

        protected abstract void InitialiseParameters();

        /// <summary>
        /// True when updates are not disabled and the logic is not in an online state.
        /// </summary>
        protected bool UpdateAllowed => !UpdatesDisabled && (Logic.LogicOnlineState ==LogicOnlineState.Offline || Logic.LogicOnlineState == LogicOnlineState.NoOnlineMode) ;
        protected void InvokeConfigurationContainerChanged()
        {
            if (UpdateAllowed && !_eventingDisabled)
            {
                ConfigurationContainerChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #region Suspend- and ResumeEventing

        public int HistoryMaxCount => 100;
        public void DisableUpdates(DisableStateToken disableStateHolder)
        {
            lock (_lockObject)
            {
                _disableStateHolders.Add(disableStateHolder);
                _disableStateHoldersChacheHistory.Add(disableStateHolder);
                // Trimming happens under the lock together with the add, so the history and the
                // active list stay consistent with each other.
                if (_disableStateHoldersChacheHistory.Count > HistoryMaxCount * 2)
                {
                    _disableStateHoldersChacheHistory.RemoveRange(0,HistoryMaxCount);
                }

                // The argument is true only when every active entry is this token: for example,
                // the first token on an empty list, or the same token added again to a list that
                // holds only it.
                disableStateHolder.TriggerAddedToList(_disableStateHolders.All(x => x == disableStateHolder));
                var infoString = $"Formulas Disabled by { disableStateHolder}; DisableStateHolder Count = {_disableStateHolders.Count}";
                Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(infoString, LoggingLevel.Trace, infoString));
            }
        }

        public void EnableUpdates(DisableStateToken disableStateHolder)
        {
            lock (_lockObject)
            {
                _disableStateHolders.Remove(disableStateHolder);
                // The argument is true when this removal emptied the list.
                disableStateHolder.TriggerRemovedFromList(_disableStateHolders.Count == 0);
                var infoString = $"DataIssueManager Enabled by {disableStateHolder}; DisableStateHolder Count = {_disableStateHolders.Count}";
                Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(infoString, LoggingLevel.Trace, infoString));
                // While other holders remain, no refresh happens; the refresh runs only once the
                // last token is released.
                if (_disableStateHolders.Any())
                {
                    Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Formula Enabled, aborted", LoggingLevel.Trace, "Formula Enabled, aborted"));
                    return;
                }
            }

            // The refresh runs after the lock is released, so subclass cleanup and validation are
            // not executed while holding it.
            CleanupContainers();
            InvokeConfigurationContainerChanged();
            SendMessengerDriveConfigChanged();

            Validate(null);
        }

        public virtual void Dispose()
        {
            // Clearing Messenger deregisters both handlers. Clearing the parameter unsubscribes
            // and raises DeviceConfiguredChanged one final time.
            Messenger = null;
            IsDeviceConfiguredToolParameter = null;
        }

        public void SuspendEventing()
        {
            _eventingDisabled = true;
        }

        public void ResumeEventing()
        {
            // Cleanup runs while eventing is still suspended, and the flag is cleared before
            // notifying; the notifications remain subject to UpdateAllowed.
            CleanupContainers();
            _eventingDisabled = false;
            InvokeConfigurationContainerChanged();
            SendMessengerDriveConfigChanged();

            Validate(null);
        }

        public void SendUpdateOfVisuallySelectedComponentKey()
        {
            // Resends the current key unconditionally, whereas the setter sends only when the
            // value changes.
            Messenger?.Send(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, new DataMessageArgs<string>(VisuallySelectedComponentKey, LoggingLevel.Trace, $"VisuallySelectedComponentKey initial trigger for contract problem {VisuallySelectedComponentKey}"));
        }

        #endregion

        #endregion

        #endregion

        #region protected methods
        protected virtual void OnDeviceConfiguredChanged()
        {
            DeviceConfiguredChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Reflection

        /// <summary>
        /// Helper method to receive all instances of a IToolparameter inside the given class (including non-public properties)
        /// whose type inherits from IToolParameter.
        /// Uses Reflection
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IToolParameter> GetAllToolParameters()
        {
            IList<IToolParameter> toolParamList = new List<IToolParameter>();
            // The filter is cached as a deferred query over the cached property list and is
            // re-evaluated on each call. It matches any property type assignable to
            // IToolParameter, including derived interfaces and classes.
            _devicePropertyInfos ??= GetAllPropertyInfos()?.Where(x => typeof(IToolParameter).IsAssignableFrom(x.PropertyType));

            if (_devicePropertyInfos != null)
            {
                foreach (var property in _devicePropertyInfos)
                {
                    // Properties whose value is null or does not implement IToolParameter are
                    // skipped.
                    if (property.GetValue(this) is IToolParameter toolParameter)
                        toolParamList.Add(toolParameter);
                }
            }

            return toolParamList;
        }

        /// <summary>
        /// Helper Method that caches the property infos of this instance. Returns all public and non-public instance properties.
        /// </summary>
        /// <returns></returns>
        public List<PropertyInfo> GetAllPropertyInfos()
        {
            if (_propertyInfos == null)
            {
                // Public properties come first, then non-public ones. GetProperties on the runtime
                // type does not return private properties declared in base classes.
                _propertyInfos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();
                _propertyInfos.AddRange(GetType().GetProperties(BindingFlags.Instance | BindingFlags.NonPublic));
            }
            return _propertyInfos;
        }

        #endregion

        #endregion
    }
}
