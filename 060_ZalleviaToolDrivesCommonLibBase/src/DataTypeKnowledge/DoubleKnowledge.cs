/*
 * Converts double values to and from text in a chosen culture, clamps infinities, renders hex and
 * reports the double range and default, all through IDataTypeKnowledge<double>. Each culture
 * argument falls back to the current culture and, for parsing and formatting, passes through
 * GetNonConflictingCultureInfoInNumberFormatInfo. ValueToString and AreValuesEqual both go through
 * ValueToFormattedString, so equality follows the displayed precision, not the raw bits.
 * ValueToStringShort skips the small-value widening.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class DoubleKnowledge : IDataTypeKnowledge<double>
    {
        /// <summary>
        /// Returns 0 for doubles and does not read the unit definition.
        /// </summary>
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            return 0;
        }

        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            return CommonDataTypeKnowledge.HasIllegalSignRegex(text,
                CommonDataTypeKnowledge.GetNumberWithMinusAndSeparatorRegex(ci));
        }

        /// <summary>
        /// Blank or whitespace text fails with 0. NumberStyles.Any accepts surrounding whitespace,
        /// a sign, group and decimal separators, an exponent, parentheses and a currency symbol, so
        /// with the invariant culture " 1,234.5e1 " yields 12345. Any failure also resets
        /// returnValue to 0.
        /// </summary>
        public bool TryParse(string text, ref double returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable dontUse = null, CultureInfo ci = null)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = 0;
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (double.TryParse(text, NumberStyles.Any, ci, out double returnValueTmp))
            {
                returnValue = returnValueTmp;
                return true;
            }

            returnValue = 0;
            return false;
        }

        /// <summary>
        /// The default format keeps at least two and at most seven decimals. In the invariant
        /// culture, 3 gives "3.00" and 1.23456789 gives "1.2345679".
        /// </summary>
        public string ValueToString(double value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            return ValueToFormattedString(value, selectedPhysicalUnitDefinition, allowExponent, getFullValue, ci, "#0.00#####");
        }

        public string ValueToFormattedString(double value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null, string formatString = "#0.00#####")
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            // Infinities become the finite extremes, so the custom formats below print digits
            // instead of an infinity symbol.
            if (double.IsPositiveInfinity(value))
            {
                value = double.MaxValue;
            }

            if (double.IsNegativeInfinity(value))
            {
                value = double.MinValue;
            }

            // The culture's default rendering is returned only when it already contains an
            // exponent, for example 1E-20. Otherwise formatting continues below.
            if (allowExponent)
            {
                var preResult = value.ToString(ci);
                if (preResult.ToUpper().Contains("E"))
                {
                    return preResult;
                }
            }

            // N99 gives fixed decimals with group separators. The separators are stripped before
            // ClearFloatingPointNumberInFragment runs.
            if (getFullValue)
            {
                return (value.ToString("N99", ci)).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty)
                    .ClearFloatingPointNumberInFragment(ci);
            }

            var valueSplit = (value.ToString("N99", ci)).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty)
                .ClearFloatingPointNumberInFragment(ci).Split(new[] {ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
            // Text with no decimal separator, or with a fraction made only of zeros, keeps the
            // plain format.
            if (valueSplit.Length < 2)
            {
                return value.ToString(formatString, ci);
            }

            if (valueSplit[1].All(x => x.Equals('0')))
            {
                return value.ToString(formatString, ci);
            }

            // The plain format is also kept for any character other than '0' in the integer part,
            // including a minus sign. Only non-negative values below 1 reach the widening below.
            if (valueSplit[0].Any(x => !x.Equals('0')))
            {
                return value.ToString(formatString, ci);
            }

            // One '#' is appended per leading zero in the fraction, so up to seven digits survive
            // after the first significant one. For 0.000012345 there are four leading zeros, the
            // format becomes #0.00######### and the result is 0.000012345 instead of 0.0000123. A
            // caller-supplied format is extended the same way.
            int number9FirstIndex = valueSplit[1].IndexOfAny(new[] {'1', '2', '3', '4', '5', '6', '7', '8', '9'});
            for (int i = -7; i < number9FirstIndex - 7; i++)
            {
                formatString += "#";
            }

            return value.ToString(formatString, ci);
        }

        /// <summary>
        /// Uses the same clamping and exponent check, then always the fixed two-to-seven-decimal
        /// format. Small values therefore lose digits: 0.000012345 gives 0.0000123.
        /// </summary>
        public string ValueToStringShort(double value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            if (double.IsPositiveInfinity(value))
            {
                value = double.MaxValue;
            }

            if (double.IsNegativeInfinity(value))
            {
                value = double.MinValue;
            }

            if (allowExponent)
            {
                var preResult = value.ToString(ci);
                if (preResult.ToUpper().Contains("E"))
                {
                    return preResult;
                }
            }

            return value.ToString("#0.00#####", ci);
        }

        /// <summary>
        /// The bytes are reversed, so on a little-endian host the most significant byte comes
        /// first: 1.0 gives 3FF0000000000000.
        /// </summary>
        public string ValueToHexString(double value)
        {
            return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null)
        {
            return CommonDataTypeKnowledge.ClearFloatingNumberText(value, ci);
        }

        public double GetTypeMinimumValue(IEnumerable dontUse = null)
        {
            return double.MinValue;
        }

        public double GetTypeMaximumValue(IEnumerable dontUse = null)
        {
            return double.MaxValue;
        }

        public double GetTypeDefaultValue(IEnumerable dontUse = null)
        {
            return 0;
        }

        /// <summary>
        /// The values are equal when both format identically in the invariant culture, so
        /// differences below the shown precision vanish. For example, 1.00000001 and 1.00000002
        /// both become "1.00".
        /// </summary>
        public bool AreValuesEqual(double value1, double value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            var et = CultureInfo.InvariantCulture;
            string val11 = ValueToString(value1, selectedPhysicalUnitDefinition, false, false, et);
            string val2 = ValueToString(value2, selectedPhysicalUnitDefinition, false, false, et);
            return Equals(val11, val2);
        }
    }
}
