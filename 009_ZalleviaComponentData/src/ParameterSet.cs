using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// The parameters of an item (or the children of a parameter), by name. Adding, removing and
    /// changing parameters is reported through <see cref="ParametersChanged"/> with the names concerned.
    /// </summary>
    public class ParameterSet : IParameterSet
    {
        private readonly List<IParameterBase> _parameters = new List<IParameterBase>();
        private readonly EventSource<IParameterSet, string[]> _parametersChanged = new EventSource<IParameterSet, string[]>();
        private readonly EventSource<IParameterSet, bool> _eventControlChanged = new EventSource<IParameterSet, bool>();
        private bool _eventsSuspended;

        /// <summary>
        /// A parameter set of no item (e.g. data kept beside a component).
        /// </summary>
        public ParameterSet()
        {
        }

        /// <summary>
        /// The parameter set of an item.
        /// </summary>
        public ParameterSet(IItemBase parentItem)
        {
            ParentItem = parentItem;
        }

        /// <summary>
        /// The children of a parameter.
        /// </summary>
        public ParameterSet(IParameterBase parent)
        {
            Parent = parent;
        }

        /// <inheritdoc />
        public IItemBase ParentItem { get; }

        /// <inheritdoc />
        public IParameterBase Parent { get; }

        /// <inheritdoc />
        public IEnumerable<IParameterBase> Parameters
        {
            get
            {
                lock (_parameters)
                {
                    return _parameters.ToArray();
                }
            }
        }

        /// <inheritdoc />
        public int Count
        {
            get
            {
                lock (_parameters)
                {
                    return _parameters.Count;
                }
            }
        }

        /// <summary>
        /// Raised with the names of the parameters that were added, removed or changed.
        /// </summary>
        public event EventHandler<string[]> ParametersChanged;

        /// <inheritdoc />
        IEventSource<IParameterSet, string[]> IParameterSet.ParametersChanged => _parametersChanged;

        /// <inheritdoc />
        public bool EventsSuspended => _eventsSuspended;

        /// <inheritdoc />
        public IEventSource<IParameterSet, bool> EventControlChanged => _eventControlChanged;

        /// <inheritdoc />
        public IParameter<T> AddParameter<T>(string name, T value = default(T))
        {
            return Add(new Parameter<T>(name, value));
        }

        /// <inheritdoc />
        public IParameter<T> AddParameter<T>(ParameterData<T> data)
        {
            return Add(new Parameter<T>(data));
        }

        /// <summary>
        /// Adds a parameter without a value.
        /// </summary>
        public IParameterBase AddParameter(string name)
        {
            return Add(new Parameter<object>(name));
        }

        /// <summary>
        /// Adds a parameter typed after the value (object for null).
        /// </summary>
        public IParameterBase AddParameter(string name, object value)
        {
            var parameter = CreateParameter(name, value?.GetType() ?? typeof(object));
            parameter.SetValue(value);
            return Add(parameter);
        }

        /// <inheritdoc />
        public IParameterBase AddParameter(string name, Type valueType)
        {
            return Add(CreateParameter(name, valueType));
        }

        /// <inheritdoc />
        public IEngineeringAttribute AddEngineeringAttribute(string name, Action<IEngineeringAttribute> initAction = null)
        {
            var attribute = new EngineeringAttribute(name);
            initAction?.Invoke(attribute);
            return Add(attribute);
        }

        /// <inheritdoc />
        public IEngineeringAttribute AddEngineeringAttribute(EngineeringAttributeData data)
        {
            return Add(new EngineeringAttribute(data));
        }

        /// <summary>
        /// Removes the parameters with the given names; true when at least one was removed.
        /// </summary>
        public bool RemoveParameters(params string[] names)
        {
            IParameterBase[] removed;
            lock (_parameters)
            {
                removed = _parameters.Where(p => names.Contains(p.Name)).ToArray();
                _parameters.RemoveAll(p => removed.Contains(p));
            }

            RaiseParametersChanged(removed.Select(p => p.Name).ToArray());
            return removed.Length > 0;
        }

        /// <inheritdoc />
        public void RemoveAllParameters()
        {
            RemoveParameters(Parameters.Select(p => p.Name).ToArray());
        }

        /// <summary>
        /// The parameter with the name, or null.
        /// </summary>
        public IParameterBase Get(string name)
        {
            lock (_parameters)
            {
                return _parameters.FirstOrDefault(p => p.Name == name);
            }
        }

        /// <summary>
        /// Sets the value of the parameter with the name, adding the parameter when there is none.
        /// </summary>
        public void SetValue<T>(string name, T value)
        {
            var parameter = Get(name);
            if (parameter == null)
            {
                AddParameter(name, value);
            }
            else
            {
                parameter.SetValue(value);
            }
        }

        /// <summary>
        /// The value of the parameter with the name; default when there is none.
        /// </summary>
        public T GetValue<T>(string name)
        {
            var parameter = Get(name);
            return parameter != null ? parameter.GetValue<T>() : default(T);
        }

        /// <inheritdoc />
        public bool ContainsParameter(string name) => Get(name) != null;

        /// <inheritdoc />
        public ParameterSetData ExportData()
        {
            return new ParameterSetData(this);
        }

        /// <summary>
        /// Takes the parameters of the data: a parameter of the same name and kind takes the data's
        /// values, any other data becomes a new parameter in place of the one with its name.
        /// Parameters that the data does not name stay. Null data changes nothing.
        /// </summary>
        public void ImportData(ParameterSetData data)
        {
            if (data == null)
            {
                return;
            }

            foreach (var parameterData in data.Where(d => d != null))
            {
                var existing = Get(parameterData.Name);
                if (existing != null && existing.GetType() == ParameterTypeOf(parameterData))
                {
                    existing.ImportData(parameterData);
                    continue;
                }

                if (existing != null)
                {
                    RemoveParameters(parameterData.Name);
                }

                Add(CreateParameter(parameterData));
            }
        }

        /// <inheritdoc />
        public void SuspendEvents()
        {
            _eventsSuspended = true;
            _eventControlChanged.Invoke(this, true);
        }

        /// <inheritdoc />
        public void ResumeEvents()
        {
            _eventsSuspended = false;
            _eventControlChanged.Invoke(this, false);
        }

        internal void OnParameterChanged(IParameterBase parameter)
        {
            RaiseParametersChanged(new[] { parameter.Name });
        }

        /// <summary>
        /// Adds the parameter; a parameter of the same name must not be there yet.
        /// </summary>
        public TParameter Add<TParameter>(TParameter parameter) where TParameter : IParameterBase
        {
            lock (_parameters)
            {
                if (_parameters.Any(p => p.Name == parameter.Name))
                {
                    throw new InvalidOperationException($"Parameter '{parameter.Name}' already exists.");
                }

                _parameters.Add(parameter);
            }

            if (parameter is IParameterSetMember member)
            {
                member.ParentParameterSet = this;
            }

            RaiseParametersChanged(new[] { parameter.Name });
            return parameter;
        }

        private void RaiseParametersChanged(string[] names)
        {
            if (names.Length > 0 && !_eventsSuspended)
            {
                ParametersChanged?.Invoke(this, names);
                _parametersChanged.Invoke(this, names);
            }
        }

        private static IParameterBase CreateParameter(string name, Type valueType)
        {
            return (IParameterBase)Activator.CreateInstance(typeof(Parameter<>).MakeGenericType(valueType), name);
        }

        /// <summary>
        /// Engineering attribute data becomes an <see cref="EngineeringAttribute"/>, typed data a
        /// parameter of its type, untyped data a parameter without a value.
        /// </summary>
        private static IParameterBase CreateParameter(ParameterData data)
        {
            return (IParameterBase)Activator.CreateInstance(ParameterTypeOf(data), data);
        }

        private static Type ParameterTypeOf(ParameterData data)
        {
            if (data is EngineeringAttributeData)
            {
                return typeof(EngineeringAttribute);
            }

            for (var type = data.GetType(); type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ParameterData<>))
                {
                    return typeof(Parameter<>).MakeGenericType(type.GetGenericArguments());
                }
            }

            return typeof(Parameter<object>);
        }
    }
}
