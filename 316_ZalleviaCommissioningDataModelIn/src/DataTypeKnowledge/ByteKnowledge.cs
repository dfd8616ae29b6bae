using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    /// <summary>
    /// Byte knowledge that parses through BigInteger, so out-of-range text is rejected instead of
    /// wrapping around.
    /// </summary>
    public class ByteKnowledge : UnsignedIntegerBaseKnowledge<byte>
    {
        /// <summary>
        /// Parses the text to integer and returns the bool value of the operation.
        /// </summary>
        /// <param name="text">The text to parse.</param>
        /// <param name="returnValue">The output value result.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="possibilities">The possibilities.</param>
        /// <param name="ci">The culture info.</param>
        /// <returns>
        /// The bool value of the operation.
        /// </returns>
        public override bool TryParse(string text, ref byte returnValue, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null, CultureInfo ci = null)
        {
            // Set first so every failure path leaves 0.
            returnValue = 0;

            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;

            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // A copy of the attributes is made once, so the same list is shared by all later
            // calls.
            var pDAs = propertyDefinitionAttributes != null ? new List<IPropertyDefinitionAttribute>(propertyDefinitionAttributes) : (List<IPropertyDefinitionAttribute>)null;

            // Display text becomes raw integer text before parsing.
            text = BindableValueTextToRawValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, pDAs, possibilities, ci);

            // Parsing into BigInteger means "300" still parses and is then rejected by the range
            // checks, rather than overflowing.
            if (BigInteger.TryParse(text, NumberStyles.Integer, ci, out var result))
            {
                // The display value is mapped to its stored value before the range check, so the
                // limits apply to what is stored.
                result = ProcessValueForDataModel(result, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, pDAs);

                // Range is the byte type's own range from the base class, not the limits of the
                // data type definition.
                if (result < GetTypeMinimumValue(null))
                {
                    return false;
                }

                if (result > GetTypeMaximumValue(null))
                {
                    return false;
                }

                // The checks above keep the cast in range, so it never truncates.
                returnValue = (byte)result;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts the value to a string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="allowExponent">if set to <c>true</c> [allow exponent].</param>
        /// <param name="ci">The culture info.</param>
        /// <param name="getFullValue">if set to <c>true</c> no reduction will be made</param>
        /// <returns>
        /// string value
        /// </returns>
        public override string ValueToString(byte value, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false,
            bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;

            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var pDAs = propertyDefinitionAttributes != null ? new List<IPropertyDefinitionAttribute>(propertyDefinitionAttributes) : (List<IPropertyDefinitionAttribute>)null;

            // The value is widened to BigInteger for UI processing, printed with the culture, then
            // turned into bindable text.
            return DataModelCommonValueKnowledge.ConvertRawIntegerValueTextBindableValueText(
                ProcessValueForUserInterface((BigInteger)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, pDAs).ToString(ci), unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, pDAs, ci);
        }

        /// <summary>
        /// Converts the value to a string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="allowExponent">if set to <c>true</c> [allow exponent].</param>
        /// <param name="ci">The culture info.</param>
        /// <returns>
        /// string value
        /// </returns>
        public override string ValueToStringShort(byte value, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false, CultureInfo ci = null)
        {
            // getFullValue is always false here.
            return ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition,
                propertyDefinitionAttributes, allowExponent, false, ci);
        }

        /// <summary>
        /// Converts the value to a string containing the value as hexadecimal, but not containing any particular style-info.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override string ValueToHexString(byte value)
        {
            // The single byte is handed to the base helper as a one-element array.
            return ByteArrayToHexString(new[] { value });
        }

        /// <summary>
        /// Determines whether the specified value1 is equal to value2.
        /// </summary>
        /// <param name="value1">The value1.</param>
        /// <param name="value2">The value2.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <returns>
        /// bool value.
        /// </returns>
        public override bool AreValuesEqual(byte value1, byte value2, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            // Plain value equality; units and attributes are ignored.
            return Equals(value1, value2);
        }
    }
}
