/*
 * Handles plain strings for the shared data-type contract, mostly as identity operations. Parsing,
 * formatting, text clearing and both bindable/raw conversions return their input unchanged and
 * ignore the unit, data-type and attribute arguments. Only the hex conversion transforms anything,
 * by encoding to UTF-8. The type limits are null and the default is an empty string, so callers
 * get no range to check for text.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;

    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.Interfaces.UnitConverter;

    public class TextKnowledge : IDataTypeKnowledge<string>
    {
        public bool HasIllegalSign(
            string text,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            System.Globalization.CultureInfo ci)
        {
            // No character is ever reported as illegal, whatever the text or culture.
            return false;
        }

        public bool TryParse(
            string text,
            ref string returnValue,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null,
            System.Globalization.CultureInfo ci = null)
        {
            // Parsing always succeeds, even for null or whitespace, which the numeric parsers
            // reject; the text is stored as given.
            returnValue = text;
            return true;
        }

        public string ValueToString(
            string value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            bool getFullValue = false,
            System.Globalization.CultureInfo ci = null)
        {
            return value;
        }

        public string ValueToStringShort(
            string value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            System.Globalization.CultureInfo ci = null)
        {
            return value;
        }

        public string ValueToHexString(string value)
        {
            // A null or empty string yields "00" rather than an empty hex string.
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "00";
            }

            // Each UTF-8 byte becomes two hex digits; BitConverter.ToString joins them with
            // hyphens, which are then removed. For example "AB" gives bytes 0x41 and 0x42, then
            // "41-42", then "4142".
            return BitConverter.ToString(Encoding.UTF8.GetBytes(value)).Replace("-", string.Empty);
        }

        public string ClearText(
            string text,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            System.Globalization.CultureInfo ci = null)
        {
            return text;
        }

        public string GetTypeMinimumValue(IEnumerable x = null)
        {
            // Null for both bounds means text has no minimum or maximum.
            return null;
        }

        public string GetTypeMaximumValue(IEnumerable x = null)
        {
            return null;
        }

        public string GetTypeDefaultValue(IEnumerable x = null, IDataTypeDefinition _2 = null)
        {
            // The default is an empty string, not null, so a fresh text value is usable without a
            // null check.
            return string.Empty;
        }

        public bool AreValuesEqual(
            string value1,
            string value2,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            // string equality here is ordinal and case-sensitive; two nulls count as equal and
            // null never equals a non-null string.
            return object.Equals(value1, value2);
        }

        public string BindableValueTextToRawValueText(
            string bindableValueText,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities,
            System.Globalization.CultureInfo ci = null)
        {
            return bindableValueText;
        }

        public string RawValueTextToBindableValueText(
            string rawValueText,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities,
            System.Globalization.CultureInfo ci = null)
        {
            return rawValueText;
        }
    }
}
