/*
 * Builds a compatibility flag from a data type definition and the flag's value text, picking the
 * parse path from the definition's runtime type. Create maps that type to a generic type argument
 * from a fixed list. Numeric types first go through DeviceXmlInterpreterXSD0_15.StringCleanup,
 * which pairs the cleaned text with a NumberType, while bool and EnumEntry pass the raw text
 * tagged as decimal. Both paths end in CreateAndParse, which parses with
 * DeviceXmlInterpreterXSD0_15.ParseValue and wraps the typed value in a CompatibilityFlag.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.Commissioning.Common.Types;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Associations
{
    internal static class CompatibilityFlagFactoryXSD0_15
    {
        /// <summary>
        /// Types are compared for exact equality, so any type not listed here, including one
        /// derived from EnumEntry, falls through to null. A null definition also yields null,
        /// because every ?. check then produces null and no typeof equals it.
        /// </summary>
        public static ICompatibilityFlag Create(UInt32 id, string key, IDataTypeDefinition dataTypeDefinition, string valueText)
        {
            if (dataTypeDefinition?.Type == typeof(bool))
                return CreateAndParse<bool>(id, key, dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, valueText));
            if (dataTypeDefinition?.Type == typeof(byte))
                return CreateAndParseNumeric<byte>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(sbyte))
                return CreateAndParseNumeric<sbyte>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(short))
                return CreateAndParseNumeric<short>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(ushort))
                return CreateAndParseNumeric<ushort>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(int))
                return CreateAndParseNumeric<int>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(uint))
                return CreateAndParseNumeric<uint>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(long))
                return CreateAndParseNumeric<long>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(ulong))
                return CreateAndParseNumeric<ulong>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(float))
                return CreateAndParseNumeric<float>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(double))
                return CreateAndParseNumeric<double>(id, key, dataTypeDefinition, valueText);
            if (dataTypeDefinition?.Type == typeof(EnumEntry))
                return CreateAndParse<EnumEntry>(id, key, dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, valueText));

            // The caller CompatibilityFlagsDescriptionInterpreterXSD0_15 filters these nulls out
            // before building its definition.
            return null;
        }

        private static CompatibilityFlag CreateAndParseNumeric<TType>(UInt32 id, string key, IDataTypeDefinition dataTypeDefinition, string valueText)
        {
            // The returned pair holds the NumberType that ParseValue is told to read the cleaned
            // text with.
            var valueAndNumberType = DeviceXmlInterpreterXSD0_15.StringCleanup(valueText);
            return CreateAndParse<TType>(id, key, dataTypeDefinition, valueAndNumberType);
        }

        private static CompatibilityFlag CreateAndParse<TType>(UInt32 id, string key, IDataTypeDefinition dataTypeDefinition, KeyValuePair<NumberType, string> defaultValueString)
        {
            // ParseValue returns an untyped result, and default(TType) is passed as its third
            // argument, for example 0 for int or false for bool.
            var defaultValue = DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition, defaultValueString, default(TType));

            // The type pattern fails both for a null result and for a value of another type, so
            // text that does not parse to TType yields no flag rather than a wrongly typed one.
            if (defaultValue is TType defaultValueTyped)
                return new CompatibilityFlag(id, key, dataTypeDefinition, defaultValueTyped);
            else
                return null;
        }
    }
}
