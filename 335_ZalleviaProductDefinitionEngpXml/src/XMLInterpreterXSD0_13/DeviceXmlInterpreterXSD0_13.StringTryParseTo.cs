/*
 * Converts a text value from the device description into a typed, boxed object that matches a data
 * type definition. The runtime Type of the definition selects how the text is parsed. Integer
 * types honour the hexadecimal flag by switching number styles, floating types refuse hexadecimal,
 * and enum entries are matched by their default name. Every branch sets the out value and returns
 * whether parsing succeeded. Invariant culture is used throughout, so results do not depend on the
 * machine's locale.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        /// <summary>
        /// The checks compare for exact Type equality and the first match returns. A type that is
        /// not listed, such as string, reaches the end and yields null and false. On a failed
        /// numeric or bool parse the out value is the boxed default, for example 0 or false, not
        /// null, so callers must test the return value rather than the value.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                // The numberType is ignored here. bool.TryParse accepts "true" or "False" in any
                // case, but "1" fails and leaves false.
                var success = bool.TryParse(text, out var boolResult);
                value = boolResult;
                return success;
            }
            if (type.Type == typeof(byte))
            {
                // HexNumber allows only hex digits and surrounding whitespace, with no sign or
                // "0x" prefix, so "FF" gives 255 and "0xFF" fails. NumberStyles.Any allows a sign,
                // group separators, a decimal point and an exponent, so "2.0" gives 2 but "2.5"
                // fails and "300" overflows to false.
                var success = numberType == NumberType.Hexadecimal
                        ? byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var byteResult)
                        : byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out byteResult);
                // The result is assigned even when parsing failed, which yields a boxed 0.
                value = byteResult;
                return success;
            }
            if (type.Type == typeof(sbyte))
            {
                // For signed types, hex text is read as a two's complement bit pattern, so "FF"
                // gives -1 and "80" gives -128. The short, int and long branches behave the same
                // way; "FFFF" as short is also -1.
                var success = numberType == NumberType.Hexadecimal
                        ? sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var sbyteResult)
                        : sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out sbyteResult);
                value = sbyteResult;
                return success;
            }
            if (type.Type == typeof(short))
            {
                var success = numberType == NumberType.Hexadecimal
                         ? short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var shortResult)
                         : short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out shortResult);
                value = shortResult;
                return success;
            }
            if (type.Type == typeof(ushort))
            {
                // Decimal text with a minus sign, such as "-1", fails for the unsigned types
                // because it is out of range.
                var success = numberType == NumberType.Hexadecimal
                         ? ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var ushortResult)
                         : ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ushortResult);
                value = ushortResult;
                return success;
            }
            if (type.Type == typeof(int))
            {
                var success = numberType == NumberType.Hexadecimal
                         ? int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var intResult)
                         : int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out intResult);
                value = intResult;
                return success;
            }
            if (type.Type == typeof(uint))
            {
                var success = numberType == NumberType.Hexadecimal
                         ? uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var uintResult)
                         : uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out uintResult);
                value = uintResult;
                return success;
            }
            if (type.Type == typeof(long))
            {
                var success = numberType == NumberType.Hexadecimal
                         ? long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var longResult)
                         : long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out longResult);
                value = longResult;
                return success;
            }
            if (type.Type == typeof(ulong))
            {
                var success = numberType == NumberType.Hexadecimal
                         ? ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var ulongResult)
                         : ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ulongResult);
                value = ulongResult;
                return success;
            }
            if (type.Type == typeof(float))
            {
                // NumberStyles.HexNumber is not accepted by float or double TryParse and throws an
                // ArgumentException, so hexadecimal text is reported as a failed parse here.
                float floatResult = 0;
                // The local is initialised because the short-circuit can skip TryParse, and the
                // out value must still be definitely assigned. With NumberStyles.Any, "1e3" parses
                // to 1000 and "1,5" parses to 15, because the comma is the invariant group
                // separator.
                var success = numberType != NumberType.Hexadecimal
                         && float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out floatResult);
                value = floatResult;
                return success;
            }
            if (type.Type == typeof(double))
            {
                double doubleResult = 0;
                // Hexadecimal input returns false with a value of 0 without calling TryParse.
                var success = numberType != NumberType.Hexadecimal
                         && double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleResult);
                value = doubleResult;
                return success;
            }
            if (type.Type == typeof(EnumEntry))
            {
                // If the Type is EnumEntry but the definition does not implement
                // IEnumDataTypeDefinition, the method falls through to null and false.
                if (type is IEnumDataTypeDefinition enumDataTypeDefinition)
                {
                    // SingleOrDefault throws when more than one entry has the same default name,
                    // and yields null when none matches; an unknown name is reported as a failed
                    // parse with a null entry.
                    var enumEntry = enumDataTypeDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(text));
                    value = enumEntry;
                    return enumEntry != null;
                }
            }
            // This is reached for any unsupported Type and for enum definitions that are missing
            // their entry interface.
            value = null;
            return false;
        }
    }
}
