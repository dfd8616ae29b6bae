/*
 * Converts float values to and from text in a chosen culture, clamps infinities, renders hex and
 * reports the float range and default through IDataTypeKnowledge<float>. Each culture argument
 * falls back to the current culture and, for parsing and formatting, passes through
 * GetNonConflictingCultureInfoInNumberFormatInfo. ValueToString widens its format for small
 * fractions and also drives AreValuesEqual, so equality follows the displayed precision.
 * ValueToStringShort always uses the fixed format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class FloatKnowledge : IDataTypeKnowledge<float>
    {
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
        /// Blank text fails with 0. NumberStyles.Any accepts surrounding whitespace, a sign, group
        /// and decimal separators, an exponent, parentheses and a currency symbol. Any failed parse
        /// also resets returnValue to 0.
        /// </summary>
        public bool TryParse(string text, ref float returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable dontUse = null, CultureInfo ci = null)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = 0;
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (float.TryParse(text, NumberStyles.Any, ci, out float returnValueTmp))
            {
                returnValue = returnValueTmp;
                return true;
            }

            returnValue = 0;
            return false;
        }

        public string ValueToString(float value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            // Infinities become the finite extremes, so the custom formats below print digits.
            if (float.IsPositiveInfinity(value))
            {
                value = float.MaxValue;
            }

            if (float.IsNegativeInfinity(value))
            {
                value = float.MinValue;
            }

            // The culture's default rendering is returned only when it already contains an
            // exponent. Otherwise formatting continues below.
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
            // Text with no separator, a zero fraction, or any integer-part character other than
            // '0' keeps the plain format. A minus sign counts as such a character, so only
            // non-negative values below 1 reach the widening.
            if (valueSplit.Length < 2)
            {
                return value.ToString("#0.00#####", ci);
            }

            if (valueSplit[1].All(x => x.Equals('0')))
            {
                return value.ToString("#0.00#####", ci);
            }

            if (valueSplit[0].Any(x => !x.Equals('0')))
            {
                return value.ToString("#0.00#####", ci);
            }

            // One '#' is added per leading zero in the fraction. For 0.00012 there are three, so
            // the format grows to ten decimals and up to seven digits stay after the first
            // significant one.
            int number9FirstIndex = valueSplit[1].IndexOfAny(new[] {'1', '2', '3', '4', '5', '6', '7', '8', '9'});
            string formatString = "0.00#####";
            for (int i = -7; i < number9FirstIndex - 7; i++)
            {
                formatString += "#";
            }

            return value.ToString(formatString, ci);
        }

        /// <summary>
        /// Applies the same clamping and exponent check, then the fixed two-to-seven-decimal format
        /// with no widening.
        /// </summary>
        public string ValueToStringShort(float value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            if (float.IsPositiveInfinity(value))
            {
                value = float.MaxValue;
            }

            if (float.IsNegativeInfinity(value))
            {
                value = float.MinValue;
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
        /// The four bytes are reversed, so on a little-endian host 1.0f gives 3F800000.
        /// </summary>
        public string ValueToHexString(float value)
        {
            return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null)
        {
            return CommonDataTypeKnowledge.ClearFloatingNumberText(value, ci);
        }

        public float GetTypeMinimumValue(IEnumerable dontUse = null)
        {
            return float.MinValue;
        }

        public float GetTypeMaximumValue(IEnumerable dontUse = null)
        {
            return float.MaxValue;
        }

        public float GetTypeDefaultValue(IEnumerable dontUse = null)
        {
            return 0;
        }

        /// <summary>
        /// The values are equal when their invariant-culture strings from ValueToString match. For
        /// example, 0.25f and the next float above it, about 0.25000003, both print "0.25".
        /// </summary>
        public bool AreValuesEqual(float value1, float value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            var et = CultureInfo.InvariantCulture;
            string val11 = ValueToString(value1, selectedPhysicalUnitDefinition, false, false, et);
            string val2 = ValueToString(value2, selectedPhysicalUnitDefinition, false, false, et);
            return Equals(val11, val2);
        }
    }
}
