using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolToTool.Contract;
using log4net;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    ///     A parameter set is a collection of name/parameter pairs.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors"),
     SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    public class ParameterSet : IParameterSet
    {
        /// <summary>
        ///     The logger instance.
        /// </summary>
        private static readonly Log _logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     The _tool to tool data parameters.
        /// </summary>
        private ParameterCollection _parameters;

        private readonly object _syncRoot;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSet" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public ParameterSet(string name = null)
        {
            // A null or empty name is stored as the empty string, so Name is never null.
            Name = string.IsNullOrEmpty(name) ? string.Empty : name;
            _parameters = new ParameterCollection();
            _parameters.ParameterValueChanged += OnParameterChanged;
            _syncRoot = new object();
        }

        /// <summary>
        ///     The _parameter changed.
        /// </summary>
        private EventHandler<ParameterChangedEventArgs> _parameterChanged;

        private void OnParameterChanged(object sender, ParameterChangedEventArgs args)
        {
            RemotingHelper.InvokeEvent(ref _parameterChanged, () => new object[] { this, args }, ex => EventExceptionHandler("ParameterSet.ParameterChanged", ex));
        }

        /// <summary>
        ///     Destroys the parameter set.
        /// </summary>
        /// <remarks>Removes references to other objects, releasing memory.</remarks>
        public void DestroyParameterSet()
        {
            lock (_syncRoot)
            {
                if (_parameters != null)
                {
                    _parameters.ParameterValueChanged -= OnParameterChanged;
                    _parameters.Clear();
                }
            }
        }

        /// <summary>
        ///     Gets the name.
        /// </summary>
        /// <value>
        ///     The name.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly"),
         SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public string Name { get; }

        /// <summary>
        ///     Clones the parameter set.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public virtual object Clone()
        {
            // MemberwiseClone also copies _syncRoot, so the clone and the original share one lock
            // object.
            ParameterSet clone = (ParameterSet)MemberwiseClone();
            // The clone drops the original's subscribers and hooks its own new collection below.
            clone._parameterChanged = null;
            clone._parameters = new ParameterCollection();
            clone._parameters.ParameterValueChanged += clone.OnParameterChanged;

            lock (_syncRoot)
            {
                foreach (IParameter parameter in _parameters)
                {
                    // Only Parameter objects are cloned; any other IParameter is added as the same
                    // instance to both sets.
                    var cloneable = parameter as Parameter;

                    clone._parameters.Add(cloneable != null ? (IParameter)cloneable.Clone() : parameter); // Make a deep copy
                }
            }
            return clone;
        }

        /// <summary>
        /// Adds the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Add(IParameter parameter)
        {
            lock (_syncRoot)
            {
                _parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Adds the specified parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public void AddRange(IEnumerable<IParameter> parameters)
        {
            lock (_syncRoot)
            {
                foreach (var parameter in parameters )
                {
                    _parameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// Removes the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Remove(IParameter parameter)
        {
            lock (_syncRoot)
            {
                _parameters.Remove(parameter);
            }
        }

        /// <summary>
        /// Adds a parameter with the specified name, unless one with that name already exists.
        /// </summary>
        /// <param name="name">The parameter name.</param>
        /// <param name="value">The initial value.</param>
        /// <param name="template">The template hint.</param>
        /// <returns>The added parameter, or <c>null</c> if a parameter with that name already exists.</returns>
        public IParameter AddParameter<T>(string name, T value = default(T), string template = null)
        {
            IParameter parameter;

            lock (_syncRoot)
            {
                // Names are unique only for parameters added through here; Add and AddRange do not
                // check for duplicates.
                if (_parameters.Any(p => p.Name == name))
                {
                    return null;
                }

                parameter = new Parameter<T>(name, value, template);
                _parameters.Add(parameter);
            }

            // Raised outside the lock, so handlers can call back into this set without blocking on
            // it.
            OnParameterChanged(this, new ParameterChangedEventArgs { Name = name, ChangeType = ParameterChangeType.Add });
            return parameter;
        }

        /// <summary>
        /// Removes a parameter from the parameter set.
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <returns></returns>
        public bool RemoveParameter(string name)
        {
            bool removed;

            lock (_syncRoot)
            {
                IParameter param = _parameters.FirstOrDefault(p => p.Name == name);
                // Returns false when the name is not found; with duplicate names only the first
                // match is removed.
                removed = param != null && _parameters.Remove(param);
            }

            // Remove is reported after the removal, outside the lock, and only when a parameter
            // with that name was removed.
            if (removed)
            {
                OnParameterChanged(this, new ParameterChangedEventArgs { Name = name, ChangeType = ParameterChangeType.Remove });
            }

            return removed;
        }

        /// <summary>
        /// Occurs when a parameter of the parameter set changed.
        /// </summary>
        public event EventHandler<ParameterChangedEventArgs> ParameterChanged
        {
            add
            {
                lock (_syncRoot)
                {
                    _parameterChanged += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _parameterChanged -= value;
                }
            }
        }

        IParameter IParameterSet.GetParameter(string parameterName)
        {
            lock (_syncRoot)
            {
                return _parameters.FirstOrDefault(p => p.Name == parameterName);
            }
        }

        /// <summary>
        /// A missing name is ignored without error; the value is set outside the lock, so
        /// ValueChanged handlers run unlocked.
        /// </summary>
        void IParameterSet.SetValue<T>(string parameterName, T value)
        {
            IParameter parameter;

            lock (_syncRoot)
            {
                parameter = _parameters.FirstOrDefault(p => p.Name == parameterName);
            }

            parameter?.SetValue(value);
        }

        T IParameterSet.GetValue<T>(string parameterName)
        {
            IParameter parameter;

            lock (_syncRoot)
            {
                parameter = _parameters.FirstOrDefault(p => p.Name == parameterName);
            }

            // A missing name yields default(T), so a missing parameter looks the same as one
            // holding the default value.
            return parameter != null ? parameter.GetValue<T>() : default(T);
        }

        string IParameterSet.GetValueType(string parameterName)
        {
            IParameter parameter;

            lock (_syncRoot)
            {
                parameter = _parameters.FirstOrDefault(p => p.Name == parameterName);
            }

            return parameter?.ValueType;
        }

        /// <summary>
        ///     Gets the parameters.
        /// </summary>
        /// <value>
        ///     The parameters.
        /// </value>
        public IEnumerable<IParameter> Parameters
        {
            get
            {
                lock (_syncRoot)
                {
                    // Returns a snapshot array, so callers can enumerate it while the set changes.
                    return _parameters.ToArray();
                }
            }
        }

        /// <summary>
        /// Determines whether the parameter set contains a parameter with the specified name.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to search.</param>
        /// <returns></returns>
        bool IParameterSet.ContainsParameter(string parameterName)
        {
            lock (_syncRoot)
            {
                return _parameters.Any(p => p.Name == parameterName);
            }
        }

        private bool EventExceptionHandler(string eventName, Exception ex)
        {
            _logger.Error(() => "Unhandled Exception when raising event '" + eventName + "'", ex);
            return true;
        }
    }
}
