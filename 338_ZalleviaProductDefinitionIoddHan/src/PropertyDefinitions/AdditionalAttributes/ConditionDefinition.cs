/*
 * Holds one condition as three get-only values: a parameter address, the value expected there and
 * that value's type. ToString prints all three on one line after the type name.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.Addresses;


namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ConditionDefinition
    {
        /// <summary>
        /// All three arguments are stored as given. None is checked for null, and conditionValue is
        /// not checked against conditionValueType.
        /// </summary>
        public ConditionDefinition(IParameterAddress address, object conditionValue, Type conditionValueType)
        {
            Address = address;
            ConditionValue = conditionValue;
            ConditionValueType = conditionValueType;
        }

        public IParameterAddress Address { get; }

        public object ConditionValue { get; }

        public Type ConditionValueType { get; }

        /// <inheritdoc />
        public override string ToString() => $"{nameof(ConditionDefinition)}\n" +
                                             $"{nameof(Address)} : {Address}, " +
                                             $"{nameof(ConditionValue)} : {ConditionValue}, " +
                                             $"{nameof(ConditionValueType)} : {ConditionValueType}\n";
    }
}
