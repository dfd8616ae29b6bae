/*
 * Converts between sbyte values (-128 to 127) and text with no decimal places, whatever the unit.
 * Parsing and formatting run on a culture normalized by the NumberFormatInfo extensions so that
 * the negative sign is "-". The hex output shows the raw byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class SByteKnowledge : IDataTypeKnowledge<sbyte>
    {
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            return 0;
        }

        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                                   CultureInfo ci)
        {
            // Builds the pattern from the caller's culture as given, without normalizing it.
            ci = ci ?? CultureInfo.CurrentCulture;
            return text.HasIllegalSignRegex(CommonDataTypeKnowledge.GetNumberWithMinusRegex(ci));
        }

        public bool TryParse(string text, ref sbyte returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                             IEnumerable dontUse = null, CultureInfo ci = null)
        {
            // Null, empty or whitespace text fails, and the ref value is reset to 0.
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = (sbyte)0;
                return false;
            }

            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            sbyte temp;

            // NumberStyles.Integer allows only surrounding white space and a leading sign;
            // out-of-range text such as "200" fails and sets 0.
            if (sbyte.TryParse(text, NumberStyles.Integer, ci, out temp))
            {
                returnValue = temp;
                return true;
            }

            returnValue = (sbyte)0;
            return false;
        }

        public string ValueToString(sbyte value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                                    bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            // The unit is ignored, so both string methods give the same plain digits, for example
            // "-5".
            return value.ToString(ci);
        }

        public string ValueToStringShort(sbyte value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                                         bool allowExponent = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return value.ToString(ci);
        }

        public string ValueToHexString(sbyte value)
        {
            // Under the default unchecked arithmetic, the cast keeps the two's-complement bits, so
            // -1 gives "FF" and -128 gives "80".
            return BitConverter.ToString(new byte[] { (byte)value }).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                                CultureInfo ci = null)
        {
            // ci is passed on as given, including null.
            return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
        }

        public sbyte GetTypeMinimumValue(IEnumerable dontUse = null) => sbyte.MinValue;
        public sbyte GetTypeMaximumValue(IEnumerable dontUse = null) => sbyte.MaxValue;
        public sbyte GetTypeDefaultValue(IEnumerable dontUse = null) => 0;

        /// <summary>
        /// Equals compares the two boxed values by value.
        /// </summary>
        public bool AreValuesEqual(sbyte value1, sbyte value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
            => Equals(value1, value2);
    }
}
