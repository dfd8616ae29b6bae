/*
 * Describes the base data types named in APDD text. It recognises the STRUCT and CHAR type names,
 * gives each numeric base type a default bit size and a numeric id, and builds IDataTypeDefinition
 * objects from them. CreateBaseDataTypeDefinitions calls CreateBaseDataTypeDefinition once per
 * base name. That method takes the id from GetDataTypeId and combines it with the CLR type, the
 * bit size, a sign flag and a display name built from the type name and the language.
 */
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    internal static class APDDDataTypeHelper
    {
        /// <summary>
        /// Private and read only by IsComplexType, while the CHAR constant is public and also
        /// serves as a case label in GetDataTypeId.
        /// </summary>
        private const string APDD_DATATYPE_COMPLEX = "STRUCT";
        public const string APDD_DATATYPE_CHAR = "CHAR";
        public const string APDD_DATATYPE_ENUM = "ENUM_ID";

        /// <summary>
        /// Upper-cases the input first, so "struct" and "Struct" both count as complex; a null
        /// dataType throws NullReferenceException from ToUpper.
        /// </summary>
        public static bool IsComplexType(string dataType)
        {
            return dataType.ToUpper() == APDD_DATATYPE_COMPLEX;
        }

        /// <summary>
        /// Uses the same upper-casing rule as IsComplexType, so "char" matches too; null throws.
        /// </summary>
        public static bool IsCharArrayStringType(string dataType)
        {
            return dataType.ToUpper() == APDD_DATATYPE_CHAR;
        }

        /// <summary>
        /// Unlike GetDataTypeId, this switch is case-sensitive: "bool" reaches the default branch
        /// and throws ArgumentException instead of returning 8. STRUCT and ENUM_ID also throw here.
        /// BOOL and CHAR take a full 8 bits each.
        /// </summary>
        public static uint GetDataTypeDefaultBitSize(string apddDataTypeName)
        {
            switch (apddDataTypeName)
            {
                case "BOOL":
                    return 8;
                case "CHAR":
                    return 8;
                case "UINT8":
                    return 8;
                case "INT8":
                    return 8;
                case "UINT16":
                    return 16;
                case "INT16":
                    return 16;
                case "UINT32":
                    return 32;
                case "INT32":
                    return 32;
                case "UINT64":
                    return 64;
                case "INT64":
                    return 64;
                case "REAL32":
                    return 32;
                case "REAL64":
                    return 64;
                default:
                    throw new ArgumentException("Getting bit size of data type: " + apddDataTypeName + " is not implemented.");
            }
        }

        /// <summary>
        /// Returns a new list of twelve definitions, one per base type that has a bit size. CHAR
        /// maps to string, and only the four signed integers and the two REAL types are flagged as
        /// signed. None of them carries additional attributes.
        /// </summary>
        public static IEnumerable<IDataTypeDefinition> CreateBaseDataTypeDefinitions(string language)
        {
            var baseDataTypeDefinitions = new List<IDataTypeDefinition>
            {
                CreateBaseDataTypeDefinition("BOOL",    typeof(bool),   GetDataTypeDefaultBitSize("BOOL"),  false, null, language),
                CreateBaseDataTypeDefinition("CHAR",     typeof(string), GetDataTypeDefaultBitSize("CHAR"), false, null, language),
                CreateBaseDataTypeDefinition("UINT8",   typeof(byte),   GetDataTypeDefaultBitSize("UINT8"), false, null, language),
                CreateBaseDataTypeDefinition("INT8",    typeof(sbyte),  GetDataTypeDefaultBitSize("INT8"),  true, null, language),
                CreateBaseDataTypeDefinition("UINT16",  typeof(ushort), GetDataTypeDefaultBitSize("UINT16"),    false, null, language),
                CreateBaseDataTypeDefinition("INT16",   typeof(short),  GetDataTypeDefaultBitSize("INT16"),     true, null, language),
                CreateBaseDataTypeDefinition("UINT32",  typeof(uint),   GetDataTypeDefaultBitSize("UINT32"),    false, null, language),
                CreateBaseDataTypeDefinition("INT32",   typeof(int),    GetDataTypeDefaultBitSize("INT32"),     true, null, language),
                CreateBaseDataTypeDefinition("UINT64",  typeof(ulong),  GetDataTypeDefaultBitSize("UINT64"),    false, null, language),
                CreateBaseDataTypeDefinition("INT64",   typeof(long),   GetDataTypeDefaultBitSize("INT64"),     true, null, language),
                CreateBaseDataTypeDefinition("REAL32",  typeof(float),  GetDataTypeDefaultBitSize("REAL32"),    true, null, language),
                CreateBaseDataTypeDefinition("REAL64",  typeof(double), GetDataTypeDefaultBitSize("REAL64"),    true, null, language)
            };
            return baseDataTypeDefinitions;
        }

        /// <summary>
        /// The additional attributes pass through unchanged and may be null, as they are for every
        /// base type created above.
        /// </summary>
        public static IDataTypeDefinition CreateBaseDataTypeDefinition(string apddDataType, Type type, uint bitSize, bool valueSigned, IEnumerable<IPropertyDefinitionAttribute> additionalDataTypePropertyDefinitions, string language)
        {
            var dataTypeId = GetDataTypeId(apddDataType);

            // The display name starts with the raw type name and is then extended by
            // AppendTranslationToBuilder, which receives the language and the same type name.
            var languageBuilder = new StringBuilder(apddDataType);
            languageBuilder.AppendTranslationToBuilder(language, apddDataType);

            return new APDDDataTypeDefinition(dataTypeId, languageBuilder.ToString(), type, bitSize, valueSigned, additionalDataTypePropertyDefinitions);
        }

        /// <summary>
        /// Matching is case-insensitive. An unknown name, STRUCT included, does not throw but
        /// returns 0, the same id as UNDEFINED, so a misspelt type silently gets id 0. The ids do
        /// not follow the order of the cases and cannot be derived from position.
        /// </summary>
        private static uint GetDataTypeId(string apddDataType)
        {
            switch (apddDataType.ToUpper())
            {
                case "UNDEFINED":
                    return 0; 
                case "BOOL":
                    return 1; 
                case APDD_DATATYPE_CHAR:
                    return 9; 
                case "INT8":
                    return 2; 
                case "INT16":
                    return 3; 
                case "INT32":
                    return 4; 
                case "INT64":
                    return 21; 
                case "UINT8":
                    return 5; 
                case "UINT16":
                    return 6; 
                case "UINT32":
                    return 7; 
                case "UINT64":
                    return 27; 
                case "REAL32":
                    return 8; 
                case "REAL64":
                    return 17; 
                default:
                    return 0; 
            }
        }
    }
}
