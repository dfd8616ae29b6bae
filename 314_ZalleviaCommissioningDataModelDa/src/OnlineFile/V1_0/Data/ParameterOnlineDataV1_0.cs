/*
 * Converts one parameter's online state to four strings and back: address, UI text, value text and
 * data type, all marked required for Json.NET. The constructor reads a live IParameter, and
 * ApplyToParameter writes the strings back onto a matching parameter. Whole and floating-point
 * numbers and byte arrays are stored as "0x" plus the item's hex text, bools as "True"/"False",
 * enum entries as their index in invariant culture, and strings as they are. For union parameters,
 * DataType records which member type was selected, so loading can reselect that member before
 * parsing. Messenger is not serialized and must be set on a loaded instance before
 * ApplyToParameter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.V1_0.Data
{
   /// <summary>
   /// Each instance holds one parameter's snapshot; Address, UiValueText, Value and DataType are
   /// plain settable strings and are not checked against each other when set.
   /// </summary>
   [Serializable]
   [DebuggerDisplay("{Address}, UiValueText: {UiValueText}, Value: {Value}")]
   internal class ParameterOnlineDataV1_0 : IParameterOnlineData
   {
      /// <summary>
      /// Separates the enum's type name from the enum definition's name in DataType, for example
      /// "EnumEntry:" followed by that name; SetEnumEntryForUnion splits on it again.
      /// </summary>
      private const string TypeInfoSplit = ":";

      /// <summary>
      /// Empty constructor so Json.NET can create an instance and then fill the required
      /// properties.
      /// </summary>
      public ParameterOnlineDataV1_0()
      {
      }

      /// <summary>
      /// Captures the parameter's current online state; it throws NotSupportedException from
      /// GetParameterValueAsString when the value type is not handled.
      /// </summary>
      public ParameterOnlineDataV1_0(IParameter parameter)
      {
         Address = parameter.ParameterAddress.ToString();
         DataType = GetDataTypeString(parameter);
         UiValueText = parameter.OnlineItem.BindableValueText;
         Value = GetParameterValueAsString(parameter);
      }

      /// <summary>
      /// Not written to the file; a loaded instance gets it only by assignment, and
      /// SetEnumEntryForUnion uses it to request enum definitions.
      /// </summary>
      [JsonIgnore]
      public IMessenger Messenger { get; set; }

      /// <summary>
      /// Required.Always makes Json.NET reject input where this property, or any of the three
      /// below, is missing.
      /// </summary>
      [JsonProperty("Address", Required = Required.Always)]
      public string Address { get; set; }

      [JsonProperty("UiValueText", Required = Required.Always)]
      public string UiValueText { get; set; }

      [JsonProperty("Value", Required = Required.Always)]
      public string Value { get; set; }

      [JsonProperty("DataType", Required = Required.Always)]
      public string DataType { get; set; }

      /// <summary>
      /// Checks the declared ValueType first; only when none of those types match does it look at
      /// the selected union member. Types matched by neither branch, including a union with no
      /// selected member, end in NotSupportedException.
      /// </summary>
      private static string GetParameterValueAsString(IParameter parameter)
      {
         if (parameter.ValueType == typeof(bool))
         {
            // Gives "True" or "False", which bool.Parse in ApplyToParameter reads back.
            return ((bool)parameter.OnlineValue).ToString();
         }
         if (parameter.ValueType == typeof(byte))
         {
            // The text comes from OnlineItem's hex form, not from OnlineValue, so it is as current
            // as that item; for example hex text "1A" is stored as "0x1A" and read back by the
            // matching ParseNumeric extension.
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(sbyte))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(short))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(ushort))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(int))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(uint))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(long))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(ulong))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(float))
         {
            // Floating-point values also go out as hex text rather than decimal text, so the
            // stored value does not carry a decimal separator.
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(double))
         {
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         if (parameter.ValueType == typeof(EnumEntry))
         {
            // If OnlineValue is not an EnumEntry, the as-cast yields null and the method returns
            // null instead of an index.
            EnumEntry value = parameter.OnlineValue as EnumEntry;
            return value?.Index.ToString(CultureInfo.InvariantCulture);
         }
         if (parameter.ValueType == typeof(string))
         {
            return (string)parameter.OnlineValue;
         }
         if (parameter.ValueType == typeof(byte[]))
         {
            // Byte arrays are stored as the hex text of the whole item, read back by
            // ParseNumericByteArrayTextValue.
            return "0x" + parameter.OnlineItem.ValueInHexText;
         }
         // Union parameters use the type of the member currently selected. This branch has no
         // string or byte-array case, so those members fall through to the exception below.
         if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.SelectedUnionDataTypeDefinition != null)
         {
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(bool))
            {
               return ((bool)parameter.OnlineValue).ToString();
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
            {
               return "0x" + parameter.OnlineItem.ValueInHexText;
            }
            if (parameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
            {
               EnumEntry value = parameter.OnlineValue as EnumEntry;
               return value?.Index.ToString(CultureInfo.InvariantCulture);
            }
         }
         // The message names ValueType even when the union branch was the one that failed.
         throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
      }

      /// <summary>
      /// Returns false and changes nothing when the load check on Messenger and the data type
      /// definition rejects the parameter. Otherwise it sets OnlineValue by parsing Value, choosing
      /// the parser by ValueType or, for unions, by the saved DataType. It then copies UiValueText
      /// into the online item, swapping decimal separators for numeric values, and returns true.
      /// Unsupported types throw NotSupportedException.
      /// </summary>
      public bool ApplyToParameter(IParameter parameter, string oldNumberDecimalSeparator)
      {
         if (!this.CanLoadParameterValueIgnoreUnions(Messenger, parameter.DataTypeDefinition))
         {
            return false;
         }
         // Set for every integer and floating-point case; bool, enum, string and byte-array UI
         // text are written back exactly as saved.
         bool needOfConversionToDifferentDecimalSeparator = false;
         if (parameter.ValueType == typeof(bool))
         {
            parameter.OnlineValue = bool.Parse(Value);
         }
         else if (parameter.ValueType == typeof(byte))
         {
            parameter.OnlineValue = Value.ParseNumericByteTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(sbyte))
         {
            parameter.OnlineValue = Value.ParseNumericSByteTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(short))
         {
            parameter.OnlineValue = Value.ParseNumericShortTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(ushort))
         {
            parameter.OnlineValue = Value.ParseNumericUShortTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(int))
         {
            parameter.OnlineValue = Value.ParseNumericIntTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(uint))
         {
            parameter.OnlineValue = Value.ParseNumericUIntTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(long))
         {
            parameter.OnlineValue = Value.ParseNumericLongTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(ulong))
         {
            parameter.OnlineValue = Value.ParseNumericULongTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(float))
         {
            parameter.OnlineValue = Value.ParseNumericFloatTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(double))
         {
            parameter.OnlineValue = Value.ParseNumericDoubleTextValue();
            needOfConversionToDifferentDecimalSeparator = true;
         }
         else if (parameter.ValueType == typeof(EnumEntry))
         {
            // The stored enum value is an index, parsed as a BigInteger and matched against each
            // entry's Index.
            var index = Value.ParseNumericBigIntegerTextValue();
            // Falls back to ObjectDefault when the definition is not an enum definition, has no
            // entries, or has no entry with that index. The hard cast throws InvalidCastException
            // if ObjectDefault is some other non-null type.
            EnumEntry value = (parameter.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault(x => x.Index.Equals(index)) ?? (EnumEntry)parameter.ObjectDefault;
            parameter.OnlineValue = value;
         }
         else if (parameter.ValueType == typeof(string))
         {
            // Strings are assigned verbatim, including null or empty text.
            parameter.OnlineValue = Value;
         }
         else if (parameter.ValueType == typeof(byte[]))
         {
            parameter.OnlineValue = Value.ParseNumericByteArrayTextValue();
         }
         else if (parameter.DataTypeDefinition is IUnionDataTypeDefinition && parameter.UnionDataTypeDefinitions != null)
         {
            // DataType is compared with Type.ToString(), for example "System.Int32" for int, which
            // is the text GetDataTypeString wrote. If no union member has that type,
            // FirstOrDefault sets the selection to null, but the value is still parsed and
            // assigned.
            if (DataType == typeof(bool).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
               parameter.OnlineValue = bool.Parse(Value);
            }
            else if (DataType == typeof(byte).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(
                     x => x.Type == typeof(byte));
               parameter.OnlineValue = Value.ParseNumericByteTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(sbyte).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
               parameter.OnlineValue = Value.ParseNumericSByteTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(short).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(
                     x => x.Type == typeof(short));
               parameter.OnlineValue = Value.ParseNumericShortTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(ushort).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(
                     x => x.Type == typeof(ushort));
               parameter.OnlineValue = Value.ParseNumericUShortTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(int).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
               parameter.OnlineValue = Value.ParseNumericIntTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(uint).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(
                     x => x.Type == typeof(uint));
               parameter.OnlineValue = Value.ParseNumericUIntTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(long).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(
                     x => x.Type == typeof(long));
               parameter.OnlineValue = Value.ParseNumericLongTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(ulong).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(
                     x => x.Type == typeof(ulong));
               parameter.OnlineValue = Value.ParseNumericULongTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(float).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(
                     x => x.Type == typeof(float));
               parameter.OnlineValue = Value.ParseNumericFloatTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType == typeof(double).ToString())
            {
               parameter.SelectedUnionDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
               parameter.OnlineValue = Value.ParseNumericDoubleTextValue();
               needOfConversionToDifferentDecimalSeparator = true;
            }
            else if (DataType?.StartsWith(nameof(EnumEntry)) ?? false)
            {
               // Enum members are matched by definition name, not only by type, so this step is
               // handled separately.
               SetEnumEntryForUnion(Messenger, DataType, Value, parameter);
            }
            else
            {
               // DataType text that names none of the types above ends here, even though the
               // parameter is a union.
               throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
            }
         }
         else
         {
            throw new NotSupportedException($"Type: {parameter.ValueType} is not supported.");
         }
         // The target separator comes from the current culture's number format as returned by
         // GetNonConflictingNumberFormatInfo.
         string newNumberDecimalSeparator = NumberFormatInfoExtension.GetNonConflictingNumberFormatInfo(CultureInfo.CurrentCulture.NumberFormat).NumberDecimalSeparator;
         string newUiValueText = UiValueText;
         // Replace changes every occurrence of the old separator. For example, saved text "3,5"
         // with old separator "," and new separator "." becomes "3.5". A blank old separator
         // leaves the text unchanged.
         if (needOfConversionToDifferentDecimalSeparator && !string.IsNullOrWhiteSpace(oldNumberDecimalSeparator))
         {
            newUiValueText = newUiValueText.Replace(oldNumberDecimalSeparator, newNumberDecimalSeparator);
         }
         // The UI text is written on every successful path, including bool, enum, string and
         // byte-array values, whose text is not converted.
         parameter.OnlineItem.BindableValueText = newUiValueText;
         return true;
      }

      /// <summary>
      /// Returns null for a null parameter, or for a union with no selected member. A selected
      /// member that is an enum gives type name, separator and definition name. Any other type
      /// gives its full name, such as "System.Double", which the union comparisons in
      /// ApplyToParameter expect.
      /// </summary>
      private static string GetDataTypeString(IParameter parameter)
      {
         IDataTypeDefinition dataTypeDefinition = parameter?.DataTypeDefinition;
         if (dataTypeDefinition is IUnionDataTypeDefinition)
         {
            dataTypeDefinition = parameter.SelectedUnionDataTypeDefinition;
         }
         if (dataTypeDefinition is IEnumDataTypeDefinition selectedEnumType)
         {
            return $"{selectedEnumType.Type.Name}{TypeInfoSplit}{selectedEnumType.Name.DefaultValue}";
         }
         return dataTypeDefinition?.Type?.ToString();
      }

      /// <summary>
      /// Tries, in order, a union enum member with the saved definition name, then enum definitions
      /// supplied through the messenger, then the first enum member when no name was saved. If none
      /// is found, it parses the index into an int or long member instead.
      /// </summary>
      private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText,
         IParameter parameter)
      {
         // The count of 2 splits only at the first ":", so "EnumEntry:A:B" yields "EnumEntry" and
         // "A:B", keeping a name that contains the separator intact.
         var typeStringSplits = dataTypeText.Split(TypeInfoSplit.ToCharArray(), 2);
         IDataTypeDefinition selectedDataTypeDefinition = null;
         if (typeStringSplits.Length > 1)
         {
            // Only union members of type EnumEntry whose definition name equals the saved name
            // qualify.
            selectedDataTypeDefinition = parameter.UnionDataTypeDefinitions.FirstOrDefault(x =>
               x.Type == typeof(EnumEntry) && x.Name.DefaultValue == typeStringSplits[1]);
            if (selectedDataTypeDefinition == null)
            {
               IEnumerable<IEnumDataTypeDefinition> infos = null;
               // infos is read right after SendRequest returns, so only a callback run before the
               // call returns affects the result. With a null messenger, infos stays null and the
               // lookup finds nothing.
               messenger?.SendRequest(
                  DataModelMessageTypeDefines.EnumDefinitionsRequest,
                  parameter,
                  new RequestMessageArgs<IEnumerable<IEnumDataTypeDefinition>>(
                     defs => infos = defs, LoggingLevel.Trace, "EnumDefinitionsRequest"));
               // A definition found here is used as the selection even if it is not among
               // UnionDataTypeDefinitions.
               selectedDataTypeDefinition =
                  infos?.FirstOrDefault(x => x.Name.DefaultValue == typeStringSplits[1]);
            }
         }
         else
         {
            // DataType without a name part, such as just "EnumEntry", selects the first enum-typed
            // member.
            selectedDataTypeDefinition =
               parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
            if (selectedDataTypeDefinition != null)
            {
               parameter.SelectedUnionDataTypeDefinition = selectedDataTypeDefinition;
            }
         }

         if (selectedDataTypeDefinition != null)
         {
            parameter.SelectedUnionDataTypeDefinition = selectedDataTypeDefinition;
            // Value holds the entry index in invariant decimal form, as written by
            // GetParameterValueAsString.
            var index = valueText.ParseNumericBigIntegerTextValue();
            // Unlike the non-union path, this fallback uses an as-cast, so an ObjectDefault that
            // is not an EnumEntry yields null rather than an exception.
            EnumEntry value = (parameter.SelectedUnionDataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries
                                 ?.FirstOrDefault(x => x.Index.Equals(index)) ??
                              parameter.ObjectDefault as EnumEntry;
            parameter.OnlineValue = value;
         }
         else
         {
            // When no enum member fits, the saved index is stored in an int member if one exists.
            selectedDataTypeDefinition =
               parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
            if (selectedDataTypeDefinition != null)
            {
               parameter.SelectedUnionDataTypeDefinition = selectedDataTypeDefinition;
               // The unboxing cast throws if ObjectDefault is not a boxed int, and the cast runs
               // even when valueText parses.
               int defaultValue = (int)parameter.ObjectDefault;
               // int.TryParse reads plain decimal text, for example "3" becomes 3; text it cannot
               // parse falls back to the default.
               if (!int.TryParse(valueText, out var temp))
               {
                  temp = defaultValue;
               }
               parameter.OnlineValue = temp;
            }
            else
            {
               // With neither an int nor a long member, nothing is selected or assigned here, and
               // ApplyToParameter still goes on to set the UI text and return true.
               selectedDataTypeDefinition =
                  parameter.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
               if (selectedDataTypeDefinition != null)
               {
                  parameter.SelectedUnionDataTypeDefinition = selectedDataTypeDefinition;
                  // As with int, this unboxing throws unless ObjectDefault is a boxed long.
                  long defaultValue = (long)parameter.ObjectDefault;
                  if (!long.TryParse(valueText, out var temp))
                  {
                     temp = defaultValue;
                  }
                  parameter.OnlineValue = temp;
               }
            }
         }
      }
   }
}
