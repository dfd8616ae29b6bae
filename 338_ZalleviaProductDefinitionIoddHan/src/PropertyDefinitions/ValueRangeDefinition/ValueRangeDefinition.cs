using System;
using System.ComponentModel;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ValueRangeDefinition
{
    public class ValueRangeDefinition : ObservableBase, IPropertyDefinition
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="ValueRangeDefinition"/> class.
        /// </summary>
        /// <param name="lowerValue">The lower bound of the value range definition.</param>
        /// <param name="upperValue">The upper bund of the value range definition.</param>
        /// <param name="valueType">The value type of the value range definition.</param>
        public ValueRangeDefinition(object lowerValue, object upperValue, Type valueType, LocalizedString name)
        {
            LowerValue = lowerValue;
            UpperValue = upperValue;
            ValueType = valueType;
            Name = name;
        }

        #endregion

        #region Public Properties.

        /// <summary>
        /// Gets the lower bound of the value range definition.
        /// </summary>
        public object LowerValue { get; }

        /// <summary>
        /// Gets the upper bound of the value range definition.
        /// </summary>
        public object UpperValue { get; }

        /// <summary>
        /// Gets the value type of the value range definition.
        /// </summary>
        public Type ValueType { get; }

        public LocalizedString Name { get; }

        #endregion

        #region IEquatable<IPropertyDefinition>, IEquatable<object>

        public bool Equals(IPropertyDefinition other)
        {
            return Equals((other as ValueRangeDefinition)?.LowerValue, LowerValue) &&
                   Equals((other as ValueRangeDefinition)?.UpperValue, UpperValue) &&
                   Equals((other as ValueRangeDefinition)?.Name, Name) &&
                   (other as ValueRangeDefinition)?.ValueType == ValueType;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ValueRangeDefinition);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(LowerValue, UpperValue, Name, ValueType);
        }

        public override String ToString()
        {
            return String.Format("{0}\n{1} : {2}, {3} : {4}, {5} : {6}, {7} : {8}\n", "ValueRangeDefinition", "Name", Name.DefaultValue, "LowerValue", LowerValue, "UpperValue", UpperValue,
                "ValueType", ValueType);
        }

        #endregion
    }
}
