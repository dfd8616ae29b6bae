/*
 * Writes a set of tool values as semicolon-separated rows of address, type, value and display
 * text, and reads such rows back onto the matching live values. Both directions get the values
 * from the callback given to the constructor and skip any value flagged DoNotPersist. Rows are
 * matched to values by the string form of InternalParameterAddress. Reading rejects a row it
 * cannot match or type-check: it logs an error through the stored messenger and keeps the raw line
 * in ParseLineErrors. For a dotted address, reading can first ask a dictionary-list head to create
 * the missing entry. A union value writes its selected member type in the Type cell, so reading
 * picks the union member before it sets the value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.InternalParametersSerialiser
{
    /// <summary>
    /// The base-class overrides supply this version's settings (version text, file name, needed
    /// headers, separator) and its hook methods, which are mostly empty. The real work is in
    /// ParseLinesAndSetValue and AddContentTo.
    /// </summary>
    public class InternalParametersOnDeviceCsvFileHandler1_0 : CsvFileVersionHandlerBase, ICsvStringHandler
    {
        private const string FileVersion = "1.0";

        private const string FilePath = "ToolValues";

        /// <summary>
        /// The four placeholders are filled in header order: Address, Type, Value,
        /// BindableValueText. For example, a 32-bit integer 42 becomes "addr;System.Int32;42;text",
        /// where addr is the address text. The header row uses the same format, so the header and
        /// data rows always have the same column order.
        /// </summary>
        private const string ToolValueLineFormat = "{0};{1};{2};{3}";

        private const string AddressColumnHeader = "Address";

        private const string TypeColumnHeader = "Type";

        private const string ValueColumnHeader = "Value";

        private const string BindableValueTextColumnHeader = "BindableValueText";

        /// <summary>
        /// The number of names here (four) is the fewest cells a data row may split into. Their
        /// order is the column order that AddContentTo writes. Reading finds each cell by looking
        /// its header name up in HeaderDictionary.
        /// </summary>
        private static readonly string[] _neededHeaders =
        {
            AddressColumnHeader,
            TypeColumnHeader,
            ValueColumnHeader,
            BindableValueTextColumnHeader
        };

        /// <summary>
        /// This callback is invoked again on every lookup, so reading one row can call it up to
        /// three times. It should return the current values: an entry created by a dictionary-list
        /// event is found only because the list is fetched again after the event.
        /// </summary>
        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;

        /// <summary>
        /// Used only to send the error log messages. The enum-definition request in
        /// SetEnumEntryForUnion goes through the messenger passed to ParseLinesAndSetValue instead.
        /// </summary>
        private readonly IMessenger _messenger;

        /// <summary>
        /// Null until the first parse. Each parse replaces it with a new list, so ParseLineErrors
        /// reports only the lines rejected by the latest call.
        /// </summary>
        private List<string> _parseLineErrors;

        /// <summary>
        /// The arguments are stored as given. With a null callback every lookup yields null, so
        /// every row with four or more cells is rejected. Writing with a null callback emits no
        /// header row.
        /// </summary>
        public InternalParametersOnDeviceCsvFileHandler1_0(IMessenger messenger, Func<IEnumerable<IToolValue>> internalValueListCallback, string pluginType)
        {
            _messenger = messenger;
            _internalValueListCallback = internalValueListCallback;
            PluginType = pluginType;
        }

        public override string Version => FileVersion;

        public override string FileName => FilePath;

        public override string[] NeededHeaders => _neededHeaders;

        /// <summary>
        /// The parsing code splits on a literal ';' rather than using this property, so the two
        /// must change together.
        /// </summary>
        public override char Separator => ';';

        /// <summary>
        /// Always four, the length of _neededHeaders.
        /// </summary>
        private static int ToolValueSplitsCount => _neededHeaders.Length;

        public override IEnumerable<string> ParseLineErrors => _parseLineErrors;

        public override string PluginType { get; }

        /// <summary>
        /// Returns the content unchanged, because this version needs no rewriting before its lines
        /// are parsed.
        /// </summary>
        protected override string FileContentPreprocessing(string fileContent)
        {
            return fileContent;
        }

        /// <summary>
        /// Does nothing: this version needs no preparation of the data lines before they are
        /// parsed.
        /// </summary>
        protected override void DataLineBeforeParsing(string[] lines)
        {
        }

        /// <summary>
        /// Handles each data row on its own, in order. A row is rejected and logged when it has too
        /// few cells, matches no value, has a non-matching type cell, or names a union with no
        /// selected member. Otherwise the Value cell is parsed by the value's type and stored in
        /// OnlineObjectValue. The Parse calls throw on malformed numbers, booleans or enum indexes,
        /// and nothing here catches that exception. So such a row ends processing, and the rows
        /// after it are not read.
        /// </summary>
        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            // A fresh list on every call, so rejected lines from an earlier parse are not carried
            // over.
            _parseLineErrors = new List<string>();

            foreach (var line in lines)
            {
                var splits = SplitInParts(line, ';');

                // A row that is null or shorter than four cells is rejected before any cell is
                // read, because the lookups below index all four columns through HeaderDictionary.
                if (splits == null
                    || splits.Length < ToolValueSplitsCount)
                {
                    var text = $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: " +
                               $"Stored item found with no data model correspondence! (Line: {line})";

                    _messenger.Send(MessageTypeDefines.LoggingMethodType,
                                    new TextMessageArgs(text,
                                                        LoggingLevel.Error,
                                                        text));
                    // The raw line, not the formatted message, is what ParseLineErrors exposes.
                    _parseLineErrors.Add(line);

                    continue;
                }

                // Compares InternalParameterAddress.ToString() with the Address cell using
                // string.Equals, which is ordinal and case-sensitive. SingleOrDefault gives null
                // when nothing matches and throws InvalidOperationException if two persisted
                // values have the same address text.
                var value = _internalValueListCallback?.Invoke().Where(x => !x.DoNotPersist)
                                                      .SingleOrDefault(x => x.InternalParameterAddress.ToString()
                                                                             .Equals(splits[HeaderDictionary[AddressColumnHeader]]));

                // Only a dotted address that matched no value is treated as a dictionary entry.
                // For example, "12.3" with no value at that address makes the code look for a head
                // at "12" and use "3" as the key text.
                if (value == null && splits[HeaderDictionary[AddressColumnHeader]].Contains("."))
                {
                    // Split breaks the address at every '.', but only the first two parts are
                    // used. So "12.3.4" gives head "12" and key text "3", while the later lookup
                    // still uses the whole "12.3.4".
                    var addressParts = splits[HeaderDictionary[AddressColumnHeader]].Split('.');

                    value = _internalValueListCallback?.Invoke().Where(x => !x.DoNotPersist)
                                                       .SingleOrDefault(x => x.InternalParameterAddress.ToString()
                                                                              .Equals(addressParts[0]));
                    // Only a head whose ObjectValue is an IDictionaryListHead triggers entry
                    // creation; otherwise value is cleared and the line is rejected below.
                    var dictionaryListHead = value?.ObjectValue as IDictionaryListHead;

                    if (dictionaryListHead != null)
                    {
                        // An internal head passes its internal key and value parameter infos with
                        // the event; any other head passes its public ones. In both cases the key
                        // text is the part after the first dot.
                        if (dictionaryListHead.IsInternal)
                        {
                            dictionaryListHead.NewDictionaryValueRequestedContainer.InvokeEvent(this,
                                                                                                new DictionaryListNewEventArgs(dictionaryListHead.InternalKeyParameterInfo,
                                                                                                                               addressParts[1],
                                                                                                                               dictionaryListHead.InternalValueParameterInfo));
                        }
                        else
                        {
                            dictionaryListHead.NewDictionaryValueRequestedContainer.InvokeEvent(this,
                                                                                                new DictionaryListNewEventArgs(dictionaryListHead.KeyParameterInfo,
                                                                                                                               addressParts[1],
                                                                                                                               dictionaryListHead.ValueParameterInfo));
                        }

                        // Looks the full dotted address up again in a freshly fetched list, which
                        // this time includes DoNotPersist values. If the event handlers created
                        // nothing with that address, value stays null and the row is rejected
                        // below.
                        value = _internalValueListCallback?.Invoke().SingleOrDefault(x => x.InternalParameterAddress.ToString()
                                                                                           .Equals(splits[HeaderDictionary[AddressColumnHeader]]));
                    }
                    else
                    {
                        value = null;
                    }
                }

                // All four rejection causes log the same message text, so only the stored line
                // tells them apart.
                if (value == null)
                {
                    var text = $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: " +
                               $"Stored item found with no data model correspondence! (Line: {line})";

                    _messenger.Send(MessageTypeDefines.LoggingMethodType,
                                    new TextMessageArgs(text,
                                                        LoggingLevel.Error,
                                                        text));
                    _parseLineErrors.Add(line);
                }
                else
                {
                    // A non-union value checks its Type cell by prefix. A union value is checked
                    // against exact type names in the next branch.
                    if (value.ValueType != typeof(UnionDefinition))
                    {
                        // The prefix test is what lets an EnumEntry row through, since
                        // AddContentTo writes the EnumEntry type name followed by ":" and the
                        // definition name. An int value needs a cell beginning "System.Int32", for
                        // example. A non-matching row is skipped with continue, so its
                        // BindableValueText is not applied.
                        if (!splits[HeaderDictionary[TypeColumnHeader]].StartsWith(value.ValueType.ToString()))
                        {
                            var text = $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: " +
                                       $"Stored item found with no data model correspondence! (Line: {line})";

                            _messenger.Send(MessageTypeDefines.LoggingMethodType,
                                            new TextMessageArgs(text,
                                                                LoggingLevel.Error,
                                                                text));
                            _parseLineErrors.Add(line);

                            continue;
                        }

                        // A ValueType not handled by any branch below passes the prefix check,
                        // keeps its current OnlineObjectValue and is not logged as an error.
                        if (value.ValueType == typeof(bool))
                        {
                            // bool.Parse accepts "True" or "False" in any letter case, which
                            // matches the text string.Format produces when writing.
                            value.OnlineObjectValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                        }
                        else if (value.ValueType == typeof(byte))
                        {
                            // Integer parses throw OverflowException when the number does not fit
                            // the type, for example "256" for a byte.
                            value.OnlineObjectValue = byte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(sbyte))
                        {
                            value.OnlineObjectValue = sbyte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(short))
                        {
                            value.OnlineObjectValue = short.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(ushort))
                        {
                            value.OnlineObjectValue = ushort.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(int))
                        {
                            value.OnlineObjectValue = int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(uint))
                        {
                            value.OnlineObjectValue = uint.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(long))
                        {
                            value.OnlineObjectValue = long.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(ulong))
                        {
                            value.OnlineObjectValue = ulong.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(float))
                        {
                            // The invariant culture keeps '.' as the decimal separator on any
                            // machine culture, matching how AddContentTo formats floats and
                            // doubles.
                            value.OnlineObjectValue = float.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(double))
                        {
                            value.OnlineObjectValue = double.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture);
                        }
                        else if (value.ValueType == typeof(EnumEntry))
                        {
                            // The Value cell holds the entry index, not its name. The code
                            // searches the Possibilities of the current ObjectValue for the one
                            // entry with that Index. Single throws if none or several match, for
                            // example index 5 when the entries are numbered 0 to 3.
                            value.OnlineObjectValue = ((EnumEntry)value.ObjectValue)
                                                      .Possibilities
                                                      .Single(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                                            CultureInfo.InvariantCulture)));
                        }
                        else if (value.ValueType == typeof(string))
                        {
                            // The cell text becomes the value with no conversion.
                            value.OnlineObjectValue = splits[HeaderDictionary[ValueColumnHeader]];
                        }
                    }
                    else if (value.ValueType == typeof(UnionDefinition)
                             && value.SelectedUnionDataTypeDefinition != null)
                    {
                        // A union row needs the exact type name with no suffix. Each branch first
                        // selects the union member definition of that type, so the selection and
                        // the stored value's type change together.
                        if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(bool)
                                                                          .ToString())
                        {
                            // FirstOrDefault gives null when the union lists no member of that
                            // type, and null is then what gets assigned as the selection.
                            value.SelectedUnionDataTypeDefinition = value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                            value.OnlineObjectValue               = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(byte)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition = value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                            value.OnlineObjectValue = byte.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                 CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(sbyte)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition =
                                value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                            value.OnlineObjectValue = sbyte.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                  CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(short)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition = value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                            value.OnlineObjectValue = short.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                  CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ushort)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition =
                                value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                            value.OnlineObjectValue = ushort.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                   CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(int)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition = value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                            value.OnlineObjectValue = int.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(uint)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition =
                                value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                            value.OnlineObjectValue = uint.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                 CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(long)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition = value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                            value.OnlineObjectValue = long.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                 CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ulong)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition =
                                value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                            value.OnlineObjectValue = ulong.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                  CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(float)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition =
                                value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                            value.OnlineObjectValue = float.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                  CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(double)
                                                                               .ToString())
                        {
                            value.SelectedUnionDataTypeDefinition =
                                value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                            value.OnlineObjectValue = double.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                   CultureInfo.InvariantCulture);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(EnumEntry).ToString())
                        {
                            // A plain EnumEntry name with no definition suffix. The index is
                            // looked up in the Possibilities of the current OnlineObjectValue, so
                            // that value must already hold an EnumEntry.
                            value.SelectedUnionDataTypeDefinition =
                                value.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                            value.OnlineObjectValue = ((EnumEntry)value.OnlineObjectValue)
                                                      .Possibilities
                                                      .Single(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                                                            CultureInfo.InvariantCulture)));
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]].StartsWith(typeof(EnumEntry)
                                                                                           .ToString()))
                        {
                            // This test comes after the exact EnumEntry match, so it sees only
                            // type cells that carry a suffix, such as ":" and a definition name. A
                            // union type cell that matches none of these branches leaves the value
                            // unchanged and logs no error.
                            SetEnumEntryForUnion(messenger,
                                                 splits[HeaderDictionary[TypeColumnHeader]],
                                                 splits[HeaderDictionary[ValueColumnHeader]],
                                                 value);
                        }
                    }
                    else
                    {
                        // Reached only for a UnionDefinition value whose
                        // SelectedUnionDataTypeDefinition is null.
                        var text = $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: " +
                                   $"Stored item found with no data model correspondence! (Line: {line})";

                        _messenger.Send(MessageTypeDefines.LoggingMethodType,
                                        new TextMessageArgs(text,
                                                            LoggingLevel.Error,
                                                            text));
                        _parseLineErrors.Add(line);

                        continue;
                    }

                    // The display text from the file is applied only while the value's
                    // DataTreeState is Unassigned. Otherwise the existing BindableValueText is
                    // kept even though OnlineObjectValue was just set.
                    if (value.DataTreeState == DataState.Unassigned)
                    {
                        value.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                    }
                }
            }
        }


        /// <summary>
        /// Writes the base content, then a header row, then one row per persisted value in the
        /// order the callback returns them. A value of an unsupported type throws
        /// NotSupportedException, and the writer keeps the rows written before it.
        /// </summary>
        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            // The base output is written first, so the header row and data rows follow it.
            base.AddContentTo(sw, dataObject);
            var dataObjects = _internalValueListCallback?.Invoke()
                                                        .Where(x => !x.DoNotPersist);
            // Without a callback only the base content is written, with no header row and no data
            // rows.
            if (dataObjects == null)
            {
                return;
            }

            // The header row goes through the same four-cell format as the data rows, giving
            // "Address;Type;Value;BindableValueText".
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                       ToolValueLineFormat,
                                       AddressColumnHeader,
                                       TypeColumnHeader,
                                       ValueColumnHeader,
                                       BindableValueTextColumnHeader));

            foreach (var toolValue in dataObjects)
            {
                // A value with no ValueType is skipped without a row or an error.
                if (toolValue.ValueType != null)
                {
                    // Each branch unboxes OnlineObjectValue as exactly the branch's type. A boxed
                    // value of any other type throws InvalidCastException, and a null value throws
                    // NullReferenceException.
                    if (toolValue.ValueType == typeof(bool))
                    {
                        // A true value writes "True" in the Value cell. The fourth cell is
                        // OnlineValueText, which reading restores into BindableValueText.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (bool)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(byte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (byte)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (sbyte)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (short)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (ushort)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (int)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (uint)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (long)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ulong))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (ulong)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(float))
                    {
                        // Invariant formatting writes 1.5 as "1.5", never "1,5", so float.Parse
                        // can read it back with the same culture.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (float)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   (double)toolValue.OnlineObjectValue,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(EnumEntry))
                    {
                        // The Type cell joins the definition's Type and Name with ":". Reading of
                        // a non-union value only checks that this cell starts with the EnumEntry
                        // type name. The Value cell is the entry's Index, not its text.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.DataTypeDefinition.Type + ":" + toolValue.DataTypeDefinition.Name,
                                                   ((EnumEntry)toolValue.OnlineObjectValue).Index,
                                                   toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(string))
                    {
                        // A string containing ';' or a line break is written quoted, so that it is
                        // read back whole.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                   ToolValueLineFormat,
                                                   toolValue.InternalParameterAddress,
                                                   toolValue.ValueType,
                                                   QuoteCell((string)toolValue.OnlineObjectValue),
                                                   QuoteCell(toolValue.OnlineValueText)));
                    }
                    else if (toolValue.ValueType == typeof(UnionDefinition)
                             && toolValue.SelectedUnionDataTypeDefinition != null)
                    {
                        // The Type cell holds the selected member type rather than
                        // UnionDefinition, so reading can match it exactly and select that member
                        // again. A selected member type not handled below writes no row.
                        if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (bool)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (byte)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (sbyte)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (short)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (ushort)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (int)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (uint)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (long)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (ulong)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (float)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type,
                                                       (double)toolValue.OnlineObjectValue,
                                                       toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // As in the other union branches, the index comes from
                            // OnlineObjectValue, so the online selection is persisted.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                                       ToolValueLineFormat,
                                                       toolValue.InternalParameterAddress,
                                                       toolValue.SelectedUnionDataTypeDefinition.Type + ":" +
                                                       toolValue.SelectedUnionDataTypeDefinition.Name,
                                                       ((EnumEntry)toolValue.OnlineObjectValue).Index,
                                                       toolValue.OnlineValueText));
                        }
                    }
                    else if (toolValue.ValueType != typeof(IDictionaryListHead))
                    {
                        // Reached for every other ValueType, including a UnionDefinition with no
                        // selected member. An IDictionaryListHead value is skipped without a row.
                        throw new NotSupportedException(string.Format(Translation
                                                                         .InternalParametersOnDeviceCsvFileHandlerTypeNotSupportedText,
                                                                      toolValue.ValueType));
                    }
                }
            }
        }

        /// <summary>
        /// Handles a union row whose Type cell starts with the EnumEntry type name but is not
        /// exactly it. The suffix after ":" names the enum definition to select. If no such
        /// definition is found, an int or long member of the union takes the value instead.
        /// </summary>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText, IToolValue toolValue)
        {
            // A cell such as "EnumEntryTypeName:SomeName" splits into two parts. If the name
            // itself contains more colons, only the text before the next colon is used.
            var typeStringSplits = dataTypeText.Split(':');
            if (typeStringSplits.Length > 1)
            {
                // First searches the union's own members for an EnumEntry definition whose Name
                // equals the suffix.
                var definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry)
                                                                                        && x.Name == typeStringSplits[1]);
                if (definition == null)
                {
                    IEnumerable<EnumDefinition> enumDefinitions = null;

                    // If no member matches, asks the messenger for all enum definitions and keeps
                    // only the EnumDefinition instances. enumDefinitions is read right after
                    // SendRequest returns, so only a reply delivered during that call is seen. A
                    // null messenger skips the request.
                    messenger?.SendRequest(MessageTypeDefines.EnumDefinitionsRequest,
                                           new RequestMessageArgs<IEnumerable<IEnumDefinition>>(infos => enumDefinitions = infos?.Where(x => x is EnumDefinition)
                                                                                                                        .Cast<EnumDefinition>(),
                                                                                                default(LoggingLevel),
                                                                                                nameof(MessageTypeDefines.EnumDefinitionsRequest)));

                    // This match uses XmlName, whereas the union-member search above uses Name.
                    definition = enumDefinitions?.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);
                }

                if (definition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = definition;
                    // int.Parse throws on non-numeric text. The index is looked up in the
                    // Possibilities of the current OnlineObjectValue, and SingleOrDefault gives
                    // null when no entry has that Index.
                    var valueEntry = ((EnumEntry)toolValue.OnlineObjectValue)
                                     .Possibilities
                                     .SingleOrDefault(x => x.Index.Equals(int.Parse(valueText, CultureInfo.InvariantCulture)));

                    if (valueEntry == null)
                    {
                        // Falls back to ObjectDefault, which yields null here if the default is
                        // not an EnumEntry.
                        valueEntry = toolValue.ObjectDefault as EnumEntry;
                    }

                    toolValue.OnlineObjectValue = valueEntry;
                }
                else
                {
                    // With no enum definition found, an int member of the union is preferred, then
                    // a long one. Text that does not parse falls back to the default, so "abc"
                    // gives ObjectDefault.
                    definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    if (definition != null)
                    {
                        toolValue.SelectedUnionDataTypeDefinition = definition;

                        // ObjectDefault is unboxed before the text is parsed, so it must be a
                        // boxed int even when valueText parses.
                        var intObjectDefault = (int)toolValue.ObjectDefault;
                        if (!int.TryParse(valueText, out var intValue))
                        {
                            intValue = intObjectDefault;
                        }

                        toolValue.OnlineObjectValue = intValue;
                    }
                    else
                    {
                        // If the union has neither an int nor a long member, the selection and
                        // value are left as they were.
                        definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                        if (definition != null)
                        {
                            toolValue.SelectedUnionDataTypeDefinition = definition;

                            var longObjectDefault = (long)toolValue.ObjectDefault;
                            if (!long.TryParse(valueText, out var longValue))
                            {
                                longValue = longObjectDefault;
                            }

                            toolValue.OnlineObjectValue = longValue;
                        }
                    }
                }
            }
            else
            {
                // Without a ":" suffix only the selection changes, and valueText is not used.
                var definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (definition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = definition;
                }
            }
        }

        /// <summary>
        /// Extra comment lines in the file are ignored by this version.
        /// </summary>
        protected override void ParseAndProcessAdditionalCommentLine(string key, string values)
        {
        }
    }
}
