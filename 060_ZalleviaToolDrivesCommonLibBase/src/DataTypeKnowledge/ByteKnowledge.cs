/*
 * Handles byte values for the IDataTypeKnowledge contract: checking typed text against a
 * digits-only pattern, parsing and formatting with a culture, producing hex and normalizing text.
 * Parsing and formatting both fall back to the current culture when none is given, and both pass
 * it through GetNonConflictingCultureInfoInNumberFormatInfo first, so text is read with the same
 * number format it is written with. No separator places are reported and the range is 0 to 255.
 */
using System;
using System.Collections;
using System.Globalization;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class ByteKnowledge : IDataTypeKnowledge<byte>
    {
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            return 0;
        }

        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            CultureInfo ci)
        {
            // NumberRegex accepts only digits, so a minus sign, a separator or a space inside the
            // text counts as illegal, while null or whitespace text is never reported because
            // HasIllegalSignRegex returns false for it early.
            return CommonDataTypeKnowledge.HasIllegalSignRegex(text, CommonDataTypeKnowledge.NumberRegex);
        }

        public bool TryParse(string text, ref byte returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IEnumerable dontUse = null, CultureInfo ci = null)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = 0;
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so " 42 "
            // gives 42, while "256" or "-1" lie outside the byte range and end in the failure path
            // below.
            if (byte.TryParse(text, NumberStyles.Integer, ci, out var result))
            {
                returnValue = result;
                return true;
            }

            // Every failure leaves returnValue at 0, which is also a valid byte, so only the
            // return value marks the failure.
            returnValue = 0;
            return false;
        }

        public string ValueToString(byte value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return value.ToString(ci);
        }

        public string ValueToStringShort(byte value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            bool allowExponent = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return value.ToString(ci);
        }

        public string ValueToHexString(byte value)
        {
            // One byte always gives two upper-case hex digits, for example 10 gives "0A" and 255
            // gives "FF".
            return BitConverter.ToString(new[] {value}).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            CultureInfo ci = null)
        {
            // Uses the shared integral cleanup, so with a comma separator "007,00" becomes "7".
            return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
        }

        public byte GetTypeMinimumValue(IEnumerable dontUse = null)
        {
            return 0;
        }

        public byte GetTypeMaximumValue(IEnumerable dontUse = null)
        {
            return byte.MaxValue;
        }

        public byte GetTypeDefaultValue(IEnumerable dontUse = null)
        {
            return 0;
        }

        public bool AreValuesEqual(byte value1, byte value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            return value1.Equals(value2);
        }
    }
}
