/*
 * Converts a text value into a boxed value of the runtime type named by a data type definition,
 * reporting success the way the framework TryParse methods do. The method checks the definition's
 * Type against bool, each integer width, float, double and enum entries in turn, and returns from
 * the first match. Integer types read the text as hex digits or as a general invariant-culture
 * number, depending on the number type. The floating types refuse hex outright, and enum entries
 * are looked up by their default name. Any other type yields null and false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    public partial class DeviceXmlInterpreterCurrent : Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.DeviceXmlInterpreter
    {
        /// <summary>
        /// UTF-8 encoding of the four-character word, built once when the class is first used and
        /// shared by all instances.
        /// </summary>
        private static readonly byte[] NoneBytes = Encoding.UTF8.GetBytes("None");

        /// <summary>
        /// The parse flag is the return value and the result comes back boxed as object. A failed
        /// integer parse therefore still hands back a boxed zero of the right type, because
        /// TryParse sets its out argument to default, while the unmatched-type path sets null.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                var result = bool.TryParse(text, out var tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(byte))
            {
                // HexNumber accepts bare hex digits with surrounding whitespace but no 0x prefix
                // or sign, so "FF" gives 255 and "0xFF" fails. Any accepts a sign, thousands
                // separators and whitespace under invariant rules, so "1,200" parses as 1200
                // wherever the type can hold it.
                var result = numberType == NumberType.Hexadecimal ? byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(sbyte))
            {
                // With HexNumber the signed types read the digits as a two's-complement bit
                // pattern, so "FF" yields -1 for sbyte rather than failing; short, int and long
                // behave the same at their own widths.
                var result = numberType == NumberType.Hexadecimal ? sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(short))
            {
                var result = numberType == NumberType.Hexadecimal ? short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(ushort))
            {
                var result = numberType == NumberType.Hexadecimal ? ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(int))
            {
                var result = numberType == NumberType.Hexadecimal ? int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(uint))
            {
                var result = numberType == NumberType.Hexadecimal ? uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(long))
            {
                var result = numberType == NumberType.Hexadecimal ? long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(ulong))
            {
                var result = numberType == NumberType.Hexadecimal ? ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var tmpValue) : ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(float))
            {
                // Preset because the && below skips TryParse in hex mode and would leave the
                // variable unassigned; hex text therefore returns false with a boxed 0f.
                var tmpValue = 0f;
                var result = numberType != NumberType.Hexadecimal && float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(double))
            {
                // Same short-circuit as float: hex mode returns false with 0d without attempting a
                // parse.
                var tmpValue = 0d;
                var result = numberType != NumberType.Hexadecimal && double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out tmpValue);
                value = tmpValue;
                return result;
            }

            if (type.Type == typeof(EnumEntry))
            {
                // A definition whose Type is EnumEntry but which does not expose the entry list
                // falls through to the null/false result at the end.
                if (type is IEnumDataTypeDefinition enumDataTypeDefinition)
                {
                    // Matching uses string Equals on each entry's default name, so it is exact and
                    // case-sensitive; SingleOrDefault throws InvalidOperationException if two
                    // entries share the name.
                    value = enumDataTypeDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(text));
                    return true;
                }
            }

            value = null;
            return false;
        }
    }
}
