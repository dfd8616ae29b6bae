/*
 * Converts text into a boxed value of the CLR type that an IDataTypeDefinition reports through its
 * Type property. StringTryParseTo tests Type against bool, the eight integer types, float, double
 * and EnumEntry in turn, and uses the first exact match. Integer texts are read as hexadecimal or
 * as general numbers under the invariant culture, depending on the NumberType argument. Enum texts
 * are looked up among the definition's entries by default name, and any other type yields null and
 * false.
 */
using System;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using Newtonsoft.Json;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    /// <summary>
    /// Class containing the implementation of <see cref="IDeviceXmlInterpreter" /> for the Device.0.15.xsd.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        #region - Methods -

        /// <summary>
        /// Every path assigns value, and for bool and the numeric types a failed parse leaves the
        /// boxed default (false or zero) in it rather than null, so callers must rely on the return
        /// value.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                // bool.TryParse accepts "true" or "false" in any letter case and ignores
                // surrounding whitespace, while "1" or "yes" fail.
                bool ret = bool.TryParse(text, out bool v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(byte))
            {
                byte v;
                // HexNumber takes bare hex digits without a 0x prefix, so "1F" gives 31.
                // NumberStyles.Any with the invariant culture allows signs, "," group separators,
                // exponents and a "." decimal point, so "200" gives 200 and "12.0" gives 12, while
                // "12.5" fails because its fraction is not zero and "300" fails as out of range.
                bool ret = numberType == NumberType.Hexadecimal ? byte.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : byte.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(sbyte))
            {
                sbyte v;
                // For signed types, HexNumber reads the digits as a two's-complement bit pattern,
                // so "FF" gives -1 for sbyte instead of failing. The same holds for "FFFF" as
                // short and for int and long below.
                bool ret = numberType == NumberType.Hexadecimal ? sbyte.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : sbyte.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(short))
            {
                short v;
                bool ret = numberType == NumberType.Hexadecimal ? short.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : short.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(ushort))
            {
                ushort v;
                // For unsigned types a negative text such as "-1" fails as out of range, even
                // though NumberStyles.Any allows the sign.
                bool ret = numberType == NumberType.Hexadecimal ? ushort.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : ushort.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(int))
            {
                int v;
                bool ret = numberType == NumberType.Hexadecimal ? int.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : int.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(uint))
            {
                uint v;
                bool ret = numberType == NumberType.Hexadecimal ? uint.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : uint.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(long))
            {
                long v;
                bool ret = numberType == NumberType.Hexadecimal ? long.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : long.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(ulong))
            {
                ulong v;
                bool ret = numberType == NumberType.Hexadecimal ? ulong.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out v) : ulong.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(float))
            {
                // v is pre-initialised because the short-circuit below can skip the TryParse call
                // that would otherwise assign it.
                float v = 0;
                // float and double do not accept NumberStyles.HexNumber and throw an
                // ArgumentException, so a hexadecimal number type is reported as a failed parse.
                bool ret = numberType != NumberType.Hexadecimal && float.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(double))
            {
                // Pre-initialised for the same reason as the float branch; the hexadecimal rule
                // also applies here.
                double v = 0;
                bool ret = numberType != NumberType.Hexadecimal && double.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v);
                value = v;
                return ret;
            }
            else if (type.Type == typeof(EnumEntry))
            {
                // The as-cast yields null when a definition reports EnumEntry as its type but is
                // not an IEnumDataTypeDefinition, and control then falls through to the failure
                // result at the end.
                IEnumDataTypeDefinition enumDataTypeDefinition = type as IEnumDataTypeDefinition;
                if (enumDataTypeDefinition != null)
                {
                    // Entries are matched by calling Equals on Name.DefaultValue with the text.
                    // With no match, value is null yet the method still returns true, and if two
                    // entries share the name, SingleOrDefault throws InvalidOperationException
                    // instead of returning false.
                    value = enumDataTypeDefinition.EnumEntries.SingleOrDefault(x => x.Name.DefaultValue.Equals(text));
                    return true;
                }
            }

            // Reached for any Type not tested above, such as string or decimal, and for enum
            // definitions that fail the cast.
            value = null;
            return false;
        }

        #endregion - Methods -

        
        
        #region - Member -

        /// <summary>
        /// All primitive types have a literal defined as "None".
        /// </summary>
        private static readonly byte[] NoneBytes = System.Text.Encoding.UTF8.GetBytes("None");

        #endregion - Member -
    }
}
