/*
 * Converts between user-entered text and 32-bit unsigned values, and also gives a hex form and an
 * equality test. Parsing resolves the culture and turns bindable text into raw text. It then
 * parses a signed BigInteger and applies data-model processing, and it range-checks before
 * narrowing to uint. Formatting applies user-interface processing, formats with the culture, then
 * turns raw text back into bindable text. ValueToStringShort only delegates with getFullValue set
 * to false.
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

    public class UIntKnowledge : UnsignedIntegerBaseKnowledge<uint>
    {
        public override bool TryParse(
            string text,
            ref uint returnValue,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null,
            System.Globalization.CultureInfo ci = null)
        {
            // Zero is set first, so every rejected input leaves returnValue at 0.
            returnValue = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            ci = ci ?? System.Globalization.CultureInfo.CurrentCulture;
            // The parse below uses this adjusted culture, so the text conversion and the number
            // parse read the same format.
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // The attributes are listed once and the same list is reused; null attributes stay
            // null.
            var l_attributes = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
            text = this.BindableValueTextToRawValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes, possibilities, ci);

            // NumberStyles.Integer accepts a leading minus, so "-5" parses as BigInteger -5. Only
            // processing and the minimum check can then turn it away.
            if (BigInteger.TryParse(text, System.Globalization.NumberStyles.Integer, ci, out var value))
            {
                // Limits are tested on the processed number, so a typed value within range can
                // still fail after processing, and the reverse can also happen.
                value = this.ProcessValueForDataModel(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes);

                if (value < this.GetTypeMinimumValue())
                {
                    return false;
                }

                if (value > this.GetTypeMaximumValue())
                {
                    return false;
                }

                // This cast throws for anything outside uint, so it depends on the limit checks
                // above having passed.
                returnValue = (uint)value;

                return true;
            }

            return false;
        }

        public override string ValueToString(
            uint value,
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
            // The uint converts implicitly to BigInteger for the shared processing helper.
            var stringFromValue = this.ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes);
            var result = stringFromValue.ToString(ci);
            result = this.RawValueTextToBindableValueText(result, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes, null, ci);

            return result;
        }

        public override string ValueToStringShort(
            uint value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            System.Globalization.CultureInfo ci = null)
        {
            return this.ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue: false, ci);
        }

        public override string ValueToHexString(uint value)
        {
            // The four host-order bytes are reversed; on a little-endian host 1 gives
            // {01,00,00,00}, reversed to {00,00,00,01}.
            return ByteArrayToHexString(BitConverter.GetBytes(value).Reverse().ToArray());
        }

        public override bool AreValuesEqual(
            uint value1,
            uint value2,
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
