/*
 * Converts between user-entered text and 16-bit signed values, and also gives a hex form and an
 * equality test. TryParse first resolves the culture and turns the bindable text into raw text
 * with inherited helpers. It then parses into a BigInteger and applies data-model processing, and
 * it checks the type limits before narrowing to short. ValueToString runs the same route in
 * reverse: user-interface processing, then culture formatting, then raw-to-bindable text.
 * ValueToStringShort is only ValueToString with getFullValue forced to false.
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

    public class ShortKnowledge : SignedIntegerBaseKnowledge<short>
    {
        public override bool TryParse(
            string text,
            ref short returnValue,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null,
            System.Globalization.CultureInfo ci = null)
        {
            // Zero is assigned before any check, so every false return hands the caller 0 rather
            // than its old value.
            returnValue = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            ci = ci ?? System.Globalization.CultureInfo.CurrentCulture;
            // The adjusted culture is used both to convert the text and to parse it, so both steps
            // read separators the same way.
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // The attributes are enumerated once into a list, so both helper calls see the same
            // snapshot; a null sequence stays null.
            var l_attributes = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
            text = this.BindableValueTextToRawValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes, possibilities, ci);

            // A BigInteger accepts values beyond short, such as "40000", so rejection is left to
            // the limit checks rather than to a parse overflow. NumberStyles.Integer permits
            // surrounding whitespace and a leading sign but no group or decimal separators.
            if (BigInteger.TryParse(text, System.Globalization.NumberStyles.Integer, ci, out var value))
            {
                // Processing runs before the limit checks, so the bounds apply to the processed
                // number, not to the typed one.
                value = this.ProcessValueForDataModel(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes);

                if (value < this.GetTypeMinimumValue())
                {
                    return false;
                }

                if (value > this.GetTypeMaximumValue())
                {
                    return false;
                }

                // The explicit BigInteger-to-short cast throws OverflowException for values
                // outside short, so the two checks above must hold first.
                returnValue = (short)value;

                return true;
            }

            return false;
        }

        public override string ValueToString(
            short value,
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
            // The short is widened to BigInteger so it passes through the same processing helper
            // used when parsing.
            var stringFromValue = this.ProcessValueForUserInterface((BigInteger)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes);
            var result = stringFromValue.ToString(ci);
            result = this.RawValueTextToBindableValueText(result, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, l_attributes, null, ci);

            return result;
        }

        public override string ValueToStringShort(
            short value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            System.Globalization.CultureInfo ci = null)
        {
            return this.ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue: false, ci);
        }

        public override string ValueToHexString(short value)
        {
            // BitConverter returns bytes in host order, and reversing gives big-endian on a
            // little-endian host: 0x1234 becomes {0x34,0x12}, reversed to {0x12,0x34}.
            return ByteArrayToHexString(BitConverter.GetBytes(value).Reverse().ToArray());
        }

        public override bool AreValuesEqual(
            short value1,
            short value2,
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
