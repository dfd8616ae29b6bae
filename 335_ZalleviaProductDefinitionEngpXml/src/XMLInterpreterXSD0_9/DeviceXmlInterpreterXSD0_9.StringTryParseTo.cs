/*
 * Converts one text value from the device description into a boxed value of the CLR type declared
 * by a data type definition, reporting success the TryParse way. The declared type picks the
 * branch. For integer types the number format chooses between hexadecimal and general parsing,
 * while bool and enum entries ignore it. Every numeric branch returns a boxed value of exactly the
 * declared type, even on failure, so a caller can unbox it without a conversion. Declared types
 * with no branch, such as string, yield null and false.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    /// <summary>
    /// Importer for a *.xml with firmware description (firmware *.zip) that was generated for software/firmware that !
    /// supports the device description format from Zallevia Motor Controller JALTANIX8 SDK !
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_9 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Parsing uses the invariant culture, so results do not depend on the machine's locale,
        /// and null text makes each TryParse branch report failure.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                // bool.TryParse accepts only the words true and false, in any letter case and with
                // surrounding white space, so "1" or "yes" fails and leaves false.
                var result = bool.TryParse(text, out bool boolValue);
                value = boolValue;
                return result;
            }

            if (type.Type == typeof(byte))
            {
                // HexNumber takes bare hex digits with no 0x prefix and no sign. A value beyond
                // the range, such as hex "1FF" for a byte, fails and leaves 0.
                var result = numberType == NumberType.Hexadecimal ? byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte byteValue) : byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out byteValue);
                value = byteValue;
                return result;
            }

            if (type.Type == typeof(sbyte))
            {
                // Hex text for a signed type is read as its two's-complement bit pattern, so "FF"
                // yields -1 here, the same value that "-1" gives in general mode.
                var result = numberType == NumberType.Hexadecimal ? sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out sbyte sbyteValue) : sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out sbyteValue);
                value = sbyteValue;
                return result;
            }

            if (type.Type == typeof(short))
            {
                var result = numberType == NumberType.Hexadecimal ? short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out short shortValue) : short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out shortValue);
                value = shortValue;
                return result;
            }

            if (type.Type == typeof(ushort))
            {
                var result = numberType == NumberType.Hexadecimal ? ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ushort ushortValue) : ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ushortValue);
                value = ushortValue;
                return result;
            }

            if (type.Type == typeof(int))
            {
                // NumberStyles.Any also admits the invariant group separator, so general text
                // "1,000" gives 1000.
                var result = numberType == NumberType.Hexadecimal ? int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int intValue) : int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out intValue);
                value = intValue;
                return result;
            }

            if (type.Type == typeof(uint))
            {
                // For unsigned types, general text such as "-1" is out of range, so it fails and
                // leaves 0.
                var result = numberType == NumberType.Hexadecimal ? uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint uintValue) : uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out uintValue);
                value = uintValue;
                return result;
            }

            if (type.Type == typeof(long))
            {
                var result = numberType == NumberType.Hexadecimal ? long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long longValue) : long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out longValue);
                value = longValue;
                return result;
            }

            if (type.Type == typeof(ulong))
            {
                var result = numberType == NumberType.Hexadecimal ? ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong ulongValue) : ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ulongValue);
                value = ulongValue;
                return result;
            }

            // float and double reject NumberStyles.HexNumber with an ArgumentException, so
            // hexadecimal floating text returns false here with a default value.
            if (type.Type == typeof(float))
            {
                // The initializer is required because the short-circuit && can skip TryParse,
                // which would otherwise leave floatValue unassigned. It also makes the hexadecimal
                // case return 0.
                float floatValue = 0;
                // NumberStyles.Any admits a decimal point and an exponent, so "1.5e2" gives 150.
                var result = numberType != NumberType.Hexadecimal && float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out floatValue);
                value = floatValue;
                return result;
            }

            if (type.Type == typeof(double))
            {
                double doubleValue = 0;
                var result = numberType != NumberType.Hexadecimal && double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue);
                value = doubleValue;
                return result;
            }

            // The entry is matched by its exact, case-sensitive name. An unknown name
            // returns false with a null value, and a duplicate name makes SingleOrDefault throw.
            if (type.Type == typeof(EnumEntry))
            {
                // A definition whose Type is EnumEntry but which does not implement
                // IEnumDataTypeDefinition falls through to the null, false result below.
                var jaltanixType = type as IEnumDataTypeDefinition;
                if (jaltanixType != null)
                {
                    value = jaltanixType.EnumEntries.SingleOrDefault(x => x.Name.Equals(text));
                    return value != null;
                }
            }

            value = null;
            return false;
        }
    }
}
