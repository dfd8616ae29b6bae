/*
 * Parses, formats and compares UTC timestamps held as UtcDateTimeStamp. Parsing passes the text
 * through the identity text conversion, then DateTime.TryParse in the given or current culture,
 * treating the text as UTC, and hands the tick count to the unit converter for the data model
 * side. Formatting runs the other way: the converter adjusts the stamp for the user interface
 * before it is printed as a DateTime in that culture. The illegal-sign check is just a failed
 * parse, and text clearing and both text conversions return their input unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    public class DateTimeKnowledge : IDataTypeKnowledge<UtcDateTimeStamp>
    {
        /// <summary>
        /// Text counts as illegal exactly when TryParse rejects it, so null, whitespace and
        /// unparsable dates all report true; no possibilities are passed along.
        /// </summary>
        public bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
        {
            var value = default(UtcDateTimeStamp);
            return !TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, null, ci);
        }

        public bool TryParse(string text, ref UtcDateTimeStamp returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities = null, CultureInfo ci = null)
        {
            // The output is reset first so that every false return leaves the default stamp
            // behind.
            returnValue = default(UtcDateTimeStamp);

            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            // ValueToString makes the same GetNonConflictingCultureInfoInNumberFormatInfo call, so
            // parsing and formatting work with the same adjusted culture.
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var propertyDefinitionAttributesList = propertyDefinitionAttributes?.ToList();
            text = BindableValueTextToRawValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList, possibilities, ci);

            // AssumeUniversal reads text with no zone as UTC, and AdjustToUniversal converts text
            // that carries an offset, so a time written with +02:00 is stored two hours earlier.
            // The resulting ticks are therefore UTC ticks.
            if (!DateTime.TryParse(text, ci, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var dateTime))
            {
                return false;
            }

            // Without a unit converter the parsed stamp is used as it is.
            returnValue = (UtcDateTimeStamp)(unitConverter?.ProcessValueForDataModel((UtcDateTimeStamp)dateTime.Ticks, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList) ?? (UtcDateTimeStamp)dateTime.Ticks);

            return true;
        }

        public string ValueToString(UtcDateTimeStamp value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var propertyDefinitionAttributesList = propertyDefinitionAttributes?.ToList();
            // Without a unit converter the value is formatted as it is.
            var convertedValue = unitConverter?.ProcessValueForUserInterface(value, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList) ?? value;
            // The stamp's Value is cast to long ticks and printed with the culture's general date
            // and time pattern; the DateTime built here is not marked as UTC.
            string text = new DateTime((long)convertedValue.Value).ToString(ci);
            text = RawValueTextToBindableValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList, null, ci);
            return text;
        }
        public string ValueToStringShort(UtcDateTimeStamp value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, CultureInfo ci = null)
        {
            return ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, false, ci);
        }
        public string ValueToHexString(UtcDateTimeStamp value)
        {
            // The eight bytes of the stamp as a long are reversed, so on a little-endian platform
            // the most significant byte comes first. BitConverter.ToString writes uppercase pairs
            // joined by dashes; removing the dashes leaves 16 hex digits.
            return BitConverter.ToString(BitConverter.GetBytes((long)value).Reverse().ToArray()).Replace("-", string.Empty);
        }
        public string ClearText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
        {
            return text;
        }

        /// <summary>
        /// The range spans the whole unsigned 64-bit stamp, from 0 up to ulong.MaxValue, whatever
        /// possibilities are passed in.
        /// </summary>
        public UtcDateTimeStamp GetTypeMinimumValue(IEnumerable possibilities)
        {
            return new UtcDateTimeStamp(0ul);
        }
        public UtcDateTimeStamp GetTypeMaximumValue(IEnumerable possibilities)
        {
            return new UtcDateTimeStamp(ulong.MaxValue);
        }
        public UtcDateTimeStamp GetTypeDefaultValue(IEnumerable possibilities, IDataTypeDefinition dataTypeDefinition)
        {
            return default(UtcDateTimeStamp);
        }

        /// <summary>
        /// The static object.Equals boxes both stamps and defers to UtcDateTimeStamp's own Equals;
        /// the converter, unit and attributes take no part in the comparison.
        /// </summary>
        public bool AreValuesEqual(UtcDateTimeStamp value1, UtcDateTimeStamp value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            return Equals(value1, value2);
        }
        /// <summary>
        /// Timestamps need no separator or unit rewriting, so both text conversions return their
        /// input as it is, which keeps TryParse and ValueToString working on the same text form.
        /// </summary>
        public string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
        {
            return bindableValueText;
        }
        public string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
        {
            return rawValueText;
        }
    }
}
