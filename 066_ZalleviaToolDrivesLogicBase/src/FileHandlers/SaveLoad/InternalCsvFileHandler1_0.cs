/*
 * Loads and saves internal tool values as semicolon-separated text, one row per value with
 * address, type, value and display-text columns. On load, each data line is matched to a tool
 * value from the callback by its address. A dotted address first asks a dictionary list head to
 * create the entry, and the lookup is then repeated. The type column is checked and the value is
 * parsed with the invariant culture into SavedObjectValue; for unions the type column also picks
 * the selected member type. Lines that cannot be placed are logged through the messenger and
 * collected in ParseLineErrors. On save, a header row and one row per persistable, writeable value
 * are written, with enum types written as "type:XmlName" and their index as the value, which is
 * the shape the loader splits apart again.
 */
using Zallevia.Tool.Drives.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    /// <summary>
    /// Handles version 1.0 of the internal parameter file. Reading runs through
    /// ParseLinesAndSetValue and writing through AddContentTo, and both depend on the same four
    /// column headers and the same ';' separator.
    /// </summary>
    public class InternalCsvFileHandler1_0 : CsvFileVersionHandlerBase
    {
        /// <summary>
        /// Returned through Version to identify the file format that this handler reads and writes.
        /// </summary>
        public const string FileVersion = "1.0";
        /// <summary>
        /// Fixed file name, returned through FileName.
        /// </summary>
        public const string FilePath = "InternalParameters.csv";


        /// <summary>
        /// Address;Type;Value;BindableValueText. The field separator is the same semicolon, so a
        /// value or display text containing ';' adds fields and moves the later columns, unless it
        /// belongs to a string value, whose cells are quoted.
        /// </summary>
        private const string ToolValueLineFormat = "{0};{1};{2};{3}";
        /// <summary>
        /// These four names are written as the header row by AddContentTo, listed in NeededHeaders,
        /// and used as keys into HeaderDictionary to get each column's index while parsing, so a
        /// change here affects writing and reading alike.
        /// </summary>
        private const string AddressColumnHeader = "Address";
        private const string TypeColumnHeader = "Type";
        private const string ValueColumnHeader = "Value";
        private const string BindableValueTextColumnHeader = "BindableValueText";
        /// <summary>
        /// Used to send the error log message for each rejected line. The messenger parameter of
        /// ParseLinesAndSetValue is a separate value and is only passed on to SetEnumEntryForUnion.
        /// </summary>
        private readonly IMessenger _messenger;

        /// <summary>
        /// Yields the current tool values. It is invoked again at every lookup instead of being
        /// cached, so a value created by a dictionary request during parsing is visible to the
        /// retry lookup. If the callback is null, every lookup gives null and every line is
        /// rejected; on save only the base content is written.
        /// </summary>
        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;
        /// <summary>
        /// Recreated at the start of each ParseLinesAndSetValue call and holds the raw text of each
        /// rejected line. It is null until the first parse, so ParseLineErrors returns null before
        /// then.
        /// </summary>
        private List<string> _parseLineErrors;

        public override char Separator => ';';

        public override string FileName => FilePath;

        /// <summary>
        /// Backed by the static array at the end of the class, in the same order as
        /// ToolValueLineFormat.
        /// </summary>
        public override string[] NeededHeaders => _neededHeaders;

        public override IEnumerable<string> ParseLineErrors => _parseLineErrors;


        /// <summary>
        /// pluginType is stored in the read-only PluginType; the callback is kept and invoked at
        /// each lookup, not at construction.
        /// </summary>
        public InternalCsvFileHandler1_0(IMessenger messenger, Func<IEnumerable<IToolValue>> internalValueListCallback, string pluginType)
        {
            _messenger = messenger;
            _internalValueListCallback = internalValueListCallback;
            PluginType = pluginType;
        }

        public override string Version => FileVersion;

        public override string PluginType { get; }

        /// <summary>
        /// No-op hook: the data lines reach parsing unchanged.
        /// </summary>
        protected override void DataLineBeforeParsing(string[] lines)
        {
        }

        /// <summary>
        /// Each line is split, matched to a tool value, type-checked, parsed into SavedObjectValue
        /// and finally given its BindableValueText. Each rejection path logs the same message,
        /// records the line and continues, so one bad line does not stop the others. A value that
        /// fails a Parse call throws there; this method does not catch it, so parsing ends at that
        /// line.
        /// </summary>
        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            _parseLineErrors = new List<string>();
            foreach (var line in lines)
            {
                // Null or fewer fields than NeededHeadersCount would let a column index fall
                // outside the array, so such a line is rejected before any lookup.
                var splits = SplitInParts(line, Separator);
                if (splits == null || splits.Length < NeededHeadersCount)
                {
                    var logError = $@"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                    _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(logError, Sdk.Messenger.Interfaces.LoggingLevel.Error, logError));
                    _parseLineErrors.Add(line);
                    continue;
                }

                // Exact string comparison of the address cell with each non-DoNotPersist value's
                // InternalParameterAddress.ToString(); with duplicate addresses the first in the
                // callback's order wins.
                var toolValue = _internalValueListCallback?.Invoke()?.Where(x => !x.DoNotPersist).FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(splits[HeaderDictionary[AddressColumnHeader]]));

                // A dotted address that matched nothing is treated as an entry of a dictionary
                // list. For example "H.K" is looked up as head "H" with key "K"; with "H.K.X" the
                // key is still only "K", because only the first two parts are used.
                if (toolValue == null && splits[HeaderDictionary[AddressColumnHeader]].Contains("."))
                {
                    var addressParts = splits[HeaderDictionary[AddressColumnHeader]].Split('.');
                    // Unlike the first lookup, this one for the head does not filter out
                    // DoNotPersist values.
                    toolValue = _internalValueListCallback?.Invoke()?.FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(addressParts[0]));
                    if (toolValue?.ObjectValue is IDictionaryListHead head)
                    {
                        if (head.IsInternal)
                        {
                            // Raising the head's request event with the key from the address asks
                            // its handler to create the entry. Internal heads are passed their
                            // internal key and value parameter infos, other heads their regular
                            // ones.
                            head.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListNewEventArgs(head.InternalKeyParameterInfo, addressParts[1], head.InternalValueParameterInfo));
                        }
                        else
                        {
                            head.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListNewEventArgs(head.KeyParameterInfo, addressParts[1], head.ValueParameterInfo));
                        }

                        // Retries with the full dotted address. It succeeds only if the event
                        // handler added a value whose address string equals it; otherwise
                        // toolValue is null and the line is rejected below.
                        toolValue = _internalValueListCallback?.Invoke()?.FirstOrDefault(x => x.InternalParameterAddress.ToString().Equals(splits[HeaderDictionary[AddressColumnHeader]]));
                    }
                    else
                    {
                        // The prefix matched something that is not a dictionary list head, so the
                        // line is treated as unmatched.
                        toolValue = null;
                    }
                }

                if (toolValue == null)
                {

                    var logError = $@"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                    _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(logError, Sdk.Messenger.Interfaces.LoggingLevel.Error, logError));
                    _parseLineErrors.Add(line);
                    continue;
                }

                // For non-union values the type column must start with ValueType.ToString(), for
                // example "System.Int32". Because the test uses StartsWith, a type cell that has a
                // ':' suffix still passes when its prefix is the value's type.
                if (toolValue.ValueType != typeof(UnionDefinition))
                {
                    if (!splits[HeaderDictionary[TypeColumnHeader]].StartsWith(toolValue.ValueType.ToString()))
                    {
                        // Do not log it here if the value is a union: this will happen if the behaviour was changed in the newer version
                        var logError = $@"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(logError, Sdk.Messenger.Interfaces.LoggingLevel.Error, logError));
                        _parseLineErrors.Add(line);
                        continue;
                    }


                    // Each branch parses the value cell as the value's exact type. bool.Parse
                    // accepts the "True"/"False" text that AddContentTo writes; the numeric parses
                    // use the invariant culture, so a double is read as "1.5" on any machine. A
                    // matched type with no branch here leaves SavedObjectValue unchanged and only
                    // gets its display text.
                    if (toolValue.ValueType == typeof(bool))
                    {
                        toolValue.SavedObjectValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                    }
                    else if (toolValue.ValueType == typeof(byte))
                    {
                        toolValue.SavedObjectValue = byte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(sbyte))
                    {
                        toolValue.SavedObjectValue = sbyte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(short))
                    {
                        toolValue.SavedObjectValue = short.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(ushort))
                    {
                        toolValue.SavedObjectValue = ushort.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(int))
                    {
                        toolValue.SavedObjectValue = int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(uint))
                    {
                        toolValue.SavedObjectValue = uint.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(long))
                    {
                        toolValue.SavedObjectValue = long.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(ulong))
                    {
                        toolValue.SavedObjectValue = ulong.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(float))
                    {
                        // Floating values written with the invariant culture use '.' as the
                        // decimal point, which this parse expects.
                        toolValue.SavedObjectValue = float.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(double))
                    {
                        toolValue.SavedObjectValue = double.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (toolValue.ValueType == typeof(EnumEntry))
                    {
                        // The value cell holds the enum index. Single picks the possibility with
                        // that index from the current ObjectValue's list and throws if none or
                        // more than one has it.
                        toolValue.SavedObjectValue = ((EnumEntry)toolValue.ObjectValue).Possibilities.Single(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                    }
                    else if (toolValue.ValueType == typeof(string))
                    {
                        // Taken as is from the split cell, with no conversion.
                        toolValue.SavedObjectValue = splits[HeaderDictionary[ValueColumnHeader]];
                    }
                }
                else if (toolValue.ValueType == typeof(UnionDefinition) && toolValue.SelectedUnionDataTypeDefinition != null)
                {
                    if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(bool).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                        toolValue.SavedObjectValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(byte).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                        toolValue.SavedObjectValue = byte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(sbyte).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                        toolValue.SavedObjectValue = sbyte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(short).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                        toolValue.SavedObjectValue = short.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ushort).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                        toolValue.SavedObjectValue = ushort.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(int).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                        toolValue.SavedObjectValue = int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(uint).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                        toolValue.SavedObjectValue = uint.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(long).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                        toolValue.SavedObjectValue = long.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ulong).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                        toolValue.SavedObjectValue = ulong.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(float).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                        toolValue.SavedObjectValue = float.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(double).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                        toolValue.SavedObjectValue = double.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(EnumEntry).ToString())
                    {
                        toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                        // Here the index is looked up among the possibilities of the current
                        // SavedObjectValue, not ObjectValue as in the non-union enum branch.
                        toolValue.SavedObjectValue = ((EnumEntry)toolValue.SavedObjectValue).Possibilities.Single(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]].StartsWith(typeof(EnumEntry).ToString()))
                    {
                        SetEnumEntryForUnion(messenger, splits[HeaderDictionary[TypeColumnHeader]], splits[HeaderDictionary[ValueColumnHeader]], toolValue);
                    }
                }
                else
                {
                    var logError = $@"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                    _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(logError, Sdk.Messenger.Interfaces.LoggingLevel.Error, logError));
                    _parseLineErrors.Add(line);
                    continue;
                }

                // Runs for every accepted line, including one where no branch above set a value.
                toolValue.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];

            }
        }


        /// <summary>
        /// Base content is written first, then the header row and one row per value that is
        /// persistable and writeable. If the callback or its result is null, only the base content
        /// is written, without a header row.
        /// </summary>
        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            base.AddContentTo(sw, dataObject);
            var list = _internalValueListCallback?.Invoke()?.Where(x => !x.DoNotPersist && x.IsWriteable);
            if (list == null)
            {
                return;
            }

            // The header goes through the same template as the data rows, so its column order
            // matches theirs and NeededHeaders.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));
            foreach (var x in list)
            {
                // Values with a null ValueType are skipped and produce no row.
                if (x.ValueType != null)
                {
                    // Each cast unboxes SavedObjectValue to exactly the declared type, so a saved
                    // value boxed as another type throws InvalidCastException and stops the write.
                    if (x.ValueType == typeof(bool))
                    {
                        // A bool is formatted as "True" or "False", which bool.Parse reads back.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (bool)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(byte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (byte)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (sbyte)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (short)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (ushort)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (int)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (uint)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (long)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(ulong))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (ulong)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(float))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (float)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, (double)x.SavedObjectValue, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(EnumEntry))
                    {
                        // The type column becomes DataTypeDefinition.Type plus ":" plus its
                        // XmlName, and the value column becomes the entry's Index. On load the
                        // non-union prefix test and index lookup read this back.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.DataTypeDefinition.Type + ":" + x.DataTypeDefinition.XmlName, ((EnumEntry)x.SavedObjectValue).Index, x.BindableValueText));
                    }
                    else if (x.ValueType == typeof(string))
                    {
                        // Only string rows pass through QuoteCell, for both the value and the
                        // display text; every other row writes its display text unquoted.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            x.InternalParameterAddress, x.ValueType, QuoteCell((string)x.SavedObjectValue), QuoteCell(x.BindableValueText)));
                    }
                    else if (x.ValueType == typeof(UnionDefinition) && x.SelectedUnionDataTypeDefinition != null)
                    {
                        // A union row writes the selected member's type name instead of
                        // UnionDefinition, which is what the union branch of the loader compares
                        // against. A selected member type not listed below produces no row.
                        if (x.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (bool)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (byte)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (sbyte)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (short)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (ushort)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (int)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (uint)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (long)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (ulong)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (float)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type, (double)x.SavedObjectValue, x.BindableValueText));
                        }
                        else if (x.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // Written as "type:XmlName", so on load this cell fails the exact
                            // EnumEntry comparison and goes through SetEnumEntryForUnion, which
                            // uses the XmlName.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                x.InternalParameterAddress, x.SelectedUnionDataTypeDefinition.Type + ":" + x.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry)x.SavedObjectValue).Index, x.BindableValueText));
                        }
                    }

                    else if (x.ValueType != typeof(IDictionaryListHead))
                    {
                        // Reached for any other type, and for a union without a selection. The
                        // exception stops writing the remaining rows; only values whose type is
                        // IDictionaryListHead are skipped without a row.
                        throw new NotSupportedException(Localisation.Translation.InternalCsvFileHandlerTypeText + " " + x.ValueType + " " + Localisation.Translation.InternalCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a union row whose type cell is "type:XmlName". It tries, in order, a union
        /// member enum with that XmlName, an enum definition of that name obtained from the
        /// messenger, the union's int member and then its long member. The first one that is found
        /// becomes the selection and receives the value. If none is found, the value is left
        /// unchanged. Without a ':' only the selection is switched to the enum member.
        /// </summary>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText, IToolValue toolValue)
        {
            // Index 1 is the XmlName; anything after a second ':' is ignored.
            var typeStringSplits = dataTypeText.Split(':');
            if (typeStringSplits.Length > 1)
            {
                // Since there is a user definition, it is also related to an enum
                var userDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);
                if (userDataTypeDefinition == null)
                {
                    IEnumerable<EnumDefinition> enumDefinitions = null;
                    // The result is used only if the messenger invokes the callback before
                    // SendRequest returns; otherwise enumDefinitions is still null at the next
                    // line and the lookup yields null. A null messenger sends nothing.
                    messenger?.SendRequest(MessageTypeDefines.EnumDefinitionsRequest, new RequestMessageArgs<IEnumerable<IEnumDefinition>>(
                        infos =>
                        {
                            enumDefinitions = infos?.Where(x => x is EnumDefinition).Cast<EnumDefinition>();
                        }, Sdk.Messenger.Interfaces.LoggingLevel.Debug, nameof(MessageTypeDefines.EnumDefinitionsRequest)));

                    userDataTypeDefinition = enumDefinitions?.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);
                }

                if (userDataTypeDefinition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = userDataTypeDefinition;
                    // int.Parse throws on a non-numeric value cell. An index that is not among the
                    // current possibilities falls back to ObjectDefault, which becomes null if the
                    // default is not an EnumEntry.
                    var enumEntry = ((EnumEntry)toolValue.SavedObjectValue).Possibilities.FirstOrDefault(x => x.Index.Equals(int.Parse(valueText, CultureInfo.InvariantCulture)));
                    if (enumEntry  == null)
                    {
                        enumEntry = toolValue.ObjectDefault as EnumEntry;
                    }
                    toolValue.SavedObjectValue = enumEntry;
                    return;
                }

                // No enum definition matched, so the value is kept as a plain int when the union
                // offers an int member; for example "3" stores 3 and "x" stores the default.
                userDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                if (userDataTypeDefinition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = userDataTypeDefinition;
                    // Unboxing ObjectDefault requires the default to be a boxed int, or the cast
                    // throws.
                    var defaultIntValue = (int)toolValue.ObjectDefault;
                    int finalValue = 0;
                    // TryParse without a culture argument uses the current culture, and on failure
                    // it sets finalValue to 0, so the default is only set by the assignment below.
                    if (!int.TryParse(valueText, out finalValue))
                    {
                        finalValue = defaultIntValue;
                    }

                    toolValue.SavedObjectValue = finalValue;
                    return;
                }

                // Same fallback with a long member, reached only when the union has no int member.
                userDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                if (userDataTypeDefinition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = userDataTypeDefinition;
                    var defaultLongValue = (long)toolValue.ObjectDefault;
                    long finalValue = 0L;
                    if (!long.TryParse(valueText, out finalValue))
                    {
                        finalValue = defaultLongValue;
                    }

                    toolValue.SavedObjectValue = finalValue;
                }
            }
            else
            {
                // Without a ':' only the selection moves to the union's enum member;
                // SavedObjectValue is not touched.
                var enumType = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (enumType != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = enumType;
                }
            }
        }

        protected override string FileContentPreprocessing(string fileContent)
        {
            // Returns the file content without preprocessing.
            return fileContent;
        }

        /// <summary>
        /// Additional comment lines are ignored by this version.
        /// </summary>
        protected override void ParseAndProcessAdditionalCommentLine(string key, string values)
        {
        }

        /// <summary>
        /// Order matches ToolValueLineFormat and the header row written by AddContentTo.
        /// </summary>
        private static readonly string[] _neededHeaders = { AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader };
    }
}
