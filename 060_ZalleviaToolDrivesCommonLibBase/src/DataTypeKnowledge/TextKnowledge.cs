/*
 * Treats string values as their own text: parsing, formatting and clearing hand the input back
 * unchanged, no sign is ever illegal, and there is no separator place. Only the hex form
 * transforms the value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class TextKnowledge : IDataTypeKnowledge<string>
    {
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition) => 0;

        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci)
            => false;

        public bool TryParse(string text, ref string returnValue,
                             PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                             IEnumerable dontUse = null, CultureInfo ci = null)
        {
            // Always succeeds, even for null text, which becomes a null value.
            returnValue = text;
            return true;
        }

        public string ValueToString(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                                    bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
            => value;

        public string ValueToStringShort(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                                         bool allowExponent = false, CultureInfo ci = null)
            => value;

        public string ValueToHexString(string value)
        {
            // Null and empty input both give "00" rather than an empty string.
            if (value == null || string.IsNullOrEmpty(value))
                return "00";

            // Encodes as UTF-8 and prints each byte as two uppercase hex digits, so "Ab" gives
            // "4162" and "é" gives "C3A9".
            return BitConverter.ToString(Encoding.UTF8.GetBytes(value)).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                                CultureInfo ci = null)
            => value;

        /// <summary>
        /// Strings have no range, so the minimum and maximum are null while the default is the
        /// empty string.
        /// </summary>
        public string GetTypeMinimumValue(IEnumerable dontUse = null) => null;
        public string GetTypeMaximumValue(IEnumerable dontUse = null) => null;
        public string GetTypeDefaultValue(IEnumerable dontUse = null) => string.Empty;

        /// <summary>
        /// Object.Equals compares strings ordinally and case-sensitively, and two nulls count as
        /// equal.
        /// </summary>
        public bool AreValuesEqual(string value1, string value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
            => Equals(value1, value2);
    }
}
