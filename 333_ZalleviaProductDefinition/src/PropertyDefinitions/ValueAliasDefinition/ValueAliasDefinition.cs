/*
 * Immutable alias that pairs a raw value with its runtime type, a localized name and an optional
 * physical unit, all set once in the constructor. Equality compares value, type and unit but
 * ignores the name, and the hash uses only value and type. Equals(object) forwards to the
 * interface-typed overload, which does the comparison.
 */
using System;
using System.Diagnostics;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ValueAliasDefinition
{
    [DebuggerDisplay("{nameof(ValueAliasDefinition)} {" + nameof(Value) + "}" +
                     " {" + nameof(PhysicalUnitDefinition) + ".Symbol}" +
                     ": {" + nameof(Name) + "} ({" + nameof(ValueType) + "})")]
    internal class ValueAliasDefinition : ObservableBase, IValueAliasDefinition
    {
        #region Construction and Destruction

        /// <summary>
        /// The constructor assigns its arguments as given, without checking them.
        /// </summary>
        public ValueAliasDefinition([NotNull] object? value, [NotNull] Type? valueType,
            [NotNull] LocalizedString? name, [NotNull] IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            Value = value;
            ValueType = valueType;
            Name = name;
            PhysicalUnitDefinition = physicalUnitDefinition;
        }

        #endregion

        #region Properties

        public object Value { get; }

        public Type ValueType { get; }

        public LocalizedString Name { get; }

        public IPhysicalUnitDefinition? PhysicalUnitDefinition { get; }

        #endregion


        #region Implementation of IEquatable<IPropertyDefinition>

        public bool Equals(IPropertyDefinition? other)
        {
            // For null or any other implementation, the casts give null, so the comparison fails
            // as long as Value is non-null. Two aliases that differ only in Name are treated as
            // equal.
            return Equals(((other as ValueAliasDefinition)?.Value), Value)
                   && ((other as ValueAliasDefinition)?.ValueType == ValueType)
                   && Equals(((other as ValueAliasDefinition)?.PhysicalUnitDefinition), PhysicalUnitDefinition);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as IValueAliasDefinition);
        }

        public override int GetHashCode()
        {
            // The hash leaves out the unit and the name, which still agrees with Equals, because
            // equal objects share Value and ValueType. For example, value 5 with two different
            // units gives the same hash, but the two objects are not equal.
            return HashCode.Combine(Value, ValueType);
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            // Only the name's DefaultValue is printed, and the unit is left out of this text.
            return $"{nameof(ValueAliasDefinition)}\n" +
                   $"{nameof(Name)} : {Name.DefaultValue}, " +
                   $"{nameof(Value)} : {Value}, " +
                   $"{nameof(ValueType)} : {ValueType}\n";
        }

        #endregion
    }
}
