/*
 * Reads and writes trace recordings as CSV text, where '#'-prefixed header lines describe the
 * separators, signals, data types, channel kinds, parameter addresses, units and an optional
 * trigger. Reading splits header lines from data rows, builds the channels and the trigger in
 * ParseHeader, fills each channel's temporary raw values row by row in ParseAllDataPoints, then
 * initialises the channels and appends a time channel. Deserialise instead refills the channels of
 * an existing trace, matching columns by signal name. SerialiseCreateCsv writes the same markers
 * and quoted rows in invariant number format, so the readers find them. Initialise must run first,
 * because result storage and diagnosis lookup use Logic and Messenger.
 */
namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    using Interfaces.Communication.Results;
    using Interfaces.DataModel;
    using Interfaces.Logic;
    using Interfaces.Logic.Trace;
    using Interfaces.Messenger;
    using Localisation;

    using CommonLibBase.DataTypeKnowledge;
    using CommonLibBase.Interfaces;
    using CommonLibBase.ParameterValueBase;
    using CommonLibBase.TraceData;

    using Sdk.Messenger.Interfaces;

    using ToolData.Contract;

    using TraceRecord;

    using XMLHandler.XMLInterpreterBase.Data;
    using XMLHandler.XMLInterpreterBase.Interfaces;

    /// <inheritdoc cref="ITraceDataCsvFileHandler" />
    public abstract class TraceDataCsvFileHandler : ICsvStringHandler, ITraceDataCsvFileHandler
    {
        #region Public Constants

        /// <summary>
        /// The file version number
        /// </summary>
        public const string FileVersion = "1.0";

        /// <summary>
        /// The file type
        /// </summary>
        public const string ConstFileType = "TraceData";

        /// <summary>
        /// The marker for datetime
        /// </summary>
        public const string DateMarker = "Date";

        /// <summary>
        /// The marker for name
        /// </summary>
        public const string NameMarker = "Name";

        /// <summary>
        /// The marker for description
        /// </summary>
        public const string DescriptionMarker = "Description";

        /// <summary>
        /// The marker for column separator
        /// </summary>
        public const string ColumnSeparatorMarker = "columnSeparator";

        /// <summary>
        /// The marker for decimal separator
        /// </summary>
        public const string DecimalSeparatorMarker = "decimalSeparator";

        /// <summary>
        /// The marker for thousands separator
        /// </summary>
        public const string ThousandsSeparatorMarker = "thousandsSeparator";

        /// <summary>
        /// The marker for parameter addresses
        /// </summary>
        public const string ParameterAddressesMarker = "addresses";

        /// <summary>
        /// The marker for channel types
        /// </summary>
        public const string ChannelTypesMarker = "channelTypes";

        /// <summary>
        /// The marker for signals
        /// </summary>
        public const string SignalsMarker = "signals";

        /// <summary>
        /// The marker for data types
        /// </summary>
        public const string DataTypesMarker = "dataTypes";

        /// <summary>
        /// The Marker for Trigger
        /// </summary>
        public const string TriggerMarker = "trigger";

        /// <summary>
        /// The marker for units
        /// </summary>
        public const string UnitsMarker = "units";

        #endregion

        #region ITraceDataCsvFileHandler

        /// <summary>
        /// Gets the no trigger enum entry.
        /// </summary>
        /// <value>
        /// The no trigger enum entry.
        /// </value>
        public abstract EnumEntry NoTriggerEnumEntry { get; }

        /// <summary>
        /// Gets the data trigger enum entry.
        /// </summary>
        /// <value>
        /// The no trigger enum entry.
        /// </value>
        public abstract EnumEntry DataTriggerEnumEntry { get; }

        /// <summary>
        /// Gets the diagnosis trigger enum entry.
        /// </summary>
        /// <value>
        /// The no trigger enum entry.
        /// </value>
        public abstract EnumEntry DiagnosisTriggerEnumEntry { get; }

        /// <summary>
        /// Gets the physical quantity position.
        /// </summary>
        /// <value>
        /// The Physical Quantity Position for a channel.
        /// </value>
        public abstract PhysicalQuantity PhysicalQuantityPosition { get; }
        #endregion

        #region ICsvStringHandler
        /// <summary>
        /// Gets the messenger.
        /// </summary>
        /// <value>
        /// The messenger.
        /// </value>
        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Gets the logic.
        /// </summary>
        /// <value>
        /// The logic.
        /// </value>
        public ILogic Logic { get; set; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version => FileVersion;

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        public string FileName { get; }

        /// <summary>
        /// Gets the parse line errors.
        /// </summary>
        /// <value>
        /// The parse line errors.
        /// </value>
        public IEnumerable<string> ParseLineErrors { get; }

        /// <summary>
        /// Gets the type of the file.
        /// </summary>
        /// <value>
        /// The type of the file.
        /// </value>
        public string FileType => ConstFileType;

        /// <summary>
        /// Gets the type of the parsed plugin.
        /// </summary>
        /// <value>
        /// The type of the parsed plugin.
        /// </value>
        public string ParsedPluginType => "Trace";

        /// <summary>
        /// Gets the version of the parsed plugin.
        /// </summary>
        public string ParsedPluginVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Initialises the specified messenger.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="logic">The logic.</param>
        public void Initialise(IMessenger messenger, ILogic logic)
        {
            // Both references are kept on the instance and read later by ParseFileAndSetValues,
            // ParseHeader and the diagnosis trigger lookup, so this call must come before any
            // parsing.
            Messenger = messenger;
            Logic = logic;
        }

        /// <summary>
        /// Checks whether the data set contains a trace file of the supported type and version.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <returns><c>true</c> if the data set is compatible.</returns>
        public bool CheckDataSetForCompatibility(IDataSet dataSet)
        {
            string content;
            // The whole data stream is read as UTF-8 into one string, and disposing the reader
            // also closes the stream returned by CreateDataStream.
            using (var reader = new StreamReader(dataSet.CreateDataStream(), Encoding.UTF8))
            {
                content = reader.ReadToEnd();
            }

            // Type and version come from the text through the shared CSV version handler; the
            // null-conditional below makes a missing type count as incompatible.
            var fileType = CsvFileVersionHandlerBase.GetTypeOf(content);
            var fileVersion = CsvFileVersionHandlerBase.GetVersionOf(content);

            // The type compare ignores case by lowering both sides, while the version must equal
            // "1.0" exactly: "tracedata" with "1.0" passes, "TraceData" with "1.00" fails.
            return string.Equals(fileType?.ToLower(), FileType.ToLower(), StringComparison.Ordinal) && fileVersion == Version;
        }

        /// <summary>
        /// Parses the file content and adds the resulting trace to the trace results.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        /// <param name="fileContent">The file content.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <returns>The parse result.</returns>
        public CsvStringHandlerError ParseFileAndSetValues(IMessenger messenger, string fileContent, string name, string description)
        {
            var lines = new List<string>();

            // Empty or whitespace-only text is rejected before any line splitting.
            if (string.IsNullOrWhiteSpace(fileContent))
            {
                return CsvStringHandlerError.FileEmpty;
            }

            // StringReader.ReadLine splits on \r, \n and \r\n, so either line ending gives the
            // same list of lines.
            using (var reader = new StringReader(fileContent))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }

            // Without a Logic that has TraceResults there is nowhere to store the result, so
            // parsing is not attempted at all.
            if (Logic?.TraceResults == null)
            {
                return CsvStringHandlerError.Unknown;
            }

            // DeserialiseDataSeriesByCsv can return null. Then nothing is added and Unknown is
            // reported.
            var parsedTraceResult = this.DeserialiseDataSeriesByCsv(lines, null, Messenger, Logic);
            if (parsedTraceResult == null)
            {
                return CsvStringHandlerError.Unknown;
            }

            // Only a complete parse reaches this point, so no null entry is added to the trace
            // results from here.
            Logic?.TraceResults?.AddTraceResult(parsedTraceResult);

            return CsvStringHandlerError.None;
        }
        #endregion

        #region deserialising from DataStream

        /// <summary>
        /// The overriden interface member method <see cref="ICsvStringHandler.DeserialiseDataSeriesByCsv"/>.
        /// Deserialise the csv file content (passed as lines) to a <see cref="ITraceResult">trace result</see>.
        /// The file content can be a file which is located in the file system
        /// as only a csv trace result file can contain the physicalQuantity and additionally xml symbol information.
        /// </summary>
        /// <param name="lines">The file content in lines (splitted by <see cref="Environment.NewLine"/>)</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="messenger">The messenger.</param>
        /// <param name="logic">The logic.</param>
        /// <returns>ITraceResult.</returns>
        public ITraceResult DeserialiseDataSeriesByCsv(IEnumerable<string> lines, string fileName, IMessenger messenger, ILogic logic)
        {
            // Stays null when the input has no header lines, and the method then returns null at
            // the end.
            ITraceResult traceResult = null;

            // CultureInfo.InvariantCulture is read-only, so a writable clone is needed;
            // ParseHeader overwrites its decimal and group separators from the header through the
            // ref parameter.
            var ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();

            // Default used when the header has no columnSeparator line; Standard exports write ';'
            // as well.
            var columnSeparator = ';';

            // actualValues
            var timeStampList = new List<object>();

            List<string> headerLines = new List<string>();

            List<string[]> contentLines = new List<string[]>();

            List<string> rawContentLines = new List<string>();

            ////seperate the header and the content lines
            foreach (var line in lines)
            {
                // Every line beginning with '#' is header. Everything else is a data row, split
                // later on the column separator declared in the header.
                if (line.StartsWith("#"))
                {
                    // Every '#' in the line is removed, not only the leading one, so "#
                    // Name:Trace#2" is stored as "Name:Trace2". Trimming then puts the marker at
                    // the start of the line for prefix matching.
                    headerLines?.Add(line.Replace("#", string.Empty).Trim());
                }
                else
                {
                    // All double quotes are dropped before splitting, so a quoted cell written as
                    // "1.5" becomes 1.5.
                    rawContentLines.Add(line.Trim().Replace("\"", string.Empty));
                }
            }

            // The separator is read here as well as in ParseHeader because the data rows are split
            // below, before ParseHeader runs, and ParseHeader needs the split rows to count
            // decimal places.
            var columnSeparatorHeaderLine = headerLines.FirstOrDefault(x => x.StartsWith($"{ColumnSeparatorMarker}:"));
            if (columnSeparatorHeaderLine != null)
            {
                // Only the first character after the marker is used, and that value must not be
                // empty, since indexing an empty character array throws.
                columnSeparator = columnSeparatorHeaderLine.Replace($"{ColumnSeparatorMarker}:", string.Empty).ToCharArray()[0];
            }

            // Example: with separator ';' the row 0.5;12;abc becomes [0.5, 12, abc], and column 0
            // is always the time stamp.
            contentLines.AddRange(rawContentLines.Select(x => x.Split(columnSeparator)));

            ////header
            if (headerLines != null && headerLines.Any())
            {
                ////Parse the header
                traceResult = this.ParseHeader(headerLines, ref columnSeparator, ref ci, messenger, contentLines);
                // The header text is no longer needed once the channels and the trigger are built.
                headerLines = null;

                // ParseHeader returns null when the signals or dataTypes line is missing or their
                // column counts differ; the user then gets an error box and no data is parsed.
                if (traceResult == null)
                {
                    messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Error, "Read Trace Error", "Help, I cannot read the trace ...", LoggingLevel.Important, "Help, I cannot read the trace ..."), "DeserialiseDataSeriesByCsv", "S:\\Workspace\\BuildAgentCeres\\work\\7be5949ddd759a19\\Zallevia.Tool.Drives.LogicBase\\FileHandlers\\Trace\\TraceDataCsvFileHandler.cs", 118);
                    return null;
                }
            }

            ////content
            this.ParseAllDataPoints(contentLines, timeStampList, ci, traceResult);

            // With no header, the data pass above stops at the first non-empty channel cell, and
            // this path returns null.
            if (traceResult != null)
            {
                // Channels get their final values only now, from the temporary lists filled row by
                // row; the time channel is created after this loop and is not part of it.
                foreach (var channel in traceResult.AllChannels)
                {
                    channel.Initialise(channel.TemporaryRawValues as IEnumerable<object>);
                }

                // Timestamps from column 0 become the time channel, appended after the data
                // channels so those keep their column positions in AllChannels.
                traceResult.TimeChannel = new TimeTraceChannelResult(Translation.TimeText, timeStampList);
                traceResult.AllChannels.Add(traceResult.TimeChannel);

                if (traceResult.TraceTriggerResult != null)
                {
                    // Example: a pre-trigger time of 0.5 gives 500, and with a sample time of 2
                    // this makes 250 active pre-trigger samples; the int cast drops any fraction,
                    // so 0.0015 with sample time 1 gives 1.
                    traceResult.PreTriggerSamplesActive = (int)((traceResult.TraceTriggerResult.PreTriggerTime * 1000.0) / traceResult.SampleTime);
                }
                return traceResult;
            }

            return null;
        }

        /// <summary>
        /// Parses all data points.
        /// </summary>
        /// <param name="contentLines">The content lines.</param>
        /// <param name="timeStampList">The time stamp list.</param>
        /// <param name="ci">The ci.</param>
        /// <param name="traceResult">The trace result.</param>
        private void ParseAllDataPoints(List<string[]> contentLines, List<object> timeStampList, CultureInfo ci, ITraceResult traceResult)
        {
            // Each row is walked column by column: column 0 feeds the shared timestamp list and
            // column i feeds channel i-1, so a row with fewer cells adds no values to the trailing
            // channels.
            foreach (var lineParts in contentLines)
            {
                for (var i = 0; i < lineParts.Length; i++)
                {
                    // Empty cells are skipped without adding a value, except in string channels,
                    // where an empty cell is a valid sample.
                    if (string.IsNullOrWhiteSpace(lineParts[i]) && (i == 0 || traceResult?.AllChannels.ElementAtOrDefault(i - 1)?.DataTypeDefinition?.Type != typeof(string)))
                    {
                        // A skipped cell adds no value, so a channel's value list can end up
                        // shorter than the timestamp list.
                        continue;
                    }

                    if (i == 0)
                    {
                        // double.Parse uses the cloned culture, so the decimal separator comes
                        // from the header; a time cell that is not a number throws
                        // FormatException, which this method does not catch.
                        timeStampList.Add(double.Parse(lineParts[i], ci.NumberFormat));
                        continue;
                    }

                    ITraceChannelResult channel;

                    // Column 1 maps to AllChannels[0], which holds recorded and computed channels
                    // in column order.
                    if (traceResult != null && i - 1 < traceResult.AllChannels.Count)
                    {
                        channel = traceResult.AllChannels[i - 1];
                    }
                    else if (traceResult != null && i - 1 - traceResult.Channels.Count < traceResult.ComputedChannels.Count)
                    {
                        // Reached only when the column lies beyond AllChannels; the index is
                        // shifted past the recorded-channel count into ComputedChannels.
                        channel = traceResult.ComputedChannels[i - 1 - traceResult.Channels.Count];
                    }
                    else
                    {
                        //// Number of csv columns doesn't match
                        return;
                    }

                    // The data type is looked up in AllChannels by column position, the same
                    // entry that receives the value.
                    var dataType = traceResult.AllChannels[i - 1].DataTypeDefinition;

                    // The parsed value is appended even when parsing fails (null for an
                    // unsupported type), so each non-empty cell adds exactly one entry.
                    channel.TemporaryRawValues.Add(this.ParseValue(dataType, lineParts[i], ci, channel.PhysicalUnitDefinition));
                }
            }
        }

        /// <summary>
        /// Parses the value.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataPoint">The data point.</param>
        /// <param name="ci">The ci.</param>
        /// <param name="physicalUnitDefinition"></param>
        /// <returns></returns>
        private object ParseValue(IDataTypeDefinition dataType, string dataPoint, CultureInfo ci, PhysicalUnitDefinition physicalUnitDefinition)
        {
            // Dispatches on the definition's runtime type to the typed parser, and channels store
            // the boxed result. A null definition, or a type not listed here, returns null.
            if (dataType?.Type == typeof(bool))
            {
                return this.ParseValue<bool>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(byte))
            {
                return this.ParseValue<byte>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(sbyte))
            {
                return this.ParseValue<sbyte>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(short))
            {
                return this.ParseValue<short>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(ushort))
            {
                return this.ParseValue<ushort>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(int))
            {
                return this.ParseValue<int>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(uint))
            {
                return this.ParseValue<uint>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(long))
            {
                return this.ParseValue<long>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(ulong))
            {
                return this.ParseValue<ulong>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(float))
            {
                return this.ParseValue<float>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(double))
            {
                return this.ParseValue<double>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(string))
            {
                return this.ParseValue<string>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            if (dataType?.Type == typeof(char))
            {
                // A char is parsed as text and only its first character is kept; empty text yields
                // '\0' through FirstOrDefault.
                var result = this.ParseValue<string>(dataType, dataPoint, ci, physicalUnitDefinition);
                return result.FirstOrDefault();
            }

            if (dataType?.Type == typeof(EnumEntry))
            {
                return this.ParseValue<EnumEntry>(dataType, dataPoint, ci, physicalUnitDefinition);
            }

            // Unsupported types end here, so callers treat null as "no value".
            return null;
        }

        /// <summary>
        /// Parses the value.
        /// </summary>
        /// <typeparam name="TType">The type of the type.</typeparam>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataPoint">The data point.</param>
        /// <param name="ci">The ci.</param>
        /// <param name="physicalUnitDefinition"></param>
        /// <returns></returns>
        private TType ParseValue<TType>(IDataTypeDefinition dataType, string dataPoint, CultureInfo ci, PhysicalUnitDefinition physicalUnitDefinition)
        {
            // The knowledge object for TType does the actual text conversion, using the unit, the
            // enum possibilities when the definition is an enum, and the culture's separators.
            var dataTypeKnowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>();

            // Starting from default(TType) means a failed number parse returns whatever TryParse
            // left in result, not null; boxed value types are therefore never null.
            var result = default(TType);
            var success = dataTypeKnowledge.TryParse(dataPoint, ref result, physicalUnitDefinition, (dataType as IEnumDefinition)?.EnumPossibilities, ci);

            if (success)
            {
                return result;
            }

            // Example: for cell "2" this returns the possibility whose Index is 2. No match gives
            // null, and SingleOrDefault throws if two possibilities share that index.
            if (dataType is EnumDefinition && typeof(TType) == typeof(EnumEntry) && result == null)
            {
                //// for use in trace export the enum index is saved instead of the value
                return (TType)(object)((EnumDefinition)dataType).EnumPossibilities.SingleOrDefault(x => x.Index.ToString() == dataPoint);
            }

            return result;
        }

        /// <summary>
        /// Parses the header.
        /// </summary>
        /// <param name="headerLines">The header lines.</param>
        /// <param name="columnSeparator">The column seperator.</param>
        /// <param name="ci">The ci.</param>
        /// <param name="messenger">The messenger.</param>
        /// <param name="contentLines">The content lines.</param>
        /// <returns>ITraceResult.</returns>
        private ITraceResult ParseHeader(IList<string> headerLines, ref char columnSeparator, ref CultureInfo ci, IMessenger messenger, IList<string[]> contentLines)
        {
            // Each value comes from the first trimmed header line starting with "Marker:". Replace
            // removes every occurrence of the marker text, and the rest stays untrimmed, so
            // "Name:Axis test" gives "Axis test". A missing line gives null.
            var date = headerLines.FirstOrDefault(line => line.StartsWith($"{DateMarker}:"))?.Replace($"{DateMarker}:", string.Empty);
            var name = headerLines.FirstOrDefault(line => line.StartsWith($"{NameMarker}:"))?.Replace($"{NameMarker}:", string.Empty);
            var description = headerLines.FirstOrDefault(line => line.StartsWith($"{DescriptionMarker}:"))?.Replace($"{DescriptionMarker}:", string.Empty);

            // Read again here and passed back through ref, so the caller uses the same separator
            // that splits the signals, data types and trigger lines.
            var columnSeperatorLine = headerLines.FirstOrDefault(line => line.StartsWith($"{ColumnSeparatorMarker}:"));
            if (columnSeperatorLine != null)
            {
                columnSeparator = columnSeperatorLine.Replace($"{ColumnSeparatorMarker}:", string.Empty).ToCharArray()[0];
            }

            var decimalSeperatorLine = headerLines.FirstOrDefault(line => line.StartsWith($"{DecimalSeparatorMarker}:"));
            if (decimalSeperatorLine != null)
            {
                // Written into the caller's cloned culture, so ParseAllDataPoints and the trigger
                // values parse numbers with the file's decimal separator.
                ci.NumberFormat.NumberDecimalSeparator = decimalSeperatorLine.Replace($"{DecimalSeparatorMarker}:", string.Empty);
            }

            var thousandsSeperatorLine = headerLines.FirstOrDefault(line => line.StartsWith($"{ThousandsSeparatorMarker}:"));
            if (thousandsSeperatorLine != null)
            {
                // The group separator is taken the same way and affects every later number parse
                // with this culture.
                ci.NumberFormat.NumberGroupSeparator = thousandsSeperatorLine.Replace($"{ThousandsSeparatorMarker}:", string.Empty);
            }

            var signals = headerLines.FirstOrDefault(line => line.StartsWith($"{SignalsMarker}:"))?.Replace($"{SignalsMarker}:", string.Empty);
            var dataTypes = headerLines.FirstOrDefault(line => line.StartsWith($"{DataTypesMarker}:"))?.Replace($"{DataTypesMarker}:", string.Empty);

            //// Since FileVersion 1.0
            var channelTypes = headerLines.FirstOrDefault(line => line.StartsWith($"{ChannelTypesMarker}:"))?.Replace($"{ChannelTypesMarker}:", string.Empty);
            // These lines are optional: when absent, addresses and units stay null, and the
            // channels get neither.
            var parameterAddresses = headerLines.FirstOrDefault(line => line.StartsWith($"{ParameterAddressesMarker}:"))?.Replace($"{ParameterAddressesMarker}:", string.Empty);
            var units = headerLines.FirstOrDefault(line => line.StartsWith($"{UnitsMarker}:"))?.Replace($"{UnitsMarker}:", string.Empty);

            var trigger = headerLines.FirstOrDefault(line => line.StartsWith($"{TriggerMarker}:"))?.Replace($"{TriggerMarker}:", string.Empty);

            // The signals and data types lines are the minimum needed; without them the caller
            // shows the read error.
            if (string.IsNullOrWhiteSpace(signals) || string.IsNullOrWhiteSpace(dataTypes))
            {
                return null;
            }

            // Every per-column line uses the same separator and keeps column 0 for the time
            // channel, so index i addresses the same signal in every array.
            var signalHeader = signals.Split(columnSeparator);
            var dataType = dataTypes.Split(columnSeparator);
            var typesOfChannels = channelTypes?.Split(columnSeparator);
            var parameterAddressesArray = parameterAddresses?.Split(columnSeparator);
            var unitArray = units?.Split(columnSeparator);

            // Example: signals "Time;A;B" with dataTypes "System.Double;System.Int32" gives 3
            // columns against 2 and is rejected.
            if (signalHeader.Length != dataType.Length)
            {
                //// Number of columns in data doesn't match number of columns in data types
                return null;
            }

            IEnumerable<IDataTypeDefinition> availableDataTypes = null;

            // The callback assigns the list, and the variable is read right after SendRequest, so
            // it is only set if the callback has run by then; it stays null when there is no
            // messenger.
            messenger?.SendRequest(MessageTypeDefines.DataTypeDefinitionsRequest, new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(result => { availableDataTypes = result.ToList(); }, LoggingLevel.Debug, nameof(MessageTypeDefines.DataTypeDefinitionsRequest)), "ParseHeader", "S:\\Workspace\\BuildAgentCeres\\work\\7be5949ddd759a19\\Zallevia.Tool.Drives.LogicBase\\FileHandlers\\Trace\\TraceDataCsvFileHandler.cs", 349);

            IEnumerable<IPhysicalQuantity> quantities = null;

            // Physical quantities are collected the same way; unit symbols from the units line are
            // matched against them.
            messenger?.SendRequest(MessageTypeDefines.PhysicalQuantitiesRequest, new RequestMessageArgs<IEnumerable<IPhysicalQuantity>>(result => { quantities = result.ToList(); }, LoggingLevel.Debug, nameof(MessageTypeDefines.PhysicalQuantitiesRequest)), "ParseHeader", "S:\\Workspace\\BuildAgentCeres\\work\\7be5949ddd759a19\\Zallevia.Tool.Drives.LogicBase\\FileHandlers\\Trace\\TraceDataCsvFileHandler.cs", 354);

            // Each parsed trace gets a fresh Guid, and the time unit is fixed to milliseconds with
            // id uint.MaxValue, the same id given to units and quantities created from file
            // content.
            var traceResult = new TraceRecord.TraceResult(Messenger)
            {
                Id = Guid.NewGuid(),
                Name = name,
                TimeUnit =
                    new PhysicalUnitDefinition(
                        uint.MaxValue,
                        "time",
                        "ms"),
                Description = description,

                Channels = new List<ITraceChannelResult>()
            };

            // Registers a translation item for the ms unit under the same uint.MaxValue id,
            // carrying the translated time text.
            traceResult.TimeUnit.SetTranslationItem(new UnitTranslationItem(uint.MaxValue.ToString(), "ms", Translation.TimeText));

            //// i=1, because first entry is the time code of each sample
            for (var i = 1; i < signalHeader.Length; i++)
            {
                // Signal cells look like "Speed [rpm]": the part before '[' is the name and the
                // text up to ']' is the unit override, giving header "Speed" and override "rpm".
                // Without brackets the override stays empty.
                var headerParts = signalHeader[i].Split('[');
                var header = headerParts[0].Trim().Replace("\"", string.Empty);
                // Resolved from the data types line at the same index; GetTypeOfSignal returns
                // null if no available definition matches.
                var type = GetTypeOfSignal(availableDataTypes, dataType[i]);
                var unitOverride = string.Empty;
                if (headerParts.Length > 1)
                {
                    unitOverride = headerParts[1].Split(']')[0];
                }

                Tuple<IPhysicalQuantity, PhysicalUnitDefinition> physicalQuantityAndUnit = null;

                // Units are parsed only when a units line exists; otherwise quantity and unit stay
                // null for every channel.
                if (units != null)
                {
                    var decimalSeparator = ci.NumberFormat.NumberDecimalSeparator;

                    //// Determine the maximum decimal place usage
                    var maxPlaces = contentLines
                        .Select(x => x.Length > i ? x[i] : "0")
                        .Select(
                            x =>
                                {
                                    // Counts the digits after the first decimal separator in each
                                    // cell of column i, treating rows that are too short as "0".
                                    // Example: cells "1.25", "3.5" and "7" give 2, 1 and 0, so
                                    // maxPlaces is 2.
                                    return x.Contains(decimalSeparator) ? x.Split(new[] { decimalSeparator }, StringSplitOptions.None)[1].Length : 0;
                                })
                        .Max();

                    // The decimal-place count only matters when a unit is auto-created for a long
                    // or ulong column. The units line needs an entry at index i.
                    physicalQuantityAndUnit = this.ParsePhysicalQuantityAndUnit(unitArray[i], quantities, type, (uint)maxPlaces);
                }

                // A missing channelTypes line or unrecognised text leaves the default ChannelTyp
                // value; only ComputedChannel selects the computed branch.
                Enum.TryParse(typesOfChannels?[i], out ChannelTyp currentChannelType);

                if (currentChannelType == ChannelTyp.ComputedChannel)
                {
                    // Computed channels get column index i-1 and are stored through
                    // AddComputedChannel; they are not added to Channels here.
                    var computedTraceChannelResult = new ComputedTraceChannelResult(header, i - 1)
                    {
                        TemporaryRawValues = new List<object>(),
                        Name = header,
                        DataTypeDefinition = type,
                        PhysicalQuantity = physicalQuantityAndUnit?.Item1,
                        PhysicalUnitDefinition = physicalQuantityAndUnit?.Item2,
                        PhysicalQuantityPosition = this.PhysicalQuantityPosition
                    };
                    // The bracketed unit from the signal name is applied; an empty override is
                    // passed when there was none.
                    computedTraceChannelResult.SetUnitOverride(unitOverride);

                    traceResult.AddComputedChannel(computedTraceChannelResult);
                }
                else
                {
                    // Recorded channels keep the zero-based column index i-1, which does not count
                    // the time column.
                    var traceChannelResult = new TraceChannelResult(i - 1)
                    {
                        TemporaryRawValues = new List<object>()
                    };

                    ParameterAddress parameterAddress = null;
                    if (parameterAddressesArray != null)
                    {
                        // The address text in the same column is parsed, and empty or malformed
                        // text gives a null address; the definition's ToString is passed as the
                        // address's data type text.
                        parameterAddress = this.CreateParameterAddress(parameterAddressesArray[i], type.ToString());
                    }

                    traceChannelResult.Name = header;
                    traceChannelResult.DataTypeDefinition = type;
                    traceChannelResult.PhysicalQuantity = physicalQuantityAndUnit?.Item1;
                    traceChannelResult.PhysicalUnitDefinition = physicalQuantityAndUnit?.Item2;
                    traceChannelResult.PhysicalQuantityPosition = this.PhysicalQuantityPosition;
                    traceChannelResult.ParameterAddress = parameterAddress;
                    traceChannelResult.SetUnitOverride(unitOverride);

                    // Recorded channels go into both Channels and AllChannels, added in column
                    // order.
                    traceResult.Channels.Add(traceChannelResult);
                    traceResult.AllChannels.Add(traceChannelResult);
                }
            }

            // The trigger is parsed with the same separator, culture and lookup lists as the
            // channels; a missing or unreadable trigger line leaves it null.
            traceResult.TraceTriggerResult = this.ParseTrigger(trigger, columnSeparator, ci, availableDataTypes, quantities);
            // An empty or unparsable date falls back to the current time; the writer stores the
            // date in invariant format, which TryParse with the invariant culture reads back.
            if (string.IsNullOrWhiteSpace(date))
            {
                traceResult.Date = DateTime.Now;
            }
            else
            {
                if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
                {
                    traceResult.Date = result;
                }
                else
                {
                    traceResult.Date = DateTime.Now;
                }
            }
            return traceResult;
        }

        /// <summary>
        /// Parses the physical quantity and unit.
        /// </summary>
        /// <param name="units">The units.</param>
        /// <param name="quantities">The quantities.</param>
        /// <param name="dataTypeDefinition">The type of the signal.</param>
        /// <param name="decimalPlaces">The maximum decimal place usage.</param>
        /// <returns>Tuple&lt;IPhysicalQuantity, PhysicalUnitDefinition&gt;.</returns>
        private Tuple<IPhysicalQuantity, PhysicalUnitDefinition> ParsePhysicalQuantityAndUnit(string units, IEnumerable<IPhysicalQuantity> quantities, IDataTypeDefinition dataTypeDefinition, uint decimalPlaces)
        {
            // The cell is expected as "quantity:unit", and empty parts are removed, so only text
            // with two non-empty parts is used. Example: "Length:mm" gives two parts, while ":rpm"
            // or "Length:" give one part and both results stay null.
            var unitParts = units?.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            IPhysicalQuantity physicalQuantity = null;
            PhysicalUnitDefinition unit = null;

            if (unitParts != null && unitParts.Length == 2)
            {
                if (!string.IsNullOrWhiteSpace(unitParts[0]))
                {
                    // The quantity is matched by XML symbol against the requested quantities, and
                    // the first match wins.
                    physicalQuantity = quantities.FirstOrDefault(x => x.XmlSymbol == unitParts[0]);
                }

                if (!string.IsNullOrWhiteSpace(unitParts[1]) && physicalQuantity != null)
                {
                    // A unit is looked up only inside a quantity that was found; otherwise it is
                    // created below.
                    unit = physicalQuantity.UnitDefinitions.FirstOrDefault(x => x.XmlSymbol == unitParts[1]);
                }

                // When no known unit matches, one is created with id uint.MaxValue, using the
                // file's symbol as both of its names.
                if (unit == null)
                {
                    //// auto create a unit
                    if (dataTypeDefinition.Type == typeof(long) || dataTypeDefinition.Type == typeof(ulong))
                    {
                        // For 64-bit integer types, the created unit keeps the decimal-place count
                        // measured from the data, such as 2 for a column whose longest fraction
                        // has two digits.
                        unit = new CustomSeparatorPlacesPhysicalUnitDefinition(
                            uint.MaxValue,
                            unitParts[1],
                            unitParts[1],
                            decimalPlaces);
                    }
                    else
                    {
                        unit = new PhysicalUnitDefinition(uint.MaxValue, unitParts[1], unitParts[1]);
                    }
                }

                // An unknown quantity symbol produces a new quantity that holds only this unit,
                // marked with the built-in user library source.
                if (physicalQuantity == null)
                {
                    //// auto create a quantity
                    physicalQuantity = new PhysicalQuantity(uint.MaxValue, unitParts[0], unitParts[0], new[] { unit }, FileSourceEnum.BuiltInUserLibrary);
                }
            }

            // A tuple is always returned, but its items are null when the cell did not have two
            // parts, so callers handle null Item1 and Item2.
            return new Tuple<IPhysicalQuantity, PhysicalUnitDefinition>(physicalQuantity, unit);
        }

        /// <summary>
        /// Parses the trigger.
        /// </summary>
        /// <param name="triggerLine">The trigger line.</param>
        /// <param name="columnSeparator">The column separator.</param>
        /// <param name="ci">The ci.</param>
        /// <param name="availableDataTypes">The available data types.</param>
        /// <param name="quantities">The quantities.</param>
        /// <returns>The trace trigger result.</returns>
        private ITraceTriggerResult ParseTrigger(string triggerLine, char columnSeparator, CultureInfo ci, IEnumerable<IDataTypeDefinition> availableDataTypes, IEnumerable<IPhysicalQuantity> quantities)
        {
            // Without a trigger line the trace has no trigger.
            if (string.IsNullOrWhiteSpace(triggerLine))
            {
                return null;
            }

            // The fields follow SerialiseTriggerResult: [0] trigger type and [1] trigger event,
            // each as "EntryType:EnumXmlName:EntryXmlName", then [2] pre-trigger time, then fields
            // from [3] on that depend on the trigger kind.
            var items = triggerLine.Split(columnSeparator);

            var firstDataTypeDefinition = this.GetTypeOfSignal(availableDataTypes, items[0]);

            var secondDataTypeDefinition = this.GetTypeOfSignal(availableDataTypes, items[1]);

            // Both of the first two fields must resolve to enum definitions; otherwise no trigger
            // is created.
            if (firstDataTypeDefinition.Type != typeof(EnumEntry) || secondDataTypeDefinition.Type != typeof(EnumEntry))
            {
                return null;
            }

            // The third ':' part of the field is the entry's XML name, looked up among that
            // definition's possibilities.
            var triggerResultTriggerType = (firstDataTypeDefinition as EnumDefinition)?.EnumPossibilities
                .FirstOrDefault(x => x.XmlName == items[0].Split(':')[2]);

            var triggerResultTriggerEvent = (secondDataTypeDefinition as EnumDefinition)?.EnumPossibilities
                .FirstOrDefault(x => x.XmlName == items[1].Split(':')[2]);

            if (triggerResultTriggerType == null || triggerResultTriggerEvent == null)
            {
                return null;
            }

            ITraceTriggerResult traceTriggerResult;
            // Only the diagnosis entry selects the diagnosis layout; every other trigger type is
            // read with the data layout.
            if (object.Equals(triggerResultTriggerType, this.DiagnosisTriggerEnumEntry))
            {
                traceTriggerResult = this.ParseTraceDiagnosisTriggerResult(ci, availableDataTypes, items, triggerResultTriggerType, triggerResultTriggerEvent);
            }
            else
            {
                traceTriggerResult = this.ParseTraceDataTriggerResult(ci, availableDataTypes, quantities, items, triggerResultTriggerType, triggerResultTriggerEvent);
            }

            return traceTriggerResult;
        }

        /// <summary>
        /// Parses the trace diagnosis trigger result.
        /// </summary>
        /// <param name="ci">The cultural information used to parse numbers.</param>
        /// <param name="availableDataTypes">The available data types.</param>
        /// <param name="items">The read split string from the csv file.</param>
        /// <param name="triggerResultTriggerType">The trigger result trigger type.</param>
        /// <param name="triggerResultTriggerEvent">The trigger result trigger event.</param>
        /// <returns>The trace diagnosis trigger result.</returns>
        private ITraceTriggerResult ParseTraceDiagnosisTriggerResult(CultureInfo ci, IEnumerable<IDataTypeDefinition> availableDataTypes, string[] items, EnumEntry triggerResultTriggerType, EnumEntry triggerResultTriggerEvent)
        {
            // Diagnosis layout: [2] pre-trigger time as double, [3] axis id as ushort, [4]
            // diagnosis id as uint and [5] incidence count as ushort, each parsed with the
            // matching built-in type definition.
            var preTriggerTime = this.ParseValue(this.GetTypeOfSignal(availableDataTypes, typeof(double).ToString()), items[2], ci, null);
            var axisId = this.ParseValue(this.GetTypeOfSignal(availableDataTypes, typeof(ushort).ToString()), items[3], ci, null);
            var diagnosisId = this.ParseValue(this.GetTypeOfSignal(availableDataTypes, typeof(uint).ToString()), items[4], ci, null);
            var incidenceCount = this.ParseValue(this.GetTypeOfSignal(availableDataTypes, typeof(ushort).ToString()), items[5], ci, null);
            // The typed parsers return boxed value types, so null here only means the matching
            // type definition was not among the available data types.
            if (preTriggerTime == null || axisId == null || diagnosisId == null || incidenceCount == null)
            {
                return null;
            }

            // The three numbers form the identifier used to find the diagnosis in the logic's
            // diagnosis list.
            var diagnosisIdentifier = new DiagnosisIdentifier((ushort)axisId, (uint)diagnosisId, (ushort)incidenceCount);

            // Needs Logic from Initialise; an identifier that matches no diagnosis means no
            // trigger is created.
            var diagnosisDefinition = this.Logic.GetDiagnosisList().FirstOrDefault(x => object.Equals(x.DiagnosisIdentifier, diagnosisIdentifier));

            if (diagnosisDefinition == null)
            {
                return null;
            }

            return new TraceDiagnosisTriggerResult
            {
                TriggerType = triggerResultTriggerType,
                TriggerEvent = triggerResultTriggerEvent,
                PreTriggerTime = (double)preTriggerTime,
                DiagnosisDefinition = diagnosisDefinition
            };
        }

        /// <summary>
        /// Parses the trace data trigger result.
        /// </summary>
        /// <param name="ci">The cultural information used to parse numbers.</param>
        /// <param name="availableDataTypes">The available data types.</param>
        /// <param name="quantities">The available physical quantities.</param>
        /// <param name="items">The read split string from the csv file.</param>
        /// <param name="triggerResultTriggerType">The trigger result trigger type.</param>
        /// <param name="triggerResultTriggerEvent">The trigger result trigger event.</param>
        /// <returns>The trace data trigger result.</returns>
        private ITraceTriggerResult ParseTraceDataTriggerResult(CultureInfo ci, IEnumerable<IDataTypeDefinition> availableDataTypes, IEnumerable<IPhysicalQuantity> quantities, string[] items, EnumEntry triggerResultTriggerType, EnumEntry triggerResultTriggerEvent)
        {
            // Data layout: [2] pre-trigger time, [3] address "Pa.i.x.l", [4] data type text, [5]
            // "quantity:unit", [6] threshold value.
            var preTriggerTime = this.ParseValue(this.GetTypeOfSignal(availableDataTypes, typeof(double).ToString()), items[2], ci, null);

            //// Threshold
            var parameterTriggerDataType = this.GetTypeOfSignal(availableDataTypes, items[4]);

            // The address text and the data type text together build the parameter address; a
            // malformed address gives null.
            var triggerResultParameterAddress = this.CreateParameterAddress(items[3], items[4]);

            //// must not be via GetParameter, otherwise there are strange bugs
            var parameterMetaInfo = this.Logic?.GetToolParameter(triggerResultParameterAddress, true);

            // Name and description stay null when the tool parameter is not found or Logic is not
            // set.
            string triggerResultParameterName = parameterMetaInfo?.Name;
            string triggerResultParameterDescription = parameterMetaInfo?.Description;

            var decimalSeperator = ci.NumberFormat.NumberDecimalSeparator;
            // The decimal places of the threshold text set the precision of an auto-created unit
            // for 64-bit types: "12.345" gives 3, "12" gives 0.
            int thresholdPlaces = items[6].Contains(decimalSeperator) ? items[6].Split(new[] { decimalSeperator }, StringSplitOptions.None)[1].Length : 0;

            var physicalQuantityAndUnit = this.ParsePhysicalQuantityAndUnit(items[5], quantities, parameterTriggerDataType, (uint)thresholdPlaces);
            // The threshold is parsed in the unit that was found or created above.
            var thresholdValue = this.ParseValue(parameterTriggerDataType, items[6], ci, physicalQuantityAndUnit.Item2);

            // A null threshold means the data type was unknown, or an enum value matched no entry.
            if (preTriggerTime == null || thresholdValue == null)
            {
                return null;
            }

            // The threshold is wrapped in a parameter container with the resolved quantity and
            // unit, and then given the parsed value.
            var thresholdParameter = ConfigValueContainerFactory.Create(
                triggerResultParameterName,
                triggerResultParameterDescription,
                triggerResultParameterAddress,
                parameterTriggerDataType,
                physicalQuantityAndUnit.Item1,
                physicalQuantityAndUnit.Item2);

            thresholdParameter.ObjectValue = thresholdValue;

            // The metadata keeps the threshold as text: the XML name for enum values, ToString for
            // everything else.
            return new TraceDataTriggerResult
            {
                TriggerType = triggerResultTriggerType,
                TriggerEvent = triggerResultTriggerEvent,
                ParameterAddress = triggerResultParameterAddress,
                ParameterName = triggerResultParameterName,
                ParameterDataType = parameterTriggerDataType,
                ParameterUserUnit = physicalQuantityAndUnit.Item2,
                Threshold = thresholdParameter,
                PreTriggerTime = (double)preTriggerTime,
                TraceDataTriggerResultMetaData = new TraceDataTriggerResultMetaData
                {
                    ThresholdValue = thresholdParameter.ValueType == typeof(EnumEntry) ? ((EnumEntry)thresholdParameter.ObjectValue).XmlName : thresholdParameter.ObjectValue.ToString(),
                    ThresholdQuantity = thresholdParameter.PhysicalQuantity,
                    ThresholdUnit = physicalQuantityAndUnit.Item2
                }
            };
        }

        /// <summary>
        /// Creates the parameter address.
        /// </summary>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <param name="dataType">The data type.</param>
        /// <returns>The parameter address.</returns>
        private ParameterAddress CreateParameterAddress(string parameterAddress, string dataType)
        {
            var values = parameterAddress.Trim().Replace("P", string.Empty).Split('.');
            if (values.Length == 4)
            {
                // A part that fails to parse leaves 0 in its field; the address is not rejected
                // for it.
                ushort.TryParse(values[0], out var axisId);
                uint.TryParse(values[1], out var id);
                ushort.TryParse(values[2], out var indexer);
                ushort.TryParse(values[3], out var dataSetIdx);

                return new ParameterAddress(dataType, axisId, id, indexer, dataSetIdx);
            }

            // Any part count other than four, such as an empty cell giving one part, yields no
            // address.
            return null;
        }

        #region DataType implements

        /// <summary>
        /// Gets the type of the signal.
        /// </summary>
        /// <param name="dataTypes">The data types.</param>
        /// <param name="dataTypeInfo">The data type information.</param>
        /// <returns>System.Type.</returns>
        private IDataTypeDefinition GetTypeOfSignal(IEnumerable<IDataTypeDefinition> dataTypes, string dataTypeInfo)
        {
            // Braces are stripped and the text is split on ':'. "System.Double" gives one element,
            // while an EnumEntry type name followed by ":MyEnum" gives the type name and the
            // enum's XML name.
            var dataTypeInfoElements = dataTypeInfo.Replace("{", string.Empty).Replace("}", string.Empty).Split(':');
            // Type.GetType resolves a name without an assembly only in the calling assembly and
            // the core library, so enum entries are matched by their text below rather than by
            // this Type.
            var type = Type.GetType(dataTypeInfoElements[0]);

            // Definitions are scanned in order and the first match is returned. An enum entry
            // matches only a definition whose XML name equals the second part; any other type
            // matches on an equal runtime Type.
            foreach (var dataTypeDefinition in dataTypes)
            {
                if (dataTypeInfoElements.Length > 1 && object.Equals(dataTypeInfoElements[0], typeof(EnumEntry).ToString()))
                {
                    ////enum type
                    if (!object.Equals(dataTypeDefinition.XmlName, dataTypeInfoElements[1]))
                    {
                        continue;
                    }

                    return dataTypeDefinition;
                }

                if (type != null && type == dataTypeDefinition?.Type)
                {
                    return dataTypeDefinition;
                }
            }

            // Null when nothing matches; callers that read .Type on the result expect a match.
            return null;
        }
        #endregion
        #endregion

        #region serialising to DataStream

        /// <summary>
        /// Serialises the csv-file content based on a file path, the physical quantity, unit informations and the data type informations via the symbol.
        /// </summary>
        /// <param name="traceResult">The <see cref="ITraceResult">trace result</see> serialised to a csv file content string (splitted by <see cref="Environment.NewLine"/>).</param>
        /// <param name="exportType">Type of the export.</param>
        /// <returns>The trace as a csv document.</returns>
        public string SerialiseCreateCsv(ITraceResult traceResult, TraceExportType exportType)
        {
            // A null trace gives null, which Content and AddContentTo pass on.
            if (traceResult == null)
            {
                return null;
            }

            var channelHeaderFull = new StringBuilder();
            // header and channelHeaderFull are the same builder, so the signals text follows the
            // header lines directly.
            var header = channelHeaderFull;
            var headerTypeLine = new StringBuilder();
            var channelTypeLine = new StringBuilder();
            var parameterAddressesLine = new StringBuilder();
            var unitsLine = new StringBuilder();
            var content = new StringBuilder();
            var triggerLine = new StringBuilder();

            // Numbers are written in invariant format, and the separators declared in the header
            // are taken from that format, so a reader using those markers parses the numbers back.
            var nf = CultureInfo.InvariantCulture.NumberFormat;
            var columnSeparator = ";";
            var decimalSeparator = nf.NumberDecimalSeparator;
            var thousandsSeparator = nf.NumberGroupSeparator;

            // Standard writes the full '#' header, Legacy writes only a plain quoted name row, and
            // any other type writes just the signals line.
            if (exportType == TraceExportType.Standard)
            {
                header.AppendLine("# IMPORTANT NOTICE: If you try to manually open this file remove all lines starting with #. If you try to open it with a spreadsheet app, use the \"import data from CSV-file\" function of that app.");
                header.AppendLine($"{"#"} {"Version"}{':'}{FileVersion}");
                header.AppendLine($"{"#"} {"Type"}{':'}{ConstFileType}");
                header.AppendLine($"{"#"} {DateMarker}{':'}{traceResult.Date.ToString(CultureInfo.InvariantCulture)}");
                header.AppendLine($"{"#"} {NameMarker}{':'}{traceResult.Name}");
                header.AppendLine($"{"#"} {DescriptionMarker}{':'}{traceResult.Description}");
                header.AppendLine($"{"#"} {ColumnSeparatorMarker}{':'}{columnSeparator}");
                header.AppendLine($"{"#"} {DecimalSeparatorMarker}{':'}{decimalSeparator}");
                header.AppendLine($"{"#"} {ThousandsSeparatorMarker}{':'}{thousandsSeparator}");

                //// Time Channel
                headerTypeLine.Append($"{"#"} {DataTypesMarker}{':'}{typeof(double)}" + columnSeparator);
                // Each per-column line starts with an empty time column after its marker, so its
                // indices stay aligned with the signals line; the data types line uses
                // System.Double for time.
                channelTypeLine.Append($"{"#"} {ChannelTypesMarker}{':'}" + columnSeparator);
                parameterAddressesLine.Append($"{"#"} {ParameterAddressesMarker}{':'}" + columnSeparator);
                unitsLine.Append($"{"#"} {UnitsMarker}{':'}" + columnSeparator);

                ////"#Name [Unit]"
                header.Append($"{"#"} {SignalsMarker}{':'}\"{traceResult.TimeChannel.Name} [{traceResult.TimeUnit?.Symbol ?? string.Empty}]\"{columnSeparator}");

                // The trigger line is built only when a trigger exists; otherwise it stays empty
                // and becomes a blank line below.
                if (traceResult.TraceTriggerResult != null)
                {
                    //// Trigger Line
                    triggerLine.Append(this.SerialiseTriggerResult(traceResult.TraceTriggerResult, columnSeparator, nf));
                }
            }
            else if (exportType == TraceExportType.Legacy)
            {
                //// Time Channel
                header.Append($"\"{traceResult.TimeChannel.Name + " [" + traceResult.TimeChannel.Unit + "]"}\"" + columnSeparator);
            }
            else
            {
                //// Time Channel
                header.Append($"{"#"} {SignalsMarker}{':'}\"{traceResult.TimeChannel.Name} [{traceResult.TimeUnit?.Symbol ?? string.Empty}]\"{columnSeparator}");
            }

            var counter = 0;
            // Channels without values and the time channel are left out, so the written columns
            // follow AllChannels order without those.
            var channelResults =
                traceResult?.AllChannels?
                    .Where(channel => channel.RawValues.Any() && !(channel is TimeTraceChannelResult)).ToList();

            if (channelResults != null)
            {
                foreach (var channelResult in channelResults)
                {
                    // The separator goes after every channel except the last: with two channels,
                    // counter 1 gives ';' and counter 2 gives nothing.
                    var divider = ++counter != channelResults.Count ? columnSeparator : string.Empty;
                    var dataType = channelResult.DataTypeDefinition.Type.ToString();
                    ChannelTyp currentChannelType = ChannelTyp.RecordedChannel;

                    if (channelResult is IComputedTraceChannelResult)
                    {
                        currentChannelType = ChannelTyp.ComputedChannel;
                    }
                    if (channelResult.DataTypeDefinition is IEnumDefinition)
                    {
                        // Enum channels add ':' and the enum's XML name, which GetTypeOfSignal
                        // needs to find the definition again.
                        dataType += ":" + ((DataTypeDefinition)(EnumDefinition)channelResult.DataTypeDefinition).XmlName;
                    }

                    //// Unit Information
                    var unit = string.Empty;
                    if (!string.IsNullOrWhiteSpace(channelResult.Unit))
                    {
                        // Quotes inside units and names are doubled, the usual CSV escape inside a
                        // quoted cell.
                        unit = " [" + channelResult.Unit.Replace("\"", "\"\"") + "]";
                    }

                    if (exportType == TraceExportType.Standard || exportType == TraceExportType.Generic)
                    {
                        channelHeaderFull.Append("\"" + channelResult.Name.Replace("\"", "\"\"") + unit + "\"" + divider);
                    }
                    else if (exportType == TraceExportType.Legacy)
                    {
                        // Legacy headers add the parameter address in parentheses after the name.
                        var addressInfo = channelResult.ParameterAddress != null ? $" ({channelResult.ParameterAddress})" : string.Empty;
                        channelHeaderFull.Append("\"" + channelResult.Name.Replace("\"", "\"\"") + addressInfo + unit + "\"" + divider);
                    }

                    headerTypeLine.Append(dataType + divider);
                    channelTypeLine.Append(currentChannelType + divider);
                    // A channel without an address writes an empty cell, which
                    // CreateParameterAddress reads back as null.
                    parameterAddressesLine.Append(channelResult.ParameterAddress + divider);

                    // A computed channel with a unit writes ":unit". The reader drops that
                    // one-part cell and gets the unit back from the "[unit]" part of the signals
                    // line instead.
                    if (channelResult is IComputedTraceChannelResult && !string.IsNullOrWhiteSpace(channelResult.Unit))
                    {
                        //// unit override with unknown physical quantity
                        unitsLine.Append(":" + channelResult.Unit + divider);
                    }
                    else
                    {
                        // Other channels write "quantitySymbol:unitSymbol", with empty text for
                        // either part that is absent.
                        unitsLine.Append((channelResult.PhysicalQuantity?.XmlSymbol ?? string.Empty) + ":" + (channelResult.PhysicalUnitDefinition?.XmlSymbol ?? string.Empty) + divider);
                    }
                }

                // The time channel's values decide the rows, so each channel needs a value at
                // every row index, since ElementAt throws past the end.
                var rawDataValues = traceResult.TimeChannel?.RawValues;

                for (var row = 0; row < rawDataValues?.Count(); row++)
                {
                    // Time values must be boxed doubles, and they are written in invariant format.
                    var time = ((double)rawDataValues.ElementAt(row)).ToString(nf);

                    // Each row starts with a line break, so the last header line needs no line
                    // break of its own.
                    content.AppendLine();
                    content.Append("\"" + time + "\"");

                    foreach (var channel in channelResults)
                    {
                        // Values are turned to text by their own Serialise method, and every cell
                        // is quoted.
                        var rawDataValue = channel.Values.ElementAt(row).Serialise();

                        content.Append(columnSeparator + "\"" + rawDataValue + "\"");
                    }
                }
            }

            // The remaining header lines follow the signals line in the order dataTypes,
            // channelTypes, addresses, units, trigger. Without a trigger the last line is blank;
            // the reader skips it because its empty time cell is ignored.
            if (exportType == TraceExportType.Standard)
            {
                channelHeaderFull.Append(Environment.NewLine + headerTypeLine);
                channelHeaderFull.Append(Environment.NewLine + channelTypeLine);
                channelHeaderFull.Append(Environment.NewLine + parameterAddressesLine);
                channelHeaderFull.Append(Environment.NewLine + unitsLine);
                channelHeaderFull.Append(Environment.NewLine + triggerLine);
            }

            channelHeaderFull.Append(content);

            return channelHeaderFull.ToString();
        }

        /// <summary>
        /// Serialise the trigger result to a csv conform format.
        /// </summary>
        /// <param name="traceTriggerResult">The trace trigger result.</param>
        /// <param name="columnSeparator">The column separator.</param>
        /// <param name="nf">The number format.</param>
        /// <returns>System.String.</returns>
        private string SerialiseTriggerResult(ITraceTriggerResult traceTriggerResult, string columnSeparator, NumberFormatInfo nf)
        {
            // Layout: "# trigger:", then type and event as "EntryType:EnumXml:EntryXml", the
            // pre-trigger time, and the fields for the trigger kind, all joined by the column
            // separator.
            var triggerString = new StringBuilder($"{"#"} {TriggerMarker}{':'}");

            //// TriggerType
            triggerString.Append($"{traceTriggerResult.TriggerType.GetType()}{':'}");
            // The parent enum's XML name lets GetTypeOfSignal find the definition when the line is
            // read back.
            triggerString.Append($"{(traceTriggerResult.TriggerType.Parent as EnumDefinition)?.XmlName}{':'}");
            triggerString.Append(traceTriggerResult.TriggerType.XmlName + columnSeparator);

            //// TriggerEvent
            triggerString.Append($"{traceTriggerResult.TriggerEvent.GetType()}{':'}");
            triggerString.Append($"{(traceTriggerResult.TriggerEvent.Parent as EnumDefinition)?.XmlName}{':'}");
            triggerString.Append(traceTriggerResult.TriggerEvent.XmlName + columnSeparator);

            //// PreTriggerTime
            triggerString.Append(traceTriggerResult.PreTriggerTime.ToString(nf) + columnSeparator);

            //// more elements
            if (traceTriggerResult is TraceDiagnosisTriggerResult diagnosisTriggerResult)
            {
                //// AxisId
                triggerString.Append($"{diagnosisTriggerResult.DiagnosisDefinition.DiagnosisIdentifier.AxisId}{columnSeparator}");
                //// DiagnosisId
                triggerString.Append($"{diagnosisTriggerResult.DiagnosisDefinition.DiagnosisIdentifier.Id}{columnSeparator}");
                //// IncidenceCount
                triggerString.Append($"{diagnosisTriggerResult.DiagnosisDefinition.DiagnosisIdentifier.Indexer}");
            }
            else if (traceTriggerResult is TraceDataTriggerResult dataTriggerResult)
            {
                //// Axis
                triggerString.Append($"P{dataTriggerResult.ParameterAddress.AxisId}.");
                //// Id
                triggerString.Append($"{dataTriggerResult.ParameterAddress.Id}.");
                //// Indexer
                triggerString.Append($"{dataTriggerResult.ParameterAddress.Indexer}.");
                //// DataSetIdx
                triggerString.Append($"{dataTriggerResult.ParameterAddress.ListIndexer}{columnSeparator}");

                //// ValueType
                if (dataTriggerResult.ParameterDataType.Type == typeof(EnumEntry))
                {
                    // Enum thresholds write the EnumEntry type name plus the enum's XML name, the
                    // enum form that GetTypeOfSignal expects.
                    triggerString.Append($"{typeof(EnumEntry)}{':'}");
                    triggerString.Append($"{(dataTriggerResult.ParameterDataType as EnumDefinition)?.XmlName}{columnSeparator}");
                }
                else
                {
                    // Other types write the runtime type name, such as System.Int32.
                    triggerString.Append($"{dataTriggerResult.ParameterDataType.Type}{columnSeparator}");
                }

                //// Unit
                triggerString.Append($"{dataTriggerResult.Threshold.PhysicalQuantity?.XmlSymbol ?? string.Empty}{':'}");
                // The unit is the threshold's selected unit, written as "quantity:unit".
                triggerString.Append($"{dataTriggerResult.Threshold.SelectedPhysicalUnitDefinition?.XmlSymbol ?? string.Empty}{columnSeparator}");

                //// ThresholdValue
                var value = this.SerialiseValue(dataTriggerResult.Threshold);
                // The threshold is the last field, so its text must not contain the column
                // separator, which the reader splits on.
                triggerString.Append(value);
            }
            else
            {
                // Any other trigger kind writes nothing, so the output has no trigger data.
                return string.Empty;
            }

            return triggerString.ToString();
        }

        /// <summary>
        /// Serialises the value.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>System.String.</returns>
        private string SerialiseValue(IParameterValueBase parameter)
        {
            // Each case unboxes to the exact type, so ObjectValue must hold that type; numbers are
            // formatted with the invariant culture, matching the '.' decimal separator the writer
            // declares in the header.
            if (parameter.ValueType == typeof(bool))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (bool)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(byte))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (byte)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(sbyte))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (sbyte)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(short))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (short)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(ushort))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (ushort)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(int))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (int)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(uint))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (uint)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(long))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (long)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(ulong))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (ulong)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(float))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (float)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(double))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (double)parameter.ObjectValue);
            }

            if (parameter.ValueType == typeof(EnumEntry))
            {
                // Enum thresholds are written by their XML name, not by their index.
                return string.Format(CultureInfo.InvariantCulture, "{0}", ((EnumEntry)parameter.ObjectValue).XmlName);
            }

            if (parameter.ValueType == typeof(string))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", (string)parameter.ObjectValue);
            }

            // Any other type falls back to ToString, or to empty text for a null value.
            return parameter.ObjectValue?.ToString() ?? string.Empty;
        }
        #endregion


        #region AbstractCsvFileHandlerBase

        /// <inheritdoc />
        /// <summary>
        /// Adds the content to the given StringWriter.
        /// </summary>
        /// <param name="sw">The StringWriter.</param>
        /// <param name="dataObject">The data object.</param>
        public void AddContentTo(StringWriter sw, object dataObject)
        {
            if (sw != null)
            {
                // When Content returns null, nothing is written, since TextWriter.Write ignores a
                // null string.
                sw.Write(this.Content(dataObject));
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the whole content as string.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        /// <returns>
        /// System.String.
        /// </returns>
        public string Content(object dataObject)
        {
            // An object that is not a trace becomes null here, and SerialiseCreateCsv then returns
            // null.
            var traceResult = dataObject as ITraceResult;

            // Always uses the Standard layout, which carries the full header.
            return this.SerialiseCreateCsv(traceResult, TraceExportType.Standard);
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Deserializes the specified lines.
        /// Only load the data cause that is what is shown in the parameter tree.
        /// Not all parameters are read directly from the file, for example the most complex stuff happens in the interpreter.
        /// </summary>
        /// <param name="lines">The lines.</param>
        /// <param name="traceResult">The trace result.</param>
        /// <returns>ITraceResult.</returns>
        public ITraceResult Deserialise(IEnumerable<string> lines, ITraceResult traceResult)
        {
            // The culture is not changed here, so time values must use '.' as the decimal
            // separator; the header's separator lines are not read.
            var ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();

            // The separator is fixed to ';' and is not taken from the header.
            var columnSeparator = ';';

            string[] signalHeaderNames = null;

            //// actualValues
            List<string[]> contentLines = new List<string[]>();

            ////seperate the header and the content lines
            foreach (var line in lines)
            {
                ////find the header lines
                if (line.StartsWith("#"))
                {
                    // Any '#' line containing the text "signals" is taken, and a later one
                    // replaces an earlier one. In a Standard file the signals line comes after the
                    // Description line, so it wins even when the description mentions signals.
                    if (line.Contains(SignalsMarker))
                    {
                        // Example: # signals:"Time [ms]";"Speed [rpm]" becomes the names Time [ms]
                        // and Speed [rpm], with index 0 for the time column.
                        signalHeaderNames = line.Replace("#", string.Empty).Replace($"{SignalsMarker}:", string.Empty).Replace("\"", string.Empty).Trim().Split(columnSeparator);
                    }
                    continue;
                }
                // Data rows are split right away with the fixed separator, after their quotes are
                // removed.
                contentLines?.Add(line.Trim().Replace("\"", string.Empty).Split(columnSeparator));
            }

            // Without a signals line the columns cannot be matched to channels.
            if (signalHeaderNames == null)
            {
                return null;
            }

            var timeStampList = new List<object>();
            ////content
            foreach (var lineParts in contentLines)
            {
                for (var i = 0; i < lineParts.Length; i++)
                {
                    if (string.IsNullOrWhiteSpace(lineParts[i]) && i == 0)
                    {
                        continue;
                    }

                    if (i == 0)
                    {
                        timeStampList.Add(double.Parse(lineParts[i], ci.NumberFormat));
                        continue;
                    }

                    // Column i goes to the first channel whose general meta info name, trimmed,
                    // equals the signal name before '['; names are compared exactly.
                    var imd1 = traceResult.AllChannels
                        .FirstOrDefault(
                            x =>
                                {
                                    var headerInfo = (x.MetaInfos[MetaInfoType.General] as GeneralMetaInfo)?.Name?.Trim();
                                    if (string.IsNullOrWhiteSpace(headerInfo))
                                    {
                                        return false;
                                    }

                                    return string.Equals(signalHeaderNames[i]?.Split('[')[0].Trim(), headerInfo, StringComparison.Ordinal);
                                });

                    // Empty cells are skipped, except in string channels, where an empty cell is
                    // a valid sample.
                    if (string.IsNullOrWhiteSpace(lineParts[i]) && imd1?.DataTypeDefinition?.Type != typeof(string))
                    {
                        continue;
                    }

                    // A non-empty cell that matches no channel stops the whole load; values
                    // already added stay in the channels' temporary lists.
                    if (imd1 == null)
                    {
                        return null;
                    }

                    // Values are parsed with the channel's own type and unit, as in
                    // ParseAllDataPoints.
                    imd1.TemporaryRawValues.Add(
                        this.ParseValue(imd1.DataTypeDefinition, lineParts[i], ci, imd1.PhysicalUnitDefinition));
                }
            }

            // The channel groups are rebuilt by comparing exact runtime types, so classes derived
            // from these two types do not match these comparisons.
            traceResult.Channels = traceResult.AllChannels.Where(x => x.GetType() != typeof(TimeTraceChannelResult) && x.GetType() != typeof(ComputedTraceChannelResult)).ToList();
            traceResult.ComputedChannels = traceResult.AllChannels.Where(x => x.GetType() == typeof(ComputedTraceChannelResult)).Cast<IComputedTraceChannelResult>().ToList();

            // The time channel must already be in AllChannels; it is reused and given the parsed
            // timestamps.
            var imd = traceResult.AllChannels.FirstOrDefault(x => x.GetType() == typeof(TimeTraceChannelResult)) as TimeTraceChannelResult;

            if (imd == null)
            {
                return null;
            }
            imd.TemporaryRawValues = timeStampList;
            imd.Name = Translation.TimeText;
            traceResult.TimeChannel = imd;
            // The time unit is reset to milliseconds with id uint.MaxValue, as in ParseHeader.
            traceResult.TimeUnit =
                new PhysicalUnitDefinition(
                    uint.MaxValue,
                    "time",
                    "ms");

            //// Initialise Channels after TemporaryValues were set. Otherwise threshold lines will be gone
            foreach (var channel in traceResult.AllChannels)
            {
                channel.Initialise(channel.TemporaryRawValues as IEnumerable<object>);
            }

            if (traceResult.TraceTriggerResult is TraceDataTriggerResult traceTriggerResult)
            {
                // The trigger's user unit is taken from the threshold's selected unit, so both
                // refer to the same unit definition.
                traceTriggerResult.ParameterUserUnit = traceTriggerResult.Threshold.SelectedPhysicalUnitDefinition;
            }

            return traceResult;

        }
        #endregion
    }
}
