/*
 * Maps EnumEntry values to and from text by their XmlName. A caller-supplied sequence of EnumEntry
 * objects serves as the set of legal values for parsing and for the minimum, maximum and default.
 * Without that sequence these lookups yield null or false. Text needs no cleaning and never fails
 * the sign check.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class EnumEntryKnowledge : IDataTypeKnowledge<EnumEntry>
    {
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            return 0;
        }

        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci)
        {
            return false;
        }

        /// <summary>
        /// XmlName is matched with case-sensitive ordinal comparison. More than one match makes
        /// SingleOrDefault throw. No match, or null possibilities, gives null and false.
        /// </summary>
        public bool TryParse(string text, ref EnumEntry returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable possibilities, CultureInfo ci = null)
        {
            if (possibilities != null)
            {
                returnValue = possibilities.Cast<EnumEntry>().SingleOrDefault(x => x.XmlName.Equals(text));
                return returnValue != null;
            }

            returnValue = null;
            return false;
        }

        public string ValueToString(EnumEntry value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            return value?.XmlName;
        }

        /// <summary>
        /// The current thread's culture is switched only while value.ToString runs. Dispose
        /// restores it even if ToString throws.
        /// </summary>
        public string ValueToStringShort(EnumEntry value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            using (new InterimThreadCultureChanger(ci))
            {
                return value?.ToString();
            }
        }

        /// <summary>
        /// A null value yields a single zero byte, "00". Otherwise the four Index bytes are
        /// reversed, so on a little-endian host Index 5 gives 00000005.
        /// </summary>
        public string ValueToHexString(EnumEntry value)
        {
            int? indexValue = value?.Index;
            byte[] bytes = new byte[1];
            if (indexValue != null)
            {
                bytes = BitConverter.GetBytes(indexValue.Value).Reverse().ToArray();
            }

            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null)
        {
            return value;
        }

        /// <summary>
        /// Picks the first entry holding the smallest Index. An empty sequence makes Min throw
        /// InvalidOperationException.
        /// </summary>
        public EnumEntry GetTypeMinimumValue(IEnumerable possibilities)
        {
            if (possibilities != null)
            {
                var x = possibilities.Cast<EnumEntry>();
                int xMin = x.Min(x1 => x1.Index);
                return x.FirstOrDefault(a => a.Index == xMin);
            }

            return null;
        }

        /// <summary>
        /// Mirrors the minimum: picks the first entry holding the largest Index, and an empty
        /// sequence throws as well.
        /// </summary>
        public EnumEntry GetTypeMaximumValue(IEnumerable possibilities)
        {
            if (possibilities != null)
            {
                var x = possibilities.Cast<EnumEntry>();
                int xMax = x.Max(x1 => x1.Index);
                return x.FirstOrDefault(a => a.Index == xMax);
            }

            return null;
        }

        /// <summary>
        /// Returns the first entry in sequence order, or null when the sequence is null or empty.
        /// </summary>
        public EnumEntry GetTypeDefaultValue(IEnumerable possibilities)
        {
            var x = possibilities?.Cast<EnumEntry>();
            return x?.FirstOrDefault();
        }

        /// <summary>
        /// Static object.Equals returns true for two nulls and false if only one is null; otherwise
        /// it calls value1.Equals(value2).
        /// </summary>
        public bool AreValuesEqual(EnumEntry value1, EnumEntry value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            return Equals(value1, value2);
        }
    }
}
