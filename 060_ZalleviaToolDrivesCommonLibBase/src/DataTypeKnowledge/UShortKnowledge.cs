/*
 * Handles ushort values for parameters: it checks text for non-digit signs, parses and formats it
 * with the current or given culture after GetNonConflictingCultureInfoInNumberFormatInfo, renders
 * it as hex and supplies the type's limits. The physical unit arguments are accepted but never
 * read, so the values are unit-free.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Globalization;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class UShortKnowledge : IDataTypeKnowledge<ushort>
    {
        #region Methods

        /// <summary>
        /// Integers have no decimal separator position, so this is 0 for every unit.
        /// </summary>
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            return 0;
        }

        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            CultureInfo ci)
        {
            // The pattern matches only an empty string or ASCII digits, so signs, spaces and
            // separators fall outside it.
            return CommonDataTypeKnowledge.HasIllegalSignRegex(text, "^[0-9]*$");
        }

        public bool TryParse(string text, ref ushort returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                             System.Collections.IEnumerable dontUse = null, CultureInfo ci = null)
        {
            // Null, empty or whitespace text gives 0 and false.
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = 0;
                return false;
            }
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // NumberStyles.Integer accepts surrounding whitespace and a leading sign. A value such
            // as "70000" overflows and yields 0 and false.
            if (ushort.TryParse(text, NumberStyles.Integer, ci, out ushort tempValue))
            {
                returnValue = tempValue;
                return true;
            }

            returnValue = 0;
            return false;
        }

        public string ValueToString(ushort value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return value.ToString(ci);
        }

        public string ValueToStringShort(ushort value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false,
            CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return value.ToString(ci);
        }

        public string ValueToHexString(ushort value)
        {
            // The bytes are reversed and the dashes removed, giving four uppercase hex digits. On
            // a little-endian machine, 258 becomes bytes 02 01, which reversed gives 01 02 and so
            // "0102".
            var val = BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
            return val;
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
            CultureInfo ci = null)
        {
            return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
        }

        public ushort GetTypeMinimumValue(System.Collections.IEnumerable dontUse = null)
        {
            return ushort.MinValue;
        }

        public ushort GetTypeMaximumValue(System.Collections.IEnumerable dontUse = null)
        {
            return ushort.MaxValue;
        }

        public ushort GetTypeDefaultValue(System.Collections.IEnumerable dontUse = null)
        {
            return default;
        }

        public bool AreValuesEqual(ushort value1, ushort value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            return Equals(value1, value2);
        }

        #endregion Methods
    }
}
