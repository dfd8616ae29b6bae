/*
 * Turns a parameter's project, online and saved values, with their display texts, into strings
 * that Newtonsoft.Json can serialize, and later writes those strings back into a parameter.
 * Constructing from a parameter runs From, which stores the address, a type string from
 * GetDataTypeString, the three values from SetParameterValuesAsString and the three bindable
 * texts. ApplyToParameter reverses this. It checks the stored type string against the target,
 * parses each value by type, restores the display texts, and then calls the parameter's copy
 * methods according to the target's DataState and the copied one. For union parameters the
 * selected member type is what gets stored and restored; enum members of a union go through
 * SetEnumEntryForUnion, which may ask the Messenger for enum definitions. A value type that
 * neither direction handles raises NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data
{
    /// <summary>Represents parameter data that can be serialized and copied to/from clipboard.</summary>
    [Serializable]
    [DebuggerDisplay("{" + nameof(Address) + "}, " +
                     "ProjectUiValueText: {" + nameof(ProjectUiValueText) + "}, ProjectValue: {" + nameof(ProjectValue) + "}, " +
                     "OnlineUiValueText: {" + nameof(OnlineUiValueText) + "}, OnlineValue: {" + nameof(OnlineValue) + "}, " +
                     "SavedUiValueText: {" + nameof(SavedUiValueText) + "}, SavedValue: {" + nameof(SavedValue) + "}")]
    public class ParameterCopyPasteData : INeedMessenger
    {
        /// <summary>
        /// Separates the type name from the enum definition name inside DataType, giving
        /// "TypeText:EnumName". GetDataTypeString writes it, the type check in ApplyToParameter
        /// tests for it as a prefix, and SetEnumEntryForUnion splits on its first occurrence only.
        /// </summary>
        private const string TypeInfoSplit = ":";
        /// <summary>
        /// Prefix put in front of the hex text for numeric and byte array values. The
        /// ParameterSavedHexValueInterpreterV1 parse methods receive the text with this prefix
        /// still on it.
        /// </summary>
        private const string HexIdentifier = "0x";

        /// <summary>The messenger to use.</summary>
        [JsonIgnore]
        public IMessenger Messenger { get; set; }

        /// <summary>Constructor for serialization</summary>
        public ParameterCopyPasteData()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ParameterCopyPasteData"/> class.</summary>
        /// <param name="parameter">The parameter that contains the source data.</param>
        public ParameterCopyPasteData(IParameter parameter)
        {
            // Fills every serialized property from the parameter. Messenger stays null here, so
            // ApplyToParameter skips its error log and SetEnumEntryForUnion skips its definitions
            // request unless the caller assigns a messenger first. An unsupported value type
            // throws from SetParameterValuesAsString and out of this constructor.
            From(parameter);
        }

        /// <summary>The parameter address (without instance number).</summary>
        [JsonProperty(nameof(Address), Required = Required.Always)]
        public string Address { get; set; }

        /// <summary>The UiValue [Visu/HMI] (Text).</summary>
        [JsonProperty(nameof(ProjectUiValueText), Required = Required.Always)]
        public string ProjectUiValueText { get; set; }

        /// <summary>The project value [Visu/HMI] (Number).</summary>
        [JsonProperty(nameof(ProjectValue), Required = Required.Always)]
        public string ProjectValue { get; set; }

        /// <summary>The UiValue [online] (Text).</summary>
        [JsonProperty(nameof(OnlineUiValueText), Required = Required.Always)]
        public string OnlineUiValueText { get; set; }

        /// <summary>The online value (Number).</summary>
        [JsonProperty(nameof(OnlineValue), Required = Required.Always)]
        public string OnlineValue { get; set; }

        /// <summary>The UiValue [saved] (Text).</summary>
        [JsonProperty(nameof(SavedUiValueText), Required = Required.Always)]
        public string SavedUiValueText { get; set; }

        /// <summary>The saved value (Number).</summary>
        [JsonProperty(nameof(SavedValue), Required = Required.Always)]
        public string SavedValue { get; set; }

        /// <summary>The data type.</summary>
        [JsonProperty(nameof(DataType), Required = Required.Always)]
        public string DataType { get; set; }

        private void From(IParameter parameter)
        {
            Address = parameter.ParameterAddress.ToString();
            // For a union this is the selected member's type, and for an enum it also carries the
            // definition name. It is null when there is no definition to read.
            DataType = GetDataTypeString(parameter);

            // Get values as string
            SetParameterValuesAsString(parameter);

            // Get UI values
            ProjectUiValueText = parameter.ProjectItem.BindableValueText;
            // The display texts are copied as they are and are not parsed. ApplyToParameter writes
            // them back unchanged once the typed values have been assigned.
            OnlineUiValueText = parameter.OnlineItem.BindableValueText;
            SavedUiValueText = parameter.SavedItem.BindableValueText;
        }

        /// <summary>
        /// Chooses the string form from the parameter's ValueType, or from the selected member type
        /// for unions. Bools are stored as "True" or "False". Integer, floating-point and byte
        /// array values become "0x" plus the item's hex text. Enum values are stored as the entry
        /// index in invariant culture, and strings are stored verbatim. Each branch fills all three
        /// slots: project, saved and online.
        /// </summary>
        private void SetParameterValuesAsString(IParameter parameter)
        {
            if (parameter.ValueType == typeof(bool))
            {
                // The casts unbox, so each of the three values must be a boxed bool. bool.ToString
                // yields "True" or "False", which bool.Parse in ApplyToParameter accepts.
                var value = (bool)parameter.ProjectValue; ProjectValue = value.ToString();
                value = (bool)parameter.SavedValue; SavedValue = value.ToString();
                value = (bool)parameter.OnlineValue; OnlineValue = value.ToString();
            }
            else if (parameter.ValueType == typeof(byte))
            {
                // For example, if the item's ValueInHexText is "1F", the stored text is "0x1F". On
                // the apply side this text goes to ParseNumericByteTextValue.
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(short))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(int))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(uint))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(long))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(float))
            {
                // Floating-point values use the same hex text as the integer types rather than a
                // decimal form. ApplyToParameter reads them back with ParseNumericFloatTextValue
                // and ParseNumericDoubleTextValue.
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(double))
            {
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (parameter.ValueType == typeof(EnumEntry))
            {
                // Only the index of the entry is kept, not its name. A slot whose value is not an
                // EnumEntry gives null. On apply, the index is looked up in the target's entry
                // list, so it must mean the same thing there.
                ProjectValue = (parameter.ProjectValue as EnumEntry)?.Index.ToString(CultureInfo.InvariantCulture);
                SavedValue = (parameter.SavedValue as EnumEntry)?.Index.ToString(CultureInfo.InvariantCulture);
                OnlineValue = (parameter.OnlineValue as EnumEntry)?.Index.ToString(CultureInfo.InvariantCulture);
            }
            else if (parameter.ValueType == typeof(string))
            {
                // Strings are stored as the item's object value with no prefix. A null value stays
                // null.
                ProjectValue = (string)parameter.ProjectItem.ObjectValue;
                SavedValue = (string)parameter.SavedItem.ObjectValue;
                OnlineValue = (string)parameter.OnlineItem.ObjectValue;
            }
            else if (parameter.ValueType == typeof(byte[]))
            {
                // Byte arrays share the prefixed hex form and come back through
                // ParseNumericByteArrayTextValue.
                ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
            }
            else if (typeof(IUnionDataTypeDefinition).IsAssignableFrom(parameter.ValueType))
            {
                // Unions use IsAssignableFrom, so any ValueType implementing
                // IUnionDataTypeDefinition lands here. A union with no selected member cannot be
                // stored and throws below.
                if (parameter.SelectedUnionDataTypeDefinition != null)
                {
                    // The same encodings as the non-union branches, chosen by the selected
                    // member's Type. There are no string or byte[] members in this list, so such
                    // members fall to the throw.
                    if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                    {
                        var value = (bool)parameter.ProjectValue; ProjectValue = value.ToString();
                        value = (bool)parameter.SavedValue; SavedValue = value.ToString();
                        value = (bool)parameter.OnlineValue; OnlineValue = value.ToString();
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                    {
                        ProjectValue = $"{HexIdentifier}{parameter.ProjectItem.ValueInHexText}";
                        SavedValue = $"{HexIdentifier}{parameter.SavedItem.ValueInHexText}";
                        OnlineValue = $"{HexIdentifier}{parameter.OnlineItem.ValueInHexText}";
                    }
                    else if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                    {
                        ProjectValue = (parameter.ProjectValue as EnumEntry)?.Index.ToString(CultureInfo.InvariantCulture);
                        SavedValue = (parameter.SavedValue as EnumEntry)?.Index.ToString(CultureInfo.InvariantCulture);
                        OnlineValue = (parameter.OnlineValue as EnumEntry)?.Index.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // The message names the union's ValueType, not the unsupported member
                        // type.
                        throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
                    }
                }
                else
                {
                    throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
                }
            }
            else
            {
                // Any ValueType outside the listed ones, and not a union, ends here. No property
                // is left half-filled for a caller, because the constructor itself fails.
                throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
            }
        }

        /// <summary>Applies the copied data to Parameter.</summary>
        /// <param name="parameter">The destination parameter.</param>
        /// <param name="copiedDataState">Current DataState of copied device (interpreted from file properties).</param>
        public bool ApplyToParameter(IParameter parameter, DataState copiedDataState)
        {
            // The check passes in three cases: the target's ValueType is exactly
            // IUnionDataTypeDefinition, the stored DataType equals the target type text, or it
            // starts with that text plus ":". For example, "…EnumEntry:Mode" passes for an
            // EnumEntry target. The enum name after the colon is not compared, so entries from
            // another definition pass and are matched by index alone.
            if ((parameter.ValueType != typeof(IUnionDataTypeDefinition)) && (DataType != parameter.ValueType.ToString()) && (!DataType.StartsWith(parameter.ValueType.ToString() + TypeInfoSplit)))
            {
                // Returns before any assignment, so the target parameter is left untouched on a
                // mismatch. The log needs a messenger to have been set.
                Messenger?.Logger?.Error($"Failed to apply stored parameter: Mismatching data types");
                return false;
            }

            // Each branch assigns in the order saved, project, online. If a later parse throws,
            // the earlier slots already hold new values. bool.Parse ignores case but throws
            // FormatException on any other text.
            if (parameter.ValueType == typeof(bool))
            {
                parameter.SavedValue = bool.Parse(SavedValue);
                parameter.ProjectValue = bool.Parse(ProjectValue);
                parameter.OnlineValue = bool.Parse(OnlineValue);
            }
            else if (parameter.ValueType == typeof(byte))
            {
                // The interpreter receives the "0x"-prefixed text written by
                // SetParameterValuesAsString.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(short))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(int))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(uint))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(long))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(float))
            {
                // Floats and doubles are restored from the same hex text they were stored as.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(double))
            {
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(OnlineValue);
            }
            else if (parameter.ValueType == typeof(EnumEntry))
            {
                // Get saved EnumEntry
                var tempSaved = ((EnumEntry)parameter.SavedValue).EnumEntries.FirstOrDefault(x => x.Index.Equals(BigInteger.Parse(SavedValue, CultureInfo.InvariantCulture)));
                // The candidates come from the entry list of the target's current saved value, not
                // from the copied data. An index missing from that list falls back to
                // ObjectDefault. For example, a copied "3" against indices 0 to 2 gives the
                // default. BigInteger.Parse runs inside the predicate, so non-numeric or null text
                // throws only if the list has at least one entry.
                if (tempSaved == null)
                {
                    // Chose default
                    tempSaved = (EnumEntry)parameter.ObjectDefault;
                }
                // Enum slots are assigned saved, online, project. Each lookup reads its own slot's
                // current entry list before that slot is replaced.
                parameter.SavedValue = tempSaved;

                // Get online EnumEntry
                var tempOnline = ((EnumEntry)parameter.OnlineValue).EnumEntries.FirstOrDefault(x => x.Index.Equals(BigInteger.Parse(OnlineValue, CultureInfo.InvariantCulture)));
                if (tempOnline == null)
                {
                    // Chose default
                    tempOnline = (EnumEntry)parameter.ObjectDefault;
                }
                // Same lookup for the online slot, again falling back to ObjectDefault when the
                // index is absent.
                parameter.OnlineValue = tempOnline;

                // Get UI EnumEntry
                var tempProject = ((EnumEntry)parameter.ProjectValue).EnumEntries.FirstOrDefault(x => x.Index.Equals(BigInteger.Parse(ProjectValue, CultureInfo.InvariantCulture)));
                if (tempProject == null)
                {
                    // Chose default
                    tempProject = (EnumEntry)parameter.ObjectDefault;
                }
                // The cast of ObjectDefault lets a null default through. A non-null default of
                // another type would throw InvalidCastException.
                parameter.ProjectValue = tempProject;
            }
            else if (parameter.ValueType == typeof(string))
            {
                // Strings are written back exactly as copied, including null.
                parameter.SavedValue = SavedValue;
                parameter.ProjectValue = ProjectValue;
                parameter.OnlineValue = OnlineValue;
            }
            else if (parameter.ValueType == typeof(byte[]))
            {
                // Byte arrays go through the prefixed hex text, like the numeric types.
                parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(SavedValue);
                parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(ProjectValue);
                parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteArrayTextValue(OnlineValue);
            }
            else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.UnionDataTypeDefinitions != null)
            {
                // Find correct memory type
                if (DataType == typeof(bool).ToString())
                {
                    // This branch is reached only when ValueType matched none of the branches
                    // above and the definition is a union with a member list. The member is picked
                    // by comparing the stored DataType with each type's full name, for example
                    // "System.Int32". If the union has no such member, the selection becomes null
                    // and the values are still written.
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                    parameter.SavedValue = bool.Parse(SavedValue);
                    parameter.ProjectValue = bool.Parse(ProjectValue);
                    parameter.OnlineValue = bool.Parse(OnlineValue);
                }
                else if (DataType == typeof(byte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericByteTextValue(OnlineValue);
                }
                else if (DataType == typeof(sbyte).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericSByteTextValue(OnlineValue);
                }
                else if (DataType == typeof(short).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericShortTextValue(OnlineValue);
                }
                else if (DataType == typeof(ushort).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericUShortTextValue(OnlineValue);
                }
                else if (DataType == typeof(int).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericIntTextValue(OnlineValue);
                }
                else if (DataType == typeof(uint).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(OnlineValue);
                }
                else if (DataType == typeof(long).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericLongTextValue(OnlineValue);
                }
                else if (DataType == typeof(ulong).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericULongTextValue(OnlineValue);
                }
                else if (DataType == typeof(float).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericFloatTextValue(OnlineValue);
                }
                else if (DataType == typeof(double).ToString())
                {
                    parameter.SelectedUnionDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                    parameter.SavedValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(SavedValue);
                    parameter.ProjectValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(ProjectValue);
                    parameter.OnlineValue = ParameterSavedHexValueInterpreterV1.ParseNumericDoubleTextValue(OnlineValue);
                }
                else if (DataType.StartsWith(typeof(EnumEntry).ToString()))
                {
                    // Enum members are matched by prefix because DataType may carry ":Name".
                    // Messenger may be null, and the helper then skips its definitions request.
                    SetEnumEntryForUnion(Messenger, DataType, SavedValue, OnlineValue, ProjectValue, parameter);
                }
                else
                {
                    // Copied union members such as strings or byte arrays reach here, and the
                    // message names the union type.
                    throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
                }
            }
            else
            {
                // Non-union targets whose type passed the check but has no branch above throw
                // here.
                throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
            }

            // Text Values
            parameter.SavedItem.BindableValueText = SavedUiValueText;
            // The texts are assigned only after the type branch finished without throwing. They
            // are the copied display texts, not text recomputed from the parsed values.
            parameter.ProjectItem.BindableValueText = ProjectUiValueText;
            parameter.OnlineItem.BindableValueText = OnlineUiValueText;

            // Reconciles the target's DataState with the state of the copied data through the
            // parameter's copy methods. When the two states are equal, or the pair is not listed
            // below, nothing more happens. For example, a Saved target receiving ProjectOnly data
            // runs CopySavedToProjectValue.
            if (parameter.DataState == copiedDataState)
            {
                // No need to do anything else
            }
            else if ((parameter.DataState == DataState.ProjectOnly) && (copiedDataState == DataState.Online))
            {
                // The two calls run in sequence, so CopyProjectToSavedValue sees whatever
                // CopyOnlineToProjectValue left in the project value.
                parameter.CopyOnlineToProjectValue();
                parameter.CopyProjectToSavedValue();
            }
            else if ((parameter.DataState == DataState.ProjectOnly) && (copiedDataState == DataState.Saved))
            {
                parameter.CopyProjectToSavedValue();
            }
            else if ((parameter.DataState == DataState.Saved) && (copiedDataState == DataState.Online))
            {
                parameter.CopyOnlineToProjectValue();
            }
            else if ((parameter.DataState == DataState.Saved) && (copiedDataState == DataState.ProjectOnly))
            {
                parameter.CopySavedToProjectValue();
            }
            else if ((parameter.DataState == DataState.Online) && (copiedDataState == DataState.Saved))
            {
                parameter.CopyProjectToOnlineValue();
            }
            else if ((parameter.DataState == DataState.Online) && (copiedDataState == DataState.ProjectOnly))
            {
                // Here the order is reversed: saved to project first, then project to online.
                parameter.CopySavedToProjectValue();
                parameter.CopyProjectToOnlineValue();
            }

            // True means the values, texts and state copies were all applied. False comes only
            // from the type mismatch, and every other failure surfaces as an exception.
            return true;
        }

        /// <summary>
        /// Produces the text stored in DataType, which ApplyToParameter compares against the
        /// target. A null parameter, or a union with no selected member, yields null. An enum
        /// yields "TypeText:DefaultName". Any other type yields Type.ToString(), for example
        /// "System.Double".
        /// </summary>
        private static string GetDataTypeString(IParameter deviceParameter)
        {
            IDataTypeDefinition dataTypeDefinition = deviceParameter?.DataTypeDefinition;
            if (dataTypeDefinition is IUnionDataTypeDefinition)
            {
                // Unions are replaced by their selected member, so the member's type is what is
                // recorded and later matched by name in ApplyToParameter.
                dataTypeDefinition = deviceParameter.SelectedUnionDataTypeDefinition;
            }

            if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                // Uses the default value of the definition's Name. SetEnumEntryForUnion compares
                // this same default value when it searches for the definition.
                return $"{enumDataTypeDefinition.Type}{TypeInfoSplit}{enumDataTypeDefinition.Name.DefaultValue}";
            }
            return dataTypeDefinition?.Type?.ToString();
        }

        /// <summary>Sets the enum entry for union.</summary>
        /// <remarks>
        /// The copied data type text holds the enum definition name. The union's own definitions are searched for it first; if none matches, all enum definitions are requested and the one with that name is used.
        /// The enum entries are then looked up by their copied index; if an index is not found, the default is used.
        /// If no enum was found we use int or, failing that, long.
        /// </remarks>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string savedValueText, string onlineValueText, string projectValueText, IParameter parameter)
        {
            // Splitting into at most two parts keeps any further colons in the name. For example,
            // "T:A:B" gives "T" and "A:B". Text without a colon gives a single part, which sends
            // control to the else branch.
            var typeStringSplits = dataTypeText.Split(TypeInfoSplit.ToCharArray(), 2);
            // Fetch matching definitions

            IDataTypeDefinition targetType;
            // With a name, the union's own members are searched first for an EnumEntry type whose
            // default name matches.
            if (typeStringSplits.Length > 1)
            {
                // Check if the previous selected type would be valid
                targetType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => (x.Type == typeof(EnumEntry)) && (x.Name.DefaultValue == typeStringSplits[1]));

                // No member matched by name, so the wider set of enum definitions is requested for
                // this parameter.
                if (targetType == null)
                {
                    // Try to find the one according to the name
                    IEnumerable<IEnumDataTypeDefinition> foundDefinitions = null;
                    // The callback stores the result in foundDefinitions, and the lookup below
                    // reads it right after SendRequest. A null messenger, or a callback that has
                    // not run yet, leaves it null, and targetType then stays null.
                    messenger?.SendRequest<IEnumerable<IEnumDataTypeDefinition>>
                        (DataModelMessageTypeDefines.EnumDefinitionsRequest, parameter,
                            new RequestMessageArgs<IEnumerable<IEnumDataTypeDefinition>>
                                (x => { foundDefinitions = x?.ToList(); }, LoggingLevel.Off, nameof(DataModelMessageTypeDefines.EnumDefinitionsRequest)),
                            nameof(SetEnumEntryForUnion));

                    // The whole text after the first ":" is compared.
                    targetType = foundDefinitions?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1]);
                }
            }
            else
            {
                // Try to select the previous type
                targetType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                // Without a name, the first EnumEntry member of the union is taken.
                if (targetType != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = targetType;
                }
            }

            // A definition found through the messenger need not be one of the union's members, yet
            // it becomes the selection here. If targetType is not an IEnumDataTypeDefinition, the
            // casts below give null and every slot gets ObjectDefault.
            if (targetType != null)
            {
                parameter.SelectedUnionDataTypeDefinition = targetType;
                EnumEntry tempSaved = null;
                // NumberStyles.Any with invariant culture accepts the decimal index text stored by
                // SetParameterValuesAsString. For example, "2" selects the entry with Index 2, and
                // unparsable or missing indices fall back to the default.
                if (BigInteger.TryParse(savedValueText, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsedSavedValue))
                {
                    tempSaved = (targetType as IEnumDataTypeDefinition)?.EnumEntries.FirstOrDefault(x => x.Index.Equals(parsedSavedValue));
                }
                if (tempSaved == null)
                {
                    // Chose default
                    tempSaved = (EnumEntry)parameter.ObjectDefault;
                }
                parameter.SavedValue = tempSaved;

                EnumEntry tempOnline = null;
                if (BigInteger.TryParse(onlineValueText, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsedOnlineValue))
                {
                    tempOnline = (targetType as IEnumDataTypeDefinition)?.EnumEntries.FirstOrDefault(x => x.Index.Equals(parsedOnlineValue));
                }
                if (tempOnline == null)
                {
                    // Chose default
                    tempOnline = (EnumEntry)parameter.ObjectDefault;
                }
                // Same lookup and fallback for the online slot.
                parameter.OnlineValue = tempOnline;

                EnumEntry tempProject = null;
                if (BigInteger.TryParse(projectValueText, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsedProjectValue))
                {
                    tempProject = (targetType as IEnumDataTypeDefinition)?.EnumEntries.FirstOrDefault(x => x.Index.Equals(parsedProjectValue));
                }
                if (tempProject == null)
                {
                    // Chose default
                    tempProject = (EnumEntry)parameter.ObjectDefault;
                }
                // Slots are written saved, online, project, each looked up independently.
                parameter.ProjectValue = tempProject;
            }
            else
            {
                // Fallback: Chose any integer
                targetType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                // Without a usable enum definition, an int member of the union is used, then a
                // long member. The copied index text is parsed as a plain number.
                if (targetType != null)
                {
                    parameter.SelectedUnionDataTypeDefinition = targetType;
                    // The cast unboxes, so ObjectDefault must be a boxed int. It is read before
                    // any parsing and used for each slot whose text fails int.TryParse under the
                    // current culture. For example, "7" gives 7, and null gives the default.
                    var tempDefault = (int)parameter.ObjectDefault;

                    // Get saved value
                    if (!int.TryParse(savedValueText, out var tempSaved))
                    {
                        // Chose default
                        tempSaved = tempDefault;
                    }
                    parameter.SavedValue = tempSaved;

                    // Get online value
                    if (!int.TryParse(onlineValueText, out var tempOnline))
                    {
                        // Chose default
                        tempOnline = tempDefault;
                    }
                    parameter.OnlineValue = tempOnline;

                    // Get UI value
                    if (!int.TryParse(projectValueText, out var tempProject))
                    {
                        // Chose default
                        tempProject = tempDefault;
                    }
                    parameter.ProjectValue = tempProject;
                }
                else
                {

                    // Fallback: Chose any long
                    targetType = parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                    // If the union has neither an int nor a long member, no value and no selection
                    // is changed, and no error is raised. ApplyToParameter still writes the texts
                    // and returns true.
                    if (targetType != null)
                    {
                        parameter.SelectedUnionDataTypeDefinition = targetType;

                        // ObjectDefault must be a boxed long here. Each slot falls back to it when
                        // long.TryParse fails.
                        var tempDefault = (long)parameter.ObjectDefault;

                        // Get saved value
                        if (!long.TryParse(savedValueText, out var tempSaved))
                        {
                            // Chose default
                            tempSaved = tempDefault;
                        }
                        parameter.SavedValue = tempSaved;

                        // Get online value
                        if (!long.TryParse(onlineValueText, out var tempOnline))
                        {
                            // Chose default
                            tempOnline = tempDefault;
                        }
                        parameter.OnlineValue = tempOnline;

                        // Get UI value
                        if (!long.TryParse(projectValueText, out var tempProject))
                        {
                            // Chose default
                            tempProject = tempDefault;
                        }
                        parameter.ProjectValue = tempProject;
                    }
                }
            }
        }
    }
}
