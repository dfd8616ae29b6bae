/*
 * Typed parameter data that stores a value of T. Every write goes through the Value setter, which
 * rejects values whose runtime type is not serializable. GetValue and SetValue override the
 * untyped base so callers can read or write as another type. Both convert with Convert.ChangeType
 * and the invariant culture when the types differ.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ParameterData<T> : ParameterData
    {
        private T _value;

        public ParameterData()
        {
        }

        public ParameterData(string name, T value = default(T), IEnumerable<ParameterData> children = null)
            : base(name, children)
        {
            Value = value;
        }

        public ParameterData(IParameter<T> source) : base(source)
        {
            Value = source.Value;
        }

        public T Value
        {
            get => _value;
            set
            {
                // Throws InvalidOperationException when the value's runtime type, or its array
                // element type, is not serializable; for null the declared type T is checked.
                ParameterHelper.EnsureIsSupported(value);
                _value = value;
            }
        }

        /// <summary>
        /// The value as the asked type: as it is when it has that type, else converted (invariant
        /// culture).
        /// </summary>
        public override TValue GetValue<TValue>()
        {
            // Three cases in order: a value already of TValue is returned as is, null gives
            // default, and anything else is converted and throws if no conversion exists. Example:
            // Value 5 read as string gives "5".
            return _value is TValue value ? value : _value == null ? default(TValue) : (TValue)Convert.ChangeType(_value, typeof(TValue), System.Globalization.CultureInfo.InvariantCulture);
        }

        public override void SetValue<TValue>(TValue value)
        {
            // Mirrors GetValue, then assigns through Value so the supported-type check runs;
            // SetValue("7") on ParameterData<int> stores 7.
            Value = value is T typed ? typed : value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
