/*
 * Saves and loads internal tool values as a table of separated text with four columns: address,
 * type, value and display text. AddContentTo writes a header row, then one row for each value from
 * the callback that is persistable and writeable. It stores integers and floating-point values as
 * "0x"-prefixed hex text, enum entries as their index, strings through QuoteCell, and union values
 * under their selected member type. ParseLinesAndSetValue does the reverse. It finds each row's
 * value by address, checks the Type column, parses the Value column into SavedObjectValue and
 * copies the display text into BindableValueText. Rows it cannot place are logged through the
 * messenger and collected in ParseLineErrors.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    /// <summary>
    /// Uses Separator, DecimalSeparator, HeaderDictionary, NeededHeadersCount, SplitInParts and
    /// QuoteCell without declaring them, so they come from the CsvFileVersionHandler1_1 base chain;
    /// the reader and writer here depend on those members agreeing on splitting and quoting.
    /// </summary>
    public class InternalCsvFileHandler1_1 : CsvFileVersionHandler1_1
    {
        /// <summary>
        /// Name of the file this handler reads and writes, returned through FileName.
        /// </summary>
        public const string FilePath = "InternalParameters.csv";
        private const string AddressColumnHeader = "Address";
        private const string TypeColumnHeader = "Type";
        private const string ValueColumnHeader = "Value";
        private const string BindableValueTextColumnHeader = "BindableValueText";
        /// <summary>
        /// Receives the error log messages when ParseLinesAndSetValue cannot place a row; enum
        /// lookups in SetEnumEntryForUnion use the messenger argument passed to the parse instead.
        /// </summary>
        private readonly IMessenger _messenger;
        /// <summary>
        /// Invoked afresh at each lookup and each save, so every call sees the current set of tool
        /// values, including entries created during the same parse.
        /// </summary>
        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;
        /// <summary>
        /// Null until the first parse, so ParseLineErrors returns null before any file has been
        /// read; each parse replaces it with a new list.
        /// </summary>
        private List<string> _parseLineErrors;

        /// <summary>
        /// Four placeholders joined by Separator, one per column; with a Separator of ";" the
        /// header row comes out as "Address;Type;Value;BindableValueText".
        /// </summary>
        private string ToolValueLineFormat => "{0}" + Separator + "{1}" + Separator + "{2}" + Separator + "{3}";

        public override string FileName => FilePath;

        /// <summary>
        ///     Headers which are needed, to read a file and mapping it, to the correct datamodel item
        /// </summary>
        public override string[] NeededHeaders => _neededHeaders;
        
        /// <inheritdoc/>
        public override IEnumerable<string> ParseLineErrors => _parseLineErrors;

        /// <summary>
        /// Column order matches the header row that AddContentTo writes, so a file saved here
        /// passes the needed-header check when it is read back.
        /// </summary>
        private static readonly string[] _neededHeaders =
        {
            AddressColumnHeader,
            TypeColumnHeader,
            ValueColumnHeader,
            BindableValueTextColumnHeader
        };

        /// <summary>
        /// Stores the callback rather than a list, so values added to the model after construction
        /// are still found when saving or loading.
        /// </summary>
        public InternalCsvFileHandler1_1(IMessenger messenger, Func<IEnumerable<IToolValue>> internalValueListCallback, string pluginType)
        {
            _messenger = messenger;
            _internalValueListCallback = internalValueListCallback;
            PluginType = pluginType;
        }

        public override string PluginType { get; }

        /// <summary>
        /// Left empty, so no step runs on the data lines before ParseLinesAndSetValue gets them.
        /// </summary>
        protected override void DataLineBeforeParsing(string[] lines)
        {
        }

        /// <summary>
        /// Processes each line on its own. A line that cannot be placed is logged, added to
        /// _parseLineErrors, and skipped, and the loop moves on. An exception from bool.Parse,
        /// int.Parse, Single or a numeric parse helper is not caught, so it stops the remaining
        /// lines.
        /// </summary>
        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            // Reset on every parse so ParseLineErrors reports only the lines of the latest file.
            _parseLineErrors = new List<string>();
            foreach (var line in lines)
            {
                // Columns are read through HeaderDictionary by header name, not by position, so
                // the file's column order can differ from the written order.
                var splits = SplitInParts(line, Separator);
                // A null split or one with fewer cells than the needed-header count cannot supply
                // all four columns, so the line is rejected before any column is indexed.
                if (splits == null || splits.Length < NeededHeadersCount)
                {
                    var errorMessage = string.Format("ERROR: Problem at {0} in {1}: Stored item found with no data model correspondence! (Line: {2})", nameof(ParseLinesAndSetValue), GetType(), line);
                    _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                    _parseLineErrors.Add(line);
                    continue;
                }

                // Matches on the address's ToString text, comparing ordinally and
                // case-sensitively, and ignores values marked DoNotPersist; read-only values are
                // still matched even though AddContentTo never writes them.
                var foundItem = _internalValueListCallback?.Invoke()?.Where(x => x.DoNotPersist == false).FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(splits[HeaderDictionary[AddressColumnHeader]]));
                // A dotted address with no direct match names an entry inside a dictionary list,
                // for example "List.Key" with head "List" and key "Key".
                if (foundItem == null && splits[HeaderDictionary[AddressColumnHeader]].Contains("."))
                {
                    // Only the first two parts are used: "A.B.C" looks up head "A" and requests
                    // key "B", then searches again for the full "A.B.C".
                    var addressParts = splits[HeaderDictionary[AddressColumnHeader]].Split('.');
                    foundItem = _internalValueListCallback?.Invoke()?.FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(addressParts[0]));
                    // The head lookup at this step skips the DoNotPersist filter; only a head
                    // whose ObjectValue is an IDictionaryListHead can create the missing entry.
                    if (foundItem?.ObjectValue is IDictionaryListHead arrayContainer)
                    {
                        // An internal container raises its request with the internal key and value
                        // parameter infos, any other container with the public ones; both pass the
                        // key text from the address.
                        if (arrayContainer.IsInternal)
                        {
                            arrayContainer.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListNewEventArgs(arrayContainer.InternalKeyParameterInfo, addressParts[1], arrayContainer.InternalValueParameterInfo));
                        }
                        else
                        {
                            arrayContainer.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListNewEventArgs(arrayContainer.KeyParameterInfo, addressParts[1], arrayContainer.ValueParameterInfo));
                        }

                        // Searches the callback again for the full dotted address, so the row is
                        // applied only if the raised event has added an entry with exactly that
                        // address; otherwise foundItem stays null and the line is rejected below.
                        foundItem = _internalValueListCallback?.Invoke()?.FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(splits[HeaderDictionary[AddressColumnHeader]]));
                    }
                    else
                    {
                        // A head that exists but is not a dictionary list cannot hold a dotted
                        // entry, so the line is treated as unmatched.
                        foundItem = null;
                    }

                }
                // Reached for an unknown address, or for a dotted address whose entry could not be
                // created.
                if (foundItem == null)
                {
                    var errorMessage = string.Format("ERROR: Problem at {0} in {1}: Stored item found with no data model correspondence! (Line: {2})", nameof(ParseLinesAndSetValue), GetType(), line);
                    _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                    _parseLineErrors.Add(line);
                    continue;
                }

                // Non-union values must keep the type they were saved with; union values instead
                // pick their member type from the Type column in the else branch.
                if (foundItem.ValueType != typeof(UnionDefinition))
                {
                    // A prefix check rather than equality, because enum rows are written as the
                    // type name followed by ":" and the XmlName. A type that passes this check but
                    // has no branch below sets no value, yet still gets its BindableValueText.
                    if (splits[HeaderDictionary[TypeColumnHeader]].StartsWith(foundItem.ValueType.ToString()))
                    {

                        // bool rows hold "True" or "False" as written by string.Format, which
                        // bool.Parse reads back in any letter case.
                        if (foundItem.ValueType == typeof(bool))
                        {
                            foundItem.SavedObjectValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                        }
                        else if (foundItem.ValueType == typeof(byte))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            // The writer stores integer and floating-point values as "0x" plus the
                            // type's hex text; each branch hands the Value cell to the parse
                            // helper for its own type.
                            foundItem.SavedObjectValue = valueString.ParseNumericByteTextValue();
                        }
                        else if (foundItem.ValueType == typeof(sbyte))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericSByteTextValue();
                        }
                        else if (foundItem.ValueType == typeof(short))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericShortTextValue();
                        }
                        else if (foundItem.ValueType == typeof(ushort))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericUShortTextValue();
                        }
                        else if (foundItem.ValueType == typeof(int))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericIntTextValue();
                        }
                        else if (foundItem.ValueType == typeof(uint))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericUIntTextValue();
                        }
                        else if (foundItem.ValueType == typeof(long))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericLongTextValue();
                        }
                        else if (foundItem.ValueType == typeof(ulong))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericULongTextValue();
                        }
                        else if (foundItem.ValueType == typeof(float))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericFloatTextValue();
                        }
                        else if (foundItem.ValueType == typeof(double))
                        {
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericDoubleTextValue();
                        }
                        else if (foundItem.ValueType == typeof(EnumEntry))
                        {
                            // The Value cell holds the entry's Index. Single throws unless exactly
                            // one of the current ObjectValue's possibilities has that index, and
                            // int.Parse throws on non-integer text.
                            foundItem.SavedObjectValue = ((EnumEntry)foundItem.ObjectValue).Possibilities.Single(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                        }
                        else if (foundItem.ValueType == typeof(string))
                        {
                            // String values are taken verbatim; one that holds the separator was
                            // written quoted and is read back whole.
                            foundItem.SavedObjectValue = splits[HeaderDictionary[ValueColumnHeader]];
                        }
                    }
                    else
                    {
                        var errorMessage = string.Format("ERROR: Problem at {0} in {1}: Stored item found with no data model correspondence! (Line: {2})", nameof(ParseLinesAndSetValue), GetType(), line);
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                        _parseLineErrors.Add(line);
                        continue;
                    }
                }
                else
                {
                    // A union value needs an already selected member definition; without one the
                    // line is rejected and no member type is set from the file.
                    if (foundItem.ValueType == typeof(UnionDefinition) && foundItem.SelectedUnionDataTypeDefinition != null)
                    {
                        // Union rows compare the Type column exactly, because the writer stores
                        // the selected member type's name there. If no branch matches, no value or
                        // selection is set, but BindableValueText is still copied.
                        if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(bool).ToString())
                        {
                            // FirstOrDefault can yield null when the union defines no bool member;
                            // the selection is then cleared while the value is still parsed and
                            // stored.
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                            foundItem.SavedObjectValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(byte).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericByteTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(sbyte).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericSByteTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(short).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericShortTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ushort).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericUShortTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(int).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericIntTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(uint).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericUIntTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(long).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericLongTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ulong).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericULongTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(float).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericFloatTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(double).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                            var valueString = splits[HeaderDictionary[ValueColumnHeader]];
                            foundItem.SavedObjectValue = valueString.ParseNumericDoubleTextValue();
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(EnumEntry).ToString())
                        {
                            foundItem.SelectedUnionDataTypeDefinition = foundItem.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                            // Reached only when the Type column is exactly the EnumEntry type name
                            // with no ":" suffix; the index is looked up in the possibilities of
                            // the entry currently held in SavedObjectValue.
                            foundItem.SavedObjectValue = ((EnumEntry)foundItem.SavedObjectValue).Possibilities.Single(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]].StartsWith(typeof(EnumEntry).ToString()))
                        {
                            SetEnumEntryForUnion(messenger, splits[HeaderDictionary[TypeColumnHeader]], splits[HeaderDictionary[ValueColumnHeader]], foundItem);
                        }
                    }
                    else
                    {
                        var errorMessage = string.Format("ERROR: Problem at {0} in {1}: Stored item found with no data model correspondence! (Line: {2})", nameof(ParseLinesAndSetValue), GetType(), line);
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                        _parseLineErrors.Add(line);
                        continue;
                    }
                }

                // BindableValueText is written in the current culture's format. When the file's
                // DecimalSeparator differs from the current culture's, only float, double, long
                // and ulong rows get the separator swapped. Every other type takes the text as
                // stored.
                if (DecimalSeparator != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    // Tested on the Type column, so a union row whose selected member is float,
                    // double, long or ulong gets the swap as well.
                    if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(float).ToString() ||
                        splits[HeaderDictionary[TypeColumnHeader]] == typeof(double).ToString() ||
                        splits[HeaderDictionary[TypeColumnHeader]] == typeof(long).ToString() ||
                        splits[HeaderDictionary[TypeColumnHeader]] == typeof(ulong).ToString())
                    {
                        foundItem.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]].ReplaceEx(DecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    }
                    else
                    {
                        foundItem.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                    }
                }
                else
                {
                    foundItem.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                }
            }
        }

        /// <summary>
        /// Writes to the caller's writer and does not flush or close it. Values with a null
        /// ValueType, and dictionary-list heads, produce no row. A union with no selected member,
        /// or any type without a branch below, throws NotSupportedException and stops the save
        /// partway.
        /// </summary>
        public override void AddContentTo(StringWriter sw)
        {
            // Only writeable values that are not DoNotPersist are saved, a narrower set than the
            // reader can match.
            var list = _internalValueListCallback?.Invoke()
                ?.Where(x => x.DoNotPersist == false && x.IsWriteable);
            // A missing callback, or one that returns null, writes nothing at all, not even the
            // header row; an empty list writes only the header.
            if (list == null)
            {
                return;
            }
            // The header row uses the same constants the reader looks up in HeaderDictionary,
            // which keeps the two sides in step.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));
            foreach (var singleValue in list)
            {
                // Rows without a ValueType are skipped silently rather than reaching the
                // NotSupportedException branch.
                if (singleValue.ValueType != null)
                {
                    if (singleValue.ValueType == typeof(bool))
                    {
                        // SavedObjectValue is unboxed to the declared type, so a stored object of
                        // another type throws InvalidCastException here.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, singleValue.InternalParameterAddress, singleValue.ValueType, (bool)singleValue.SavedObjectValue, singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(byte))
                    {
                        // Each numeric branch writes "0x" plus the type's hex text, which the
                        // matching ParseNumeric helper in ParseLinesAndSetValue reads back.
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<byte>().ValueToHexString((byte)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(sbyte))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<sbyte>().ValueToHexString((sbyte)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(short))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<short>().ValueToHexString((short)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<ushort>().ValueToHexString((ushort)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(int))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<int>().ValueToHexString((int)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(uint))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<uint>().ValueToHexString((uint)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(long))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<long>().ValueToHexString((long)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(ulong))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<ulong>().ValueToHexString((ulong)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(float))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToHexString((float)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(double))
                    {
                        sw.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress, singleValue.ValueType,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<double>().ValueToHexString((double)singleValue.SavedObjectValue),
                                singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(EnumEntry))
                    {
                        // The Type column gets ":" and the enum's XmlName appended; the reader's
                        // StartsWith check accepts this longer text for a non-union EnumEntry
                        // value.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, 
                            singleValue.InternalParameterAddress, 
                            singleValue.DataTypeDefinition.Type?.ToString() + ":" + singleValue.DataTypeDefinition.XmlName, 
                            ((EnumEntry)singleValue.SavedObjectValue).Index, 
                            singleValue.BindableValueText));
                    }
                    else if (singleValue.ValueType == typeof(string))
                    {
                        // Only string rows quote their cells, since free text may contain the
                        // Separator; BindableValueText is quoted here too.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, singleValue.InternalParameterAddress, singleValue.ValueType, QuoteCell((string)singleValue.SavedObjectValue), QuoteCell(singleValue.BindableValueText)));
                    }
                    else if (singleValue.ValueType == typeof(UnionDefinition) && singleValue.SelectedUnionDataTypeDefinition != null)
                    {
                        // Union rows store the selected member's type in the Type column, which
                        // the reader compares exactly to choose the member again.
                        if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, singleValue.InternalParameterAddress,
                                singleValue.SelectedUnionDataTypeDefinition.Type, (bool)singleValue.SavedObjectValue, singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<byte>().ValueToHexString((byte)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<sbyte>().ValueToHexString((sbyte)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<short>().ValueToHexString((short)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<ushort>().ValueToHexString((ushort)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<int>().ValueToHexString((int)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<uint>().ValueToHexString((uint)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<long>().ValueToHexString((long)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<ulong>().ValueToHexString((ulong)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToHexString((float)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(
                                string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                    singleValue.InternalParameterAddress, singleValue.SelectedUnionDataTypeDefinition.Type,
                                    "0x" + DataTypeKnowledgeFactory.GetKnowledge<double>().ValueToHexString((double)singleValue.SavedObjectValue),
                                    singleValue.BindableValueText));
                        }
                        else if (singleValue.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // The ":" plus XmlName suffix sends this row to SetEnumEntryForUnion
                            // on load, because the exact EnumEntry comparison there fails on the
                            // longer text.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                singleValue.InternalParameterAddress,
                                singleValue.SelectedUnionDataTypeDefinition.Type+":"+singleValue.SelectedUnionDataTypeDefinition.XmlName,
                                ((EnumEntry)singleValue.SavedObjectValue).Index,
                                singleValue.BindableValueText));
                        }
                    }
                    else if (singleValue.ValueType != null && singleValue.ValueType != typeof(IDictionaryListHead))
                    {
                        throw new NotSupportedException(Translation.InternalCsvFileHandlerTypeText + " " + singleValue.ValueType + " " + Translation.InternalCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the informations out of the save file to determine which enum entry to set for the union
        /// </summary>
        /// <param name="valueText">The string containing the information which value it should be.</param>
        /// <param name="dataTypeText">The string containing the information which enum type it should be.</param>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText, IToolValue toolValue)
        {
            // Expects "TypeName:XmlName", and the part after the first colon names the enum. Text
            // without a colon only selects the union's first EnumEntry member and leaves
            // SavedObjectValue unchanged.
            var typeStringSplits = dataTypeText.Split(':');

            // When the named enum is found, the method selects it. Otherwise it falls back to an
            // int member and then a long member. If none of these exists, nothing changes.
            if (typeStringSplits.Length > 1)
            {
                // Prefers a member the union already defines, matched by EnumEntry type and
                // XmlName.
                var rightType = toolValue.UnionDataTypeDefinitions
                    .FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);

                // Asks the messenger for all enum definitions and keeps only EnumDefinition
                // instances with the wanted XmlName.
                if (rightType == null)
                {
                    IEnumerable<EnumDefinition> list = null;
                    // The list is read as soon as SendRequest returns, so only a reply callback
                    // that has already run contributes; with a null messenger or no reply, list
                    // stays null and the lookup is skipped.
                    messenger?.SendRequest(MessageTypeDefines.EnumDefinitionsRequest, new RequestMessageArgs<IEnumerable<IEnumDefinition>>(infos => { list = infos?.Where(x => x is EnumDefinition).Cast<EnumDefinition>(); }, LoggingLevel.Debug, nameof(MessageTypeDefines.EnumDefinitionsRequest)));

                    var foundEnumDefinition = list?.FirstOrDefault(x => x.XmlName == typeStringSplits[1] && x.Type == typeof(EnumEntry));
                    if (foundEnumDefinition != null)
                    {
                        rightType = foundEnumDefinition;
                    }
                }

                // Selecting the definition does not by itself replace the stored value; the lines
                // below pick the entry.
                if (rightType != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = rightType;

                    // Searches the possibilities of the entry currently held in SavedObjectValue;
                    // int.Parse throws on a non-integer valueText.
                    var possibility = ((EnumEntry)toolValue.SavedObjectValue).Possibilities
                        .FirstOrDefault(x => x.Index.Equals(int.Parse(valueText, CultureInfo.InvariantCulture)));
                    // An index with no matching possibility falls back to ObjectDefault, which
                    // becomes null if the default is not an EnumEntry.
                    if (possibility == null)
                    {
                        possibility = toolValue.ObjectDefault as EnumEntry;
                    }
                    toolValue.SavedObjectValue = possibility;

                    return;
                }

                // try int at all
                rightType = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                // Used when the enum cannot be resolved but the union has an int member; the saved
                // index is then kept as a plain integer.
                if (rightType != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = rightType;

                    // The default is unboxed as int before parsing, so it is read even when
                    // valueText parses cleanly.
                    var defValue = (int)toolValue.ObjectDefault;
                    int usedValue;
                    // TryParse uses the current culture and plain decimal digits, so "7" gives 7
                    // while "abc" keeps the default.
                    if (!int.TryParse(valueText, out usedValue))
                    {
                        usedValue = defValue;
                    }

                    toolValue.SavedObjectValue = usedValue;
                    return;
                }

                // try long at all
                rightType = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                // Last fallback, when the union has neither a matching enum nor an int member but
                // does have a long one.
                if (rightType != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = rightType;

                    var defValue = (long)toolValue.ObjectDefault;
                    long usedValue;
                    // Same rule as the int case: unparsable text keeps the unboxed long default.
                    if (!long.TryParse(valueText, out usedValue))
                    {
                        usedValue = defValue;
                    }

                    toolValue.SavedObjectValue = usedValue;
                    return;
                }
            }
            else
            {
                // No enum name is given here, so the first EnumEntry member of the union is
                // selected.
                var foundEnumType = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (foundEnumType != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = foundEnumType;
                }
            }
        }
    }
}
