/*
 * Lists the device parameters offered by the parameter observer service, lets the user choose
 * which ones to show, and displays their live values while a device is connected. InitializeAsync
 * must run before the view model is usable. It wraps each parameter in a RealTimeValue, restores
 * the saved selection from a JSON tool resource, subscribes to observer and connection events, and
 * starts watching if the device is already connected. Observer events then push new values into
 * the matching wrappers, and connection state changes start or stop watching and swap the text
 * brush. Leaving edit mode refreshes the observed list, re-watches and saves the selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ParameterObserver.Contract;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.Core.RealTimeValuesDocument;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Tool.Contract;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels
{
    /// <summary>
    /// Bindable wrapper around one ObservableParameter; the parameter is replaced rather than
    /// changed, so the wrapper keeps the current instance and raises its own change notifications.
    /// </summary>
    public class RealTimeValue : BindableBase
    {
        private ObservableParameter _parameter;
        private bool _isObserved;

        public RealTimeValue(ObservableParameter parameter)
        {
            _parameter = parameter;
            // The starting observed state comes from IsDefault; InitializeAsync may overwrite it
            // with the saved selection.
            IsObserved = parameter.IsDefault;
        }

        public string Name => _parameter.Name;
        public string Unit => _parameter.Unit;

        public string Identifier => _parameter.Identifier;

        public bool IsObserved
        {
            get => _isObserved;
            // Raises the notification even when the value does not change.
            set
            {
                _isObserved = value;
                OnPropertyChanged(nameof(IsObserved));
            }
        }

        public string Value
        {
            // Null, empty or whitespace values display as "--", so clearing values on
            // disconnection shows "--" for every entry.
            get
            {
                if (!string.IsNullOrWhiteSpace(_parameter.Value))
                {
                    return _parameter.Value;
                }

                return "--";
            }
            set
            {
                // Compares against the stored raw value, so setting null on an entry that already
                // holds null returns without a notification.
                if (value == _parameter.Value)
                {
                    return;
                }

                // Rebuilds the parameter with every other field copied and only the value
                // replaced, then notifies for Value alone.
                _parameter = new ObservableParameter(_parameter.Identifier,
                    _parameter.Name,
                    _parameter.Description,
                    _parameter.IconKey,
                    value,
                    _parameter.ValueType,
                    _parameter.Unit,
                    _parameter.IsValid,
                    _parameter.IsDefault,
                    _parameter.Tags);

                OnPropertyChanged(nameof(Value));
            }
        }

        public bool IsValid => _parameter.IsValid;

        public string IconKey => _parameter.IconKey;

        /// <summary>
        /// This method is used by the parameter observer service.
        /// </summary>
        /// <param name="parameter">The observable parameter.</param>
        /// <exception cref="InvalidOperationException">Thrown when tries to set parameter with different identifier.</exception>
        public void SetObservableParameter(ObservableParameter parameter)
        {
            // The match ignores case, so a parameter with identifier "abc" is accepted for a
            // wrapper holding "ABC"; any other identifier throws.
            if (!Identifier.Equals(parameter.Identifier, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException();
            }

            _parameter = parameter;

            // Refresh all properties;
            OnPropertyChanged(string.Empty);
        }
    }

    /// <summary>
    /// Sidebar view model whose parameters, selection and subscriptions exist only after
    /// InitializeAsync has completed.
    /// </summary>
    public class RealTimeValuesViewModel : BindableBase, IDisposable, IAsyncViewModel
    {
        /// <summary>
        /// The same file name is used to load the saved selection and to save it, so both go
        /// through one tool-instance resource.
        /// </summary>
        private const string ConfigFileName = "RealTimeValuesSidebar.json";

        /// <summary>
        /// The brushes are read from application resources when the object is constructed, and the
        /// cast throws if a resource is not a SolidColorBrush.
        /// </summary>
        private readonly SolidColorBrush _highlightBrush = (SolidColorBrush)Application.Current.Resources["ZalleviaColors.TextHighlightBrush"];
        private readonly SolidColorBrush _disabledBrush = (SolidColorBrush)Application.Current.Resources["ZalleviaColors.TextDisabledBrush"];
        private SystemInstancesBase _systemInstancesBase;
        private ToolObjects _toolObjects;
        private IParameterObserverService _parameterObserverService;
        private IDeviceConnectionService _deviceConnectionService;

        /// <summary>
        /// The observable parameters and their states are not available when this view model constructor is executed.<br/>
        /// They are available only after the method <see cref="InitializeAsync"/> is executed.
        /// </summary>
		public RealTimeValuesViewModel()
        {
        }

        ~RealTimeValuesViewModel()
        {
            // The finalizer path releases nothing, because event unsubscription and command
            // disposal run only when disposing is true.
            Dispose(false);
        }

        private readonly ObservableCollection<RealTimeValue> _observableDeviceParameters = new ObservableCollection<RealTimeValue>();
        private bool _isEditMode;
        private SolidColorBrush _foregroundColor;

        /// <summary>
        /// Captured from the constructing thread; the handlers later switch back to this context
        /// before they change the bound collection.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private ILogger _logger;

        public bool IsInitialized { get; set; }

        public async Task InitializeAsync(ToolObjects toolObjects, SystemInstancesBase systemInstancesBase)
        {
            _systemInstancesBase = systemInstancesBase;
            // A null toolObjects throws here, after systemInstancesBase has already been stored.
            _toolObjects = toolObjects ?? throw new ArgumentNullException(nameof(toolObjects));

            // The logger is created first because LoadObservedParametersFromResource reports
            // errors through it.
            _logger = await toolObjects.Host.CreateLoggerAsync();

            // Text starts greyed out until a connected state is seen; watching starts below when
            // the device is already connected.
            ForegroundColor = _disabledBrush;
            _parameterObserverService = await _toolObjects.Tool.GetServiceAsync<IParameterObserverService>();

            // Without an observer service the list stays empty and ChangeEditModeCommand stays
            // null.
            if (_parameterObserverService != null)
            {
                foreach (var observableDeviceParameter in await _parameterObserverService.GetObservableParametersAsync())
                {
                    var param = new RealTimeValue(observableDeviceParameter);
                    _observableDeviceParameters.Add(param);
                }

                // The saved selection is loaded only after the collection is filled, because the
                // loader matches saved identifiers against it.
                var valuesFromResource = LoadObservedParametersFromResource();

                foreach (var observableDeviceParameter in _observableDeviceParameters)
                {
                    // A null or empty saved list leaves each IsDefault state in place; otherwise
                    // only saved identifiers are observed. For example, saved [A] with default
                    // parameters A and B leaves A observed and B not.
                    if (valuesFromResource != null && valuesFromResource.Count > 0)
                    {
                        observableDeviceParameter.IsObserved = valuesFromResource.Any(rtv => rtv.Identifier == observableDeviceParameter.Identifier);
                    }
                }

                // Subscribing after the collection is built keeps early events from meeting a
                // half-filled list.
                _parameterObserverService.ObservedParametersChanged += ParameterObserverServiceOnObservedParametersChanged;
                _parameterObserverService.ObservableParametersChanged += ParameterObserverServiceOnObservableParametersChanged;
                // The async handler runs fire-and-forget, with its exceptions routed through
                // ApplyExceptionHandler.
                ChangeEditModeCommand = new RelayCommand(_ => ExecuteChangeEditModeCommandAsync().ApplyExceptionHandler());
            }

            await _logger.DebugAsync("Before getting 3rd DeviceConnectionService (RealtimeValues.cs Line:150)");

            _deviceConnectionService = await _toolObjects.Tool.GetServiceAsync<IDeviceConnectionService>();

            if (_deviceConnectionService != null)
            {
                // The handler is attached before the state is checked, so a connection made later
                // still starts watching through the event.
                _deviceConnectionService.PropertyChanged += OnDeviceConnectionServicePropertyChanged;

                if (IsDeviceConnected)
                {
                    await StartStopParameterObserverAsync();
                }
            }

            await _logger.DebugAsync("After getting 3rd DeviceConnectionService (RealtimeValues.cs Line:157)");

            // Set only after every await above has finished.
            IsInitialized = true;
        }

        private void ParameterObserverServiceOnObservableParametersChanged(object sender, EventArgs eventArgs)
        {
            // Event handlers cannot await, so the async work runs fire-and-forget with its
            // exceptions handled.
            ParameterObserverServiceOnObservableParametersChangedAsync().ApplyExceptionHandler();
        }

        private async Task ParameterObserverServiceOnObservableParametersChangedAsync()
        {
            // Moves to the UI thread because the collection below is bound to the view.
            await _uiContext.SwitchToAsync(System.Windows.Threading.DispatcherPriority.Normal);

            var observableParameters = (await _parameterObserverService.GetObservableParametersAsync()).ToList();

            // Enumerates a copy, so removing entries does not invalidate the enumeration.
            foreach (var para in _observableDeviceParameters.ToList())
            {
                if (!observableParameters.Any(pa => pa.Identifier.Equals(para.Identifier, StringComparison.OrdinalIgnoreCase)))
                {
                    _observableDeviceParameters.Remove(para);
                }
            }

            foreach (var observableDeviceParameter in observableParameters)
            {
                if (!_observableDeviceParameters.Any(pa => pa.Identifier.Equals(observableDeviceParameter.Identifier, StringComparison.OrdinalIgnoreCase)))
                {
                    // New parameters go in at their index in the service list. For example,
                    // service [A,B,C] and collection [A,C] puts B at index 1. New entries take
                    // IsDefault as their state, not the saved selection.
                    _observableDeviceParameters.Insert(observableParameters.ToList().IndexOf(observableDeviceParameter),
                        new RealTimeValue(observableDeviceParameter) { IsObserved = observableDeviceParameter.IsDefault });
                }
            }

            OnPropertyChanged(nameof(ObservableDeviceParameters));
            // ObservedParameters is computed, so bindings see the change only through this
            // notification.
            OnPropertyChanged(nameof(ObservedParameters));
        }

        /// <summary>
        /// Gets or sets a bool which states whether the user is in edit mode e.g. Editing which RealTimeParameters to show
        /// </summary>
        /// <value>
        ///   <c>true</c> if [in edit mode]; otherwise, <c>false</c>.
        /// </value>
        public bool IsEditMode
        {
            get => _isEditMode;
            set
            {
                _isEditMode = value;
                OnPropertyChanged(nameof(IsEditMode));
            }
        }

        public ObservableCollection<RealTimeValue> ObservableDeviceParameters => _observableDeviceParameters;

        public RelayCommand ChangeEditModeCommand { get; set; }

        /// <summary>
        /// Builds a new collection on each read; a change to IsObserved reaches the view only after
        /// ObservedParameters is announced again.
        /// </summary>
        public ObservableCollection<RealTimeValue> ObservedParameters => new ObservableCollection<RealTimeValue>(ObservableDeviceParameters.Where(p => p.IsObserved));

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Detaches both handlers and clears the service fields, so a later
            // StartStopParameterObserverAsync call does nothing.
            if (disposing)
            {
                if (_parameterObserverService != null)
                {
                    _parameterObserverService.ObservableParametersChanged -= ParameterObserverServiceOnObservableParametersChanged;
                    _parameterObserverService.ObservedParametersChanged -= ParameterObserverServiceOnObservedParametersChanged;
                    _parameterObserverService = null;
                }

                if (_deviceConnectionService != null)
                {
                    _deviceConnectionService.PropertyChanged -= OnDeviceConnectionServicePropertyChanged;
                    _deviceConnectionService = null;
                }
                ChangeEditModeCommand?.Dispose();
            }
        }

        public SolidColorBrush ForegroundColor
        {
            get => _foregroundColor;
            set
            {
                _foregroundColor = value;
                OnPropertyChanged(nameof(ForegroundColor));
            }
        }

        private async Task ExecuteChangeEditModeCommandAsync()
        {
            // Entering edit mode only flips the flag; leaving it applies the edits first and then
            // saves the selection.
            IsEditMode = !IsEditMode;
            if (IsEditMode)
            {
                return;
            }

            await ApplyEditsAsync();
            await SaveObservedParametersAsync();
        }

        private Task ApplyEditsAsync()
        {
            return Task.Run(async () =>
            {
                // Switches back to the UI thread because the bound collection is read here.
                await _uiContext.SwitchToAsync(System.Windows.Threading.DispatcherPriority.Normal);
                OnPropertyChanged(nameof(ObservedParameters));
                // Runs after the notification so that watching uses the edited selection.
                await StartStopParameterObserverAsync();
            });
        }

        private Task SaveObservedParametersAsync()
        {
            // The identifiers are captured on the calling thread, so the background task does not
            // read the bound collection.
            var observedIdentifiers = ObservedParameters.Select(p => p.Identifier).ToList();
            return Task.Run(() =>
            {
                var resourceManager = new ToolInstanceResourceManager<RealTimeValuesConfigurationManager,
                    RealTimeValuesConfiguration>(_toolObjects, _systemInstancesBase, ConfigFileName);

                var resource = new RealTimeValuesConfigurationV100
                {
                    ObservedRealTimeValues = observedIdentifiers,
                };

                var saveResource = resourceManager.SaveAsResource(resource);
                // Tags the saved resource as owned by the real-time values view.
                saveResource.OwnerGuid = ViewReferences.RealTimeValuesView.ViewGuid;
            });
        }

        /// <summary>
        /// Applies new values only to parameters that are observed, matching identifiers without
        /// regard to case; updates for other identifiers are ignored. It runs on the thread that
        /// raised the event.
        /// </summary>
        private void ParameterObserverServiceOnObservedParametersChanged(object sender,
            ObservedParametersChangedEventArgs observedParametersChangedEventArgs)
        {
            var changedParameters = observedParametersChangedEventArgs?.Parameters;
            if (changedParameters == null)
            {
                return;
            }

            foreach (var changedParameter in changedParameters)
            {
                ObservedParameters
                    .FirstOrDefault(rtv => rtv.Identifier.Equals(changedParameter.Identifier, StringComparison.OrdinalIgnoreCase))
                    ?.SetObservableParameter(changedParameter);
            }
        }

        private void OnDeviceConnectionServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the connection State trigger a start or stop.
            if (e.PropertyName == nameof(IDeviceConnectionService.State))
            {
                StartStopParameterObserverAsync().ApplyExceptionHandler();
            }
        }

        /// <summary>
        /// False when there is no connection service.
        /// </summary>
        private bool IsDeviceConnected => _deviceConnectionService?.State == ConnectionState.Connected;

        /// <summary>
        /// When connected, watches the identifiers of the observed parameters and highlights the
        /// text; otherwise stops watching, greys the text and clears every value so each shows
        /// "--". Does nothing without an observer service.
        /// </summary>
        private async Task StartStopParameterObserverAsync()
        {
            if (_parameterObserverService != null)
            {
                if (IsDeviceConnected)
                {
                    await _parameterObserverService.WatchTheseAsync(
                        ObservableDeviceParameters.Where(p => p.IsObserved).Select(p => p.Identifier).ToArray());
                    ForegroundColor = _highlightBrush;
                }
                else
                {
                    await _parameterObserverService.StopWatchingAsync();
                    ForegroundColor = _disabledBrush;

                    foreach (var realTimeValue in ObservableDeviceParameters)
                    {
                        realTimeValue.Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the wrappers from the current collection whose identifier exactly equals a saved
        /// identifier, case included. Saved identifiers that are no longer offered are skipped, and
        /// the result is empty when there is no saved resource.
        /// </summary>
        private ICollection<RealTimeValue> LoadObservedParametersFromResource()
        {
            ICollection<RealTimeValue> returnList = new Collection<RealTimeValue>();
            var resourceManager = new ToolInstanceResourceManager<RealTimeValuesConfigurationManager, RealTimeValuesConfiguration>(_toolObjects, _systemInstancesBase, ConfigFileName);
            var lastLoadedResource = resourceManager.LoadFromResource();
            try
            {
                if (lastLoadedResource != null)
                {
                    foreach (var paramId in lastLoadedResource.ObservedRealTimeValues)
                    {
                        var par = _observableDeviceParameters.FirstOrDefault(p => p.Identifier == paramId);

                        if (par != null)
                        {
                            returnList.Add(par);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the error is logged and whatever was collected so far is returned.
                _logger.ErrorAsync("Observed real time values could not be restored.", e);
            }

            return returnList;
        }
    }
}
