/*
 * Converts between user-facing decimal text and the integer text of a value stored with an implied
 * number of decimal places, called point shifting here. Both conversions first ask
 * GetPointShifting for the place count and leave the text alone when that count is zero. Going to
 * integer text pads the fraction with zeros, trims and rounds extra digits through
 * RemoveOversizeText and AddCarry, then drops the separator. Going back pads with leading zeros
 * and puts the separator back in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
    // ReSharper disable once CheckNamespace
namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    public static class DataModelCommonValueKnowledge
    {
        /// <summary>
        /// Turns decimal text into integer text with exactly pointShifting implied decimals. With
        /// two places and '.' as separator, "1.5" is padded to "1.50" and becomes "150", and
        /// "1.234" is rounded to "1.23" and becomes "123". Text without a separator, such as "7",
        /// reaches the final replace as it is.
        /// </summary>
        public static string CovertBindableValueTextToRawIntegerValueText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci)
        {
            // The attributes are materialized once here and the same list is handed to both
            // GetPointShifting and RemoveOversizeText.
            var list = propertyDefinitionAttributes?.ToList();
            var pointShifting = GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list);

            // Zero places means the stored integer equals the displayed number, so the text passes
            // through untouched and RemoveOversizeText is skipped.
            if (pointShifting == 0)
            {
                return text;
            }

            if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
            {
                var splitText = text.Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

                if (splitText.Length > 1)
                {
                    // Zeros go onto both the split fraction, which drives the loop, and the full
                    // text, which is what is returned. With two places, "1.5" becomes "1.50".
                    while (splitText[1].Length < pointShifting)
                    {
                        splitText[1] += 0.ToString();
                        text += 0.ToString();
                    }
                }

                // Without this rounding step, "1.234" with two places would lose its separator as
                // "1234", ten times too large.
                text = RemoveOversizeText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list, ci.NumberFormat);
            }

            return text.ReplaceEx(ci.NumberFormat.NumberDecimalSeparator, string.Empty);
        }

        /// <summary>
        /// Reverse of the conversion above. With two places, "12345" becomes "123.45" and "-5"
        /// becomes "-0.05" before the result goes through ClearFloatingNumberText.
        /// </summary>
        public static string ConvertRawIntegerValueTextBindableValueText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci)
        {
            var negative = false;
            var list = propertyDefinitionAttributes?.ToList();
            var pointShifting = GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list);

            if (pointShifting == 0)
            {
                return text;
            }
            // The sign is set aside so that the zero padding and the separator position count
            // digits only; it is put back in front at the end.
            if (text.StartsWith(ci.NumberFormat.NegativeSign))
            {
                negative = true;
                text = text.Substring(ci.NumberFormat.NegativeSign.Length);
            }

            // Padding until the text is longer than the place count leaves at least one digit
            // before the separator. With two places, "5" becomes "005" and then "0.05".
            while (text.Length <= pointShifting)
                text = 0 + text;

            text = text.Insert(text.Length - (int)pointShifting, ci.NumberFormat.NumberDecimalSeparator);
            if (negative)
            {
                text = ci.NumberFormat.NegativeSign + text;
            }
            text = CommonValueKnowledge.ClearFloatingNumberText(text, ci);

            return text;
        }

        /// <summary>
        /// A unit that carries its own separator places takes precedence over the converter.
        /// Without a converter the count is zero, which the callers treat as no shifting.
        /// </summary>
        public static uint GetPointShifting(IUnitConverter unitConverter, IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            if (physicalUnitDefinition is CustomSeparatorPlacesPhysicalUnitDefinition definition)
            {
                return definition.SeparatorPlaces;
            }

            return unitConverter?.GetPointShiftingFor(physicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes) ?? 0;
        }

        public static string RemoveOversizeText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, NumberFormatInfo ni)
        {
            ni = ni ?? CultureInfo.CurrentCulture.NumberFormat;
            ni = ni.GetNonConflictingNumberFormatInfo();
            var list = propertyDefinitionAttributes?.ToList();
            var splittedValue = text?.Split(new[] { ni.NumberDecimalSeparator }, StringSplitOptions.None);

            // Only a fraction longer than the place count is changed. Null text, text without a
            // separator and short fractions come back unchanged.
            if (splittedValue?.Length > 1 && splittedValue[1].Length > GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list))
            {
                // Takes the last kept digit together with every dropped one. For "1.234" and two
                // places this is "34", which is read as 3.4 and rounds to 3; Math.Round rounds
                // exact halves to even.
                string remainingDecimals = splittedValue[1].Substring((int)GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list) - 1);
                var roundedUp = false;

                if (double.TryParse(remainingDecimals.Insert(1, ni.NumberDecimalSeparator), NumberStyles.Any, ni, out double overSizedDecimals))
                {
                    var rounded = (uint)Math.Round(overSizedDecimals);
                    // A rounded value of 10 means a kept 9 rounded up, so it becomes 0 and a carry
                    // goes into the digits before it. For example, "1.996" keeps "1.9", the carry
                    // makes it "2.0", and the result is "2.00".
                    roundedUp = rounded == 10;
                    remainingDecimals = (rounded % 10).ToString(NumberFormatInfo.InvariantInfo);
                }

                var keptText = splittedValue[0] + ni.NumberDecimalSeparator + splittedValue[1].Substring(0, (int)GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list) - 1);
                text = (roundedUp ? AddCarry(keptText, ni) : keptText) + remainingDecimals;
            }

            return text;
        }

        /// <summary>
        /// Adds one to the rightmost digit, skipping the separator and the sign, and turns the 9s
        /// it passes into 0s. If every digit was 9, a leading 1 is inserted after any negative
        /// sign, so "9.9" becomes "10.0".
        /// </summary>
        private static string AddCarry(string text, NumberFormatInfo ni)
        {
            var chars = text.ToCharArray();
            for (var i = chars.Length - 1; i >= 0; i--)
            {
                if (chars[i] < '0' || chars[i] > '9')
                    continue;
                if (chars[i] != '9')
                {
                    chars[i]++;
                    return new string(chars);
                }
                chars[i] = '0';
            }

            return new string(chars).Insert(text.StartsWith(ni.NegativeSign) ? ni.NegativeSign.Length : 0, "1");
        }
    }
}
