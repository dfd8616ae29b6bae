/*
 * Supplies parsing, formatting and range information for bool values through the
 * IDataTypeKnowledge<bool> contract. Text is read with bool.TryParse and written with
 * bool.ToString, so the culture and physical unit arguments are accepted but play no part in the
 * result. No separator places are reported and no character is ever flagged as illegal, so input
 * checks for bool always pass before parsing.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class BoolKnowledge : IDataTypeKnowledge<bool>
    {
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            return 0;
        }

        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            CultureInfo ci)
        {
            return false;
        }

        /// <summary>
        /// Null, whitespace and any text that bool.TryParse rejects all set returnValue to false
        /// and return false, so a caller must check the return value to tell a parsed false from a
        /// failure.
        /// </summary>
        public bool TryParse(string text, ref bool returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IEnumerable dontUse = null, CultureInfo ci = null)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = false;
                return false;
            }

            // bool.TryParse ignores case and surrounding whitespace, so " TRUE " parses to true,
            // while "1" or "yes" fail.
            if (bool.TryParse(text, out var result))
            {
                returnValue = result;
                return true;
            }

            returnValue = false;
            return false;
        }

        public string ValueToString(bool value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            bool dontUse = false, bool getFullValue = false, CultureInfo ci = null)
        {
            return value.ToString();
        }

        public string ValueToStringShort(bool value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            bool allowExponent = false, CultureInfo ci = null)
        {
            return value.ToString();
        }

        /// <summary>
        /// BitConverter.GetBytes on a bool gives a single byte, so true becomes "01" and false
        /// becomes "00".
        /// </summary>
        public string ValueToHexString(bool value)
        {
            return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            CultureInfo ci = null)
        {
            return value;
        }

        /// <summary>
        /// The range follows the ordering in which false sorts before true, so false is the minimum
        /// and true is the maximum.
        /// </summary>
        public bool GetTypeMinimumValue(IEnumerable dontUse = null)
        {
            return false;
        }

        public bool GetTypeMaximumValue(IEnumerable dontUse = null)
        {
            return true;
        }

        public bool GetTypeDefaultValue(IEnumerable dontUse = null)
        {
            return false;
        }

        public bool AreValuesEqual(bool value1, bool value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            return value1.Equals(value2);
        }
    }
}
