/*
 * Converts a text value from the device XML into a boxed value of the CLR type given by a data
 * type definition, in TryParse style. The type is checked by exact equality against bool, the
 * eight integer types, float, double and EnumEntry, and the first match returns. Integers are read
 * either as hex digits or as general invariant-culture numbers, floating point only in the general
 * form, and enum entries by their default name. Any other type yields null and false.
 */
using System.Globalization;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
    {
        /// <summary>
        /// On a failed parse of a supported type, value is still set to the boxed zero of that
        /// type, not null, so callers must check the return. A nullable type such as int? is not
        /// equal to typeof(int) and falls through to null and false.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                var result = bool.TryParse(text, out bool temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(byte))
            {
                // HexNumber takes bare hex digits with no sign or 0x prefix, so FF gives 255 and
                // 0xFF fails. NumberStyles.Any also allows a sign, thousands separators, an
                // exponent and a decimal point with a zero fraction, so 2.0 parses while 2.5 and
                // the out-of-range 256 fail.
                var result = numberType == NumberType.Hexadecimal
                    ? byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte temp)
                    : byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(sbyte))
            {
                // Hex text is read as the two's complement bit pattern of the type, so FF gives -1
                // and 80 gives -128; the wider signed types below follow the same rule.
                var result = numberType == NumberType.Hexadecimal
                    ? sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out sbyte temp)
                    : sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(short))
            {
                var result = numberType == NumberType.Hexadecimal
                    ? short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out short temp)
                    : short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(ushort))
            {
                var result = numberType == NumberType.Hexadecimal
                    ? ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ushort temp)
                    : ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(int))
            {
                var result = numberType == NumberType.Hexadecimal
                    ? int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int temp)
                    : int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);

                value = temp;
                return result;
            }
            if (type.Type == typeof(uint))
            {
                var result = numberType == NumberType.Hexadecimal
                    ? uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint temp)
                    : uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);

                value = temp;
                return result;
            }
            if (type.Type == typeof(long))
            {
                var result = numberType == NumberType.Hexadecimal
                    ? long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long temp)
                    : long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);

                value = temp;
                return result;
            }
            if (type.Type == typeof(ulong))
            {
                var result = numberType == NumberType.Hexadecimal
                    ? ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong temp)
                    : ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);

                value = temp;
                return result;
            }
            if (type.Type == typeof(float))
            {
                // Floating point types reject NumberStyles.HexNumber with an ArgumentException
                // instead of returning false, so hexadecimal text is not parsed and false is returned.
                float temp = 0;
                var result = numberType != NumberType.Hexadecimal
                    && float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(double))
            {
                // As for float, the && short-circuits, so hexadecimal text returns false with
                // value 0 and double.TryParse is never called.
                double temp = 0;
                var result = numberType != NumberType.Hexadecimal
                    && double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out temp);
                value = temp;
                return result;
            }
            if (type.Type == typeof(EnumEntry))
            {
                // A definition whose Type is EnumEntry but that is not an IEnumDataTypeDefinition
                // drops to the null and false result.
                if (type is IEnumDataTypeDefinition enumDef)
                {
                    // The whole text is compared case-sensitively with each entry's default name.
                    // With no match, value is null, and if two entries share the name,
                    // SingleOrDefault throws InvalidOperationException.
                    value = enumDef.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(text));
                    return true;
                }
            }

            value = null;
            return false;
        }
    }
}
