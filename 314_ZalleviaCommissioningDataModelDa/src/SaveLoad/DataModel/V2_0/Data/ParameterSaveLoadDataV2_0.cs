/*
 * Turns one parameter's saved state into four strings (address, data type, display text and value)
 * that Newtonsoft.Json can write, and later writes those strings back onto a parameter. The
 * constructor that takes an IParameter fills the strings, using GetParameterValueAsString for the
 * value and GetDataTypeString for the type. ApplyToParameter goes the other way: it picks a branch
 * from the target parameter's ValueType, or from the stored DataType text when the parameter is a
 * union, then sets SavedValue and the display text. Messenger is not serialized and must be set
 * before ApplyToParameter runs, because the load check receives it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V2_0.Data
{
    /// <summary>
    /// Serializable record of one parameter's saved value; the four Required.Always properties make
    /// Newtonsoft.Json fail the read when any of them is missing from the JSON object.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{Address}, UiValueText: {UiValueText}, Value: {Value}")]
    public class ParameterSaveLoadDataV2_0 :  INeedMessenger, IParameterSaveLoadData
    {
        /// <summary>
        /// Separator between the enum type name and the enum definition name in DataType, as in
        /// "EnumEntry:SomeEnum"; GetDataTypeString writes it and SetEnumEntryForUnion splits on it.
        /// </summary>
        private const string TypeInfoSplit = ":";

        /// <summary>
        /// Used by Newtonsoft.Json, which creates the object and then fills the properties from
        /// JSON.
        /// </summary>
        public ParameterSaveLoadDataV2_0()
        {
        }

        /// <summary>
        /// Captures the parameter's saved state (SavedItem and SavedValue), not a live value.
        /// GetDataTypeString must see the currently selected union member, so select it on the
        /// parameter before calling this.
        /// </summary>
        public ParameterSaveLoadDataV2_0(IParameter parameter)
        {
            Address = parameter.ParameterAddress.ToString();
            DataType = GetDataTypeString(parameter);
            // The display text is stored as it is; for numeric parameters ApplyToParameter may
            // later swap its decimal separator.
            UiValueText = parameter.SavedItem.BindableValueText;
            Value = GetParameterValueAsString(parameter);
        }

        /// <summary>
        /// Not written to JSON; it only feeds the load check in ApplyToParameter.
        /// </summary>
        [JsonIgnore]
        public IMessenger Messenger { get; set; }

        [JsonProperty("Address", Required = Required.Always)]
        public string Address { get; set; }

        [JsonProperty("UiValueText", Required = Required.Always)]
        public string UiValueText { get; set; }

        [JsonProperty("Value", Required = Required.Always)]
        public string Value { get; set; }

        /// <summary>
        /// For plain types this holds Type.ToString(), for example "System.Int32". For enums it
        /// holds the type name, the separator and the enum definition name. Only the union branch
        /// of ApplyToParameter reads it.
        /// </summary>
        [JsonProperty("DataType", Required = Required.Always)]
        public string DataType { get; set; }

        /// <summary>
        /// Chooses a text form from ValueType. Booleans become "True" or "False". Integer, floating
        /// point and byte array values become "0x" followed by SavedItem.ValueInHexText. Enums
        /// become the entry's Index as an invariant decimal number, and strings are stored raw. A
        /// union is handled from its selected member's type.
        /// </summary>
        private static string GetParameterValueAsString(IParameter parameter)
        {
            if (parameter.ValueType == typeof(bool))
            {
                // bool.ToString gives "True" or "False", and bool.Parse in ApplyToParameter
                // accepts either, ignoring case.
                return ((bool) parameter.SavedValue).ToString();
            }
            if (parameter.ValueType == typeof(byte))
            {
                // The hex text comes from SavedItem, so the stored form follows the item's own hex
                // rendering and not SavedValue.
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(sbyte))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(short))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(ushort))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(int))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(uint))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(long))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(ulong))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(float))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(double))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            if (parameter.ValueType == typeof(EnumEntry))
            {
                var enValue = (EnumEntry) parameter.SavedValue;
                // A null saved entry yields a null Index, so the method returns null instead of
                // throwing.
                BigInteger? enumKeyPairValue = enValue?.Index;
                // The invariant culture keeps the index as plain digits whatever the user's
                // locale, for example 12 is written "12".
                return enumKeyPairValue?.ToString(CultureInfo.InvariantCulture);
            }
            if (parameter.ValueType == typeof(string))
            {
                return (string) parameter.SavedValue;
            }
            if (parameter.ValueType == typeof(byte[]))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            // Reached only when ValueType matched none of the checks above. The union's selected
            // member decides the format. This branch has no string or byte array case, so those
            // member types fall through to the exception.
            if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.SelectedUnionDataTypeDefinition != null)
            {
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                {
                    return ((bool)parameter.SavedValue).ToString();
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                {
                    var enValue = (EnumEntry)parameter.SavedValue;
                    BigInteger? enumKeyPairValue = enValue?.Index;
                    return enumKeyPairValue?.ToString(CultureInfo.InvariantCulture);
                }
            }

            // Also thrown for a union that has no selected member or whose member type has no case
            // here. The message shows ValueType even when the union member type caused the
            // failure.
            throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
        }

        /// <summary>
        /// Returns false without touching the parameter when the load check rejects its data type
        /// definition. Otherwise it sets SavedValue, and for unions also
        /// SelectedUnionDataTypeDefinition, then SavedItem.BindableValueText, and returns true. An
        /// unknown type throws NotSupportedException. oldNumberDecimalSeparator is the separator
        /// the stored display text was written with.
        /// </summary>
        public bool ApplyToParameter(IDataModel dataModel, IParameter parameter, string oldNumberDecimalSeparator)
        {
            if (!this.CanLoadParameterValueIgnoreUnions(Messenger, parameter.DataTypeDefinition))
            {
                return false;
            }

            // Set only by the numeric branches. It decides whether the display text gets its
            // decimal separator replaced after the value is set.
            var numericParameter = false;
            if (parameter.ValueType == typeof(bool))
            {
                parameter.SavedValue = bool.Parse(Value);
            }
            else if (parameter.ValueType == typeof(byte))
            {
                // Value holds the "0x…" text written by GetParameterValueAsString, and each
                // numeric branch hands it to the parser for its exact type.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(short))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(int))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(uint))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(long))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(float))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(double))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                numericParameter = true;
            }
            else if (parameter.ValueType == typeof(EnumEntry))
            {
                var indexAsBigInteger = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(this.Value);
                // Looks up the entry whose Index equals the stored number. If the definition is
                // not an enum definition, has no entries or has no matching index, the parameter's
                // ObjectDefault is used, and that cast throws when ObjectDefault is not an
                // EnumEntry.
                var updatedEnumEntry = (parameter.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(indexAsBigInteger)) ?? (EnumEntry)parameter.ObjectDefault;
                parameter.SavedValue = updatedEnumEntry;
            }
            else if (parameter.ValueType == typeof(string))
            {
                parameter.SavedValue = this.Value;
            }
            else if (parameter.ValueType == typeof(byte[]))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(this.Value);
            }
            else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition &&
                     parameter.UnionDataTypeDefinitions != null)
            {
                if (this.DataType == typeof(bool).ToString())
                {
                    // FirstOrDefault leaves null as the selection when the union has no bool
                    // member; the value is still parsed and set.
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                    parameter.SavedValue = bool.Parse(Value);
                }
                else if (this.DataType == typeof(byte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(sbyte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(short).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(ushort).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(int).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(uint).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(long).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(ulong).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(float).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType == typeof(double).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                    numericParameter = true;
                }
                else if (this.DataType?.StartsWith(typeof(EnumEntry).Name) == true)
                {
                    // Enum members need a name lookup and a fallback, so SetEnumEntryForUnion
                    // handles them and sets the selection and value itself. numericParameter stays
                    // false, so the display text keeps its separator.
                    SetEnumEntryForUnion(dataModel, DataType, Value, parameter);
                }
                else
                {
                    throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
                }
            }
            else
            {
                throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
            }


            // The replacement separator comes from the current culture's NumberFormat, through
            // GetNonConflictingNumberFormatInfo.
            var numberDecimalSeparatorNonConflicting = CultureInfo.CurrentCulture.NumberFormat
                .GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
            var uiValueTextActual = this.UiValueText;
            // Only numeric values get the separator swapped, and only when a previous separator is
            // given. For example, with old separator "," and current separator ".", the text "1,5"
            // becomes "1.5". Bool, enum, string and byte array text is kept as saved.
            if (numericParameter && !string.IsNullOrWhiteSpace(oldNumberDecimalSeparator))
            {
                uiValueTextActual = uiValueTextActual.Replace(oldNumberDecimalSeparator, numberDecimalSeparatorNonConflicting);
            }

            // The display text is written after SavedValue, so the shown text comes from the file
            // and is not regenerated from the parsed value.
            parameter.SavedItem.BindableValueText = uiValueTextActual;
            return true;
        }

        /// <summary>
        /// For a union, the selected member's definition is described instead of the union itself.
        /// Enum definitions give "TypeName:EnumName" using the name's DefaultValue, and other types
        /// give Type.ToString(). The result is null when the parameter, the definition, a union's
        /// selection or its Type is null.
        /// </summary>
        private static string GetDataTypeString(IParameter parameter)
        {
            IDataTypeDefinition dataTypeDefinition = parameter?.DataTypeDefinition;
            if (dataTypeDefinition is IUnionDataTypeDefinition)
            {
                dataTypeDefinition = parameter.SelectedUnionDataTypeDefinition;
            }

            if (dataTypeDefinition is IEnumDataTypeDefinition enumDefinition)
            {
                return enumDefinition.Type.Name + TypeInfoSplit + enumDefinition.Name.DefaultValue;
            }

            // Produces text such as "System.Double", which is exactly what the union branch of
            // ApplyToParameter compares against.
            return dataTypeDefinition?.Type?.ToString();
        }
        
        /// <summary>
        /// Restores an enum value into a union parameter from DataType and Value text. It first
        /// looks for a matching enum definition. If none is found, it switches the union to an int
        /// member, then to a long member. When the union has neither, the parameter is left
        /// unchanged.
        /// </summary>
        private static void SetEnumEntryForUnion(IDataModel dataModel, string dataTypeText, string valueText, IParameter parameter)
        {
            // The split is limited to two parts, so an enum name that itself contains ":" stays
            // whole in the second part.
            var typeStringSplits = dataTypeText.Split(TypeInfoSplit.ToCharArray(), 2);
            IDataTypeDefinition unionType;
            if (typeStringSplits.Length > 1)
            {
                //Contains extra enum data in format "EnumEntry:EnumName"
                //Search union for enum with name, if not found search for enum in non union data
                unionType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.Name.DefaultValue == typeStringSplits[1]);
                if (unionType == null)
                {
                    // A definition found here need not be one of the union's members, yet it is
                    // still made the selected union definition below.
                    unionType = dataModel?.GetEnumDefinitions()?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1]);
                }
            }
            else
            {
                // Without a stored name, the first enum member of the union is taken, so a union
                // with several enum members always resolves to the first one.
                unionType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (unionType != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = unionType;
                }
            }


            if (unionType != null)
            {
                parameter.SelectedUnionDataTypeDefinition = unionType;
                // The index text is parsed with the same parser as non-union enums. If no entry
                // has that index, ObjectDefault is used, and the as cast gives null when
                // ObjectDefault is not an EnumEntry.
                var indexAsBigInteger = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(valueText);
                var updatedEnumEntry = (unionType as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(indexAsBigInteger)) ?? parameter.ObjectDefault as EnumEntry;
                parameter.SavedValue = updatedEnumEntry;
                return;
            }

            /*
             * Hard reset of Union type if enum not found
             */
            unionType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
            if (unionType != null)
            {
                parameter.SelectedUnionDataTypeDefinition = unionType;
                // The unboxing cast throws InvalidCastException when ObjectDefault is not a boxed
                // int, and it runs before parsing is tried.
                var defaultValue = (int) parameter.ObjectDefault;
                // int.TryParse reads plain decimal digits in the current culture, so an enum index
                // saved as "7" becomes 7. Hex text such as "0x07" fails and the default is used.
                if (!int.TryParse(valueText, out var parseResult))
                {
                    parseResult = defaultValue;
                }
                parameter.SavedValue = parseResult;
                return;
            }

            unionType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
            if (unionType != null)
            {
                parameter.SelectedUnionDataTypeDefinition = unionType;
                // Same fallback as the int case, tried only when the union has no int member. The
                // cast needs a boxed long default.
                var defaultValue = (long)parameter.ObjectDefault;
                if (!long.TryParse(valueText, out var parseResult))
                {
                    parseResult = defaultValue;
                }
                parameter.SavedValue = parseResult;
            }
        }
    }
}
