/*
 * Saves and restores a plugin's persistable tool values as a CSV table with four columns: Address,
 * Type, Value and BindableValueText. AddContentTo gets the current values from the supplied
 * callback. It writes a header line and then one line per value, formatted by the value type or,
 * for unions, by the selected member type. ParseLinesAndSetValue reads data lines back, finds the
 * matching tool value by its address text, checks the Type cell against it and writes the parsed
 * Value cell into OnlineObjectValue. Lines that cannot be matched are logged through the stored
 * messenger and collected for ParseLineErrors, which is rebuilt on every parse run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.InternalParametersSerialiser
{
    /// <inheritdoc />
    public class InternalParametersOnDeviceCsvFileHandler1_1 : CsvFileVersionHandler1_1
    {
        /// <summary>
        /// Header names a file must carry. The array's length of four is also the minimum number of
        /// fields a data line needs before any of its cells is read.
        /// </summary>
        private static readonly string[] _neededHeaders = {"Address", "Type", "Value", "BindableValueText"};
        /// <summary>
        /// Returned as FileName, so every instance of this handler reads and writes under this one
        /// fixed name.
        /// </summary>
        private const string FilePath = "ToolValues";
        private const string AddressColumnHeader = "Address";
        private const string TypeColumnHeader = "Type";
        private const string ValueColumnHeader = "Value";
        private const string BindableValueTextColumnHeader = "BindableValueText";

        /// <summary>
        /// Receives every error log sent while parsing, even though ParseLinesAndSetValue also gets
        /// a messenger argument; that argument is only handed on to SetEnumEntryForUnion.
        /// </summary>
        private readonly IMessenger _messenger;
        /// <summary>
        /// Invoked again at each lookup and at each save, so the handler works on whatever the
        /// callback returns at that moment. A null callback makes saving write nothing and makes
        /// every parsed line fail to match.
        /// </summary>
        private readonly Func<IEnumerable<IToolValue>> _internalValueListCallback;
        /// <summary>
        /// Null until the first ParseLinesAndSetValue call and replaced by a new list at the start
        /// of each call. It holds the raw text of each rejected line.
        /// </summary>
        private List<string> _parseLineErrors;
        /// <summary>
        /// Joins four placeholders with the base-class Separator. The same pattern formats the
        /// header line and every data line, so the written column order is Address, Type, Value,
        /// BindableValueText.
        /// </summary>
        private string ToolValueLineFormat => "{0}" + Separator + "{1}" + Separator + "{2}" + Separator + "{3}";
        /// <summary>
        /// Equals four, the number of needed headers. ParseLinesAndSetValue compares each line's
        /// field count against it.
        /// </summary>
        private static int ToolValueSplitsCount => _neededHeaders.Length;

        /// <inheritdoc />
        public InternalParametersOnDeviceCsvFileHandler1_1(IMessenger messenger,
            Func<IEnumerable<IToolValue>> internalValueListCallback, string pluginType)
        {
            _messenger = messenger;
            // Only stored here, not invoked, so values the callback supplies later are still seen
            // when a file is loaded or saved.
            _internalValueListCallback = internalValueListCallback;
            // Exposed unchanged through the PluginType override.
            PluginType = pluginType;
        }

        /// <inheritdoc />
        public override string FileName => FilePath;

        /// <inheritdoc />
        public override string[] NeededHeaders => _neededHeaders;

        /// <inheritdoc />
        public override IEnumerable<string> ParseLineErrors => _parseLineErrors;

        /// <inheritdoc />
        public override string PluginType { get; }

        /// <inheritdoc />
        protected override void DataLineBeforeParsing(string[] lines)
        {
        }

        /// <inheritdoc />
        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            // Starting a fresh list means ParseLineErrors reports only the lines rejected by the
            // most recent parse, never those of an earlier run.
            _parseLineErrors = new List<string>();
            foreach (var currentLine in lines)
            {
                // SplitInParts comes from the base class. A null result or fewer than four fields
                // rejects the line before any cell is indexed through HeaderDictionary, which maps
                // a header name to its column position.
                var splits = SplitInParts(currentLine, Separator);
                if (splits == null || splits.Length < ToolValueSplitsCount)
                {
                    var errorMessage =
                        $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: "
                        + $"Stored item found with no data model correspondence! (Line: {currentLine})";
                    // Every rejection path logs this same text at error level, records the line
                    // and continues, so one bad line never stops the remaining lines from loading.
                    _messenger.Send(MessageTypeDefines.LoggingMethodType,
                        new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                    _parseLineErrors.Add(currentLine);
                    continue;
                }

                // Matches the Address cell against the address text of each persistable value.
                // SingleOrDefault yields null when nothing matches and throws when two persistable
                // values share the same address text.
                var currentInternalValue = _internalValueListCallback?.Invoke()
                    ?.Where(x => !x.DoNotPersist)
                    .SingleOrDefault(x => x.InternalParameterAddress.ToString().Equals(
                                          splits[HeaderDictionary[AddressColumnHeader]]));
                // An address with no direct match may name a dictionary entry that has to be
                // created first.
                if (currentInternalValue == null)
                {
                    // A dotted address is taken as head and key: for "Dict.5" the head "Dict" is
                    // looked up and "5" becomes the requested key. Parts after the second are
                    // ignored.
                    if (splits[HeaderDictionary[AddressColumnHeader]].Contains("."))
                    {
                        var addressParts = splits[HeaderDictionary[AddressColumnHeader]].Split('.');
                        currentInternalValue = _internalValueListCallback?.Invoke()
                            ?.Where(x => !x.DoNotPersist)
                            .SingleOrDefault(x => x.InternalParameterAddress.ToString().Equals(
                                                  addressParts[0]));
                        // Only a head whose ObjectValue is a dictionary list can grow a new entry.
                        // Any other head, or no head at all, leads to the rejection below.
                        if (currentInternalValue?.ObjectValue is IDictionaryListHead dicObj)
                        {
                            // Internal dictionaries are asked for the entry with their internal
                            // key and value parameter infos, the others with their public ones.
                            // The key text is passed exactly as read from the file.
                            if (dicObj.IsInternal)
                            {
                                dicObj.NewDictionaryValueRequestedContainer.InvokeEvent(this,
                                    new DictionaryListNewEventArgs(dicObj.InternalKeyParameterInfo, addressParts[1],
                                        dicObj.InternalValueParameterInfo));
                            }
                            else
                            {
                                dicObj.NewDictionaryValueRequestedContainer.InvokeEvent(this,
                                    new DictionaryListNewEventArgs(dicObj.KeyParameterInfo, addressParts[1],
                                        dicObj.ValueParameterInfo));
                            }

                            // After the request, the full dotted address is looked up again, this
                            // time without the DoNotPersist filter. If the request created no
                            // value with that address, the result stays null and the line is
                            // rejected.
                            currentInternalValue = _internalValueListCallback?.Invoke()
                                ?.SingleOrDefault(x => x.InternalParameterAddress.ToString().Equals(
                                                      splits[HeaderDictionary[AddressColumnHeader]]));
                        }
                        else
                        {
                            // Clears the head match, so a dotted address whose head is not a
                            // dictionary is rejected instead of loading into the head itself.
                            currentInternalValue = null;
                        }
                    }

                    // Reached both for an address without a dot and for a dictionary path that
                    // produced no entry.
                    if (currentInternalValue == null)
                    {
                        var errorMessage =
                            $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: "
                            + $"Stored item found with no data model correspondence! (Line: {currentLine})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType,
                            new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                        _parseLineErrors.Add(currentLine);
                        continue;
                    }
                }

                // Non-union values are checked against their own value type. Union values skip
                // this check and pick their member from the Type cell further down.
                if (currentInternalValue.ValueType != typeof(UnionDefinition))
                {
                    // StartsWith instead of equality lets an enumeration cell, written as the type
                    // text followed by ":" and a name, pass. For an int value the cell must start
                    // with "System.Int32", the text typeof(int).ToString() returns.
                    if (!splits[HeaderDictionary[TypeColumnHeader]].StartsWith(
                            currentInternalValue.ValueType.ToString()))
                    {
                        var errorMessage =
                            $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: "
                            + $"Stored item found with no data model correspondence! (Line: {currentLine})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType,
                            new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                        _parseLineErrors.Add(currentLine);
                        continue;
                    }

                    if (currentInternalValue.ValueType == typeof(bool))
                    {
                        // bool.Parse reads the "True" or "False" text written for booleans; it
                        // ignores case and surrounding white space and throws on anything else.
                        currentInternalValue.OnlineObjectValue =
                            bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                    }
                    else if (currentInternalValue.ValueType == typeof(byte))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        // Each numeric branch passes the raw Value cell to the
                        // ParseValueTextHelper1_1 method for the same type. For files made by
                        // AddContentTo, the cell holds "0x" followed by that type's hex text.
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericByteTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(sbyte))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericSByteTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(short))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericShortTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(ushort))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericUShortTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(int))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericIntTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(uint))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericUIntTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(long))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericLongTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(ulong))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericULongTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(float))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericFloatTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(double))
                    {
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericDoubleTextValue(strValue);
                    }
                    else if (currentInternalValue.ValueType == typeof(EnumEntry))
                    {
                        // The Value cell holds an index, parsed with the invariant culture. The
                        // possibility of the current ObjectValue with that index is taken, and
                        // Single throws when no possibility or more than one has it.
                        currentInternalValue.OnlineObjectValue = ((EnumEntry) currentInternalValue.ObjectValue)
                            .Possibilities.Single(x => x.Index.Equals(
                                                      int.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                          CultureInfo.InvariantCulture)));
                    }
                    else if (currentInternalValue.ValueType == typeof(string))
                    {
                        // String values are taken verbatim; one that holds the separator was
                        // written quoted and is read back whole.
                        currentInternalValue.OnlineObjectValue = splits[HeaderDictionary[ValueColumnHeader]];
                    }
                }
                else if (currentInternalValue.ValueType == typeof(UnionDefinition)
                         && currentInternalValue.SelectedUnionDataTypeDefinition != null)
                {
                    // In this branch the union already has a selected member. The Type cell must
                    // equal a member type text exactly; the first member definition of that type
                    // becomes the selection and the value is parsed as that type. FirstOrDefault
                    // sets the selection to null when the union defines no member of that type.
                    if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(bool).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                        // The boolean member uses the same bool.Parse rule as a plain bool value.
                        currentInternalValue.OnlineObjectValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(byte).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericByteTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(sbyte).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericSByteTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(short).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericShortTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ushort).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericUShortTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(int).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericIntTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(uint).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericUIntTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(long).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericLongTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ulong).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericULongTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(float).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        // Float and double union members are written to OnlineObjectValue, like
                        // every other member type.
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericFloatTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(double).ToString())
                    {
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                        var strValue = splits[HeaderDictionary[ValueColumnHeader]];
                        currentInternalValue.OnlineObjectValue = ParseValueTextHelper1_1.ParseNumericDoubleTextValue(strValue);
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(EnumEntry).ToString())
                    {
                        // This exact match only fires for a Type cell holding the bare EnumEntry
                        // type text, with no ":" and name after it.
                        currentInternalValue.SelectedUnionDataTypeDefinition =
                            currentInternalValue.UnionDataTypeDefinitions.FirstOrDefault(x =>
                                x.Type == typeof(EnumEntry));
                        // The index is looked up among the possibilities of the current
                        // OnlineObjectValue, so that value must already be an EnumEntry. A missing
                        // or repeated index makes Single throw.
                        currentInternalValue.OnlineObjectValue = ((EnumEntry) currentInternalValue.OnlineObjectValue)
                            .Possibilities.Single(x => x.Index.Equals(
                                                      int.Parse(splits[HeaderDictionary[ValueColumnHeader]],
                                                          CultureInfo.InvariantCulture)));
                    }
                    else if (splits[HeaderDictionary[TypeColumnHeader]].StartsWith(typeof(EnumEntry).ToString()))
                    {
                        // A Type cell holding the EnumEntry type text with a suffix, such as the
                        // ":Name" form AddContentTo writes for enumeration members, is resolved in
                        // SetEnumEntryForUnion. A Type cell matching no branch at all leaves the
                        // union unchanged.
                        SetEnumEntryForUnion(messenger, splits[HeaderDictionary[TypeColumnHeader]],
                            splits[HeaderDictionary[ValueColumnHeader]], currentInternalValue);
                    }
                }
                else
                {
                    // Reached for a union that has no selected member. Such a line is rejected the
                    // same way as an unmatched address.
                    var errorMessage =
                        $"ERROR: Problem at {nameof(ParseLinesAndSetValue)} in {GetType()}: "
                        + $"Stored item found with no data model correspondence! (Line: {currentLine})";
                    _messenger.Send(MessageTypeDefines.LoggingMethodType,
                        new TextMessageArgs(errorMessage, LoggingLevel.Error, errorMessage));
                    _parseLineErrors.Add(currentLine);
                    continue;
                }

                // Reached by every line that was not rejected, including a union whose Type cell
                // matched no branch and set no value. The fourth cell, written from
                // OnlineValueText, is copied into BindableValueText only while the value's data
                // tree state is Loaded.
                if (currentInternalValue.DataTreeState == DataState.Loaded)
                {
                    currentInternalValue.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                }
            }
        }

        /// <inheritdoc />
        public override void AddContentTo(StringWriter sw)
        {
            // Only persistable values are written. A null callback or a null list returns before
            // the header, so the writer receives no lines at all.
            var toolValues = _internalValueListCallback?.Invoke()?.Where(x => !x.DoNotPersist);
            if (toolValues == null)
            {
                return;
            }

            // The header uses the same pattern as the data lines, so its fields line up with the
            // cells below and name the columns the parser looks up.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat, AddressColumnHeader,
                TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));
            // Values whose ValueType is null are skipped without writing a line.
            foreach (var toolValue in toolValues)
            {
                if (toolValue.ValueType != null)
                {
                    // The unboxing cast requires OnlineObjectValue to hold a bool, otherwise
                    // InvalidCastException is thrown. Formatting writes "True" or "False".
                    if (toolValue.ValueType == typeof(bool))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            (bool)toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(byte))
                    {
                        // Every integer and floating branch writes "0x" followed by the hex text
                        // from that type's DataTypeKnowledge. The unboxing cast needs
                        // OnlineObjectValue to hold exactly that type. The Type cell is the
                        // ValueType text, for example "System.Byte" for byte.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<byte>().ValueToHexString((byte)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<sbyte>().ValueToHexString((sbyte)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<short>().ValueToHexString((short)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<ushort>().ValueToHexString((ushort)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<int>().ValueToHexString((int)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<uint>().ValueToHexString((uint)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<long>().ValueToHexString((long)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(ulong))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<ulong>().ValueToHexString((ulong)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(float))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToHexString((float)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            "0x" + DataTypeKnowledgeFactory.GetKnowledge<double>().ValueToHexString((double)toolValue.OnlineObjectValue),
                            toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(EnumEntry))
                    {
                        // Enumeration values write the definition type and name joined by ":" in
                        // the Type cell and the entry's Index in the Value cell. The parser's
                        // StartsWith check compares only the leading part of this text.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress,
                            toolValue.DataTypeDefinition.Type + ":" + toolValue.DataTypeDefinition.Name,
                            ((EnumEntry)toolValue.OnlineObjectValue).Index, toolValue.OnlineValueText));
                    }
                    else if (toolValue.ValueType == typeof(string))
                    {
                        // Both the value and the display text pass through the base-class
                        // QuoteCell. These are the only cells formatted this way.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                            toolValue.InternalParameterAddress, toolValue.ValueType,
                            QuoteCell((string) toolValue.OnlineObjectValue), QuoteCell(toolValue.OnlineValueText)));
                    }
                    else if (toolValue.ValueType == typeof(UnionDefinition)
                             && toolValue.SelectedUnionDataTypeDefinition != null)
                    {
                        // The union branch uses the selected member's type both for the Type cell
                        // and for choosing the format. This lets the parser pick the same member
                        // back by exact type text, or by the EnumEntry prefix for enumeration
                        // members.
                        if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                (bool) toolValue.OnlineObjectValue, toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<byte>()
                                    .ValueToHexString((byte) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<sbyte>()
                                    .ValueToHexString((sbyte) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<short>()
                                    .ValueToHexString((short) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<ushort>()
                                    .ValueToHexString((ushort) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<int>()
                                    .ValueToHexString((int) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<uint>()
                                    .ValueToHexString((uint) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<long>()
                                    .ValueToHexString((long) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<ulong>()
                                    .ValueToHexString((ulong) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<float>()
                                    .ValueToHexString((float) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress, toolValue.SelectedUnionDataTypeDefinition.Type,
                                "0x" + DataTypeKnowledgeFactory.GetKnowledge<double>()
                                    .ValueToHexString((double) toolValue.OnlineObjectValue),
                                toolValue.OnlineValueText));
                        }
                        else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // An enumeration union member writes the index taken from
                            // OnlineObjectValue, like the other members.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolValueLineFormat,
                                toolValue.InternalParameterAddress,
                                toolValue.SelectedUnionDataTypeDefinition.Type + ":" +
                                toolValue.SelectedUnionDataTypeDefinition.Name,
                                ((EnumEntry) toolValue.OnlineObjectValue).Index, toolValue.OnlineValueText));
                        }
                    }
                    else if (toolValue.ValueType != typeof(IDictionaryListHead))
                    {
                        // Reached for any other value type, including a union with no selected
                        // member, and saving then aborts with a translated message. Dictionary
                        // heads are the one type skipped without a line. A union whose selected
                        // member type matches none of the branches also writes nothing.
                        throw new NotSupportedException(string.Format(
                            Translation.InternalParametersOnDeviceCsvFileHandlerTypeNotSupportedText,
                            toolValue.ValueType));
                    }
                }
            }
        }

        /// <summary>
        /// Wenn der aktuelle Wert ein <see cref="UnionDefinition"/> ist und der gespeicherte Typ mit <see cref="EnumEntry"/> beginnt,
        /// sucht die folgende Funktion zuerst die passende Enum-Definition und setzt dann den aktuellen Wert des Enum-Objektes.
        /// Wird keine passende Enum-Definition gefunden, wird als Alternative eine Definition für Int bzw. Long gesetzt.
        /// </summary>
        /// <param name="messenger">Zallevia Messenger</param>
        /// <param name="dataTypeText">der Typ aus der gelesenen Textdatei</param>
        /// <param name="valueText">der Text, der dazugehörige Wert</param>
        /// <param name="toolValue">der aktuell aus dem Dokument geladene Parameter</param>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText,
            IToolValue toolValue)
        {
            // For a type text ending in ":Motor" the name part is "Motor". Only the second part is
            // used, so any further colon-separated text is ignored.
            var typeStringSplits = dataTypeText.Split(':');
            if (typeStringSplits.Length > 1)
            { // EnumEntry:Name
                // The union's own member definitions are searched first, matching both the
                // EnumEntry type and the Name.
                var definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x =>
                    x.Type == typeof(EnumEntry) && x.Name == typeStringSplits[1]);
                if (definition == null)
                {
                    // Only when the union has no member of that name are the enumeration
                    // definitions requested through the messenger.
                    IEnumerable<EnumDefinition> reqEnumDefinitions = null;
                    // The callback fills the result. The lookup below sees it only if the
                    // messenger runs the callback before SendRequest returns. A null messenger, or
                    // a callback that has not run, leaves the result null and leads to the int or
                    // long fallback.
                    messenger?.SendRequest(MessageTypeDefines.EnumDefinitionsRequest,
                        new RequestMessageArgs<IEnumerable<IEnumDefinition>>(infos =>
                        {
                            // Items that are not EnumDefinition instances are dropped, and a null
                            // answer leaves the result null.
                            reqEnumDefinitions = infos?.Where(x => x is EnumDefinition).Cast<EnumDefinition>();
                        }, LoggingLevel.Trace, nameof(MessageTypeDefines.EnumDefinitionsRequest)));
                    // Requested definitions are matched on XmlName, not on Name as the union's own
                    // members are.
                    definition = reqEnumDefinitions?.FirstOrDefault(x =>
                        x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);
                }

                if (definition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = definition;
                    // The current OnlineObjectValue supplies the possibilities, so it must already
                    // be an EnumEntry. int.Parse with the invariant culture throws on a
                    // non-numeric value text.
                    var possibleEnumEntry = (EnumEntry) toolValue.OnlineObjectValue;
                    var enumEntry = possibleEnumEntry
                        .Possibilities.SingleOrDefault(
                            x => x.Index.Equals(int.Parse(valueText, CultureInfo.InvariantCulture)));
                    // An index that matches no possibility falls back to the value's default when
                    // that default is an EnumEntry; otherwise the value becomes null.
                    if (enumEntry == null)
                    {
                        enumEntry = ((ICalculatable) toolValue).ObjectDefault as EnumEntry;
                    }

                    toolValue.OnlineObjectValue = enumEntry;
                }
                else
                {
                    // With no enumeration definition found, the union falls back to its first int
                    // member, then to its first long member. If it has neither, the selection and
                    // the value stay as they were.
                    definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    if (definition != null)
                    {
                        toolValue.SelectedUnionDataTypeDefinition = definition;
                        // The default is unboxed as int before the text is parsed, so it must hold
                        // an int. Text that int.TryParse rejects under the current culture, such
                        // as "abc", is replaced by that default.
                        var unionDefault = (int) ((ICalculatable) toolValue).ObjectDefault;
                        if (!int.TryParse(valueText, out var result))
                        {
                            result = unionDefault;
                        }

                        toolValue.OnlineObjectValue = result;
                    }
                    else
                    {
                        // Tried only when the union has no int member.
                        definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                        if (definition != null)
                        {
                            toolValue.SelectedUnionDataTypeDefinition = definition;
                            // Same fallback as for int, using a long default and long.TryParse.
                            var unionDefault = (long) ((ICalculatable) toolValue).ObjectDefault;
                            if (!long.TryParse(valueText, out var result))
                            {
                                result = unionDefault;
                            }

                            toolValue.OnlineObjectValue = result;
                        }
                    }
                }
            }
            else
            {
                // Without a name part, only the first EnumEntry member is selected. The value text
                // is not read and OnlineObjectValue keeps its previous content.
                var definition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if(definition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = definition;
                }
            }
        }
    }
}
