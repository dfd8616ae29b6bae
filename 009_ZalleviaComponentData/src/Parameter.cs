using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// A named, typed value of a <see cref="ParameterSet"/>, with optional child parameters.
    /// </summary>
    public class Parameter<T> : IParameter<T>, IParameterSetMember
    {
        private T _value;
        private ParameterAttributes _attributes;
        private ParameterSet _children;

        public Parameter(string name)
        {
            Name = name;
        }

        public Parameter(string name, T value) : this(name)
        {
            _value = value;
        }

        /// <summary>
        /// Creates the parameter from its data.
        /// </summary>
        public Parameter(ParameterData data) : this(data.Name)
        {
            ImportData(data);
        }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        public IParameterSet ParentParameterSet { get; private set; }

        IParameterSet IParameterSetMember.ParentParameterSet
        {
            set => ParentParameterSet = value;
        }

        /// <inheritdoc />
        public string Name { get; private set; }

        /// <inheritdoc />
        public ParameterAttributes Attributes
        {
            get => _attributes;
            set => SetProperty(ref _attributes, value);
        }

        /// <inheritdoc />
        public T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        /// <inheritdoc />
        public bool HasChildren => _children != null && _children.Count > 0;

        /// <summary>
        /// The child parameters, created on first use.
        /// </summary>
        public IParameterSet Children => _children ?? (_children = new ParameterSet(this));

        /// <inheritdoc />
        public TValue GetValue<TValue>() => ConvertValue<TValue>(Value);

        /// <inheritdoc />
        public void SetValue<TValue>(TValue value) => Value = ConvertValue<T>(value);

        /// <inheritdoc />
        public virtual ParameterData ExportData()
        {
            return new ParameterData<T>(this);
        }

        /// <summary>
        /// Takes name, attributes, value and children of the data; the value of untyped data is read
        /// through its <see cref="ParameterData.GetValue{TValue}"/>.
        /// </summary>
        public virtual void ImportData(ParameterData data)
        {
            if (data == null)
            {
                return;
            }

            Name = data.Name;
            Attributes = data.Attributes;
            Value = data is ParameterData<T> typed ? typed.Value : data.GetValue<T>();
            if (data.Children != null)
            {
                Children.ImportData(data.Children);
            }
        }

        /// <summary>
        /// Stores the value and raises the change, unless the value equals the stored one.
        /// </summary>
        protected bool SetProperty<TField>(ref TField storage, TField value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TField>.Default.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            (ParentParameterSet as ParameterSet)?.OnParameterChanged(this);
            return true;
        }

        /// <summary>
        /// Converts a value to the asked type: as it is when it has that type, else through
        /// <see cref="Convert.ChangeType(object, Type, IFormatProvider)"/> (invariant culture; enums from
        /// their name or number).
        /// </summary>
        internal static TOut ConvertValue<TOut>(object value)
        {
            if (value is TOut typed)
            {
                return typed;
            }

            if (value == null)
            {
                return default(TOut);
            }

            var targetType = Nullable.GetUnderlyingType(typeof(TOut)) ?? typeof(TOut);
            if (targetType.IsEnum)
            {
                return (TOut)(value is string text ? Enum.Parse(targetType, text) : Enum.ToObject(targetType, value));
            }

            return (TOut)Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Lets a <see cref="ParameterSet"/> become the set of a parameter it adds.
    /// </summary>
    internal interface IParameterSetMember
    {
        IParameterSet ParentParameterSet { set; }
    }
}
