/*
 * Converts one parameter's saved value, its UI text, its address and a data-type marker into
 * strings for JSON persistence, and writes them back into a parameter on load. The constructor
 * that takes a parameter captures all four values through GetDataTypeString and
 * GetParameterValueAsString. ApplyToParameter reverses this: it picks a parser from the
 * parameter's ValueType, or for union parameters from the stored DataType text, then sets the UI
 * text. Enum members of unions are resolved in SetEnumEntryForUnion, which can fall back to asking
 * Messenger for enum definitions. Messenger is not serialized, so it has to be assigned after
 * deserialization for that fallback to work.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_1.Data
{
    /// <summary>
    /// contains all relevant data save or loaded from a parameter
    /// changes to the file format are only allowed with backwards compatibility
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{Address}, UiValueText: {UiValueText}, Value: {Value}")]
    public class ParameterSaveLoadDataV1_1 : INeedMessenger, IParameterSaveLoadData
    {
        /// <summary>
        /// Separator between the enum type marker and the enum's name inside DataType.
        /// GetDataTypeString writes it and SetEnumEntryForUnion splits on it, so changing it stops
        /// existing files from resolving enum names.
        /// </summary>
        private const string TypeInfoSplit = ":";

        /// <summary>
        /// This ctor is required to de/serialize the class.
        /// </summary>
        public ParameterSaveLoadDataV1_1()
        {
            // do nothing
        }

        /// <summary>
        /// For data save the ctor initializes the needed members with the data of the parameter.
        /// </summary>
        /// <param name="parameter">The ctor is used in data save only so the prameter must be not null.</param>
        public ParameterSaveLoadDataV1_1(IParameter parameter)
        {
            // DataType and Value both follow the parameter's current
            // SelectedUnionDataTypeDefinition for union parameters, so the two strings describe
            // the same union member.
            Address = parameter.ParameterAddress.ToString();
            DataType = GetDataTypeString(parameter);
            UiValueText = parameter.SavedItem.BindableValueText;
            Value = GetParameterValueAsString(parameter);
        }

        /// <summary>
        /// Kept out of the JSON, so it is null after deserialization until it is set. When it is
        /// null, SetEnumEntryForUnion skips the enum-definition request.
        /// </summary>
        [JsonIgnore]
        public IMessenger Messenger { get; set; }

        /// <summary>
        /// With Required.Always, Newtonsoft rejects JSON in which this property is missing or null,
        /// so all four persisted properties must stay present for backwards compatibility.
        /// </summary>
        [JsonProperty("Address", Required = Required.Always)]
        public string Address { get; set; }

        [JsonProperty("UiValueText", Required = Required.Always)]
        public string UiValueText { get; set; }

        /// <summary>
        /// The format depends on the type: numbers are "0x" plus the saved item's hex text, bool is
        /// "True" or "False", enums are the decimal entry index, and strings are stored verbatim.
        /// </summary>
        [JsonProperty("Value", Required = Required.Always)]
        public string Value { get; set; }

        /// <summary>
        /// A CLR type name such as "System.Int32", or the enum marker followed by ":" and the enum
        /// name. On load it is read only for union parameters.
        /// </summary>
        [JsonProperty("DataType", Required = Required.Always)]
        public string DataType { get; set; }

        /// <summary>
        /// Walks a fixed chain of type checks on ValueType. If none matches and the parameter is a
        /// union with a selected member, the chain is repeated on that member's Type. Anything
        /// still unmatched throws.
        /// </summary>
        private static string GetParameterValueAsString(IParameter parameter)
        {
            if (parameter.ValueType == typeof(bool))
            {
                // bool.ToString yields "True" or "False", which bool.Parse in ApplyToParameter
                // reads back.
                var value = (bool)parameter.SavedValue;
                return value.ToString();
            }

            if (parameter.ValueType == typeof(byte))
            {
                // The text comes from the saved item rather than from SavedValue. For example, hex
                // text "1F" is stored as "0x1F" and parsed back by
                // ParameterSavedHexValueInterpreterV1.
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(sbyte))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(short))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(ushort))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(int))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(uint))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(long))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(ulong))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(float))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(double))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            if (parameter.ValueType == typeof(EnumEntry))
            {
                // The entry is stored by index, formatted with the invariant culture, so index 3
                // becomes "3" in every locale. A null entry gives a null Value.
                var entry = (EnumEntry)parameter.SavedValue;
                return entry?.Index.ToString(CultureInfo.InvariantCulture);
            }

            if (parameter.ValueType == typeof(string))
            {
                // Strings are stored as they are, with no prefix or escaping.
                return (string)parameter.SavedValue;
            }

            if (parameter.ValueType == typeof(byte[]))
            {
                return $"0x{parameter.SavedItem.ValueInHexText}";
            }

            //// datatype not found, does it have union?
            if (parameter.DataTypeDefinition is IUnionDataTypeDefinition &&
                parameter.SelectedUnionDataTypeDefinition != null)
            {
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                {
                    var value = (bool)parameter.SavedValue;
                    return value.ToString();
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                {
                    return $"0x{parameter.SavedItem.ValueInHexText}";
                }

                // Inside a union, the enum value is still only the index. The enum's name is
                // carried separately in DataType by GetDataTypeString.
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                {
                    var entry = (EnumEntry)parameter.SavedValue;
                    return entry?.Index.ToString(CultureInfo.InvariantCulture);
                }
            }

            // Thrown for any type the chain does not handle, including unions without a selected
            // member.
            throw new NotSupportedException(
                $"Type: {parameter.ValueType} is not supported.");
        }

        /// <summary>
        /// Returns false when the extension check rejects the stored data, and then the parameter
        /// is untouched. Otherwise it sets SavedValue, and for unions
        /// SelectedUnionDataTypeDefinition, then BindableValueText, and returns true. Parse
        /// failures and unsupported types propagate as exceptions.
        /// </summary>
        public bool ApplyToParameter(IParameter parameter, string oldNumberDecimalSeparator)
        {
            if (!this.CanLoadParameterValueIgnoreUnions(Messenger, parameter.DataTypeDefinition))
            {
                return false;
            }

            // Set only in the numeric branches. It gates the decimal-separator replacement at the
            // end, so bool, string, enum and byte[] UI text is copied unchanged.
            var hexModeChanged = false;

            //// save value and set text to UI
            if (parameter.ValueType == typeof(bool))
            {
                // bool.Parse throws FormatException for text other than "True" or "False",
                // ignoring case and surrounding whitespace.
                parameter.SavedValue = bool.Parse(Value);
            }
            else if (parameter.ValueType == typeof(byte))
            {
                // These parsers take the "0x" text written by GetParameterValueAsString.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(short))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(int))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(uint))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(long))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(float))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(double))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                hexModeChanged = true;
            }
            else if (parameter.ValueType == typeof(EnumEntry))
            {
                // The index is parsed as a BigInteger and compared with Equals against each
                // entry's Index.
                var index = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(Value);

                var enumEntry = (parameter.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault(x => { return x.Index.Equals(index); });

                // An index missing from the current definition, or a definition that is not an
                // enum, falls back to the parameter's ObjectDefault.
                if (enumEntry == null)
                {
                    enumEntry = (EnumEntry)parameter.ObjectDefault;
                }

                parameter.SavedValue = enumEntry;
            }
            else if (parameter.ValueType == typeof(string))
            {
                parameter.SavedValue = Value;
            }
            else if (parameter.ValueType == typeof(byte[]))
            {
                // byte[] does not set hexModeChanged, so its UI text skips the separator
                // replacement.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(Value);
            }
            //// maybe it's an union?
            else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.UnionDataTypeDefinitions != null)
            {
                // For example, DataType "System.Boolean" equals typeof(bool).ToString(), which
                // matches what GetDataTypeString wrote.
                if (DataType == typeof(bool).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                    parameter.SavedValue = bool.Parse(Value);
                }
                else if (DataType == typeof(byte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(sbyte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(short).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(ushort).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(int).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(uint).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(long).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(ulong).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(float).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType == typeof(double).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                    hexModeChanged = true;
                }
                else if (DataType?.StartsWith(typeof(EnumEntry).ToString()) == true)
                {
                    //// For compatibility version 1.1 we stored the enum entry as index -> lost the assigned enum name. We need an additional info with the type name.
                    SetEnumEntryForUnion(Messenger, DataType, Value, parameter);
                }
                else
                {
                    // Thrown for a DataType text that names none of the supported types. The
                    // message reports ValueType, not the DataType text.
                    throw new NotSupportedException(
                        $"Type: {parameter.ValueType} is not supported.");
                }
            }
            else
            {
                throw new NotSupportedException(
                    $"Type: {parameter.ValueType} is not supported.");
            }

            // GetNonConflictingNumberFormatInfo is an extension method, and its
            // NumberDecimalSeparator is the separator the text is converted to.
            var currentNumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;

            var tempUiValueText = UiValueText;

            // Example: old separator ",", current ".", UI text "1,5" becomes "1.5". Replace
            // changes every occurrence. The step is skipped when the old separator is null or
            // whitespace, or when no numeric branch ran.
            if (hexModeChanged && !string.IsNullOrWhiteSpace(oldNumberDecimalSeparator))
            {
                tempUiValueText = tempUiValueText.Replace(oldNumberDecimalSeparator, currentNumberDecimalSeparator);
            }

            // The UI text is set after SavedValue, overwriting whatever text the value assignment
            // may have produced.
            parameter.SavedItem.BindableValueText = tempUiValueText;
            return true;
        }

        /// <summary>
        /// For a union, the type is taken from the selected member, so DataType records which
        /// member was active. With no selection, dataType becomes null and the result is null.
        /// </summary>
        private static string GetDataTypeString(IParameter parameter)
        {
            var dataType = parameter?.DataTypeDefinition;

            if (dataType is IUnionDataTypeDefinition)
            {
                dataType = parameter.SelectedUnionDataTypeDefinition;
            }

            if (dataType is IEnumDataTypeDefinition enumDefinition)
            {
                // Enums return a fixed type-name marker, ":" and the enum's default name, for
                // example marker ":" "Mode". This is the form split in SetEnumEntryForUnion.
                return $"Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry{TypeInfoSplit}{enumDefinition.Name.DefaultValue}";
            }

            // Otherwise the CLR full name is returned, such as "System.Int32". It is null if the
            // definition or its Type is null.
            return dataType?.Type?.ToString();
        }

        /// <summary>
        /// Resolves an enum union member in order: by saved name in the union, then by name from
        /// enum definitions requested over the messenger, then the first enum member. Failing
        /// those, it uses an int member and then a long member. If none applies, the parameter is
        /// left unchanged and no exception is raised.
        /// </summary>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText, IParameter parameter)
        {
            // A split limit of 2 keeps names that contain ":", so "X:A:B" gives "X" and "A:B".
            // Text without ":" gives one part and takes the else branch.
            var typeStringSplits = dataTypeText.Split(TypeInfoSplit.ToCharArray(), 2);

            IDataTypeDefinition definition;

            //// Type:EnumName saved version
            if (typeStringSplits.Length > 1)
            {
                // Matches on both the enum type and the default name, so a union with several enum
                // members picks the saved one.
                definition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.Name.DefaultValue == typeStringSplits[1]);

                //// Loading from older file format on demand - the enum definition could lost the name in older versions
                if (definition == null)
                {
                    IEnumerable<IEnumDataTypeDefinition> enumDefinitions = null;

                    // The callback only assigns the local variable, which is read straight after
                    // SendRequest. The lookup therefore sees definitions only if the callback ran
                    // before SendRequest returned. A null messenger leaves enumDefinitions null.
                    messenger?.SendRequest<IEnumerable<IEnumDataTypeDefinition>>(
                        DataModelMessageTypeDefines.EnumDefinitionsRequest,
                        parameter,
                        new RequestMessageArgs<IEnumerable<IEnumDataTypeDefinition>>(infos =>
                        {
                            enumDefinitions = infos;
                        }));

                    // A definition found here can come from outside UnionDataTypeDefinitions, and
                    // it is still set as the selected union member at 450.
                    definition = enumDefinitions?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1]);
                }
            }
            //// No saved name, try finding it from union definition
            else
            {
                // With no saved name, the first enum member of the union is used.
                definition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));

                if (definition != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = definition;
                }
            }

            if (definition != null)
            {
                parameter.SelectedUnionDataTypeDefinition = definition;

                var index = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(valueText);

                // If the definition is not an enum definition or has no entries, enumEntry stays
                // null and the default below is used.
                var enumEntry = (definition as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(index));

                if (enumEntry == null)
                {
                    // The as cast gives null rather than throwing when ObjectDefault is not an
                    // EnumEntry, so SavedValue can become null.
                    enumEntry = parameter.ObjectDefault as EnumEntry;
                }

                parameter.SavedValue = enumEntry;
                return;
            }

            // When no enum definition resolved, the value is treated as a plain number. Value
            // holds the decimal index, so int.TryParse reads it; for example "3" gives 3. On
            // failure, ObjectDefault is used, and it is cast to int before parsing.
            definition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));

            if (definition != null)
            {
                parameter.SelectedUnionDataTypeDefinition = definition;

                var dODefault = (int)parameter.ObjectDefault;

                int index;
                var parsed = int.TryParse(valueText, out index);

                parameter.SavedValue = parsed ? index : dODefault;
                return;
            }

            // Same fallback for a long member, tried only when the union has no int member. If
            // neither exists, SelectedUnionDataTypeDefinition and SavedValue are not changed.
            definition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));

            if (definition != null)
            {
                parameter.SelectedUnionDataTypeDefinition = definition;

                var dODefault = (long)parameter.ObjectDefault;

                long index;
                var parsed = long.TryParse(valueText, out index);

                parameter.SavedValue = parsed ? index : dODefault;
            }

        }
    }
}
