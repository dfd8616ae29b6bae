/*
 * Exposes a drive's observable parameters as ObservableParameter snapshots and pushes change
 * notifications to listeners. A dictionary cache keyed by parameter address text is built lazily
 * from the logic component's ObservableParameterAddresses. Every read of that cache refreshes its
 * values, and messenger notices for data model load, unit change or observable-parameter change
 * discard it. WatchTheseAsync chooses which tool parameters are subscribed for PropertyChanged.
 * When one of their ObjectValue changes, its entry is reformatted and the whole set is raised on a
 * thread-pool task. Derived classes supply the default addresses and the addresses whose uint
 * values are shown as bit strings.
 */
using System;
using Zallevia.Tool.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ParameterObserver.Contract;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ContractServices.ParameterObserver
{
    /// <summary>
    /// Will be initialised within all the drive tools peers
    /// </summary>
    public abstract class ParameterObserverService : IParameterObserverService, IDisposable, INeedLogic, IService, INeedMessenger, INeedInitialise
    {
        /// <summary>
        /// Assigned only through the Messenger property, whose setter moves the three message
        /// handlers from the old instance to the new one.
        /// </summary>
        private IMessenger _messenger;
        /// <summary>
        /// Replaced as a whole list through the ToolParameterInObservation setter, which moves the
        /// PropertyChanged subscriptions.
        /// </summary>
        private List<IToolParameter> _toolParameterInObservation;
        /// <summary>
        /// Keyed by ParameterAddress.ToString(). A null value means the cache is not built yet or
        /// was invalidated, and the next read of ObservableParametersFromToolParameters rebuilds
        /// it.
        /// </summary>
        private Dictionary<string, ObservableParameter> _observableParametersFromToolParameters;
        /// <summary>
        /// Guards building, refreshing and snapshotting of the cache. Monitor locks are re-entrant,
        /// so taking it again inside the property getter does not deadlock.
        /// </summary>
        private readonly object _observableParametersLock = new object();

        /// <summary>
        /// Defines if a parameter is on default parameter address (or has an index)
        /// </summary>
        public abstract IEnumerable<ParameterAddress> DefaultObservableParameterAddresses { get; }

        /// <summary>
        /// Defines if a parameter has bit formatted address
        /// </summary>
        public abstract IEnumerable<ParameterAddress> BitFormatValuesAddresses { get; }

        /// <inheritdoc />
        public event EventHandler<ObservedParametersChangedEventArgs> ObservedParametersChanged;

        /// <inheritdoc />
        public event EventHandler ObservableParametersChanged;

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Setting Messenger to null deregisters all three message handlers. Setting the list
            // to null unsubscribes PropertyChanged from every watched parameter.
            Messenger = null;
            ToolParameterInObservation = null;
        }

        /// <summary>
        /// Get all observable parameters defined in the XML file.
        /// </summary>
        /// <returns>Collection of all observable parameters defined within the XML file</returns>
        public Task<ObservableParameter[]> GetObservableParametersAsync()
        {
            // Reading the property either builds the cache or refreshes every value, so the array
            // holds current formatted values. It is null when no logic or no address list is
            // available.
            return Task.Run(() =>
            {
                try
                {
                    lock (_observableParametersLock)
                    {
                        return ObservableParametersFromToolParameters?.Values?.ToArray();
                    }
                }
                catch (Exception exception)
                {
                    Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(exception));
                    // Logged and rethrown, so the returned task faults with the original
                    // exception.
                    throw;
                }
            });
        }

        /// <summary>
        /// Observable parameters based on XML file definition and logic components.
        /// </summary>
        public Dictionary<string, ObservableParameter> ObservableParametersFromToolParameters
        {
            get
            {
                lock (_observableParametersLock)
                {
                    if (_observableParametersFromToolParameters == null)
                    {
                        // When the delegate is unset or returns no addresses, the builder returns
                        // null. The cache then stays null and the next read tries again.
                        _observableParametersFromToolParameters = GetObservableParametersFromToolParameters(LogicRequestDelegate?.Invoke()?.ObservableParameterAddresses?.ToList());
                    }
                    else
                    {
                        // A cache that already exists keeps its keys and metadata and only
                        // receives freshly formatted values.
                        UpdateValues(_observableParametersFromToolParameters);
                    }

                    return _observableParametersFromToolParameters;
                }
            }
        }

        /// <summary>
        /// Rebuilds each entry with a newly formatted value and copies every other field unchanged.
        /// Entries whose parameter the logic no longer finds keep their previous value. The keys
        /// are copied to an array first so the dictionary can be written while looping.
        /// </summary>
        private void UpdateValues(Dictionary<string, ObservableParameter> observableParametersFromToolParameters)
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic == null)
            {
                return;
            }

            foreach (string key in observableParametersFromToolParameters.Keys.ToArray())
            {
                // The lookup goes by the entry's Identifier text, which is the ParameterIdentifier
                // string stored at build time, and not by the dictionary key.
                var toolParameter = logic.GetToolParameter(observableParametersFromToolParameters[key].Identifier, true);
                if (toolParameter != null)
                {
                    observableParametersFromToolParameters[key] = new ObservableParameter(
                        observableParametersFromToolParameters[key].Identifier,
                        observableParametersFromToolParameters[key].Name,
                        observableParametersFromToolParameters[key].Description,
                        observableParametersFromToolParameters[key].IconKey,
                        FormatValue(toolParameter),
                        observableParametersFromToolParameters[key].ValueType,
                        observableParametersFromToolParameters[key].Unit,
                        observableParametersFromToolParameters[key].IsValid,
                        observableParametersFromToolParameters[key].IsDefault,
                        Array.Empty<string>());
                }
            }
        }

        /// <summary>
        /// Refreshes one entry in place. The key used is ParameterIdentifier.ToString(), while the
        /// builder stores entries under ParameterAddress.ToString(). If no entry has that text, the
        /// indexer throws KeyNotFoundException, which the caller logs and rethrows.
        /// </summary>
        private void UpdateValue(Dictionary<string, ObservableParameter> observableParametersFromToolParameters,
            IToolParameter toolParameter)
        {
            if (toolParameter == null)
            {
                return;
            }

            // Leaves the entry untouched when no logic component is reachable.
            if (LogicRequestDelegate?.Invoke() == null)
            {
                return;
            }

            var observableParameter = observableParametersFromToolParameters[toolParameter.ParameterIdentifier.ToString()];
            observableParametersFromToolParameters[toolParameter.ParameterIdentifier.ToString()] = new ObservableParameter(
                observableParameter.Identifier,
                observableParameter.Name,
                observableParameter.Description,
                observableParameter.IconKey,
                FormatValue(toolParameter),
                observableParameter.ValueType,
                observableParameter.Unit,
                observableParameter.IsValid,
                observableParameter.IsDefault,
                Array.Empty<string>());
        }

        /// <summary>
        /// Works in two passes. The first pass groups the found tool parameters by numeric Id and
        /// then by address, so indexed variants of one parameter share a group. The second pass
        /// turns each group member into an ObservableParameter.
        /// </summary>
        private Dictionary<string, ObservableParameter> GetObservableParametersFromToolParameters(
            IList<ParameterAddress> toolParameterAddresses)
        {
            var toolParameters = new Dictionary<string, ObservableParameter>();
            // Returns null rather than an empty dictionary, so the caller's cache stays unbuilt.
            if (toolParameterAddresses == null)
            {
                return null;
            }

            var observableParameters = new List<ParameterAddress>(toolParameterAddresses);

            // Create object of which seperate parameter-indexes with similer identifiers.
            var observedToolParameters = new Dictionary<uint, Dictionary<ParameterAddress, IToolParameter>>();
            foreach (var observableParameterAddress in observableParameters)
            {
                var toolParameter = LogicRequestDelegate?.Invoke().GetToolParameter(observableParameterAddress, true);
                // Addresses the logic cannot resolve are skipped silently.
                if (toolParameter != null)
                {
                    if (!observedToolParameters.ContainsKey(toolParameter.ParameterIdentifier.Id))
                    {
                        observedToolParameters.Add(toolParameter.ParameterIdentifier.Id, new Dictionary<ParameterAddress, IToolParameter>());
                    }

                    if (!observedToolParameters[toolParameter.ParameterIdentifier.Id].ContainsKey(toolParameter.ParameterIdentifier.ParameterAddress))
                    {
                        observedToolParameters[toolParameter.ParameterIdentifier.Id].Add(toolParameter.ParameterIdentifier.ParameterAddress, toolParameter);
                    }
                    else
                    {
                        // The first parameter seen for an address is kept and any later one with
                        // the same address is only logged.
                        Messenger.Logger.Error($"Observable parameter duplicate found: {toolParameter.ParameterIdentifier}");
                    }
                }
            }

            // Format observable parameters with same identifier.
            foreach (uint toolParameterId in observedToolParameters.Keys)
            {
                var toolParameterDictionary = observedToolParameters[toolParameterId];

                foreach (var toolParameter in toolParameterDictionary)
                {
                    if (toolParameter.Value != null)
                    {
                        // The entry is marked as default when its address appears in the derived
                        // class's DefaultObservableParameterAddresses.
                        bool isDefault = DefaultObservableParameterAddresses.Contains(toolParameter.Key);

                        Type valueType = ((ICalculatable)toolParameter.Value).ValueType;

                        // Any type outside these primitives, object and string is reported as
                        // string, which matches the text that FormatValue produces. For example, a
                        // decimal or an enum type is reported as string.
                        if (valueType != typeof(bool) &&
                            valueType != typeof(byte) &&
                            valueType != typeof(sbyte) &&
                            valueType != typeof(short) &&
                            valueType != typeof(ushort) &&
                            valueType != typeof(int) &&
                            valueType != typeof(uint) &&
                            valueType != typeof(long) &&
                            valueType != typeof(ulong) &&
                            valueType != typeof(float) &&
                            valueType != typeof(double) &&
                            valueType != typeof(object) &&
                            valueType != typeof(string))
                        {
                            valueType = typeof(string);
                        }

                        string name = toolParameter.Value.ShortName ?? string.Empty;
                        // Only groups that share an Id with other addresses get a suffix. Two
                        // addresses with ShortName "Speed" each become "Speed", a space, and that
                        // address's indexer text in square brackets. A lone address keeps its
                        // plain ShortName, and a null ShortName becomes empty.
                        if (toolParameterDictionary.Count > 1)
                        {
                            name += $" [{toolParameter.Key.Indexer.ToString()}]";
                        }

                        // IsValid is always true at build time, and UpdateValues and UpdateValue
                        // copy it forward unchanged.
                        toolParameters.Add(
                            toolParameter.Key.ToString(),
                            new ObservableParameter(
                                toolParameter.Value.ParameterIdentifier?.ToString(),
                                name,
                                toolParameter.Value.Description,
                                toolParameter.Value.IconKey,
                                FormatValue(toolParameter.Value),
                                valueType,
                                toolParameter.Value.Unit,
                                true,
                                isDefault,
                                Array.Empty<string>()));
                    }
                }
            }

            return toolParameters;
        }

        /// <summary>
        /// Watch these parameters specified by their identifier
        /// </summary>
        /// <param name="parameterIdentifiers">Parameters to watch as collection of their identifier</param>
        /// <returns>Task</returns>
        public Task WatchTheseAsync(string[] parameterIdentifiers)
        {
            // Keeps only the identifiers whose text equals one of the observable address strings
            // and ignores the rest. When logic or its addresses are unavailable, an empty list is
            // assigned, which stops watching everything.
            return Task.Run(() =>
            {
                try
                {
                    var toolParameterInObservation = new List<IToolParameter>();
                    var logic = LogicRequestDelegate?.Invoke();
                    // The delegate is invoked a second time here rather than reusing logic, so
                    // both calls must reach the same component.
                    var observableParameterAddresses = LogicRequestDelegate?.Invoke()?.ObservableParameterAddresses?.Select(x => x?.ToString()).ToList();
                    if (logic != null && observableParameterAddresses != null)
                    {
                        foreach (string parameterIdentifier in parameterIdentifiers)
                        {
                            if (observableParameterAddresses.Contains(parameterIdentifier))
                            {
                                toolParameterInObservation.Add(logic.GetToolParameter(parameterIdentifier, true));
                            }
                        }
                    }

                    // Assigning through the setter moves the PropertyChanged subscriptions from
                    // the old list to this one.
                    ToolParameterInObservation = toolParameterInObservation;
                }
                catch (Exception exception)
                {
                    Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(exception));
                    throw;
                }
            });
        }

        /// <summary>
        /// Tool parameters currently in observation
        /// </summary>
        public List<IToolParameter> ToolParameterInObservation
        {
            get => _toolParameterInObservation;
            // The old list is unsubscribed before the new one is subscribed. Reassigning a list
            // that holds the same parameters therefore leaves each handler attached once, not
            // twice.
            private set
            {
                if (_toolParameterInObservation != null)
                {
                    foreach (var toolParameterInObservation in _toolParameterInObservation)
                    {
                        toolParameterInObservation.PropertyChanged -= ToolParameterOnPropertyChanged;
                    }
                }

                _toolParameterInObservation = value;
                if (_toolParameterInObservation != null)
                {
                    foreach (var toolParameterInObservation in _toolParameterInObservation)
                    {
                        toolParameterInObservation.PropertyChanged += ToolParameterOnPropertyChanged;
                    }
                }
            }
        }

        private void ToolParameterOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only ObjectValue changes raise a notification, and all other property changes are
            // ignored.
            if (propertyChangedEventArgs.PropertyName == nameof(ICalculatable.ObjectValue))
            {
                InvokeObservedParametersChanged(sender as IToolParameter);
            }
        }

        private void InvokeObservedParametersChanged(IToolParameter parameter)
        {
            try
            {
                // Copies the field once so the null check and the update below use the same
                // dictionary even if a message handler clears the field meanwhile.
                var observableParametersFromToolParameters = _observableParametersFromToolParameters;
                // The message handlers pass null, and a cleared cache takes this path too. Both
                // cases rebuild the set through the property getter on a background task.
                if (observableParametersFromToolParameters == null ||
                    parameter == null)
                {
                    Task.Run(() =>
                    {
                        try
                        {
                            ObservableParameter[] observedParameters;
                            lock (_observableParametersLock)
                            {
                                // Falls back to an empty array when the cache cannot be built, so
                                // subscribers still receive an event.
                                observedParameters = ObservableParametersFromToolParameters?.Values.ToArray() ?? Array.Empty<ObservableParameter>();
                            }

                            ObservedParametersChanged?.Invoke(this, new ObservedParametersChangedEventArgs(observedParameters));
                        }
                        catch (Exception exception)
                        {
                            Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(exception));
                            // This task is not awaited, so a rethrown exception is visible only
                            // through the log.
                            throw;
                        }
                    });
                }
                else
                {
                    // The entry is updated and snapshotted under the lock. The event is then
                    // raised on a background task so the thread that raised PropertyChanged does
                    // not wait for subscribers.
                    ObservableParameter[] observedParameters;
                    lock (_observableParametersLock)
                    {
                        UpdateValue(observableParametersFromToolParameters, parameter);
                        observedParameters = observableParametersFromToolParameters.Values.ToArray();
                    }

                    Task.Run(() =>
                    {
                        try
                        {
                            ObservedParametersChanged?.Invoke(this, new ObservedParametersChangedEventArgs(observedParameters));
                        }
                        catch (Exception exception)
                        {
                            Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(exception));
                            throw;
                        }
                    });
                }
            }
            catch (Exception exception)
            {
                Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(exception));
                throw;
            }
        }

        /// <summary>
        /// Stop watching - dummy method for backwards compatibility
        /// </summary>
        /// <returns>Task (empty)</returns>
        public Task StopWatchingAsync()
        {
            // Completes immediately. Watching continues until WatchTheseAsync assigns a new list
            // or Dispose clears it.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Logic request delegate for the logic component of this element. (Will be injected automatically)
        /// </summary>
        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        /// <summary>
        /// Optional initialise method for additional initialisations
        /// </summary>
        /// <remarks>
        /// This will be called only once by the host after the launch of the tool.
        /// </remarks>
        public void Initialise()
        {
        }

        /// <summary>
        /// Will be injected by <see cref="IMessenger"/>
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            // Deregistering from the old messenger before registering on the new one keeps a
            // reassignment from attaching the handlers twice.
            set
            {
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.ObservableParametersChanged, OnObservableParametersChangedMethod);
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.UnitsHaveChanged, OnUnitChanged);
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);

                _messenger = value;
                _messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.Register<MessageArgs>(MessageTypeDefines.UnitsHaveChanged, OnUnitChanged);
                _messenger?.Register<MessageArgs>(MessageTypeDefines.ObservableParametersChanged, OnObservableParametersChangedMethod);
            }
        }

        /// <summary>
        /// A newly loaded data model invalidates every cached entry, so the cache is dropped and a
        /// full rebuild is announced.
        /// </summary>
        private void DataModelLoadedMethod(MessageArgs obj)
        {
            _observableParametersFromToolParameters = null;
            InvokeObservedParametersChanged(null);
        }

        /// <summary>
        /// The formatted values and units depend on the active units, so the cache is dropped and
        /// rebuilt the same way as after a data model load.
        /// </summary>
        private void OnUnitChanged(MessageArgs obj)
        {
            _observableParametersFromToolParameters = null;
            InvokeObservedParametersChanged(null);
        }

        /// <summary>
        /// Clears the cache and raises ObservableParametersChanged rather than
        /// ObservedParametersChanged. Listeners are expected to call GetObservableParametersAsync
        /// again.
        /// </summary>
        private void OnObservableParametersChangedMethod(MessageArgs messageArgs)
        {
            _observableParametersFromToolParameters = null;
            Task.Run(() =>
            {
                try
                {
                    ObservableParametersChanged?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception exception)
                {
                    Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(exception));
                    throw;
                }
            });
        }

        /// <summary>
        /// Host services provider for host service access. (Will be injected automatically)
        /// </summary>
        public IHostServicesProvider HostServicesProvider { get; set; }

        /// <summary>
        /// Sets the translation description
        /// </summary>
        public ITranslationContainer TranslationContainer { get; set; }

        /// <summary>
        /// Returns the bit-string form only when both conditions hold: the address is listed in
        /// BitFormatValuesAddresses and ObjectValue is a uint. A listed address holding an int, or
        /// an unlisted uint, gets the short bindable text.
        /// </summary>
        private string FormatValue(IToolParameter toolParameter)
        {
            if (BitFormatValuesAddresses.Contains(toolParameter.ParameterIdentifier.ParameterAddress) && ((ICalculatable)toolParameter).ObjectValue is uint)
            {
                return toolParameter.GetObjectValueAsBitString();
            }

            return toolParameter.GetBindableValueShortText();
        }
    }
}
