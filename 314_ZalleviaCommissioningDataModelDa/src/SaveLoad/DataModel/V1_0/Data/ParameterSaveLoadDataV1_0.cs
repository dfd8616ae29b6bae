/*
 * Turns one parameter into a JSON record of four strings (address, data type text, UI text and
 * value text) and later writes such a record back onto a parameter. The constructor reads the
 * parameter's saved item and saved value and encodes them by value type. ApplyToParameter decodes
 * the strings into SavedValue and BindableValueText. For union parameters, the stored DataType
 * text decides which union member is selected again on load. Messenger is not serialized, so it
 * must be assigned after deserialization if union enum lookups should be able to ask for enum
 * definitions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_0.Data
{
    /// <summary>
    /// Serializable implementation of a single parameter <see cref="IParameterSaveLoadData"/>
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{Address}, UiValueText: {UiValueText}, Value: {Value}")]
    public class ParameterSaveLoadDataV1_0 : INeedMessenger, IParameterSaveLoadData
    {
        /// <summary>
        /// Separates the enum marker from the enum name in DataType, as in "…EnumEntry:Mode".
        /// SetEnumEntryForUnion splits on it into at most two parts, so a name that itself contains
        /// ':' stays whole.
        /// </summary>
        private const string TypeInfoSplit = ":";

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSaveLoadDataV1_0"/> class.
        /// </summary>
        public ParameterSaveLoadDataV1_0()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSaveLoadDataV1_0"/> class.
        /// </summary>
        /// <param name="parameter">Parameter</param>
        public ParameterSaveLoadDataV1_0(IParameter parameter)
        {
            // All four properties come from the saved state (SavedItem and SavedValue) of the
            // parameter, and the order of these assignments does not matter.
            Address = parameter.ParameterAddress.ToString();
            // For union parameters this records the currently selected member. ApplyToParameter
            // compares it against type names to select that member again.
            DataType = GetDataTypeString(parameter);
            UiValueText = parameter.SavedItem.BindableValueText;
            // This throws NotSupportedException for types the encoder does not know, so such
            // parameters cannot be turned into save data.
            Value = GetParameterValueAsString(parameter);
        }

        /// <inheritdoc/>
        [JsonIgnore]
        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Gets or sets Address of a parameter as a string
        /// </summary>
        [JsonProperty("Address", Required = Required.Always)]
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets UiValueText value of a value parameter
        /// </summary>
        [JsonProperty("UiValueText", Required = Required.Always)]
        public string UiValueText { get; set; }

        /// <summary>
        /// Gets or sets value of a value parameter
        /// </summary>
        [JsonProperty("Value", Required = Required.Always)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets data type of a value parameter
        /// </summary>
        [JsonProperty("DataType", Required = Required.Always)]
        public string DataType { get; set; }

        /// <summary>
        /// Picks an encoding by testing ValueType in a fixed order. The union branch is reached
        /// only when ValueType matches none of the plain types. Inside it, the selected member's
        /// type chooses the encoding. A union whose selected member is string or byte[], or that
        /// has no selection, falls through to the exception.
        /// </summary>
        private static string GetParameterValueAsString(IParameter parameter)
        {
            if (parameter.ValueType == typeof(bool))
            {
                // bool.ToString gives "True" or "False", which bool.Parse in ApplyToParameter
                // reads back.
                return ((bool)parameter.SavedValue).ToString();
            }
            else if (parameter.ValueType == typeof(byte))
            {
                // Integer and floating-point values are all stored as "0x" plus the saved item's
                // hex text; for example, hex text "1F" becomes "0x1F". The matching
                // ParameterSavedHexValueInterpreterV1 parse methods read this form on load.
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(short))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(int))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(uint))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(long))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(float))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(double))
            {
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.ValueType == typeof(EnumEntry))
            {
                // Enum values are stored by their Index in invariant culture, not by name, so the
                // text does not depend on the current culture. A null entry yields a null Value.
                return ((EnumEntry)parameter.SavedValue)?.Index.ToString(CultureInfo.InvariantCulture);
            }
            else if (parameter.ValueType == typeof(string))
            {
                // Strings are stored verbatim without a prefix. Loading decides by ValueType, so
                // text that happens to start with "0x" is not misread as a number.
                return (string)parameter.SavedValue;
            }
            else if (parameter.ValueType == typeof(byte[]))
            {
                // Byte arrays use the same "0x" hex form as numbers. On load, they are the only
                // "0x" values that skip the decimal separator rewrite.
                return "0x" + parameter.SavedItem.ValueInHexText;
            }
            else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.SelectedUnionDataTypeDefinition != null)
            {
                // The union cases repeat the plain-type encodings so that a union value saved as,
                // for example, an int looks the same as a plain int value.
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                {
                    return ((bool)parameter.SavedValue).ToString();
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                {
                    return "0x" + parameter.SavedItem.ValueInHexText;
                }
                else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                {
                    // Same index encoding as a plain enum; DataType carries the enum name needed
                    // to find the right union member again.
                    return ((EnumEntry)parameter.SavedValue)?.Index.ToString(CultureInfo.InvariantCulture);
                }
            }

            // The message names ValueType even when the failure comes from an unsupported union
            // member.
            throw new NotSupportedException(string.Format("Type: {0} is not supported.", parameter.ValueType));
        }

        /// <summary>
        /// Applies loaded saved parameter on value of parameter.
        /// </summary>
        /// <param name="parameter">Parameter</param>
        /// <param name="oldNumberDecimalSeparator">decimal separator defined outside assembly</param>
        public bool ApplyToParameter(IParameter parameter, string oldNumberDecimalSeparator)
        {
            // Returns false without changing the parameter when the extension check rejects this
            // data for the parameter's definition. Otherwise the method either returns true or
            // throws. It sets SavedValue first and then BindableValueText.
            if (!this.CanLoadParameterValueIgnoreUnions(Messenger, parameter.DataTypeDefinition))
            {
                return false;
            }

            // Set only by the numeric branches. It decides whether decimal separators in
            // UiValueText are rewritten for the current culture.
            bool needDecimalSeparatorReplace = false;
            if (parameter.ValueType == typeof(bool))
            {
                // bool.Parse accepts "True"/"False" in any case and throws FormatException for
                // other text.
                parameter.SavedValue = bool.Parse(Value);
            }
            else if (parameter.ValueType == typeof(byte))
            {
                // Each numeric branch hands the "0x…" text to the parser for exactly that type, so
                // the stored text must fit the parameter's current type.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(short))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(int))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(uint))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(long))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(float))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(double))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                needDecimalSeparatorReplace = true;
            }
            else if (parameter.ValueType == typeof(EnumEntry))
            {
                // The index is parsed with the big-integer parser and matched with Equals against
                // each entry's Index. For example, Value "3" with entries indexed 0 to 2 finds
                // nothing, so the parameter's ObjectDefault is used instead. The same fallback
                // applies when the definition is not an enum definition.
                var index = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(Value);
                var enumEntryDefinition = parameter.DataTypeDefinition as IEnumDataTypeDefinition;
                var savedValue = enumEntryDefinition?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(index));
                if (savedValue == null)
                {
                    savedValue = (EnumEntry)parameter.ObjectDefault;
                }

                parameter.SavedValue = savedValue;
            }
            else if (parameter.ValueType == typeof(string))
            {
                // Strings are taken back unchanged, mirroring the verbatim save.
                parameter.SavedValue = Value;
            }
            else if (parameter.ValueType == typeof(byte[]))
            {
                // Byte arrays leave needDecimalSeparatorReplace false, because their UI text has
                // no decimal part.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(Value);
            }
            else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.UnionDataTypeDefinitions != null)
            {
                // Union members are chosen by the stored DataType text, compared with
                // Type.ToString() such as "System.Int32", rather than by ValueType. Each branch
                // selects the first member of that type and then parses the value. If the union
                // has no such member, the selection becomes null and the value is still assigned.
                if (DataType == typeof(bool).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(bool));
                    parameter.SavedValue = bool.Parse(Value);
                }
                else if (DataType == typeof(byte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(byte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(sbyte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(sbyte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(short).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(short));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(ushort).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(ushort));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(int).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(int));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(uint).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(uint));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(long).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(long));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(ulong).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(ulong));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(float).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(float));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType == typeof(double).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(double));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                    needDecimalSeparatorReplace = true;
                }
                else if (DataType?.StartsWith(typeof(EnumEntry).ToString()) == true)
                {
                    // Enum DataType text carries an enum name after the separator, so prefix
                    // matching is used and the work is handed to SetEnumEntryForUnion. The decimal
                    // separator flag stays false for enums.
                    SetEnumEntryForUnion(Messenger, DataType, Value, parameter);
                }
                else
                {
                    // A DataType that matches none of the known type names aborts the load with an
                    // exception instead of leaving the parameter half set.
                    throw new NotSupportedException(string.Format("Type: {0} is not supported.", parameter.ValueType));
                }
            }
            else
            {
                // A value type outside the supported list, or a union without member definitions,
                // also aborts the load.
                throw new NotSupportedException(string.Format("Type: {0} is not supported.", parameter.ValueType));
            }

            // Because of possible different from existing decimal separator by loading, replace separator char with existing character.
            string currentNumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
            // The UI text is copied as saved. Only numeric values get their separator rewritten;
            // for example, "1,5" saved with "," becomes "1.5" when the current separator is ".".
            string strToChange = UiValueText;
            // A null, empty or whitespace old separator skips the rewrite, so the text is kept
            // exactly as saved. Replace changes every occurrence of the old separator string.
            if (needDecimalSeparatorReplace && !string.IsNullOrWhiteSpace(oldNumberDecimalSeparator))
            {
                strToChange = strToChange.Replace(oldNumberDecimalSeparator, currentNumberDecimalSeparator);
            }

            // The display text is set after SavedValue, so the final UI text is the loaded one.
            parameter.SavedItem.BindableValueText = strToChange;
            return true;
        }

        /// <summary>
        /// Builds the type text that the load step matches against. A union contributes its
        /// selected member, and an enum gives a fixed marker, the separator and the enum name's
        /// default value. Other types give Type.ToString(), for example "System.Double". The result
        /// is null when there is no definition or no union selection.
        /// </summary>
        private static string GetDataTypeString(IParameter parameter)
        {
            var dataTypeDefinition = parameter?.DataTypeDefinition;

            if (dataTypeDefinition is IUnionDataTypeDefinition)
            {
                dataTypeDefinition = parameter.SelectedUnionDataTypeDefinition;
            }

            if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                // Produces, for example,
                // "Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry:Mode" for an enum
                // named Mode.
                return "Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry" + TypeInfoSplit + enumDataTypeDefinition.Name.DefaultValue;
            }

            return dataTypeDefinition?.Type?.ToString();
        }

        /// <summary>
        /// Resolves which union member should hold an enum value, in a set order. It first looks
        /// for an EnumEntry member with the stored name, and then for an enum definition by that
        /// name obtained through the messenger. With no name in the text, it takes the first
        /// EnumEntry member. If none of these is found, it falls back to an int member and then to
        /// a long member. If none of these exist either, the parameter stays unchanged.
        /// </summary>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText, IParameter parameter)
        {
            IDataTypeDefinition dataType;

            // Extract name of the enum type and find it in union list.
            string[] typeStringSplits = dataTypeText.Split(TypeInfoSplit.ToCharArray(), 2);
            // A name is present only when the text contained the separator; splitting
            // "…EnumEntry:Mode" gives two parts, the second being "Mode".
            if (typeStringSplits.Length > 1)
            {
                dataType
                    = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                        x => x.Type == typeof(EnumEntry)
                        && x.Name.DefaultValue == typeStringSplits[1]);
                if (dataType == null)
                {
                    // If the enum type is not existing, try to use another existing enum type.
                    IEnumerable<IEnumDataTypeDefinition> userEnumOptions = null;
                    // The callback fills userEnumOptions and drops null entries. The result is
                    // read right after SendRequest returns, so only a reply delivered during that
                    // call has an effect. With no messenger, the fallback finds nothing.
                    messenger?.SendRequest<IEnumerable<IEnumDataTypeDefinition>>(DataModelMessageTypeDefines.EnumDefinitionsRequest, parameter, new RequestMessageArgs<IEnumerable<IEnumDataTypeDefinition>>(infos => userEnumOptions = infos?.Where(x => x != null)));
                    // The match is by the enum name's default value, which is the same text
                    // GetDataTypeString wrote.
                    var fallbackEnumOzption = userEnumOptions?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1]);

                    dataType = fallbackEnumOzption;
                }
            }
            else
            {
                // Without a name part, the first EnumEntry member of the union is taken.
                dataType
                    = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                        x => x.Type == typeof(EnumEntry));
                if (dataType != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = dataType;
                }
            }

            if (dataType != null)
            {
                parameter.SelectedUnionDataTypeDefinition = dataType;
                // Decodes the index the same way as the plain enum branch of ApplyToParameter, and
                // falls back to the default when no entry has that index.
                var index = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(valueText);
                var enumEntryDefinition = dataType as IEnumDataTypeDefinition;
                var savedValue = enumEntryDefinition?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(index));
                if (savedValue == null)
                {
                    // Uses 'as', so a default that is not an EnumEntry leaves SavedValue null.
                    savedValue = parameter.ObjectDefault as EnumEntry;
                }

                parameter.SavedValue = savedValue;
            }
            else
            {
                // If enum type is not existing, then try to use integer value type.
                dataType
                    = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                        x => x.Type == typeof(int));
                // If the union has no usable enum member, the saved index is read as a plain int;
                // for example, Value "2" gives 2. Text that does not parse uses the default. The
                // unboxing cast of ObjectDefault requires a boxed int.
                if (dataType != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = dataType;
                    var parameterObjectDefault = (int)parameter.ObjectDefault;
                    if (!int.TryParse(
                        valueText,
                        out int unionIntValue))
                    {
                        unionIntValue = parameterObjectDefault;
                    }

                    parameter.SavedValue = unionIntValue;
                }
                else
                {
                    // If enum type and integer is not existing, then try to use longnumber value type.
                    dataType
                        = parameter.UnionDataTypeDefinitions.FirstOrDefault(
                            x => x.Type == typeof(long));
                    // This is the last fallback, taken only when the union has no int member. Text
                    // that does not parse as a long uses the default, which must be a boxed long.
                    if (dataType != null)
                    {
                        parameter.SelectedUnionDataTypeDefinition = dataType;
                        var parameterObjectDefault = (long)parameter.ObjectDefault;
                        if (!long.TryParse(
                            valueText,
                            out long unionLongValue))
                        {
                            unionLongValue = parameterObjectDefault;
                        }

                        parameter.SavedValue = unionLongValue;
                    }
                }
            }
        }
    }
}
