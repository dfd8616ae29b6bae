using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// Typed parameter; every value set, including through the constructors, is checked to be
    /// serializable.
    /// </summary>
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
                // Throws InvalidOperationException for a type that is not serializable, and the
                // old value is kept.
                ParameterHelper.EnsureIsSupported(value);
                _value = value;
            }
        }
    }
}
