/*
 * Handles enumeration values for a property framework: it picks entries out of a supplied
 * collection, turns them into text and back, compares them and encodes them as hex. Text is
 * matched first against an entry's Index and then against its Name.DefaultValue, and the two
 * text-conversion methods translate between those two forms. Hex output comes from GetBytes, which
 * sizes the Index by its parent's ByteCount and IsSigned. Every method that takes possibilities
 * treats them as EnumEntry items, so a mismatched element throws on cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;


namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    public class EnumEntryKnowledge : IDataTypeKnowledge<EnumEntry>
    {
        public bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, System.Globalization.CultureInfo ci)
        {
            return false;
        }

        /// <summary>
        /// Index text wins over names, so with text "2" an entry whose Index is 2 is chosen even if
        /// another entry is named "2". SingleOrDefault throws if two entries share the matching
        /// index text or name. With null possibilities the result is default and false.
        /// </summary>
        public bool TryParse(string text, ref EnumEntry returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, System.Globalization.CultureInfo ci = null)
        {
            if (possibilities != null)
            {
                // The possibilities are materialized once because the list may be searched twice,
                // once by index and once by name.
                var possibilityList = possibilities.Cast<object>().ToList();
                returnValue =  possibilityList.Cast<EnumEntry>().SingleOrDefault(x => Equals(x.Index.ToString(), text));
                if (returnValue is null)
                    returnValue = possibilityList.Cast<EnumEntry>().SingleOrDefault(x => Equals(x.Name.DefaultValue, text));
                return returnValue is not null;
            }

            returnValue = default;
            return false;
        }


        public string ValueToString(EnumEntry value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false, System.Globalization.CultureInfo ci = null)
        {
            // A null entry yields null rather than throwing.
            return value?.Name.DefaultValue;
        }

        public string ValueToStringShort(EnumEntry value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, System.Globalization.CultureInfo ci = null)
        {
            // A null culture falls back to the current culture, which is then adjusted before
            // EnumEntry.ToString runs under it as the thread culture for the scope of the using
            // block.
            ci = ci ?? System.Globalization.CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            using (new InterimThreadCultureChanger(ci))
            {
                return value?.ToString();
            }
        }

        public string ValueToHexString(EnumEntry value)
        {
            // GetBytes gives the platform's BitConverter byte order, and that order is reversed
            // before hex formatting. For example, unsigned ByteCount 2 and Index 258 gives 02-01
            // on a little-endian machine, which becomes "0102". An entry that yields no bytes
            // gives an empty string.
            return BitConverter.ToString(GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }

        public string ClearText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, System.Globalization.CultureInfo ci = null)
        {
            return text;
        }

        public EnumEntry GetTypeMinimumValue(IEnumerable possibilities)
        {
            if (possibilities != null)
            {
                var list = possibilities.Cast<EnumEntry>().ToList();
                // At least one element has to exist - and this element has to be the minimum
                if (list.Any() is false) return null;

                // When several entries share the lowest Index, the first one in collection order
                // is returned. An empty or null collection gives null.
                BigInteger minIndex = list.Min(x => x.Index);

                return list.FirstOrDefault(x => x.Index == minIndex);
            }
            return null;
        }

        public EnumEntry GetTypeMaximumValue(IEnumerable possibilities)
        {
            if (possibilities != null)
            {
                var list = possibilities.Cast<EnumEntry>().ToList();
                // At least one element has to exist - and this element has to be the maximum
                if (list.Any() is false) return null;

                // Ties for the highest Index resolve to the first entry in collection order.
                BigInteger maxIndex = list.Max(x => x.Index);

                return list.FirstOrDefault(x => x.Index == maxIndex);
            }
            return null;
        }

        public EnumEntry GetTypeDefaultValue(IEnumerable possibilities, IDataTypeDefinition _ = null)
        {
            // The default is the first entry in collection order, not the one with the lowest
            // Index, and it is null for an empty or null collection.
            return possibilities?.Cast<EnumEntry>().FirstOrDefault();
        }

        public bool AreValuesEqual(EnumEntry value1, EnumEntry value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            // Only Index is compared, so entries with different names but equal indices count as
            // equal. Two null entries are also equal.
            return Equals(value1?.Index, value2?.Index);
        }

        public string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, System.Globalization.CultureInfo ci = null)
        {
            // This maps a displayed name to its index text, so an entry "Off" with Index 0 gives
            // "0". Text that matches no name, or null possibilities, passes through unchanged.
            return (possibilities?.Cast<EnumEntry>().SingleOrDefault(x => Equals(x.Name.DefaultValue, bindableValueText))?.Index.ToString()) ?? bindableValueText;
        }

        public string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, System.Globalization.CultureInfo ci = null)
        {
            // This is the inverse of the name-to-index mapping. The null-conditional on x lets
            // null elements in possibilities be skipped instead of throwing.
            return (possibilities?.Cast<EnumEntry>().SingleOrDefault(x => Equals(x?.Index.ToString(), rawValueText))?.Name.DefaultValue) ?? rawValueText;
        }

        protected internal byte[] GetBytes(EnumEntry value)
        {
            // An entry with no parent or a zero ByteCount has no encoding and yields an empty
            // array.
            if (value?.Parent == null || value.Parent.ByteCount == 0)
            {
                return Array.Empty<byte>();
            }
            try
            {
                if (value.Parent.IsSigned)
                {
                    // ByteCount is rounded up to the next width of 1, 2, 4 or 8, so a ByteCount of
                    // 3 is encoded as 4 bytes. Above 8 no branch matches, and the empty array at
                    // the end is returned.
                    if (value.Parent.ByteCount <= 1)
                    {
                        // Casting through sbyte keeps negative indices as two's complement, so
                        // Index -1 becomes 0xFF.
                        return new[] { (byte)(sbyte)value.Index };
                    }
                    if (value.Parent.ByteCount <= 2)
                    {
                        return BitConverter.GetBytes((Int16)value.Index);
                    }
                    if (value.Parent.ByteCount <= 4)
                    {
                        return BitConverter.GetBytes((Int32)value.Index);
                    }
                    if (value.Parent.ByteCount <= 8)
                    {
                        return BitConverter.GetBytes((Int64)value.Index);
                    }
                }
                else
                {
                    if (value.Parent.ByteCount <= 1)
                    {
                        // Explicit BigInteger casts throw OverflowException when the Index does
                        // not fit, for example Index 300 in one unsigned byte.
                        return new[] { (byte)value.Index };
                    }
                    if (value.Parent.ByteCount <= 2)
                    {
                        return BitConverter.GetBytes((UInt16)value.Index);
                    }
                    if (value.Parent.ByteCount <= 4)
                    {
                        return BitConverter.GetBytes((UInt32)value.Index);
                    }
                    if (value.Parent.ByteCount <= 8)
                    {
                        return BitConverter.GetBytes((UInt64)value.Index);
                    }
                }
            }
            catch (Exception exc)
            {
                // Overflow is caught here, and only its message is printed before the empty array
                // below is returned.
                Console.WriteLine(exc.Message);
            }

            return Array.Empty<byte>();
        }
    }
}
