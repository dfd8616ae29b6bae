/*
 * Builds a compatibility flag from a data type definition and the flag's value text, picking the
 * type to parse into by matching the definition's runtime Type. Numeric types first pass the text
 * through DeviceXmlInterpreterXSD0_13.StringCleanup, which yields a number-format and text pair.
 * Bool and EnumEntry instead wrap the raw text as Decimal. Both paths meet in CreateAndParse,
 * which hands the pair to DeviceXmlInterpreterXSD0_13.ParseValue and wraps a matching result in a
 * CompatibilityFlag. Every failure handled here, from an unknown type to a result of the wrong
 * type, comes back as null rather than an exception.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13.Associations
{
    internal static class CompatibilityFlagFactoryXSD0_13
    {
        /// <summary>
        /// Compares the Type for exact equality, so only the twelve listed types are accepted. A
        /// null definition makes every check false and falls through to the null at the end, as
        /// does any other type such as string or decimal.
        /// </summary>
        public static ICompatibilityFlag Create(uint id, string key, IDataTypeDefinition dataTypeDefinition, string valueText)
        {
            if (dataTypeDefinition?.Type == typeof(bool))
            {
                // Booleans skip the cleanup step, so the text reaches the parser exactly as read,
                // tagged as Decimal.
                return CreateAndParse<bool>(id, key, dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, valueText));
            }
            if (dataTypeDefinition?.Type == typeof(byte))
            {
                return CreateAndParseNumeric<byte>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(sbyte))
            {
                return CreateAndParseNumeric<sbyte>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(short))
            {
                return CreateAndParseNumeric<short>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(ushort))
            {
                return CreateAndParseNumeric<ushort>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(int))
            {
                return CreateAndParseNumeric<int>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(uint))
            {
                return CreateAndParseNumeric<uint>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(long))
            {
                return CreateAndParseNumeric<long>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(ulong))
            {
                return CreateAndParseNumeric<ulong>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(float))
            {
                return CreateAndParseNumeric<float>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(double))
            {
                return CreateAndParseNumeric<double>(id, key, dataTypeDefinition, valueText);
            }
            if (dataTypeDefinition?.Type == typeof(EnumEntry))
            {
                // Enumeration values also skip cleanup, and the raw text goes to the parser tagged
                // as Decimal.
                return CreateAndParse<EnumEntry>(id, key, dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, valueText));
            }
            return null;
        }

        private static CompatibilityFlag CreateAndParseNumeric<TType>(uint id, string key,
            IDataTypeDefinition dataTypeDefinition, string valueText)
        {
            // The cleanup result is a NumberType and text pair, which is what CreateAndParse takes
            // in place of the raw string.
            var numberAndTypeText = DeviceXmlInterpreterXSD0_13.StringCleanup(valueText);
            return CreateAndParse<TType>(id, key, dataTypeDefinition, numberAndTypeText);
        }
        private static CompatibilityFlag CreateAndParse<TType>(uint id, string key,
            IDataTypeDefinition dataTypeDefinition, KeyValuePair<NumberType, string> defaultValueString)
        {
            var flagValueObject = DeviceXmlInterpreterXSD0_13.ParseValue(dataTypeDefinition, defaultValueString, default(TType));
            // The pattern test turns both a null result and a result boxed as another type into
            // null. For example, a boxed int returned for a byte definition does not match TType
            // byte and yields no flag.
            if (flagValueObject is TType flagValue)
            {
                return new CompatibilityFlag(id, key, dataTypeDefinition, flagValue);
            }

            return null;
        }
    }
}
