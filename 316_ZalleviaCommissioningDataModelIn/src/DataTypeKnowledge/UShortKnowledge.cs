/*
 * Converts between text and ushort values for parameters of an unsigned 16-bit integer data type,
 * building on the unsigned-integer base behaviour. Parsing and formatting both resolve the culture
 * first and then route the text or value through the base class's conversion helpers. This class
 * adds range checks, byte-order handling for hex output and plain equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    public class UShortKnowledge : UnsignedIntegerBaseKnowledge<ushort>
    {
        public override bool TryParse(string text, ref ushort returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities = null, CultureInfo ci = null)
        {
            // returnValue is reset first, so every failed parse leaves 0 in it.
            returnValue = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // The attributes are materialised once because two helpers receive them.
            var propertyDefinitionAttributesList = propertyDefinitionAttributes?.ToList();

            text = BindableValueTextToRawValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList, possibilities, ci);


            // Parsing into BigInteger with NumberStyles.Integer accepts a leading sign and
            // surrounding white space without overflowing. Out-of-range input therefore reaches
            // the range checks below instead of failing in the parser.
            if (BigInteger.TryParse(text, NumberStyles.Integer, ci, out var bigIntegerValue))
            {
                bigIntegerValue = ProcessValueForDataModel(bigIntegerValue, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList);

                // Both bounds are checked because the explicit BigInteger-to-ushort cast throws
                // OverflowException for values it cannot hold. For example, a processed value of
                // 70000 would throw at the cast instead of returning false.
                if (bigIntegerValue < GetTypeMinimumValue())
                {
                    return false;
                }
                if (bigIntegerValue > GetTypeMaximumValue())
                {
                    return false;
                }
                returnValue = (ushort)bigIntegerValue;
                return true;
            }
            return false;
        }

        public override string ValueToString(ushort value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var propertyDefinitionAttributesList = propertyDefinitionAttributes?.ToList();

            // Formatting mirrors TryParse in reverse: the value is processed for display, written
            // as raw text in the resolved culture, then converted to bindable text with no
            // possibilities list.
            var resultValue = ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList);

            var rawValueText = resultValue.ToString(ci);
            return RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList, null, ci);
        }

        public override string ValueToStringShort(ushort value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, CultureInfo ci = null)
        {
            return ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, false, ci);
        }

        public override string ValueToHexString(ushort value)
        {
            // BitConverter returns bytes in machine order, and on a little-endian machine
            // reversing them puts the most significant byte first. For example, 0x1234 gives
            // {0x34, 0x12}, which is reversed to {0x12, 0x34}.
            return ByteArrayToHexString(BitConverter.GetBytes(value).Reverse().ToArray());
        }

        public override bool AreValuesEqual(ushort value1, ushort value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            // The unit and definition arguments are ignored, so two values are equal only when
            // their raw ushort values match.
            return value1.Equals(value2);
        }
    }
}
