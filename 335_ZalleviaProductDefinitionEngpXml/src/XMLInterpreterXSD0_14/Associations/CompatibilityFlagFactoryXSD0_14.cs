/*
 * Builds a typed compatibility flag from an id, a key, a data type definition and optional value
 * text. Create chooses a generic type argument from the definition's runtime Type. Numeric types
 * go through CreateAndParseNumeric, which cleans the text into a number-type and text pair. Bool
 * and EnumEntry go straight to CreateAndParse with the raw text tagged as decimal. CreateAndParse
 * passes the pair to the interpreter's shared ParseValue and wraps the result in a flag only when
 * it comes back as the requested type.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14.Associations
{
    internal static class CompatibilityFlagFactoryXSD0_14
    {
        /// <summary>
        /// Every arm is a guard on the definition's Type, so only the final discard catches the
        /// rest: a null definition or an unlisted type, such as decimal or string, yields null
        /// rather than a flag.
        /// </summary>
        public static ICompatibilityFlag? Create(uint id, string key, IDataTypeDefinition? dataTypeDefinition, string? valueText)
        {
            return dataTypeDefinition?.Type switch
            {
                _ when dataTypeDefinition?.Type == typeof(bool) => CreateAndParse<bool>(id, key, dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, valueText)),
                _ when dataTypeDefinition?.Type == typeof(byte) => CreateAndParseNumeric<byte>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(sbyte) => CreateAndParseNumeric<sbyte>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(short) => CreateAndParseNumeric<short>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(ushort) => CreateAndParseNumeric<ushort>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(int) => CreateAndParseNumeric<int>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(uint) => CreateAndParseNumeric<uint>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(long) => CreateAndParseNumeric<long>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(ulong) => CreateAndParseNumeric<ulong>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(float) => CreateAndParseNumeric<float>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(double) => CreateAndParseNumeric<double>(id, key, dataTypeDefinition, valueText),
                _ when dataTypeDefinition?.Type == typeof(EnumEntry) => CreateAndParse<EnumEntry>(id, key, dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, valueText)),
                _ => null
            };
        }

        /// <summary>
        /// The struct constraint limits this path to value types, and the pair returned by
        /// StringCleanup takes the place of the fixed decimal tag used for bool and EnumEntry.
        /// </summary>
        private static CompatibilityFlag? CreateAndParseNumeric<TType>(uint id, string key, IDataTypeDefinition dataTypeDefinition, string? valueText)
            where TType : struct
        {
            var defaultValueString = DeviceXmlInterpreterXSD0_14.StringCleanup(valueText);
            return CreateAndParse<TType>(id, key, dataTypeDefinition, defaultValueString);
        }


        private static CompatibilityFlag? CreateAndParse<TType>(uint id, string key, IDataTypeDefinition dataTypeDefinition, KeyValuePair<NumberType, string> defaultValueString)
        {
            var defaultValue = DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition, defaultValueString, default(TType));
            // default(TType) is only the fallback argument given to ParseValue; the pattern match
            // rejects a null result or one of any other type, so callers get null instead of a
            // flag holding a mismatched value.
            if (defaultValue is not TType defaultTypeSafeValue)
            {
                return null;
            }

            return new CompatibilityFlag(id, key, dataTypeDefinition, defaultTypeSafeValue);
        }
    }
}
