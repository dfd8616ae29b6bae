/*
 * Converts a text value from the device XML into a typed value chosen by the data type definition:
 * booleans, the eight integer types, float, double and enumeration entries. Each branch compares
 * the definition's Type exactly, parses with the invariant culture, stores the result in the
 * dynamic out value and returns the parser's success flag. The number type switches integer
 * parsing between bare hexadecimal digits and the permissive NumberStyles.Any, while the
 * floating-point types accept only the non-hexadecimal form. A type matched by no branch yields
 * null and false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Xml.Schema;
using System.Xml.Serialization;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Properties;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Tries to parse the given string to an instance of the data type.
        /// </summary>
        /// <param name="type">The data type to parse to.</param>
        /// <param name="text">The string that should be parsed.</param>
        /// <param name="numberType">Type of the number.</param>
        /// <param name="value">The parsed value.</param>
        /// <returns><c>true</c> if the string was parsed successfully. <c>false</c> otherwise.</returns>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out dynamic value)
        {
            // Types are compared for exact equality, so a definition whose Type is a nullable type
            // such as bool? matches no branch and falls through to the final null result.
            if (type.Type == typeof(bool))
            {
                bool boolValue;
                // bool.TryParse accepts "true" or "false" in any casing with surrounding white
                // space; on failure boolValue is false, so value holds false even when false is
                // returned.
                var result = bool.TryParse(text, out boolValue);
                value = boolValue;
                return result;
            }

            if (type.Type == typeof(byte))
            {
                byte byteValue;
                // HexNumber accepts bare hex digits without a 0x prefix, so "FF" gives 255 while
                // "0xFF" fails; NumberStyles.Any allows signs, thousands separators, exponents and
                // a decimal point, so "1.0" parses as 1 but "1.5" fails because its fraction is
                // not zero.
                var result = numberType == NumberType.Hexadecimal
                    ? byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byteValue)
                    : byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out byteValue);
                // On a failed parse the out variable is 0, so callers must check the return value
                // rather than the value.
                value = byteValue;
                return result;
            }

            if (type.Type == typeof(sbyte))
            {
                sbyte sbyteValue;
                // Hexadecimal text for signed types is read as two's complement of the type's
                // width, so "FF" gives -1 here and "80" gives -128 rather than failing.
                var result = numberType == NumberType.Hexadecimal
                    ? sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out sbyteValue)
                    : sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out sbyteValue);
                value = sbyteValue;
                return result;
            }

            if (type.Type == typeof(short))
            {
                short shortValue;
                // For example "7FFF" in hexadecimal mode gives 32767 and "8000" gives -32768,
                // while the decimal text "32768" fails as out of range.
                var result = numberType == NumberType.Hexadecimal
                    ? short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out shortValue)
                    : short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out shortValue);
                value = shortValue;
                return result;
            }

            if (type.Type == typeof(ushort))
            {
                ushort ushortValue;
                var result = numberType == NumberType.Hexadecimal
                    ? ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ushortValue)
                    : ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ushortValue);
                value = ushortValue;
                return result;
            }

            if (type.Type == typeof(int))
            {
                int intValue;
                var result = numberType == NumberType.Hexadecimal
                    ? int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out intValue)
                    : int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out intValue);
                value = intValue;
                return result;
            }

            if (type.Type == typeof(uint))
            {
                uint uintValue;
                var result = numberType == NumberType.Hexadecimal
                    ? uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uintValue)
                    : uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out uintValue);
                value = uintValue;
                return result;
            }     

            if (type.Type == typeof(long))
            {
                long longValue;
                var result = numberType == NumberType.Hexadecimal
                    ? long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out longValue)
                    : long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out longValue);
                value = longValue;
                return result;
            }

            if (type.Type == typeof(ulong))
            {
                ulong ulongValue;
                // Hexadecimal text longer than 16 digits overflows and returns false, as does a
                // negative decimal value such as "-1" for this unsigned type.
                var result = numberType == NumberType.Hexadecimal
                    ? ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulongValue)
                    : ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ulongValue);
                value = ulongValue;
                return result;
            }

            if (type.Type == typeof(float))
            {
                // floatValue is initialised because the short-circuit && skips TryParse in
                // hexadecimal mode, which would otherwise leave it unassigned; value is then 0.
                float floatValue = 0;
                // float and double reject NumberStyles.HexNumber with an ArgumentException, so a
                // hexadecimal float or double is not parsed and returns false.
                var result = numberType != NumberType.Hexadecimal
                    && float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out floatValue);
                value = floatValue;
                return result;
            }

            if (type.Type == typeof(double))
            {
                double doubleValue = 0;
                // With NumberStyles.Any the invariant comma is a thousands separator, so "1,5"
                // parses as 15 and "1.5e3" as 1500.
                var result = numberType != NumberType.Hexadecimal
                    && double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue);
                value = doubleValue;
                return result;
            }

            // Enumeration entries are matched by the exact, case-sensitive default name. If no
            // entry matches, value is null and the method returns false. SingleOrDefault
            // throws if two entries share the same default name.
            if (type.Type == typeof(EnumEntry) && type is IEnumDataTypeDefinition enumDefinition)
            {
                var enumEntry = enumDefinition.EnumEntries.SingleOrDefault(x =>
                    x.Name.DefaultValue.Equals(text));
                value = enumEntry;
                return enumEntry != null;
            }
            // Reached for any type without a branch, including an EnumEntry type whose definition
            // does not implement IEnumDataTypeDefinition.
            value = null;
            return false;
        }
    }
}
