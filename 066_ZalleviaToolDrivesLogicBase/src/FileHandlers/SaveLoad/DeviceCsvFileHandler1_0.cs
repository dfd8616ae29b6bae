/*
 * Saves and loads device parameter values as a semicolon-separated table with the columns Address,
 * Type, Value and BindableValueText. On save, AddContentTo writes the base content, then a header
 * row and one row per parameter taken from the value-list callback, keeping only writeable
 * parameters and read-only ones whose address is in the configured list. On load,
 * DataLineBeforeParsing scans the raw lines once to report the device name stored under the
 * subclass's NocCodeParameterAddress. ParseLinesAndSetValue then matches each row to a parameter
 * by its identifier text and parses the value back into SavedValue under the invariant culture.
 * Rows that cannot be matched or parsed are logged through the messenger and collected in
 * ParseLineErrors instead of stopping the load.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Common;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    /// <summary>
    /// Derived classes only have to supply NocCodeParameterAddress; the file name, version,
    /// separator, column set and both directions of conversion are fixed here and shared through
    /// the CsvFileVersionHandlerBase overrides.
    /// </summary>
    public abstract class DeviceCsvFileHandler1_0 : CsvFileVersionHandlerBase, ICsvStringHandler
    {
        public const string FileVersion = "1.0";
        public const string FilePath = "DeviceParameters.csv";

        public override char Separator => ';';

        /// <summary>
        /// Four placeholders, one per column, in the same order as _neededHeaders, so the header
        /// row and every data row line up column for column.
        /// </summary>
        private const    string ToolParameterLineFormat       = "{0};{1};{2};{3}";
        private const    string AddressColumnHeader            = "Address";
        private const    string TypeColumnHeader               = "Type";
        private const    char   TypeInfoSplit                  = ':';
        private const    string ValueColumnHeader              = "Value";
        private const    string BindableValueTextColumnHeader  = "BindableValueText";
        /// <summary>
        /// The order of this array is the column order written by AddContentTo, and its length is
        /// the minimum number of fields a data row needs when loading.
        /// </summary>
        private static readonly string[] _neededHeaders        = { AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader };

        /// <summary>
        /// Evaluates to 4; ParseLinesAndSetValue rejects any row that splits into fewer fields than
        /// this.
        /// </summary>
        private static int ToolParameterSplitsCount => _neededHeaders.Length;

        private readonly IMessenger                                                    _messenger;
        /// <summary>
        /// Receives the value read from the device-name row during DataLineBeforeParsing; it may be
        /// null, in which case the name is not reported.
        /// </summary>
        private readonly Action<string>                                                _reportDeviceNameForDataModelCreation;
        /// <summary>
        /// Queried once per save and once per load so that both always work on the current
        /// parameter set; a null callback or a null result means nothing is written or everything
        /// is rejected.
        /// </summary>
        private readonly Func<IEnumerable<IToolParameter>>                             _valueListCallback;
        /// <summary>
        /// Read-only parameters are normally skipped in both directions; addresses in this list are
        /// the exception, and a null list means no read-only parameter is included.
        /// </summary>
        private readonly IEnumerable<ParameterAddress>                                 _readOnlyParameterAddressesNeededInProjectDataModel;
        /// <summary>
        /// Created fresh at the start of each ParseLinesAndSetValue run, so it holds the rejected
        /// lines of the most recent load only and stays null until the first load.
        /// </summary>
        private          List<string>                                                  _parseLineErrors;

        /// <summary>
        /// The first column of the row whose identifier text equals this address's text provides
        /// the device name before the values are parsed.
        /// </summary>
        public abstract ParameterAddress NocCodeParameterAddress { get; }

        /// <summary>
        /// Exposes the raw text of every rejected line, in the order the lines were processed.
        /// </summary>
        public override IEnumerable<string> ParseLineErrors => _parseLineErrors;

        public DeviceCsvFileHandler1_0(IMessenger messenger, 
                                       Action<string> reportDeviceNameForDataModelCreation, 
                                       Func<IEnumerable<IToolParameter>> valueListCallback, 
                                       IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
        {
            _messenger                             = messenger;
            _reportDeviceNameForDataModelCreation  = reportDeviceNameForDataModelCreation;
            _valueListCallback                     = valueListCallback;
            _readOnlyParameterAddressesNeededInProjectDataModel = readOnlyParameterAddressesNeededInProjectDataModel;
        }

        public override string Version => FileVersion;

        public override string FileName => FilePath;

        public override string[] NeededHeaders => _neededHeaders;

        /// <summary>
        /// Version 1.0 content is parsed exactly as read, with no conversion step before the base
        /// class handles it.
        /// </summary>
        protected override string FileContentPreprocessing(string fileContent)
        {
            //NO CONVERTING NEEDED!
            return fileContent;
        }

        /// <summary>
        /// Writes one row per qualifying parameter; for example, a writeable float parameter with
        /// saved value 1.5 becomes "&lt;identifier&gt;;System.Single;1.5;&lt;text&gt;", because the
        /// invariant culture always uses a dot as decimal separator, which the loader expects when
        /// it parses the value back.
        /// </summary>
        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            // The base content is written first, so the header row of this table follows whatever
            // the base class emits.
            base.AddContentTo(sw, dataObject);
            IEnumerable<IToolParameter> toolValues = _valueListCallback?.Invoke();
            // When no parameter list is available, only the base content is written and no header
            // row appears.
            if (toolValues == null)
            {
                return;
            }
            #region Write
            // The header row is built from the same constants that the loader looks up in
            // HeaderDictionary, which keeps the column names consistent on both sides.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));
            foreach (IToolParameter toolValue in toolValues)
            {
                // Parameters without a value type are skipped silently rather than rejected.
                if (toolValue.ValueType != null)
                {
                    // Because && binds tighter than ||, a parameter qualifies if it is writeable,
                    // or if the address list exists and contains its address;
                    // ParseLinesAndSetValue applies the same rule so that saved and loadable sets
                    // match.
                    if (toolValue.IsWriteable || _readOnlyParameterAddressesNeededInProjectDataModel != null && _readOnlyParameterAddressesNeededInProjectDataModel.Contains(toolValue.ParameterIdentifier.ParameterAddress))
                    {
                        // Each branch casts SavedValue to the exact declared type before
                        // formatting, so a SavedValue of a different runtime type throws
                        // InvalidCastException and aborts the save.
                        if (toolValue.ValueType == typeof(bool))
                        {
                            // Booleans are written as True or False, which bool.Parse accepts
                            // again on load.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (bool)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (byte)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (sbyte)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (short)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (ushort)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (int)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(uint))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (uint)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (long)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (ulong)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (float)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, (double)toolValue.SavedValue, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(EnumEntry))
                        {
                            // The Type cell holds the type name plus ":" plus the enum's XmlName,
                            // and the Value cell holds the entry's Index rather than its text; the
                            // loader checks the type name as a prefix and resolves the index
                            // against the enum's possibilities.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.DataTypeDefinition.Type + @":" + toolValue.DataTypeDefinition.XmlName, ((EnumEntry)toolValue.SavedValue).Index, toolValue.BindableValueText));
                        }
                        else if (toolValue.ValueType == typeof(string))
                        {
                            // Only the string type passes its value and text cells through
                            // QuoteCell; all other types write them as they stand.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.ValueType, QuoteCell((string)toolValue.SavedValue), QuoteCell(toolValue.BindableValueText)));
                        }
                        else if (toolValue.ValueType == typeof(UnionDefinition) && toolValue.SelectedUnionDataTypeDefinition != null)
                        {
                            // If the selected member type matches none of these branches, no row
                            // is written for the parameter and no exception is raised.
                            if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(bool))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (bool)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (byte)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (sbyte)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(short))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (short)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (ushort)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(int))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (int)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (uint)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(long))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (long)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (ulong)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(float))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (float)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(double))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type, (double)toolValue.SavedValue, toolValue.BindableValueText));
                            }
                            else if (toolValue.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                            {
                                // As in the non-union enum case, the type name carries a
                                // ":"-separated XmlName suffix; the null-conditional means a null
                                // SavedValue produces an empty Value cell instead of an exception.
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolValue.ParameterIdentifier, toolValue.SelectedUnionDataTypeDefinition.Type + @":" + toolValue.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry)toolValue.SavedValue)?.Index, toolValue.BindableValueText));
                            }
                        }
                        else
                        {
                            // Any other value type stops the whole save with a localised message
                            // containing the type name.
                            throw new NotSupportedException(Translation.DeviceCsvFileHandlerTypeText + @" " + toolValue.ValueType + @" " + Translation.DeviceCsvFileHandlerNotSupportedText);
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Only reports the device name; the lines themselves are left for ParseLinesAndSetValue to
        /// process afterwards.
        /// </summary>
        protected override void DataLineBeforeParsing(string[] lines)
        {
            foreach (string line in lines)
            {
                // Splitting here uses a literal ';', which matches Separator.
                string[] splits = SplitInParts(line, ';');
                // Lines that produce no fields are skipped so they cannot be taken for the
                // device-name row.
                if (splits.Length == 0)
                {
                    continue;
                }

                // When NocCodeParameterAddress is null the comparison is against null, so no row
                // matches and no name is reported.
                if (splits[0] == NocCodeParameterAddress?.ToString())
                {
                    // The third field is the Value column in the written order; the scan returns
                    // on the first match, so only the first device-name row is reported.
                    _reportDeviceNameForDataModelCreation?.Invoke(splits[2]);
                    return;
                }
            }
        }
        protected override void ParseAndProcessAdditionalCommentLine(string key, string values)
        {
            /* Do nothing at the moment */
        }
        /// <summary>
        /// Every line is handled on its own inside the try block, so one malformed row is logged
        /// and recorded in _parseLineErrors while the remaining rows are still applied.
        /// </summary>
        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            // Reset before anything else so that ParseLineErrors never mixes errors from an
            // earlier load.
            _parseLineErrors = new List<string>();
            // Filtered with the same rule as the save path and copied into a list so that matched
            // parameters can be removed while the lines are processed.
            var valueList = _valueListCallback?.Invoke()?.Where(x => x.IsWriteable || _readOnlyParameterAddressesNeededInProjectDataModel != null && _readOnlyParameterAddressesNeededInProjectDataModel.Contains(x.ParameterIdentifier.ParameterAddress))?.ToList();
            // With nothing to assign to, every incoming line is recorded as an error after a
            // single log entry.
            if (valueList == null || valueList.Count == 0)
            {
                string error = $@"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: No parameters found in DataModel!";
                _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(error, LoggingLevel.Error, error));
                _parseLineErrors.AddRange(lines);
                return;
            }
            foreach (string line in lines)
            {
                try
                {
                    string[] splits = SplitInParts(line, ';');
                    // Rows with fewer than four fields cannot supply all columns and are rejected
                    // before any lookup is made.
                    if (splits == null || splits.Length < ToolParameterSplitsCount)
                    {
                        string error = $@"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(error, LoggingLevel.Error, error));
                        _parseLineErrors.Add(line);
                        continue;
                    }

                    // Matching compares the parameter identifier's text with the Address cell
                    // using case-sensitive ordinal string equality; the column position comes from
                    // HeaderDictionary rather than from a fixed index.
                    IToolParameter toolValue = valueList.FirstOrDefault(x => x.ParameterIdentifier.ToString().Equals(splits[HeaderDictionary[AddressColumnHeader]]));
                    // A row whose address belongs to no qualifying parameter, such as a read-only
                    // parameter not in the address list, is logged and recorded.
                    if (toolValue == null)
                    {
                        string error = $@"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(error, LoggingLevel.Error, error));
                        _parseLineErrors.Add(line);
                        continue;
                    }

                    //Correct element, so remove from list!
                    valueList.Remove(toolValue);

                    //SetValuesOnToolValues
                    if (toolValue.ValueType != typeof(UnionDefinition))
                    {
                        // The Type cell only has to start with the expected type name, which lets
                        // enum rows carrying the ":XmlName" suffix pass; by now the parameter has
                        // already been taken out of the list, so a rejected row here cannot be
                        // retried with a later duplicate.
                        if (!splits[1].StartsWith(toolValue.ValueType.ToString()))
                        {
                            string error = $@"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                            _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(error, LoggingLevel.Error, error));
                            _parseLineErrors.Add(line);
                            continue;
                        }

                        // The parse methods throw on bad input, for example "300" for a byte
                        // raises OverflowException and "abc" for an int raises FormatException;
                        // the catch below turns either case into a logged, recorded line.
                        if (toolValue.ValueType == typeof(bool))
                        { toolValue.SavedValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]); }
                        else if (toolValue.ValueType == typeof(byte))
                        { toolValue.SavedValue = byte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(sbyte))
                        { toolValue.SavedValue = sbyte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(short))
                        { toolValue.SavedValue = short.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(ushort))
                        { toolValue.SavedValue = ushort.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(int))
                        { toolValue.SavedValue = int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(uint))
                        { toolValue.SavedValue = uint.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(long))
                        { toolValue.SavedValue = long.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(ulong))
                        { toolValue.SavedValue = ulong.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(float))
                        { toolValue.SavedValue = float.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(double))
                        { toolValue.SavedValue = double.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (toolValue.ValueType == typeof(EnumEntry))
                        {
                            // The stored index is looked up among the possibilities of the
                            // EnumEntry already in SavedValue, so SavedValue must hold an
                            // EnumEntry before loading; the index is parsed once for each
                            // possibility that is compared.
                            var value = ((EnumEntry)toolValue.SavedValue).Possibilities.FirstOrDefault(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                            if (value is null)
                            {
                                // An index that no possibility matches, for example 7 when only 0
                                // to 3 exist, falls back to the parameter's default entry.
                                value = (EnumEntry)toolValue.ObjectDefault;
                            }
                            toolValue.SavedValue = value;
                        }
                        else if (toolValue.ValueType == typeof(string))
                        { toolValue.SavedValue = splits[HeaderDictionary[ValueColumnHeader]]; }
                    }
                    else if (toolValue.ValueType == typeof(UnionDefinition) && toolValue.SelectedUnionDataTypeDefinition != null)
                    {
                        // For unions the Type cell must equal the full type name exactly, for
                        // example "System.Int32"; the matching union member is selected first and
                        // then the value is parsed for that member.
                        if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(bool).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool)); toolValue.SavedValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(byte).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte)); toolValue.SavedValue = byte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(sbyte).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte)); toolValue.SavedValue = sbyte.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(short).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short)); toolValue.SavedValue = short.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ushort).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort)); toolValue.SavedValue = ushort.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(int).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int)); toolValue.SavedValue = int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(uint).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint)); toolValue.SavedValue = uint.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(long).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long)); toolValue.SavedValue = long.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ulong).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong)); toolValue.SavedValue = ulong.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(float).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float)); toolValue.SavedValue = float.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(double).ToString())
                        { toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double)); toolValue.SavedValue = double.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture); }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(EnumEntry).ToString())
                        {
                            // This exact-match branch handles a bare EnumEntry type name without a
                            // suffix, selecting the parameter's first EnumEntry member.
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));

                            //If only basic type avaliable directly use this!
                            var value = (toolValue.SelectedUnionDataTypeDefinition as EnumDefinition)?.EnumPossibilities?.FirstOrDefault(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                            if (value == null) { value = toolValue.ObjectDefault as EnumEntry; }
                            toolValue.SavedValue = value;
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]].StartsWith(typeof(EnumEntry).ToString()))
                        {
                            // Type names carrying a ":XmlName" suffix, as written by AddContentTo,
                            // are resolved by name in SetEnumEntryForUnion; a Type cell matching
                            // none of these branches leaves the value untouched, but the bindable
                            // text below is still applied.
                            SetEnumEntryForUnion(messenger, splits[HeaderDictionary[TypeColumnHeader]], splits[HeaderDictionary[ValueColumnHeader]], toolValue);
                        }
                    }
                    else
                    {
                        // Reached only for a union whose SelectedUnionDataTypeDefinition is null;
                        // such a row is rejected before any value or text is set.
                        string error = $@"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(error, LoggingLevel.Error, error));
                        _parseLineErrors.Add(line);
                        continue;
                    }
                    ((IParameterValueBase)toolValue.SavedItem).BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                    toolValue.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                }
                catch (Exception e)
                {
                    // The full exception description is appended so that the log shows why this
                    // particular row failed.
                    string error = $@"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: An exception was thrown!" + ExceptionPlotHelper.GetExceptionPlot(e);
                    _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(error, LoggingLevel.Error, error));
                    _parseLineErrors.Add(line);
                }
            }
        }

        /// <summary>
        /// Resolves an enum-typed union row by the XmlName after the colon, falling back first to
        /// an int member and then to a long member of the union when no matching enum definition is
        /// found.
        /// </summary>
        private static void SetEnumEntryForUnion(IMessenger messenger, string dataTypeText, string valueText, IToolParameter toolValue)
        {
            // For example "<enum type name>:Mode" splits into two parts and the second one,
            // "Mode", is used as the XmlName to search for.
            string[] typeStringSplits = dataTypeText.Split(TypeInfoSplit);
            if (typeStringSplits.Length > 1)
            {
                // The parameter's own union members are searched first, and a member is accepted
                // only if it is an EnumEntry type with exactly this XmlName.
                var ele = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);
                if (ele == null)
                {
                    IEnumerable<EnumDefinition> list = null;
                    // The request callback assigns list, which is read directly after SendRequest
                    // returns, so a result is only used if the callback has already run by then; a
                    // null messenger leaves list null.
                    messenger?.SendRequest(MessageTypeDefines.EnumDefinitionsRequest, new RequestMessageArgs<IEnumerable<IEnumDefinition>>(infos => list = infos?.Where(x => x is EnumDefinition).Cast<EnumDefinition>(), LoggingLevel.Debug, nameof(MessageTypeDefines.EnumDefinitionsRequest)));
                    ele = list?.FirstOrDefault(x => x.Type == typeof(EnumEntry) && x.XmlName == typeStringSplits[1]);
                }
                //Union data type avaliable
                if (ele != null)
                {
                    // The matched definition becomes the selected union member even when the value
                    // below falls back to the default.
                    toolValue.SelectedUnionDataTypeDefinition = ele;
                    //If only basic type avaliable directly use this!
                    var value = (ele as EnumDefinition)?.EnumPossibilities?.FirstOrDefault(x => x.Index.Equals(int.Parse(valueText, CultureInfo.InvariantCulture)));
                    // A missing or unmatched index gives null, and the parameter's default is used
                    // instead when it is an EnumEntry.
                    toolValue.SavedValue = value ?? toolValue.ObjectDefault as EnumEntry;
                    return;
                }

                // Without a matching enum definition the row is read as a plain integer if the
                // union offers an int member.
                var intVal = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                if (intVal != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = intVal;
                    // The cast requires ObjectDefault to be a boxed int; text that does not parse
                    // as an int, such as "x", stores this default instead of failing.
                    int defaultValue = (int)toolValue.ObjectDefault;
                    if (!int.TryParse(valueText, out int value))
                    {
                        value = defaultValue;
                    }
                    toolValue.SavedValue = value;
                    return;
                }

                // The long member is tried only when no int member exists, and it handles the
                // parsed value and the default in the same way.
                var basicIntVal = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                if (basicIntVal != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = basicIntVal;
                    long defaultValue = (long)toolValue.ObjectDefault;
                    if (!long.TryParse(valueText, out long value))
                    {
                        value = defaultValue;
                    }
                    toolValue.SavedValue = value;
                    return;
                }
            }
            else
            {
                // With no colon in the type text, only the union's EnumEntry member is selected
                // and SavedValue keeps its previous content.
                var basicEnumVal = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (basicEnumVal != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = basicEnumVal;
                }
            }
        }
    }
}
