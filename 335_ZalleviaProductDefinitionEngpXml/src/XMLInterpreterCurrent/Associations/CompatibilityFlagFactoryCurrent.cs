/*
 * Builds one typed compatibility flag from a resolved data type definition and the raw value text
 * of an XML node. Create picks a branch by comparing the definition's CLR type against a fixed
 * list. Bool and EnumEntry text is wrapped as a decimal-tagged pair. The numeric types first go
 * through DeviceXmlInterpreterCurrent.StringCleanup, and its result is passed on as the
 * number-type and text pair. Both routes end in CreateAndParse, which runs
 * DeviceXmlInterpreterCurrent.ParseValue and builds a CompatibilityFlag only when the parsed
 * result really is of the requested type. Every other outcome is reported as null rather than
 * thrown.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent.Associations
{
    internal static class CompatibilityFlagFactoryCurrent
    {
        public static ICompatibilityFlag Create(uint id, string key, IDataTypeDefinition dataTypeDefinition, string valueText)
        {
            // A null definition makes each `?.Type` comparison false, so it falls through every
            // branch and returns null. Order does not matter here, since the types compared are
            // all distinct.
            if (dataTypeDefinition?.Type == typeof(bool))
            {
                return CreateAndParse<bool>(id, key, dataTypeDefinition, new KeyValuePair<Enumerations.NumberType, string>(Enumerations.NumberType.Decimal, valueText));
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
                return CreateAndParse<EnumEntry>(id, key, dataTypeDefinition, new KeyValuePair<Enumerations.NumberType, string>(Enumerations.NumberType.Decimal, valueText));
            }

            // Any type not listed, for example string or decimal, gets no flag. The description
            // interpreter drops these nulls before building its definition.
            return null;
        }

        /// <summary>
        /// Only numeric text is cleaned up first. Bool and enum text reaches ParseValue as given,
        /// tagged as decimal.
        /// </summary>
        private static CompatibilityFlag CreateAndParseNumeric<TType>(uint id, string key, IDataTypeDefinition dataTypeDefinition, string valueText)
        {
            var valueString = DeviceXmlInterpreterCurrent.StringCleanup(valueText);
            return CreateAndParse<TType>(id, key, dataTypeDefinition, valueString);
        }

        private static CompatibilityFlag CreateAndParse<TType>(uint id, string key, IDataTypeDefinition dataTypeDefinition, KeyValuePair<Enumerations.NumberType, string> defaultValueString)
        {
            // ParseValue returns an untyped result, with default(TType) supplied as its last
            // argument.
            var parsedValue = DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, defaultValueString, default(TType));

            // The type pattern guards the cast. A null result, or a value of another type (such as
            // a boxed long when TType is int), yields no flag instead of throwing.
            if (parsedValue is TType value)
            {
                return new CompatibilityFlag(id, key, dataTypeDefinition, value);
            }

            return null;
        }
    }
}
