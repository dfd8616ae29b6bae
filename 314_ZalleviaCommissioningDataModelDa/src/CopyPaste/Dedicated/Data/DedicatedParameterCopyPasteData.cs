/*
 * Holds a serializable copy/paste snapshot of one parameter and writes it back into another. The
 * IParameter constructor records the parameter's address, a data type string, its UI text and a
 * text form of its value. Json.NET then carries the four string properties. ApplyToParameter
 * reverses the capture on a target parameter and reads the stored DataType string only for union
 * parameters. GetDataTypeString and SetEnumEntryForUnion share the TypeInfoSplit format for enum
 * types, so a change to one must be matched in the other. Messenger is not serialized and has to
 * be assigned again after deserialization, before ApplyToParameter is called.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using System;
using System.Globalization;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Data
{
    /// <summary>
    /// Marked both [Serializable] and with Json.NET attributes, so every property added here needs
    /// a matching JsonProperty or JsonIgnore choice.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay(@"{Address}, UiValueText: {UiValueText}, Value: {Value}")]
    public class DedicatedParameterCopyPasteData : INeedMessenger
    {
        /// <summary>
        /// Separates the enum type name from the enum definition's default name inside DataType,
        /// giving a form such as "EnumEntry:Mode" for an enum definition named Mode.
        /// </summary>
        private const string TypeInfoSplit = ":";

        #region Constructors

        /// <summary>
        /// Used by deserializers, which fill the properties afterwards; Messenger stays null until
        /// set.
        /// </summary>
        public DedicatedParameterCopyPasteData()
        {

        }

        /// <summary>
        /// DataType is computed before Value, and GetParameterValueAsString throws
        /// NotSupportedException for value types it does not handle, so construction fails as a
        /// whole for such parameters.
        /// </summary>
        public DedicatedParameterCopyPasteData(IParameter parameter)
        {
            Address = parameter.ParameterAddress.ToString();
            DataType = GetDataTypeString(parameter);  
            UiValueText = parameter.BindableValueText;
            Value = GetParameterValueAsString(parameter);
        }

        #endregion

        #region INeedMessenger

        /// <summary>
        /// Excluded from JSON and passed to the load check in ApplyToParameter, so it must be set
        /// on each deserialized instance.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IMessenger Messenger { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// With Required.Always, Json.NET rejects JSON in which this property is missing or null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Address", Required = Newtonsoft.Json.Required.Always)]
        public string Address { get; set; }

        /// <summary>
        /// AllowNull requires the property to be present in JSON but lets its value be null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UiValueText", Required = Newtonsoft.Json.Required.AllowNull)]
        public string UiValueText { get; set; }

        /// <summary>
        /// Null here is legitimate for a null enum entry or a null string value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Value", Required = Newtonsoft.Json.Required.AllowNull)]
        public string Value { get; set; }

        /// <summary>
        /// Recorded at copy time and consulted only by the union branch of ApplyToParameter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]
        public string DataType { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Dispatches on ValueType first and reaches the union branch only when no direct type
        /// matches. Numbers and byte arrays become HexValuePrefix followed by ValueInHexText.
        /// Booleans become "True" or "False", enums become their index as invariant text, and
        /// strings pass through unchanged.
        /// </summary>
        private static string GetParameterValueAsString(IParameter parameter)
        {
            if (parameter.ValueType == typeof(bool))
            {
                // bool.ToString yields "True" or "False", which bool.Parse in ApplyToParameter
                // accepts back.
                return ((bool)parameter.ObjectValue).ToString();
            }

            if (parameter.ValueType == typeof(byte))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(sbyte))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(short))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(ushort))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(int))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(uint))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(long))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(ulong))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(float))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(double))
            {
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(EnumEntry))
            {
                // A null entry makes the whole expression null, which the AllowNull setting on
                // Value permits; ApplyToParameter later parses this decimal index text.
                return (((EnumEntry)parameter.ObjectValue)?.Index)?.ToString(CultureInfo.InvariantCulture);
            }

            if (parameter.ValueType == typeof(string))
            {
                // Stored verbatim, including null.
                return (string)parameter.ObjectValue;
            }

            if (parameter.ValueType == typeof(byte[]))
            {
                // Byte arrays share the hex form of the numeric types and are read back by
                // ParseNumericByteArrayTextValue.
                return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
            }

            // For a union the value is written according to the currently selected member type;
            // with no member selected the method falls through to the exception.
            if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.SelectedUnionDataTypeDefinition != null)
            {
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                {
                    return ((bool)parameter.ObjectValue).ToString();
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                {
                    return $"{ParameterOverviewFileSerializerFormatV1.HexValuePrefix}{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                {
                    // Same invariant index text as the plain enum case, so SetEnumEntryForUnion
                    // can read it back.
                    return (((EnumEntry)parameter.ObjectValue)?.Index)?.ToString(CultureInfo.InvariantCulture);
                }
            }

            // Also reached by a union whose selected member type is none of those listed above.
            throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
        }

        #endregion

        #region BackupSettingsData

        /// <summary>
        /// Returns false and leaves the parameter untouched when the load check fails. Otherwise it
        /// sets ObjectValue (and for unions the selected member), then BindableValueText, and
        /// returns true. Parse failures and unsupported types surface as exceptions. For unions the
        /// selected member is assigned before the value is parsed, so a parse failure leaves the
        /// selection already changed.
        /// </summary>
        public bool ApplyToParameter(IDataModel dataModel, IParameter parameter, string oldNumberDecimalSeparator)
        {
            // Is it worth serializing?
            if (!this.CanLoadParameterValueIgnoreUnions(Messenger, parameter.DataTypeDefinition))
            {
                // Nothing is written to the parameter on this path, including its UI text.
                return false;
            }

            // Set only in the numeric branches so that only numeric UI text gets its decimal
            // separator rewritten; bool, enum, string and byte-array text is copied unchanged.
            bool valueIsNumber = false;

            if (parameter.ValueType == typeof(bool))
            {
                // bool.Parse ignores case but throws on null or any other text.
                parameter.ObjectValue = bool.Parse(Value);
            }
            else if (parameter.ValueType == typeof(byte))
            {
                // The stored text is what GetParameterValueAsString wrote for the same type:
                // HexValuePrefix followed by ValueInHexText.
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(short))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(int))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(uint))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(long))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(float))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(double))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                valueIsNumber = true;
            }
            else if (parameter.ValueType == typeof(EnumEntry))
            {
                // The enum index is matched against the target definition's entries. When no entry
                // has that index, or the definition is not an enum definition, the parameter's
                // default entry is used instead. For example, stored "3" against entries indexed 0
                // to 2 yields ObjectDefault.
                var index = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(Value);
                var entry = (parameter.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(index));
                if (entry == null)
                {
                    // A direct cast, so a default that is not an EnumEntry throws
                    // InvalidCastException rather than yielding null.
                    entry = (EnumEntry)parameter.ObjectDefault;
                }
                parameter.ObjectValue = entry;
            }
            else if (parameter.ValueType == typeof(string))
            {
                // Copied without parsing; null stays null.
                parameter.ObjectValue = Value;
            }
            else if (parameter.ValueType == typeof(byte[]))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(Value);
            }
            else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.UnionDataTypeDefinitions != null)
            {
                // Compares against the full type name stored at copy time, such as "System.Int32"
                // for int. When the target union has no member of that type, FirstOrDefault
                // selects null and the value is still parsed and assigned.
                if (DataType == typeof(bool).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                    parameter.ObjectValue = bool.Parse(Value);
                }
                else if (DataType == typeof(byte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(sbyte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(short).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(ushort).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(int).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(uint).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(long).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(ulong).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(float).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType == typeof(double).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                    parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                    valueIsNumber = true;
                }
                else if (DataType?.StartsWith(typeof(EnumEntry).Name) ?? false)
                {
                    // Covers both "EnumEntry" alone and "EnumEntry:<name>", which
                    // GetDataTypeString produces for enum members.
                    SetEnumEntryForUnion(dataModel, DataType, Value, parameter);
                }
                else
                {
                    // Reached for a null DataType or a type name the branches above do not list.
                    throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
                }
            }
            else
            {
                throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
            }

            // Changing UiValueTxt
            string newNumberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
            // Only numeric text is rewritten, and only when the caller supplied a non-blank old
            // separator. For example, with old "," and new ".", "12,5" becomes "12.5". Replace
            // changes every occurrence of the old separator in the text.
            string uiValueText = UiValueText;
            if (valueIsNumber && !string.IsNullOrWhiteSpace(oldNumberDecimalSeparator))
            {
                uiValueText = uiValueText?.Replace(oldNumberDecimalSeparator, newNumberDecimalSeparator);
            }
            // Assigned even when UiValueText is null.
            parameter.BindableValueText = uiValueText;

            // True is returned even when SetEnumEntryForUnion found no matching member and changed
            // nothing.
            return true;
        }

        /// <summary>
        /// For a union, the selected member replaces the declared definition. Enum definitions
        /// yield the type name, TypeInfoSplit and the definition's default name; any other
        /// definition yields its full CLR type name. Null results when no definition or no selected
        /// member is available.
        /// </summary>
        private static string GetDataTypeString(IParameter parameter)
        {
            IDataTypeDefinition usedTypeDefinition = parameter?.DataTypeDefinition;
            if (usedTypeDefinition is IUnionDataTypeDefinition)
            {
                usedTypeDefinition = parameter.SelectedUnionDataTypeDefinition;
            }
            if (usedTypeDefinition is IEnumDataTypeDefinition usedEnumTypeDefinition)
            {
                // ApplyToParameter recognizes this form by its prefix of typeof(EnumEntry).Name,
                // and SetEnumEntryForUnion splits off the name part.
                return usedEnumTypeDefinition.Type.Name + TypeInfoSplit + usedEnumTypeDefinition.Name.DefaultValue;
            }
            // Produces strings such as "System.Double", which the union branch of ApplyToParameter
            // compares with typeof(...).ToString().
            return usedTypeDefinition?.Type?.ToString();
        }

        /// <summary>
        /// Resolves the enum definition in this order. A named definition is looked up among the
        /// union members, then among the data model's enum definitions. Without a name, the first
        /// EnumEntry member is used. If none is found, it falls back to an int member and then to a
        /// long member. If none of these exist, the parameter is left unchanged.
        /// </summary>
        private static void SetEnumEntryForUnion(IDataModel dataModel, string dataTypeText, string valueText, IParameter parameter)
        {
            // A limit of 2 splits only at the first separator, so "EnumEntry:A:B" gives the name
            // "A:B" intact.
            string[] typeStringSplits = dataTypeText.Split(TypeInfoSplit.ToCharArray(), 2);

            IDataTypeDefinition entryType;
            if (typeStringSplits.Length > 1)
            {
                // Get entry type in parameter union
                entryType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.Name.DefaultValue == typeStringSplits[1]);
                // A definition found here comes from the data model rather than from the union
                // members, yet it is still assigned as the selected union member below.
                if (entryType == null)
                {
                    // get entry type in typeLib
                    entryType = dataModel?.GetEnumDefinitions()?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1]);
                }
            }
            else
            {
                // With no name in DataType, the first EnumEntry member of the union is taken.
                entryType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (entryType != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = entryType;
                }
            }

            // Entry lookup works as in the plain enum case of ApplyToParameter. The "as" cast here
            // turns a default that is not an EnumEntry into null instead of throwing.
            if (entryType != null)
            {
                parameter.SelectedUnionDataTypeDefinition = entryType;
                var index = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(valueText);
                var entry = (entryType as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(index));
                if (entry == null)
                {
                    entry = parameter.ObjectDefault as EnumEntry;
                }
                parameter.ObjectValue = entry;
            }
            else
            {
                // The enum definition could not be resolved, so the stored index is applied to an
                // int member instead. Value holds decimal index text, so int.TryParse reads it;
                // unparsable or null text falls back to the default.
                entryType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                if (entryType != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = entryType;
                    // Unboxing throws if ObjectDefault is not a boxed int, and this happens before
                    // the value text is examined.
                    int defaultIndex = (int)parameter.ObjectDefault;
                    bool isIndex = int.TryParse(valueText, out var index);
                    if (!isIndex)
                    {
                        index = defaultIndex;
                    }
                    parameter.ObjectValue = index;
                }
                else
                {
                    // Same fallback with a long member; unboxing ObjectDefault requires a boxed
                    // long.
                    entryType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                    if (entryType != null)
                    {
                        parameter.SelectedUnionDataTypeDefinition = entryType;
                        long defaultIndex = (long)parameter.ObjectDefault;
                        bool isIndex = long.TryParse(valueText, out var index);
                        if (!isIndex)
                        {
                            index = defaultIndex;
                        }
                        parameter.ObjectValue = index;
                    }
                }
            }
        }

        #endregion
    }
}
