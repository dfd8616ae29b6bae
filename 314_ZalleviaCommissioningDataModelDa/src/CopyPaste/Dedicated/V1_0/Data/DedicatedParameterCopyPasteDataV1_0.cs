/*
 * Carries one parameter's value through copy and paste as a JSON-serializable record, then writes
 * it back into a target parameter. The constructor captures the source parameter's address, name
 * and display text, a value string from GetParameterValueAsString, a type tag from
 * GetDataTypeString, its component path, and optional quantity and unit ids. On paste,
 * ApplyToParameter reads the type tag and value string back and parses numbers with
 * ParameterSavedHexValueInterpreterV1. For union parameters it also converts values between units
 * when the pasted unit and the project unit differ. It ends by restoring the display text through
 * SetBindableValueTextIfPossible. The GetDataTypeFromDataModel overloads and SetEnumEntryForUnion
 * resolve the type tag, including the "TypeName:EnumName" form, against the target parameter's
 * union members first and the data models second.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0.Data
{
    /// <summary>
    ///     Represents the copy paste data for a parameter.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ParameterID: {ParameterID}, Name: {Name}, UiValueText: {UiValueText}, Value: {Value} ...")]
    public class DedicatedParameterCopyPasteDataV1_0 : INeedMessenger, IDedicatedParameterCopyPasteData
    {
        /// <summary>
        /// Separates the type name from the enum name in DataType. GetDataTypeString writes this
        /// separator, and the resolving methods split on its first occurrence only, so an enum name
        /// that itself contains ':' stays whole in the second part.
        /// </summary>
        private const string TypeInfoSplit = ":";

        /// <summary>
        ///     Initializes a new instance of the <see cref="DedicatedParameterCopyPasteDataV1_0" /> class.
        /// </summary>
        public DedicatedParameterCopyPasteDataV1_0()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DedicatedParameterCopyPasteDataV1_0" /> class.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="physicalUnitDefinition">The physical unit definition.</param>
        public DedicatedParameterCopyPasteDataV1_0(IParameter parameter, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Messenger is not set by this constructor, and JsonIgnore keeps it out of
            // deserialization, so it stays null until assigned. ApplyToParameter passes it to the
            // load check.
            ParameterID = parameter.ParameterAddress.ToString();
            Name = parameter.Name.ToString();
            UiValueText = parameter.BindableValueText;
            // Value is written in the base format from GetParameterValueAsString, not the
            // displayed text. For example, numeric types become "0x" plus the parameter's hex
            // text, so the value can be parsed back exactly on paste.
            Value = GetParameterValueAsString(parameter);
            // Union parameters record the currently selected member's type here, not the union
            // itself. ApplyToParameter uses this tag to choose the member again on paste.
            DataType = GetDataTypeString(parameter);
            // Concatenating with "" turns a null path, or a null component address, into an empty
            // string. This keeps GroupName non-null, which Required.Always demands when the record
            // is read back.
            GroupName = parameter.ComponentAddress?.GetPath() + "";
            // With no unit definition, all three unit fields stay null, and
            // NullValueHandling.Ignore leaves them out of the JSON entirely.
            QuantityId = physicalUnitDefinition?.PhysicalQuantityDefinition?.Id;
            UiUnitText = physicalUnitDefinition?.Symbol.Value;
            UnitId = physicalUnitDefinition?.Id;
        }

        /// <summary>
        ///     Gets or sets the messenger.
        /// </summary>
        [JsonIgnore]
        public IMessenger Messenger { get; set; }

        /// <summary>
        ///     Gets and sets the ID of the parameter.
        /// </summary>
        [JsonProperty("ParameterID", Required = Required.Always)]
        public string ParameterID { get; set; }

        /// <summary>
        ///     Gets and sets the name of the parameter.
        /// </summary>
        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        /// <summary>
        ///     Gets and sets the ui value text. Which is used for informational purposes only.
        /// </summary>
        [JsonProperty("UiValueText", Required = Required.AllowNull)]
        public string UiValueText { get; set; }

        /// <summary>
        ///     Gets and sets the value.
        /// </summary>
        [JsonProperty("Value", Required = Required.AllowNull)]
        public string Value { get; set; }

        /// <summary>
        ///     Gets and sets the data type.
        /// </summary>
        [JsonProperty("DataType", Required = Required.Always)]
        public string DataType { get; set; }
        
        /// <summary>
        ///     Gets and sets the name of the parameter group.
        /// </summary>
        [JsonProperty("GroupName", Required = Required.Always)]
        public string GroupName { get; set; }

        /// <summary>
        ///     Gets and sets the quantity id.
        /// </summary>
        [JsonProperty("QuantityId", NullValueHandling = NullValueHandling.Ignore)]
        public uint? QuantityId { get; set; }

        /// <summary>
        ///     Gets and sets the ui unit text. Which is used for informational purposes only.
        /// </summary>
        [JsonProperty("UiUnitText", NullValueHandling = NullValueHandling.Ignore)]
        public string UiUnitText { get; set; }

        /// <summary>
        ///     Gets and sets the unit id.
        /// </summary>
        [JsonProperty("UnitId", NullValueHandling = NullValueHandling.Ignore)]
        public uint? UnitId { get; set; }

        /// <summary>
        ///     Gets the string representation of a parameter value. This will always be in the base unit and format.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The <see cref="string" />.</returns>
        /// <exception cref="NotSupportedException">When the specified parameter type is not supported.</exception>
        public static string GetParameterValueAsString(IParameter parameter)
        {
            // The exact ValueType checks come first. The union branch below is only reached when
            // ValueType matches none of the listed types.
            var type = parameter.ValueType;

            // bool is formatted with its own ToString, giving "True" or "False". bool.Parse in
            // ApplyToParameter reads this back.
            if (type == typeof(bool))
            {
                var booleanValue = (bool) parameter.ObjectValue;
                return $"{booleanValue}";
            }

            if (type == typeof(byte))
            {
                // Every fixed-size numeric type is stored as "0x" followed by ValueInHexText. The
                // matching ParseNumeric...TextValue call in ApplyToParameter must accept this form
                // for the same type.
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(sbyte))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(short))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(ushort))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(int))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(uint))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(long))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(ulong))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(float))
            {
                // Floating-point values also go through the hex text rather than a decimal string,
                // which avoids depending on the culture's decimal separator.
                return $"0x{parameter.ValueInHexText}";
            }

            if (type == typeof(double))
            {
                return $"0x{parameter.ValueInHexText}";
            }

            // Enum values are stored by their Index in invariant-culture decimal, so a pasted
            // value is matched by index and not by display name. A null entry yields a null Value,
            // which Required.AllowNull permits in the JSON.
            if (type == typeof(EnumEntry))
            {
                var enumValue = (EnumEntry) parameter.ObjectValue;
                return enumValue?.Index.ToString(CultureInfo.InvariantCulture);
            }

            if (type == typeof(string))
            {
                // Strings are stored as they are. A null string gives a null Value.
                return (string) parameter.ObjectValue;
            }

            if (type == typeof(byte[]))
            {
                // Byte arrays use the same "0x" hex form as the numeric types, and
                // ParseNumericByteArrayTextValue reads it back.
                return $"0x{parameter.ValueInHexText}";
            }

            // A union with no selected member skips this block and falls through to the
            // NotSupportedException. When a member is selected, the same formatting rules as above
            // are applied to that member's type instead of ValueType.
            if (parameter.DataTypeDefinition is IUnionDataTypeDefinition &&
                parameter.SelectedUnionDataTypeDefinition != null)
            {
                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                {
                    var booleanValue = (bool) parameter.ObjectValue;
                    return $"{booleanValue}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                {
                    return $"0x{parameter.ValueInHexText}";
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                {
                    var enumValue = (EnumEntry) parameter.ObjectValue;
                    return enumValue?.Index.ToString(CultureInfo.InvariantCulture);
                }

                if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(string))
                {
                    // Unlike the direct string case, this uses ToString with null propagation, so
                    // a null object value gives a null Value instead of failing a cast.
                    return parameter.ObjectValue?.ToString();
                }
            }

            // Any type not listed, for example a union whose selected member is a byte array, ends
            // here with the ValueType in the message.
            throw new NotSupportedException($"Type: {type} is not supported.");
        }

        /// <summary>
        ///     Applies the copy paste data to a parameter.
        /// </summary>
        /// <param name="dataModel">The data model.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="oldNumberDecimalSeparator">The old number decimal separator.</param>
        /// <exception cref="NotSupportedException">When the specified parameter type is not supported.</exception>
        public bool ApplyToParameter(IDataModel dataModel, IParameter parameter, string oldNumberDecimalSeparator)
        {
            // If the target's data type definition fails the load check, false is returned and the
            // parameter is left untouched. Every other path either returns true or throws.
            if (!this.CanLoadParameterValueIgnoreUnions(Messenger, parameter.DataTypeDefinition))
            {
                return false;
            }

            // This looks up the pasted UnitId among the target parameter's own quantity units. The
            // result is null when the parameter has no quantity, has no units, or none of its
            // units matches. In that case SetAs receives a null unit, and the display text is only
            // restored if the selected unit is also null.
            var unitDefinition = parameter.PhysicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault(x => x.Id == UnitId);
            // Set only by the numeric branches. It tells SetBindableValueTextIfPossible to swap
            // decimal separators, while bool, enum, string and byte array text is kept unchanged.
            var isBindableValueText = false;

            var type = parameter.ValueType;
            if (type == typeof(bool))
            {
                // bool.Parse accepts "True" or "False" in any letter case, matching what
                // GetParameterValueAsString wrote. Any other text, including null, throws.
                parameter.ObjectValue = bool.Parse(Value);
            }
            else if (type == typeof(byte))
            {
                // Each numeric branch parses the stored text back to the exact parameter type. It
                // then assigns it through SetAs together with the matched unit definition, instead
                // of assigning ObjectValue directly.
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(sbyte))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(short))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(ushort))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(int))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(uint))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(long))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(ulong))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(float))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(double))
            {
                parameter.SetAs(ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value), unitDefinition);
                isBindableValueText = true;
            }
            else if (type == typeof(EnumEntry))
            {
                // The stored enum index is parsed as a BigInteger and compared with each entry's
                // Index. For example, Value "2" selects the entry whose Index equals 2. If no
                // entry has that index, or the definition is not an enum definition, the
                // parameter's default entry is used.
                var value = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(Value);
                var enumEntryForIndex = (parameter.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries?
                    .FirstOrDefault(x => x.Index.Equals(value));
                parameter.ObjectValue = enumEntryForIndex ?? (EnumEntry) parameter.ObjectDefault;
            }
            else if (type == typeof(string))
            {
                // Strings are assigned unparsed, so a null Value sets a null string.
                parameter.ObjectValue = Value;
            }
            else if (type == typeof(byte[]))
            {
                parameter.ObjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(Value);
            }
            else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.UnionDataTypeDefinitions != null)
            {
                // For unions, the project unit is the data model's current unit for the pasted
                // QuantityId. The pasted unit is that quantity's unit matching UnitId. When
                // QuantityId is absent, both lookups find no quantity, and conversion depends on
                // whether the two results compare equal.
                var valueProjectUnitDefinition = dataModel?.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(
                    dataModel.GetPhysicalQuantities()?.FirstOrDefault(pq => pq?.Id == QuantityId));
                var valuePastedUnitDefinition = dataModel?.GetPhysicalQuantities()?.FirstOrDefault(pq => pq?.Id == QuantityId)?.UnitDefinitions
                    .FirstOrDefault(pu => pu.Id == UnitId);
                // DataType holds the full type name from Type.ToString, such as "System.Boolean"
                // or "System.Int32". Each branch compares it with that form to choose the union
                // member.
                if (DataType == typeof(bool).ToString())
                {
                    // The union member is chosen before the value is assigned. If the union has no
                    // member of this type, FirstOrDefault leaves the selection null and the value
                    // is still assigned.
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                    parameter.ObjectValue = bool.Parse(Value);
                }
                else if (DataType == typeof(byte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(Value);
                    // When the project unit and the pasted unit differ, the parsed value is
                    // converted into the project unit before assignment. This makes the number
                    // match the unit the project currently shows for that quantity.
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(sbyte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(short).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(ushort).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(int).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(uint).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(long).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(ulong).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(float).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType == typeof(double).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                    var value = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(Value);
                    value = ConvertToOtherUnitIfNeeded(parameter, valueProjectUnitDefinition, valuePastedUnitDefinition, value);
                    parameter.ObjectValue = value;
                    isBindableValueText = true;
                }
                else if (DataType?.StartsWith(nameof(EnumEntry)) == true)
                {
                    SetEnumEntryForUnion(dataModel, DataType, Value, parameter);
                }
                else
                {
                    // Any other DataType text reaches this throw. For example, "System.String" or
                    // "System.Byte[]" pasted into a union is not handled above. Note that the
                    // message shows ValueType, not the DataType that failed to match.
                    throw new NotSupportedException($"Type: {type} is not supported.");
                }

                // The union path passes its own project and pasted units, so the copied text is
                // only restored when no unit conversion took place.
                SetBindableValueTextIfPossible(
                    parameter,
                    valueProjectUnitDefinition,
                    valuePastedUnitDefinition,
                    oldNumberDecimalSeparator,
                    isBindableValueText);
                return true;
            }
            else
            {
                // A parameter whose ValueType matches none of the types and that is not a union
                // with member definitions cannot take the value.
                throw new NotSupportedException($"Type: {type} is not supported.");
            }

            // Non-union parameters compare their currently selected unit with the unit matched
            // from UnitId. The copied text is written only when they are the same, or when both
            // are null.
            SetBindableValueTextIfPossible(
                    parameter,
                    parameter.SelectedPhysicalUnitDefinition,
                    unitDefinition,
                    oldNumberDecimalSeparator,
                    isBindableValueText);
            return true;
        }

        /// <summary>
        /// Restores the copied UiValueText onto the parameter after its value has already been set
        /// from Value. It runs as the last step of both return paths in ApplyToParameter.
        /// </summary>
        private void SetBindableValueTextIfPossible(
            IParameter parameter,
            IPhysicalUnitDefinition projectValueUnitDefinition,
            IPhysicalUnitDefinition pasteValueUnitDefinition,
            string oldNumberDecimalSeparator,
            bool replaceDecimalSeparator)
        {
            // The target separator comes from the current culture's number format after
            // GetNonConflictingNumberFormatInfo.
            var newNumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat
                .GetNonConflictingNumberFormatInfo()
                .NumberDecimalSeparator;

            var bindableValueText = UiValueText;
            // No replacement happens when the caller passes a null, empty or whitespace old
            // separator, or when the value was not numeric.
            if (replaceDecimalSeparator && !string.IsNullOrWhiteSpace(oldNumberDecimalSeparator))
            {
                // A null UiValueText stays null. Example: copied "1,5" with old "," and new
                // "." becomes "1.5".
                bindableValueText = bindableValueText?.Replace(oldNumberDecimalSeparator, newNumberDecimalSeparator);
            }

            // The text is written only when both units are equal, including when both are null.
            // Otherwise the copied text would describe the value in a unit the parameter is not
            // showing, and the already assigned value stays as the only source.
            if (Equals(projectValueUnitDefinition, pasteValueUnitDefinition))
            {
                parameter.BindableValueText = bindableValueText;
            }
        }

        /// <summary>
        /// This is generic so that each numeric union branch can convert its own parsed type and
        /// get the same type back without casting.
        /// </summary>
        private static TValue ConvertToOtherUnitIfNeeded<TValue>(
            IParameter parameter,
            IPhysicalUnitDefinition valueProjectUnitDefinition,
            IPhysicalUnitDefinition valuePastedUnitDefinition,
            TValue value)
        {
            // A difference includes one side being null while the other is not. In that case the
            // converter is still called, with whichever definition is null.
            if (!Equals(valueProjectUnitDefinition, valuePastedUnitDefinition))
            {
                // The conversion goes from the pasted unit to the project unit. It uses the
                // parameter's data type definition and additional attributes, so the converted
                // value fits the parameter's type.
                value = parameter.UnitConverter.ConvertValueToOtherUnit(
                    valuePastedUnitDefinition,
                    valueProjectUnitDefinition,
                    parameter.DataTypeDefinition,
                    parameter.ParameterDefinition.AdditionalPropertyDefinitionAttributes,
                    value);
            }

            return value;
        }

        /// <summary>
        ///     Gets the data type string of the parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private static string GetDataTypeString(IParameter parameter)
        {
            // A null parameter gives a null definition, and the method then returns null.
            var dataTypeDefinition = parameter?.DataTypeDefinition;
            if (dataTypeDefinition is IUnionDataTypeDefinition)
            {
                // For unions, the selected member is described instead of the union itself. If no
                // member is selected, the result is null.
                dataTypeDefinition = parameter.SelectedUnionDataTypeDefinition;
            }

            if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                // Enums get "TypeName:EnumName", using the type's short name and the enum's
                // default name. For example, a type named EnumEntry and an enum named Mode give
                // "EnumEntry:Mode". This lets paste find the exact enum again by name.
                return enumDataTypeDefinition.Type.Name + TypeInfoSplit + enumDataTypeDefinition.Name.DefaultValue;
            }

            // All other types use the full Type.ToString form, for example "System.Double".
            // ApplyToParameter and GetDataTypeFromDataModel compare against this form.
            return dataTypeDefinition?.Type?.ToString();
        }

        /// <summary>
        ///     Gets the <see cref="IDataTypeDefinition" /> of a parameter by using the incoming <see cref="IDataModel"/>s.
        /// </summary>
        /// <param name="dataModels">The data models.</param>
        /// <param name="dataModelParameter">The data model parameter.</param>
        /// <returns>The <see cref="IDataTypeDefinition" /> </returns>
        public IDataTypeDefinition GetDataTypeFromDataModel(
            IEnumerable<IDataModel> dataModels,
            IParameter dataModelParameter = null)
        {
            // DataType must be non-null here because Split is called on it directly.
            // Required.Always ensures this for deserialized records. The split yields at most two
            // parts.
            var typeStringSplits = DataType.Split(TypeInfoSplit.ToCharArray(), 2);

            IDataTypeDefinition dataTypeDefinition;
            if (typeStringSplits.Length > 1)
            {
                // A named enum is searched among the target parameter's union members first,
                // matching both the EnumEntry type and the default name.
                dataTypeDefinition = dataModelParameter?.UnionDataTypeDefinitions?.FirstOrDefault(x =>
                    x.Type == typeof(EnumEntry) && x.Name.DefaultValue == typeStringSplits[1]);

                if (dataTypeDefinition == null)
                {
                    // If the parameter does not supply the enum, each data model's enum
                    // definitions are searched in sequence. The first model that has an enum with
                    // that name wins, so the order of dataModels decides between duplicates.
                    dataTypeDefinition = dataModels?.Select(dataModel =>
                        dataModel.GetEnumDefinitions()?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1])).FirstOrDefault(x => x != null);
                }
            }
            else
            {
                // Without an enum name, a union member or data type whose full type name equals
                // DataType is looked for, first on the parameter and then in the models.
                dataTypeDefinition = dataModelParameter?.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type.ToString() == DataType);

                if (dataTypeDefinition == null)
                {
                    dataTypeDefinition = dataModels?.Select(dataModel =>
                        dataModel.GetDataTypeDefinitions()?.FirstOrDefault(x => x.Type.ToString() == DataType)).FirstOrDefault(x => x != null);
                }
            }


            // As a last resort, any enum-tagged DataType whose named enum was not found takes the
            // parameter's first EnumEntry union member, if it has one. The result may still be
            // null.
            if (dataTypeDefinition == null && DataType.StartsWith(nameof(EnumEntry)))
            {
                dataTypeDefinition = dataModelParameter?.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(EnumEntry));
            }

            return dataTypeDefinition;
        }

        /// <summary>
        ///     Gets the <see cref="IDataTypeDefinition" /> of a parameter by using the incoming <see cref="IDataModel"/>.
        /// </summary>
        /// <param name="dataModel">The data model.</param>
        /// <param name="dataModelParameter">The data model parameter.</param>
        /// <returns>The <see cref="IDataTypeDefinition" /> </returns>
        public IDataTypeDefinition GetDataTypeFromDataModel(
            IDataModel dataModel,
            IParameter dataModelParameter = null)
        {
            // Same resolution as the overload above, but against a single data model. A null model
            // simply skips the model lookups.
            var typeStringSplits = DataType.Split(TypeInfoSplit.ToCharArray(), 2);

            IDataTypeDefinition dataTypeDefinition;
            if (typeStringSplits.Length > 1)
            {
                dataTypeDefinition = dataModelParameter?.UnionDataTypeDefinitions?.FirstOrDefault(x =>
                    x.Type == typeof(EnumEntry) && x.Name.DefaultValue == typeStringSplits[1]);

                if (dataTypeDefinition == null)
                {
                    dataTypeDefinition = dataModel?.GetEnumDefinitions()?.FirstOrDefault(x =>
                        x.Name.DefaultValue == typeStringSplits[1]);
                }
            }
            else
            {
                dataTypeDefinition = dataModelParameter?.UnionDataTypeDefinitions?.FirstOrDefault(x =>
                    x.Type.ToString() == DataType);

                if (dataTypeDefinition == null)
                {
                    dataTypeDefinition = dataModel?.GetDataTypeDefinitions()?.FirstOrDefault(x =>
                        x.Type.ToString() == DataType);
                }
            }


            // Falls back to the parameter's first EnumEntry union member, matching the other
            // overload.
            if (dataTypeDefinition == null && DataType.StartsWith(nameof(EnumEntry)))
            {
                dataTypeDefinition = dataModelParameter?.UnionDataTypeDefinitions?.FirstOrDefault(x => x.Type == typeof(EnumEntry));
            }

            return dataTypeDefinition;
        }

        /// <summary>
        /// Chooses the union member for an enum-tagged value and assigns the value. It tries an
        /// enum member first, then an int member, and then a long member, and stops at the first
        /// that exists.
        /// </summary>
        private static void SetEnumEntryForUnion(IDataModel dataModel, string dataTypeText, string valueText, IParameter parameter)
        {
            var typeStringSplits = dataTypeText.Split(TypeInfoSplit.ToCharArray(), 2);

            IDataTypeDefinition dataTypeDefinition;
            if (typeStringSplits.Length > 1)
            {
                // A named enum is looked up on the parameter's union members first. If it is
                // missing there, the data model's enum definitions are searched by the same
                // default name.
                dataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x =>
                    x.Type == typeof(EnumEntry) && x.Name.DefaultValue == typeStringSplits[1]);

                if (dataTypeDefinition == null)
                {
                    dataTypeDefinition = dataModel?.GetEnumDefinitions()?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1]);
                }              
            }
            else
            {
                // An unnamed "EnumEntry" tag takes the first EnumEntry union member, if any.
                dataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));

                if (dataTypeDefinition != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                }
            }

            if (dataTypeDefinition != null)
            {
                // The resolved enum definition becomes the selected union member before its entry
                // is looked up by the stored index.
                parameter.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                var value = ParameterSavedHexValueInterpreterV1.ParseNumericBigIntegerTextValue(valueText);
                var enumEntryForIndex = (dataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries?
                    .FirstOrDefault(x => x.Index.Equals(value));
                // If no entry has the stored index, the default is used. The as cast gives null
                // instead of throwing when the default is not an EnumEntry.
                parameter.ObjectValue = enumEntryForIndex ?? parameter.ObjectDefault as EnumEntry;

                return;
            }

            // If no enum definition resolves, the value falls back to an int union member, since
            // an enum index is also a plain integer.
            dataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
            if (dataTypeDefinition != null)
            {
                parameter.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                // The default is cast to int directly, so the parameter's ObjectDefault must be a
                // boxed int whenever this member exists.
                var valueDefault = (int) parameter.ObjectDefault;
                // The index was written as an invariant decimal number, so int.TryParse normally
                // reads it. For example, "3" gives 3. Text that does not parse, such as a null
                // value, falls back to the default.
                if (!int.TryParse(valueText, out var value))
                {
                    value = valueDefault;
                }
            
                parameter.ObjectValue = value;

                return;
            }

            // This last fallback behaves like the int case but for a long member. If the union has
            // none of these members, the parameter is left unchanged.
            dataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
            if (dataTypeDefinition != null)
            {
                parameter.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                var valueDefault = (long) parameter.ObjectDefault;
                if (!long.TryParse(valueText, out var value))
                {
                    value = valueDefault;
                }

                parameter.ObjectValue = value;
            }
        }
    }
}
