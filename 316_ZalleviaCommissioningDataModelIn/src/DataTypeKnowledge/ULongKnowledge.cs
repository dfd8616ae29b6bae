/*
 * Converts between user-entered text and 64-bit unsigned values, and also gives a hex form and an
 * equality test. Parsing resolves the culture and changes bindable text into raw text. It then
 * reads a BigInteger and applies data-model processing, and it checks the type bounds before
 * casting to ulong. Formatting reverses these steps: user-interface processing, culture
 * formatting, then raw-to-bindable text. The short form only calls the full formatter with
 * getFullValue false.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Numerics;

    using Zallevia.Commissioning.Common.Extensions;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.Interfaces.UnitConverter;

    public class ULongKnowledge : UnsignedIntegerBaseKnowledge<ulong>
    {
        public override bool TryParse(
            string text,
            ref ulong returnValue,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null,
            System.Globalization.CultureInfo ci = null)
        {
            // Every false return leaves returnValue at 0 because it is cleared before anything is
            // checked.
            returnValue = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            ci = ci ?? System.Globalization.CultureInfo.CurrentCulture;
            // The same adjusted culture governs the text conversion and the parse, keeping
            // separators consistent.
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // The attributes are materialised once for both helper calls; null passes through as
            // null.
            var l_attributes = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
            text = this.BindableValueTextToRawValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes, possibilities, ci);

            // Going through BigInteger lets "18446744073709551616", one above ulong's maximum,
            // parse without overflow. It is then turned away only if it lies outside the type
            // limits.
            if (BigInteger.TryParse(text, System.Globalization.NumberStyles.Integer, ci, out var value))
            {
                // Processing comes before the bounds test, so the limits judge the processed
                // number.
                value = this.ProcessValueForDataModel(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes);

                if (value < this.GetTypeMinimumValue())
                {
                    return false;
                }

                if (value > this.GetTypeMaximumValue())
                {
                    return false;
                }

                // The BigInteger-to-ulong cast throws OverflowException outside ulong, so both
                // checks must pass first.
                returnValue = (ulong)value;

                return true;
            }

            return false;
        }

        public override string ValueToString(
            ulong value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            bool getFullValue = false,
            System.Globalization.CultureInfo ci = null)
        {
            ci = ci ?? System.Globalization.CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var l_attributes = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
            // The ulong converts implicitly to BigInteger for the shared processing step.
            var stringFromValue = this.ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes);
            var result = stringFromValue.ToString(ci);
            result = this.RawValueTextToBindableValueText(result, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes, null, ci);

            return result;
        }

        public override string ValueToStringShort(
            ulong value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            System.Globalization.CultureInfo ci = null)
        {
            return this.ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue: false, ci);
        }

        public override string ValueToHexString(ulong value)
        {
            // Eight host-order bytes are reversed; on a little-endian host 0x0102 gives
            // {02,01,00,00,00,00,00,00}, reversed so that 01 and 02 come last.
            return ByteArrayToHexString(BitConverter.GetBytes(value).Reverse().ToArray());
        }

        public override bool AreValuesEqual(
            ulong value1,
            ulong value2,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            // NOTE: we just need to compare both ints and thus do not need anything more than equals
            return object.Equals(value1, value2);
        }
    }
}
