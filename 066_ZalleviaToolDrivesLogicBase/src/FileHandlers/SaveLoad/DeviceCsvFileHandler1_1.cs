/*
 * Writes a device's parameter values to a four-column delimited text file and reads them back into
 * the same in-memory parameters. AddContentTo writes an optional role comment line, then a header
 * row, then one row per writeable parameter or listed read-only parameter. Each row holds the
 * address, the .NET type name (with ":" and the XML name for enums), the value (hex text behind
 * "0x" for numbers, an index for enums) and the display text. For reading, the overrides serve as
 * hooks: a role comment sets Role, DataLineBeforeParsing reports the device name row, and
 * ParseLinesAndSetValue matches each row to a parameter by address and sets its value and text.
 * Rows that cannot be applied are collected in ParseLineErrors, and SetEnumEntryForUnion settles
 * enum rows of union parameters.
 */
using System;
using Zallevia.Tool.Common;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    /// <summary>
    /// File handler for device data file (e.g. "DeviceParameters.csv")
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.Interfaces.Logic.CsvFileVersionHandlerBase" />
    public abstract class DeviceCsvFileHandler1_1 : CsvFileVersionHandler1_1
    {
        /// <summary>
        /// File name returned by FileName; the base handler uses it to pick this handler for a
        /// file.
        /// </summary>
        public const string FilePath = "DeviceParameters.csv";
        /// <summary>
        /// Key of the comment line that carries the role, written as "#Role:&lt;n&gt;" and matched
        /// without regard to case when read back.
        /// </summary>
        private const string RoleComment = "Role";
        private const string AddressColumnHeader = "Address";
        private const string TypeColumnHeader    = "Type";
        /// <summary>
        /// Splits an enum type cell such as "&lt;EnumEntry type name&gt;:&lt;xml name&gt;" into the
        /// type name and the XML name of the enum definition.
        /// </summary>
        private const string TypeInfoSplit       = ":";
        private const string ValueColumnHeader   = "Value";
        private const string BindableValueTextColumnHeader = "BindableValueText";

        /// <summary>
        /// Column order used when writing, and the headers the base handler requires. Reading looks
        /// columns up through HeaderDictionary, except in the places that use a fixed position.
        /// </summary>
        private static readonly string[] _neededHeaders = new[] { AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader };

        /// <summary>
        /// Separator comes from the base handler. Any field text that contains it, other than the
        /// quoted cells of a string value, will split into extra columns when the file is read back.
        /// </summary>
        private string    ToolParameterLineFormat    => "{0}" + Separator + "{1}" + Separator + "{2}" + Separator + "{3}";
        /// <summary>
        /// A data row must split into at least this many cells (four); shorter rows are rejected as
        /// errors.
        /// </summary>
        private static int ToolParameterSplitsCount  => _neededHeaders.Length;

        private readonly IMessenger _messenger;
        /// <summary>
        /// Receives the device name cell and the current Role once the row at
        /// NocCodeParameterAddress is found; it may be null.
        /// </summary>
        private readonly Action<string, uint> _reportDeviceNameForDataModelCreation;
        /// <summary>
        /// Supplies the live parameter list used both for writing and for matching rows on read; a
        /// null delegate or a null result makes writing produce nothing and makes reading reject
        /// every line.
        /// </summary>
        private readonly Func<IEnumerable<IToolParameter>> _valueListCallback;
        /// <summary>
        /// Read-only parameters at these addresses are still written and read back; when null, only
        /// writeable parameters take part.
        /// </summary>
        private readonly IEnumerable<Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress> _readOnlyParameterAddressesNeededInProjectDataModel;

        /// <summary>
        /// Created anew at the start of each ParseLinesAndSetValue, so ParseLineErrors is null
        /// before the first parse and then holds only the lines from the latest parse.
        /// </summary>
        private List<string> _parseLineErrors = null;

        /// <summary>
        /// Starts at 30 and is replaced only by a role comment whose value parses as an unsigned
        /// integer.
        /// </summary>
        public uint Role { get; private set; } = 30u;

        public DeviceCsvFileHandler1_1(IMessenger                                                messenger,
                                       Action<string, uint>                                      reportDeviceNameForDataModelCreation,
                                       Func<IEnumerable<IToolParameter>>                         valueListCallback,
                                       IEnumerable<Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
        {
            _messenger                                     = messenger;
            _reportDeviceNameForDataModelCreation          = reportDeviceNameForDataModelCreation;
            _valueListCallback                             = valueListCallback;
            _readOnlyParameterAddressesNeededInProjectDataModel = readOnlyParameterAddressesNeededInProjectDataModel;
        }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        public override string FileName => FilePath;
        /// <summary>
        /// Gets the needed headers.
        /// </summary>
        /// <value>
        /// The needed headers.
        /// </value>
        public override string[] NeededHeaders => _neededHeaders;

        /// <summary>
        /// Gets the parse line errors.
        /// </summary>
        /// <value>
        /// The parse line errors.
        /// </value>
        public override IEnumerable<string> ParseLineErrors => _parseLineErrors;

        /// <summary>
        /// Gets the noc code parameter address.
        /// </summary>
        /// <value>
        /// The noc code parameter address.
        /// </value>
        public abstract Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress NocCodeParameterAddress { get; }

        /// <summary>
        /// Adds the content to.
        /// </summary>
        /// <param name="sw">The sw.</param>
        public override void AddContentTo(StringWriter sw)
        {
            // The callback is invoked once here, and the same sequence is enumerated again by the
            // loop below.
            var tool = _valueListCallback?.Invoke();
            if (tool == null)
                return;

            // The role of the first parameter stands for the whole file; for example, ActiveRole 5
            // writes the line "#Role:5", and when the list is empty or the role is null no comment
            // line is written.
            int? activeRole = tool.FirstOrDefault()?.ActiveRole;
            if (activeRole != null)
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "#{0}{1}{2}", RoleComment, ':', activeRole.Value));

            // Header row in the same column order as _neededHeaders, so reading can map headers to
            // column indices.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, AddressColumnHeader, TypeColumnHeader, ValueColumnHeader, BindableValueTextColumnHeader));

            foreach (var toolParameter in tool)
            {
                // Parameters without a value type are left out of the file.
                if (toolParameter.ValueType == null)
                    continue;

                // Same selection rule as the filter in ParseLinesAndSetValue, so every row written
                // has a parameter to match when read back.
                if (toolParameter.IsWriteable || (_readOnlyParameterAddressesNeededInProjectDataModel?.Contains(toolParameter.ParameterIdentifier.ParameterAddress) == true))
                {
                    if (toolParameter.ValueType == typeof (bool))
                    {
                        // A bool is written through invariant formatting as "True" or "False",
                        // which bool.Parse accepts when the row is read.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, (bool)toolParameter.SavedValue, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof (byte))
                    {
                        // Integer and floating types are written as "0x" plus SavedItem's hex
                        // text; the ParseValueTextHelper1_1 methods used on read take this text
                        // back.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof (sbyte))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(short))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(ushort))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(int))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof (uint))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof (long))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof (ulong))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof (float))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof (double))
                    {
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(EnumEntry))
                    {
                        // The type cell becomes "<type>:<xml name>" so that the enum definition
                        // can be recognised; the value cell holds the index of the saved entry
                        // rather than its name.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                            toolParameter.DataTypeDefinition.Type + ":" + toolParameter.DataTypeDefinition.XmlName, ((EnumEntry)toolParameter.SavedValue).Index, toolParameter.BindableValueText));
                    }
                    else if (toolParameter.ValueType == typeof(string))
                    {
                        // A string value and its text are quoted when they hold the separator or a
                        // line break, so that they are read back whole.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.ValueType, QuoteCell((string)toolParameter.SavedValue), QuoteCell(toolParameter.BindableValueText)));
                    }
                    else if (toolParameter.ValueType == typeof(UnionDefinition) && toolParameter.SelectedUnionDataTypeDefinition != null)
                    {
                        // For a union, the type column holds the type of the selected member
                        // instead of UnionDefinition, and reading uses that type to choose the
                        // member again. A member type not covered by these branches writes no row.
                        if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof (bool))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, (bool)toolParameter.SavedValue, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(byte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(sbyte))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(short))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(ushort))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(int))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(uint))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(long))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(ulong))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(float))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(double))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier, toolParameter.SelectedUnionDataTypeDefinition.Type, "0x" + toolParameter.SavedItem.ValueInHexText, toolParameter.BindableValueText));
                        }
                        else if (toolParameter.SelectedUnionDataTypeDefinition.Type == typeof(EnumEntry))
                        {
                            // A null saved entry yields an empty value cell, because string.Format
                            // writes a null argument as an empty string.
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, ToolParameterLineFormat, toolParameter.ParameterIdentifier,
                                toolParameter.SelectedUnionDataTypeDefinition.Type + ":" + toolParameter.SelectedUnionDataTypeDefinition.XmlName, ((EnumEntry)toolParameter.SavedValue)?.Index, toolParameter.BindableValueText));
                        }
                    }
                    else
                    {
                        // Any other value type, including a union with no selected member, throws
                        // here, which ends the whole write at this parameter.
                        throw new NotSupportedException(Translation.DeviceCsvFileHandlerTypeText + " " + toolParameter.ValueType + " " + Translation.DeviceCsvFileHandlerNotSupportedText);
                    }
                }
            }
        }

        /// <summary>
        /// Datas the line before parsing.
        /// </summary>
        /// <param name="lines">The lines.</param>
        protected override void DataLineBeforeParsing(string[] lines)
        {
            foreach (string line in lines)
            {
                // Runs over the raw data lines before any values are parsed, so the device name
                // can be reported first.
                string[] splits = CsvFileVersionHandlerBase.SplitInParts(line, Separator);

                // The first cell must equal the text of NocCodeParameterAddress; a null address
                // yields null and matches no row.
                if ((splits.Length > 0) && (splits[0] == NocCodeParameterAddress?.ToString()))
                {
                    // The value is taken from the third cell by position, not through
                    // HeaderDictionary. Role is whatever it holds at this moment, and only the
                    // first matching line is used.
                    _reportDeviceNameForDataModelCreation?.Invoke(splits[2], Role);
                    return;
                }
            }
        }

        /// <summary>
        /// Parses the and process additional comment line.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        protected override void ParseAndProcessAdditionalCommentLine(string key, string value)
        {
            // The base handling runs first; this override only adds recognition of the role key.
            base.ParseAndProcessAdditionalCommentLine(key, value);

            // Any key containing "role" in any case matches, so both "Role" and "DeviceRole" set
            // it.
            if (key.ToLower().Contains(RoleComment.ToLower()))
            {
                string newRoleString = value?.Trim();
                uint newRole;
                // A value that is empty or not a valid unsigned integer keeps the previous Role;
                // for example, " 5 " sets 5, while "-1" leaves it unchanged.
                if (!string.IsNullOrEmpty(newRoleString) && uint.TryParse(newRoleString, out newRole))
                {
                    Role = newRole;
                }
            }
        }

        /// <summary>
        /// Parses the lines and set value.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="lines">The lines.</param>
        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
            // Reset on every parse, so errors from an earlier file do not remain.
            _parseLineErrors = new List<string>();

            // ToList makes a private working copy, so removing matched parameters below does not
            // change the data model's own list.
            var tool = _valueListCallback?.Invoke()?.Where(x => x.IsWriteable || (_readOnlyParameterAddressesNeededInProjectDataModel?.Contains(x.ParameterIdentifier.ParameterAddress) == true)).ToList();

            // With no parameters to match, every line counts as an error and nothing is set.
            if ((tool is null) || (tool.Count == 0))
            {
                var errorText = $"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: No parameters found in DataModel!";
                _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorText, LoggingLevel.Error, errorText));
                // All input lines are recorded as errors so the caller can see that none were
                // applied.
                _parseLineErrors.AddRange(lines);
                return;
            }

            foreach (string line in lines)
            {
                try
                {
                    string[] splits = CsvFileVersionHandlerBase.SplitInParts(line, Separator);

                    // Rows with fewer than four cells are logged and skipped rather than indexed.
                    if ((null == splits) || splits.Length < ToolParameterSplitsCount)
                    {
                        var errorText = $"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorText, LoggingLevel.Error, errorText));
                        _parseLineErrors.Add(line);
                        continue;
                    }

                    // The address cell is compared with the parameter identifier's text exactly
                    // and with case.
                    var toolValue = tool.FirstOrDefault(x => x.ParameterIdentifier.ToString().Equals(splits[HeaderDictionary[AddressColumnHeader]]));
                    if (null == toolValue)
                    {
                        var errorText = $"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorText, LoggingLevel.Error, errorText));
                        _parseLineErrors.Add(line);
                        continue;
                    }
                    // Removing the match means a second row with the same address finds nothing
                    // and is reported as an error; only the first row for an address is applied.
                    tool.Remove(toolValue);

                    // For ordinary parameters the type cell only checks the row. For union
                    // parameters it chooses which member to set.
                    if (toolValue.ValueType != typeof (UnionDefinition))
                    {
                        // This checks the cell by prefix at the second position, so an enum cell
                        // "<EnumEntry type name>:<xml name>" still matches. A row written with a
                        // different type is rejected, and the parameter has already been removed
                        // from the working list.
                        if (!splits[1].StartsWith(toolValue.ValueType.ToString()))
                        {
                            var errorText = $"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                            _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorText, LoggingLevel.Error, errorText));
                            _parseLineErrors.Add(line);
                            continue;
                        }
                        if (toolValue.ValueType == typeof (bool))
                        {
                            // bool.Parse ignores case, and any other text throws into the catch
                            // below, which marks the line as an error.
                            toolValue.SavedValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                        }
                        else if (toolValue.ValueType == typeof (byte))
                        {
                            string byteText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericByteTextValue(byteText);
                        }
                        else if (toolValue.ValueType == typeof (sbyte))
                        {
                            string sbyteText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericSByteTextValue(sbyteText);
                        }
                        else if (toolValue.ValueType == typeof (short))
                        {
                            string shortText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericShortTextValue(shortText);
                        }
                        else if (toolValue.ValueType == typeof (ushort))
                        {
                            string ushortText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericUShortTextValue(ushortText);
                        }
                        else if (toolValue.ValueType == typeof (int))
                        {
                            string intText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericIntTextValue(intText);
                        }
                        else if (toolValue.ValueType == typeof (uint))
                        {
                            string uintText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericUIntTextValue(uintText);
                        }
                        else if (toolValue.ValueType == typeof (long))
                        {
                            string longText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericLongTextValue(longText);
                        }
                        else if (toolValue.ValueType == typeof (ulong))
                        {
                            string ulongText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericULongTextValue(ulongText);
                        }
                        else if (toolValue.ValueType == typeof (float))
                        {
                            string floatText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue =ParseValueTextHelper1_1.ParseNumericFloatTextValue(floatText);
                        }
                        else if (toolValue.ValueType == typeof (double))
                        {
                            string doubleText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericDoubleTextValue(doubleText);
                        }
                        else if (toolValue.ValueType == typeof(EnumEntry))
                        {
                            // Looks up the index among the possibilities of the currently saved
                            // entry, so the parameter must already hold an EnumEntry; text that is
                            // not an integer throws into the catch.
                            var enumEntry = ((EnumEntry)toolValue.SavedValue).Possibilities.FirstOrDefault(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                            if (enumEntry == null)
                            {
                                // An index that is no longer among the possibilities falls back to
                                // the parameter's default entry instead of failing the line.
                                enumEntry = (EnumEntry)toolValue.ObjectDefault;
                            }
                            toolValue.SavedValue = enumEntry;
                        }
                        else if (toolValue.ValueType == typeof(string))
                        {
                            // The cell text is stored as read.
                            toolValue.SavedValue = splits[HeaderDictionary[ValueColumnHeader]];
                        }
                    }
                    else if (toolValue.ValueType == typeof(UnionDefinition) && toolValue.SelectedUnionDataTypeDefinition != null)
                    {
                        // Union rows are matched by exact type name, so the plain EnumEntry case
                        // below is reached only when the cell has no ":" part.
                        if (splits[HeaderDictionary[TypeColumnHeader]] == typeof (bool).ToString())
                        {
                            // Selects the first member of the union with the same type. When no
                            // member has that type, the selection becomes null, yet the value is
                            // still set.
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(bool));
                            toolValue.SavedValue = bool.Parse(splits[HeaderDictionary[ValueColumnHeader]]);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(byte).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                            string byteText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericByteTextValue(byteText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(sbyte).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                            string sbyteText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericSByteTextValue(sbyteText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(short).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                            string shortText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericShortTextValue(shortText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ushort).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                            string ushortText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericUShortTextValue(ushortText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(int).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                            string intText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericIntTextValue(intText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(uint).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                            string uintText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericUIntTextValue(uintText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(long).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                            string longText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericLongTextValue(longText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(ulong).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                            string ulongText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericULongTextValue(ulongText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(float).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(float));
                            string floatText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericFloatTextValue(floatText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(double).ToString())
                        {
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(double));
                            string doubleText = splits[HeaderDictionary[ValueColumnHeader]];
                            toolValue.SavedValue = ParseValueTextHelper1_1.ParseNumericDoubleTextValue(doubleText);
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]] == typeof(EnumEntry).ToString())
                        {
                            // The index is looked up in the possibilities of the selected member,
                            // and the default entry is used when the member is not an
                            // EnumDefinition or the index is unknown.
                            toolValue.SelectedUnionDataTypeDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                            var dataType = toolValue.SelectedUnionDataTypeDefinition as EnumDefinition;
                            var enumEntry = dataType?.EnumPossibilities?.FirstOrDefault(x => x.Index.Equals(int.Parse(splits[HeaderDictionary[ValueColumnHeader]], CultureInfo.InvariantCulture)));
                            if (enumEntry == null)
                            {
                                enumEntry = (EnumEntry)toolValue.ObjectDefault;
                            }
                            toolValue.SavedValue = enumEntry;
                        }
                        else if (splits[HeaderDictionary[TypeColumnHeader]].StartsWith(typeof(EnumEntry).ToString()))
                        {
                            // Covers enum cells that carry an XML name after the type name, as the
                            // union write produces.
                            SetEnumEntryForUnion(messenger, splits[HeaderDictionary[TypeColumnHeader]], splits[HeaderDictionary[ValueColumnHeader]], toolValue);
                        }
                    }
                    else
                    {
                        // A union parameter without a selected member cannot be set, so its line
                        // is recorded as an error.
                        var errorText = $"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: Stored item found with no data model correspondence! (Line: {line})";
                        _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorText, LoggingLevel.Error, errorText));
                        _parseLineErrors.Add(line);
                        continue;
                    }
                    
                    // The display text keeps the file's decimal separator unless it differs from
                    // the current culture's separator.
                    if (DecimalSeparator != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                    {
                        // Only float, double, long and ulong texts are run through ReplaceEx from
                        // DecimalSeparator to the culture's separator. For example, with "." in
                        // the file and "," in the culture, "1.5" is given as "1,5". All other
                        // types keep the text as read.
                        if (splits[HeaderDictionary[TypeColumnHeader]] == typeof (float).ToString() || splits[HeaderDictionary[TypeColumnHeader]] == typeof (double).ToString() ||
                            splits[HeaderDictionary[TypeColumnHeader]] == typeof (long).ToString() || splits[HeaderDictionary[TypeColumnHeader]] == typeof (ulong).ToString())
                        {
                            toolValue.SavedItem.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]].ReplaceEx(DecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                        else
                        {
                            toolValue.SavedItem.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                        }
                    }
                    else
                    {
                        toolValue.SavedItem.BindableValueText = splits[HeaderDictionary[BindableValueTextColumnHeader]];
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or cast failure affects only this line: it is logged with the
                    // exception details, recorded as an error, and the loop goes on to the next
                    // line.
                    var errorText = $"ERROR: Problem at ParseLinesAndSetValue in {GetType()}: An exception was thrown!" + ExceptionPlotHelper.GetExceptionPlot(ex);
                    _messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(errorText, LoggingLevel.Error, errorText));
                    _parseLineErrors.Add(line);
                }
            }
        }

        /// <summary>
        /// Resolves a union row whose type cell starts with the EnumEntry type name. The enum
        /// definition is chosen by the XML name after ":", and the code falls back to an int or a
        /// long member when no definition with that name is found.
        /// </summary>
        private static void SetEnumEntryForUnion(IMessenger messenger,
                                                 string dataTypeText,
                                                 string valueText,
                                                 IToolParameter toolValue)
        {
            // For example, "<EnumEntry type name>:Modes" gives two parts, and "Modes" is the XML
            // name used below. A cell without ":" gives one part and goes to the else branch.
            var typeStringSplits = dataTypeText.Split(new[] { TypeInfoSplit }, StringSplitOptions.None);
            if (typeStringSplits.Length > 1)
            {
                // Looks first among the parameter's own union members, matching both the EnumEntry
                // type and the XML name.
                var unionDefinition =
                    toolValue.UnionDataTypeDefinitions.FirstOrDefault(
                        x =>
                            (x.Type == typeof(EnumEntry))
                            && (x.XmlName == typeStringSplits[1]));
                if (unionDefinition == null)
                {
                    IEnumerable<EnumDefinition> list = null;
                    // When the union has no such member, the enum definitions are asked for
                    // through the messenger. The lookup below uses whatever the callback has
                    // stored in the list by then.
                    messenger?.SendRequest<IEnumerable<IEnumDefinition>>(
                        MessageTypeDefines.EnumDefinitionsRequest,
                        new RequestMessageArgs<IEnumerable<IEnumDefinition>>(
                            infos =>
                            {
                                list = infos?.Where(x => x is EnumDefinition).Cast<EnumDefinition>();
                            },
                            LoggingLevel.None,
                            nameof(MessageTypeDefines.EnumDefinitionsRequest)));

                    // A definition found this way becomes the selected member, even though it is
                    // not one of the parameter's union members.
                    unionDefinition = list?.FirstOrDefault(
                        x =>
                            (x.Type == typeof(EnumEntry))
                            && (x.XmlName == typeStringSplits[1]));
                }
                if (unionDefinition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = unionDefinition;
                    // The value cell must be an integer index; text that does not parse throws,
                    // and the caller's catch records the line. An unknown index falls back to the
                    // default entry.
                    var value = (unionDefinition as EnumDefinition)?.EnumPossibilities?.FirstOrDefault(x => x.Index.Equals(int.Parse(valueText, CultureInfo.InvariantCulture)));
                    if (value == null)
                    {
                        value = toolValue.ObjectDefault as EnumEntry;
                    }
                    toolValue.SavedValue = value;
                }
                else //Backward compatibility: if xml and device doesn't not match (e.g. tracking data), we will write to int or long parameter too (the next case), because we will never read it
                {
                    // No enum definition of that name exists, so the value is stored in the
                    // union's int member when it has one.
                    unionDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                    if (unionDefinition != null)
                    {
                        toolValue.SelectedUnionDataTypeDefinition = unionDefinition;
                        var defaultValue = (int)toolValue.ObjectDefault;
                        var newValue = 0;
                        // Non-numeric text takes the default value instead; for example, "7"
                        // stores 7 and "abc" stores the default.
                        if (!Int32.TryParse(valueText, out newValue))
                        {
                            newValue = defaultValue;
                        }
                        toolValue.SavedValue = newValue;
                    }
                    else //Backward compatibility: tracking data uses long instead of int
                    {
                        // Used only when the union has no int member; the same parsing applies
                        // with long, and when neither member exists nothing is set.
                        unionDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                        if (unionDefinition != null)
                        {
                            toolValue.SelectedUnionDataTypeDefinition = unionDefinition;
                            var defaultValue = (long)toolValue.ObjectDefault;
                            var newValue = 0L;
                            if (!Int64.TryParse(valueText, out newValue))
                            {
                                newValue = defaultValue;
                            }
                            toolValue.SavedValue = newValue;
                        }
                    }
                }
            }
            else
            {
                // Without an XML name, only the union's first EnumEntry member is selected, and
                // the saved value is left unchanged.
                var unionDefinition = toolValue.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(EnumEntry));
                if (unionDefinition != null)
                {
                    toolValue.SelectedUnionDataTypeDefinition = unionDefinition;
                }
            }
        }
    }
}
