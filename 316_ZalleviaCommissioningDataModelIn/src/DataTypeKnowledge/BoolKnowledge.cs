/*
 * Converts boolean values between text and typed form and supplies their hex form, type limits and
 * equality, to fit the IDataTypeKnowledge<bool> contract. The unit converter, unit definition,
 * data type definition and attribute parameters are accepted but never read. Parsing goes only
 * through bool.TryParse, so only the words true and false pass, in any letter case and with
 * surrounding whitespace. Formatting always yields "True" or "False". ClearText and the
 * bindable/raw text conversions return their input unchanged, so a caller can chain them before
 * TryParse without altering the text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    public class BoolKnowledge : IDataTypeKnowledge<bool>
    {
        /// <summary>
        /// Always answers false, so no text is rejected at this stage and only TryParse decides
        /// whether the text is usable.
        /// </summary>
        public bool HasIllegalSign(string text, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci)
        {
            return false;
        }

        public bool TryParse(string text, ref bool returnValue, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null, CultureInfo ci = null)
        {
            // Null, empty and whitespace-only text fail before parsing and leave returnValue as
            // false rather than its previous value.
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = false;
                    
                return false;
            }

            // bool.TryParse accepts " TRUE " or "false", but rejects "1", "0", "yes" and localized
            // words; the culture argument plays no part.
            if (bool.TryParse(text, out var result))
            {
                returnValue = result;

                return true;
            }

            // Any text that fails to parse also resets returnValue to false, so the caller never
            // keeps a stale value after a false result.
            returnValue = false;

            return false;
        }

        public string ValueToString(bool value, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false,
            bool getFullValue = false, CultureInfo ci = null)
        {
            // A null culture falls back to the current culture before the extension call, so that
            // call never receives null.
            ci = ci ?? CultureInfo.CurrentCulture;

            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // bool.ToString ignores the format provider, so the result is "True" or "False"
            // whatever culture was chosen above.
            return value.ToString(ci);
        }

        public string ValueToStringShort(bool value, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false,
            CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;

            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            return value.ToString(ci);
        }

        /// <summary>
        /// For example true becomes the one-byte array {0x01} and then "01", and false becomes
        /// "00".
        /// </summary>
        public string ValueToHexString(bool value)
        {
            // GetBytes returns a single byte for a bool, so Reverse and the removal of "-" leave
            // that one byte unchanged.
            return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }


        public string ClearText(string text, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
        {
            // Text is returned untouched; trimming is left to bool.TryParse.
            return text;
        }

        /// <summary>
        /// The argument is ignored; the limit comes entirely from MinimumValueHelper for bool.
        /// </summary>
        public bool GetTypeMinimumValue(IEnumerable x = null)
        {
            return MinimumValueHelper.GetMinimumValueOf<bool>();
        }

        public bool GetTypeMaximumValue(IEnumerable x = null)
        {
            return MaximumValueHelper.GetMaximumValueOf<bool>();
        }

        /// <summary>
        /// Both arguments are ignored; the default comes from DefaultValueHelper for bool.
        /// </summary>
        public bool GetTypeDefaultValue(IEnumerable x = null, IDataTypeDefinition _2 = null)
        {
            return DefaultValueHelper.GetDefaultValueOf<bool>();
        }

        public bool AreValuesEqual(bool value1, bool value2, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            // Static object.Equals boxes both values and compares them by value, so true equals
            // true and false equals false; unit parameters have no effect.
            return Equals(value1, value2);
        }

        /// <summary>
        /// Boolean text has no bindable form distinct from its raw form, so the text passes through
        /// unchanged in both directions.
        /// </summary>
        public string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable legalPossibilities,
            CultureInfo ci = null)
        {
            return bindableValueText;
        }

        public string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable legalPossibilities,
            CultureInfo ci = null)
        {
            return rawValueText;
        }
    }
}
