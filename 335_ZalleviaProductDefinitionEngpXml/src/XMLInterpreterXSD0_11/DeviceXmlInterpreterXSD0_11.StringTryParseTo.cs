/*
 * Converts the text of a device description value into an object of the .NET type named by a data
 * type definition. The method tests the definition's Type against each supported type in turn.
 * Integer types are parsed as hexadecimal or as culture-invariant decimal, depending on the number
 * type. Floating-point types accept only decimal text. Enum types are resolved by matching an
 * entry name. Each branch stores its result in the out value and reports whether the parse
 * succeeded.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    using System;
    using System.Globalization;
    using System.Linq;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

    /// <summary>
    /// xml processor for device xsd version 0.11
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Type comparisons are exact, so the first branch whose Type equals type.Type decides the
        /// result. On a failed numeric parse, TryParse leaves the out variable at zero, so value
        /// holds a boxed zero of the requested type even when false is returned.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object? value)
        {
            if (type.Type == typeof(bool))
            {
                var success = bool.TryParse(text, out var resBool);
                value = resBool;
                return success;
            }

            if (type.Type == typeof(byte))
            {
                // HexNumber allows only hex digits and surrounding white space, so "FF" parses to
                // 255 while "0xFF" and "-1" fail. NumberStyles.Any with the invariant culture
                // accepts signs, white space and thousands separators, so "1,000" parses to 1000
                // for the wider integer types.
                var success = numberType == NumberType.Hexadecimal
                            ? byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resU8)
                            : byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resU8);
                value = resU8;
                return success;
            }

            if (type.Type == typeof(sbyte))
            {
                // Hex text is read as the raw bit pattern, so "FF" gives -1 for sbyte and "FFFF"
                // gives -1 for short.
                var success = numberType == NumberType.Hexadecimal
                            ? sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resI8)
                            : sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resI8);
                value = resI8;
                return success;
            }

            if (type.Type == typeof(short))
            {
                var success = numberType == NumberType.Hexadecimal
                            ? short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resI16)
                            : short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resI16);
                value = resI16;
                return success;
            }

            if (type.Type == typeof(ushort))
            {
                var success = numberType == NumberType.Hexadecimal
                            ? ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resU16)
                            : ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resU16);
                value = resU16;
                return success;
            }

            if (type.Type == typeof(int))
            {
                var success = numberType == NumberType.Hexadecimal
                            ? int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resI32)
                            : int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resI32);
                value = resI32;
                return success;
            }

            if (type.Type == typeof(uint))
            {
                var success = numberType == NumberType.Hexadecimal
                            ? uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resU32)
                            : uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resU32);
                value = resU32;
                return success;
            }

            if (type.Type == typeof(long))
            {
                var success = numberType == NumberType.Hexadecimal
                            ? long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resI64)
                            : long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resI64);
                value = resI64;
                return success;
            }

            if (type.Type == typeof(ulong))
            {
                var success = numberType == NumberType.Hexadecimal
                            ? ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var resU64)
                            : ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resU64);
                value = resU64;
                return success;
            }

            if (type.Type == typeof(float))
            {
                // float and double reject NumberStyles.HexNumber with an ArgumentException instead
                // of returning false, so a hexadecimal float value is reported as a failed parse.
                var resFloat = 0f;
                var success = numberType == NumberType.Hexadecimal
                            ? false
                            : float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resFloat);
                value = resFloat;
                return success;
            }

            if (type.Type == typeof(double))
            {
                var resDouble = 0d;
                var success = numberType == NumberType.Hexadecimal
                            ? false
                            : double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out resDouble);
                value = resDouble;
                return success;
            }

            if (type.Type == typeof(EnumEntry))
            {
                // Returns true whether or not an entry matches, so value is either the single
                // entry whose name equals the text or null. SingleOrDefault throws when two
                // entries have equal names.
                if (type is IEnumDataTypeDefinition enumDataType)
                {
                    value = enumDataType.EnumEntries.SingleOrDefault(x => x.Name.Equals((LocalizedString)text));
                    return true;
                }
            }

            // Reached for unsupported types, and for an EnumEntry type whose definition is not an
            // IEnumDataTypeDefinition.
            value = null;
            return false;
        }
    }
}
