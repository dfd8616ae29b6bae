/*
 * Converts int values to and from culture-formatted text, renders them as hex and reports the int
 * range and default through IDataTypeKnowledge<int>. Each culture argument falls back to the
 * current one and, for parsing and formatting, passes through
 * GetNonConflictingCultureInfoInNumberFormatInfo. Unlike the floating-point variants, the sign
 * check and text cleaning use integer-only helpers, and formatting ignores the exponent and
 * full-value flags.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class IntKnowledge : IDataTypeKnowledge<int>
    {
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            return 0;
        }

        /// <summary>
        /// Uses the pattern from GetNumberWithMinusRegex, not the one with a separator used for
        /// floating-point types.
        /// </summary>
        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            return CommonDataTypeKnowledge.HasIllegalSignRegex(text,
                CommonDataTypeKnowledge.GetNumberWithMinusRegex(ci));
        }

        /// <summary>
        /// NumberStyles.Integer allows only surrounding whitespace and a leading sign. So " -42 "
        /// parses, but "1,000", "1.5" and values outside the int range fail and leave 0.
        /// </summary>
        public bool TryParse(string text, ref int returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable dontUse = null, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = 0;
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (int.TryParse(text, NumberStyles.Integer, ci, out int returnValueTmp))
            {
                returnValue = returnValueTmp;
                return true;
            }

            returnValue = 0;
            return false;
        }

        /// <summary>
        /// Uses plain culture formatting with the culture's negative sign. Both string methods give
        /// the same result.
        /// </summary>
        public string ValueToString(int value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return value.ToString(ci);
        }

        public string ValueToStringShort(int value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return value.ToString(ci);
        }

        /// <summary>
        /// The four bytes are reversed, so on a little-endian host 255 gives 000000FF and -1 gives
        /// FFFFFFFF.
        /// </summary>
        public string ValueToHexString(int value)
        {
            return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null)
        {
            return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
        }

        public int GetTypeMinimumValue(IEnumerable dontUse = null)
        {
            return int.MinValue;
        }

        public int GetTypeMaximumValue(IEnumerable dontUse = null)
        {
            return int.MaxValue;
        }

        public int GetTypeDefaultValue(IEnumerable dontUse = null)
        {
            return 0;
        }

        /// <summary>
        /// Both values are boxed, and object.Equals compares them by value.
        /// </summary>
        public bool AreValuesEqual(int value1, int value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            return Equals(value1, value2);
        }
    }
}
