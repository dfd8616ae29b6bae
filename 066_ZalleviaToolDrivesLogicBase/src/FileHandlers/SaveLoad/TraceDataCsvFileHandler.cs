/*
 * Reads and writes trace recordings as CSV text made of a block of lines starting with '#' and
 * then one row per sample. The '#' lines hold the header: version, type, date, name, separators,
 * signal names, data types, channel kinds, parameter addresses, units and an optional trigger. In
 * each sample row the first cell is the time and the other cells are channel values.
 * SerialiseCreateCsv builds this text from an ITraceResult. DeserialiseDataSeriesByCsv reverses
 * it: it calls ParseHeader once to create the channels, then fills their raw values row by row and
 * appends a time channel. Header parsing asks the messenger for data type definitions and physical
 * quantities, and trigger parsing looks up diagnoses and tool parameters through Logic, so both
 * come from Initialise before a file is parsed.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using Zallevia.Tool.Sdk.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
  /// <summary>
  /// Subclasses supply only the trigger enum entries and the PhysicalQuantityPosition given to
  /// every imported channel; all reading and writing logic lives here.
  /// </summary>
  public abstract class TraceDataCsvFileHandler : ICsvStringHandler, ITraceDataCsvFileHandler
  {
    /// <summary>
    /// Compared exactly by CheckDataSetForCompatibility, so a file written with any other version
    /// string is rejected.
    /// </summary>
    public const string FileVersion = "1.0";

    /// <summary>
    /// Written in the "Type" header line and compared case-insensitively on load.
    /// </summary>
    public const string ConstFileType = "TraceData";

    /// <summary>
    /// Header keys: each is written as "# key:value", and on load it is found by the prefix "key:"
    /// once every '#' is removed and the line is trimmed.
    /// </summary>
    public const string DateMarker = "Date";
    public const string NameMarker = "Name";
    public const string DescriptionMarker = "Description";
    public const string ColumnSeparatorMarker = "columnSeparator";
    public const string DecimalSeparatorMarker = "decimalSeparator";
    public const string ThousandsSeparatorMarker = "thousandsSeparator";
    public const string SignalsMarker = "signals";
    public const string DataTypesMarker = "dataTypes";
    public const string ChannelTypesMarker = "channelTypes";
    public const string ParameterAddressesMarker = "addresses";
    public const string UnitsMarker = "units";
    public const string TriggerMarker = "trigger";

    public IMessenger Messenger { get; set; }

    /// <summary>
    /// Gets the logic.
    /// </summary>
    /// <value>
    /// The logic.
    /// </value>
    public ILogic Logic { get; set; }
#pragma warning disable 0067
    public string Version => FileVersion;
    public string FileName { get; }
    public IEnumerable<string> ParseLineErrors { get; }
#pragma warning restore 0067

    /// <summary>
    /// Supplied by the subclass; these entries give the trigger kinds their meaning in the trigger
    /// line.
    /// </summary>
    public abstract EnumEntry NoTriggerEnumEntry { get; }
    public abstract EnumEntry DataTriggerEnumEntry { get; }
    /// <summary>
    /// ParseTrigger compares the parsed trigger type with this entry by Equals to choose the
    /// diagnosis layout of the trigger line over the parameter-data layout.
    /// </summary>
    public abstract EnumEntry DiagnosisTriggerEnumEntry { get; }
    /// <summary>
    /// Copied onto every recorded and computed channel created by ParseHeader.
    /// </summary>
    public abstract PhysicalQuantity PhysicalQuantityPosition { get; }

    public string FileType => ConstFileType;

    public string ParsedPluginType => "Trace";

    /// <summary>
    /// Taken from the assembly running this code, so it changes whenever that assembly's version
    /// changes.
    /// </summary>
    public string ParsedPluginVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

    /// <summary>
    /// Reads the whole data stream as UTF-8 and accepts it only when its file type matches
    /// "TraceData" case-insensitively and its version equals "1.0" exactly; a missing type gives
    /// null and fails the match.
    /// </summary>
    public bool CheckDataSetForCompatibility(Zallevia.ToolData.Contract.IDataSet dataSet)
    {
      string content;
      using (StreamReader reader = new StreamReader(dataSet.CreateDataStream(), Encoding.UTF8))
      {
        content = reader.ReadToEnd();
      }
      var fileType = CsvFileVersionHandlerBase.GetTypeOf(content);
      var version = CsvFileVersionHandlerBase.GetVersionOf(content);
      return string.Equals(fileType?.ToLower(), FileType.ToLower(), StringComparison.Ordinal) &&
              version == Version;
    }

    /// <summary>
    /// Always produces the full export with the '#' header, so the text can be read back by
    /// ParseFileAndSetValues.
    /// </summary>
    public string Content(object dataObject)
    {
      var dataResult = dataObject as ITraceResult;
      return SerialiseCreateCsv(dataResult, true);
    }

    public void AddContentTo(StringWriter sw, object dataObject)
    {
      // With a null writer nothing is written and the CSV text is still built.
      sw?.Write(Content(dataObject));
    }

    /// <summary>
    /// The content is first split into lines. The method then requires Logic with a TraceResults
    /// collection, and only a trace that parses completely is added. The messenger argument is not
    /// used for parsing; the Messenger property set by Initialise is passed on instead.
    /// </summary>
    public CsvStringHandlerError ParseFileAndSetValues(IMessenger messenger,
      string fileContent, string name, string description)
    {
      var lines = new List<string>();
      // Blank or whitespace-only content is reported as FileNotFound before any parsing.
      if (string.IsNullOrWhiteSpace(fileContent))
      {
        return CsvStringHandlerError.FileNotFound;
      }
      using (StringReader sr = new StringReader(fileContent))
      {
        string line;
        while ((line = sr.ReadLine()) != null)
        {
          lines.Add(line);
        }
      }

      // This check runs after the lines are collected, so missing Logic is reported as
      // ImplementationFileNotFound only for non-blank content.
      if (Logic?.TraceResults == null)
      {
        return CsvStringHandlerError.ImplementationFileNotFound;
      }
      // No file name is passed; the parser fills in no name from it, and the trace name comes from
      // the header.
      var traceResult = DeserialiseDataSeriesByCsv(lines, null, Messenger, Logic);
      if (traceResult == null)
      {
        return CsvStringHandlerError.FileNotFound;
      }
      // Add Trace to Trace results
      Logic?.TraceResults?.Add(traceResult);
      // Reached only after the trace was added to Logic.TraceResults.
      return CsvStringHandlerError.NoError;
    }

    
    
    /// <summary>
    /// Must run before ParseFileAndSetValues; without Logic that method returns
    /// ImplementationFileNotFound, and the header parser needs the messenger to obtain data types
    /// and quantities.
    /// </summary>
    public void Initialise(IMessenger messenger, ILogic logic)
    {
      Messenger = messenger;
      Logic = logic;
    }

    /// <summary>
    /// Header lines are gathered until the first line that does not start with '#'. That line
    /// triggers ParseHeader, which creates the channels. Every line from that one on is treated as
    /// a sample row: cell 0 goes to the time list, and cell j goes to channel j-1. The result is
    /// null when there is no usable header or when a row has more cells than there are channels.
    /// </summary>
    public ITraceResult DeserialiseDataSeriesByCsv(IEnumerable<string> lines,
      string fileName, IMessenger messenger, ILogic logic)
    {
      ITraceResult result = null;

      // The invariant culture is read-only, so a writable clone is needed for ParseHeader to
      // overwrite its decimal and group separators from the file.
      var ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
      // Default used when the header has no columnSeparator line; it matches what
      // SerialiseCreateCsv writes.
      char columnSeparator = ';';
      // Collected across all rows and turned into the time channel only after every row is read.
      var time = new List<object>();

      var headerLines = new List<string>();
      foreach (var line in lines)
      {
        #region Parse header if exists
        if (line.StartsWith("#"))
        {
          // Every '#' in the line is removed, not only the leading one, and the rest is trimmed,
          // so "# Name:Run 1" becomes "Name:Run 1".
          headerLines.Add(line.Replace("#", string.Empty).Trim());
          continue;
        }

        // Setting headerLines to null after the first parse makes this branch run only once, on
        // the first line without '#'. That line is then parsed as a data row. In a full export
        // without a trigger it is an empty line, so its single empty cell is skipped.
        if (headerLines != null && headerLines.Any())
        {
          // ParseHeader may replace columnSeparator and the separators in ci, so every data row
          // after this is split and parsed with the file's own settings.
          result = ParseHeader(headerLines, ref columnSeparator, ref ci, messenger);
          headerLines = null;

          if (result == null)
          {
            messenger?.Send(MessageTypeDefines.ShowNotification,
              new NotificationMessageArgs(NotificationMessageArgs.NotificationTypeDefine.ErrorPopup,
                "Read Trace Error", "Help, I cannot read the trace ...", LoggingLevel.Error,
                "Help, I cannot read the trace ..."));
            return null;
          }
        }
        #endregion

        // Reached when the file has no '#' lines at all: the first line finds no header and the
        // whole load fails.
        if (result == null)
        {
          return null;
        }

        // All quotes are removed before splitting, because the writer wraps every cell in quotes.
        // For example, "\"0.5\";\"12\"" becomes "0.5" and "12".
        var parts = line.Replace("\"", string.Empty).Split(new[] { columnSeparator });
        for (int j = 0; j < parts.Length; j++)
        {
          // Empty cells are skipped, so that channel simply gets no value for this row; the column
          // index j still advances.
          if (string.IsNullOrWhiteSpace(parts[j]))
          {
            continue;
          }
          if (j == 0)
          {
            // The time cell is parsed with double.Parse, which throws on malformed text instead of
            // returning null.
            time.Add(double.Parse(parts[j], ci.NumberFormat));
          }
          else
          {
            ITraceChannelResult channel;

            // Column j maps first onto recorded channels and then onto computed channels. With 2
            // recorded and 1 computed channel, columns 1–2 go to Channels[0..1] and column 3 goes
            // to ComputedChannels[0].
            if (j - 1 < result.Channels.Count)
            {
              channel = result.Channels[j-1];
            }
            else if (j - 1 - result.Channels.Count < result.ComputedChannels.Count)
            {
              channel = result.ComputedChannels[j - 1 - result.Channels.Count];
            }
            else
            {
              // A row with more value cells than defined channels makes the whole load fail.
              return null;
            }

            // The data type is taken from AllChannels at the same column position, while the unit
            // definition comes from the channel chosen above.
            var type = result.AllChannels[j-1].DataTypeDefinition;
            channel.RawValues.Add(ParseValue(type, parts[j], ci, channel.PhysicalUnitDefinition));
          }
        }
      }

      if (result == null)
      {
        return null;
      }
      // Each channel is initialised once all its raw values are present; the time channel is
      // created only afterwards, so it is not part of this loop.
      foreach (var channel in result.AllChannels)
      {
        channel.Initialise();
      }

      // Built from the collected time cells, and then added to AllChannels as its last entry.
      result.TimeChannel = new TimeTraceChannelResult(time);
      result.AllChannels.Add(result.TimeChannel);
      if (result.TraceTriggerResult != null)
      {
        // PreTriggerTime is multiplied by 1000 and divided by SampleTime, and the cast truncates.
        // For example, 0.5 * 1000 / 2 gives 250 samples, and 0.0015 * 1000 / 1 gives 1.5, which
        // becomes 1.
        result.PreTriggerSamplesActive = (int) ((result.TraceTriggerResult.PreTriggerTime) * 1000 / result.SampleTime);
      }

      // Links the trace back to this handler so it can be serialised again with the same enum
      // entries.
      result.TraceDataCsvFileHandler = this;
      return result;
    }

    /// <summary>
    /// Dispatches on the runtime Type of the data type definition to the generic parser. Types not
    /// listed, or a null definition, give null, and callers treat null as a failed parse.
    /// </summary>
    private object ParseValue(IDataTypeDefinition dataType, string dataPoint, CultureInfo ci,
      PhysicalUnitDefinition physicalUnitDefinition)
    {
      if (dataType?.Type == typeof(bool))
      {
        return ParseValue<bool>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(byte))
      {
        return ParseValue<byte>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(sbyte))
      {
        return ParseValue<sbyte>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(short))
      {
        return ParseValue<short>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(ushort))
      {
        return ParseValue<ushort>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(int))
      {
        return ParseValue<int>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(uint))
      {
        return ParseValue<uint>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(long))
      {
        return ParseValue<long>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(ulong))
      {
        return ParseValue<ulong>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(float))
      {
        return ParseValue<float>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(double))
      {
        return ParseValue<double>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(string))
      {
        return ParseValue<string>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      if (dataType?.Type == typeof(char))
      {
        // Char values are parsed as strings, and the first character is kept.
        return ParseValue<string>(dataType, dataPoint, ci, physicalUnitDefinition).FirstOrDefault();
      }
      if (dataType?.Type == typeof(EnumEntry))
      {
        return ParseValue<EnumEntry>(dataType, dataPoint, ci, physicalUnitDefinition);
      }
      return null;
    }

    /// <summary>
    /// The value starts as default(TType) and the return value of TryParse is not checked, so text
    /// that cannot be parsed yields the default (0, false or null) rather than an error. Enum
    /// possibilities are passed only when the definition is an IEnumDefinition, otherwise null.
    /// </summary>
    private TType ParseValue<TType>(IDataTypeDefinition dataType, string dataPoint, CultureInfo ci,
      PhysicalUnitDefinition physicalUnitDefinition)
    {
      var knowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>();
      TType value = default(TType);
      knowledge.TryParse(dataPoint, ref value, physicalUnitDefinition,(dataType as IEnumDefinition)?.EnumPossibilities, ci);
      return value;
    }

    /// <summary>
    /// Reads each header key by its "key:" prefix; when a key occurs twice, the first line wins.
    /// Only signals and dataTypes are required. Every per-column list (signals, dataTypes,
    /// channelTypes, addresses, units) is split with the same separator and indexed by the same
    /// position i, where index 0 is the time column. The channels, the trigger and the date are
    /// built from these lists.
    /// </summary>
    private ITraceResult ParseHeader(IList<string> headerLines, ref char columnSeparator,
      ref CultureInfo ci, IMessenger messenger)
    {
      var dateString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{DateMarker}{':'}"))?.Replace($"{DateMarker}{':'}", string.Empty);
      var nameString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{NameMarker}{':'}"))?.Replace($"{NameMarker}{':'}", string.Empty);
      var descriptionString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{DescriptionMarker}{':'}"))?.Replace($"{DescriptionMarker}{':'}", string.Empty);
      var columnSeparatorString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{ColumnSeparatorMarker}{':'}"));
      // Only the first character after "columnSeparator:" is used, so "columnSeparator:;" gives
      // ';'.
      if (columnSeparatorString != null)
      {
        columnSeparator = columnSeparatorString.Replace($"{ColumnSeparatorMarker}{':'}", string.Empty)
          .ToCharArray()[0];
      }
      var numberSeparatorString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{DecimalSeparatorMarker}{':'}"));
      // Changing ci here changes the parsing of the trigger threshold below and of every data row
      // afterwards.
      if (numberSeparatorString != null)
      {
        ci.NumberFormat.NumberDecimalSeparator =
          numberSeparatorString.Replace($"{DecimalSeparatorMarker}{':'}", string.Empty);
      }
      var thousandsSeparatorString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{ThousandsSeparatorMarker}{':'}"));
      if (thousandsSeparatorString != null)
      {
        ci.NumberFormat.NumberGroupSeparator =
          thousandsSeparatorString.Replace($"{ThousandsSeparatorMarker}{':'}", string.Empty);
      }
      var signalsString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{SignalsMarker}{':'}"))?.Replace($"{SignalsMarker}{':'}", string.Empty);
      var dataTypesString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{DataTypesMarker}{':'}"))?.Replace($"{DataTypesMarker}{':'}", string.Empty);
      var channelTypes = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{ChannelTypesMarker}{':'}"))?.Replace($"{ChannelTypesMarker}{':'}", string.Empty); 
      var parameterAddresses = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{ParameterAddressesMarker}{':'}"))?.Replace($"{ParameterAddressesMarker}{':'}", string.Empty);
      var unitsString = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{UnitsMarker}{':'}"))?.Replace($"{UnitsMarker}{':'}", string.Empty);
      var triggerLine = headerLines.FirstOrDefault(line =>
        line.StartsWith($"{TriggerMarker}{':'}"))?.Replace($"{TriggerMarker}{':'}", string.Empty);

      // Without signal names or data types no channel can be built, and the caller reports an
      // unreadable trace.
      if (string.IsNullOrWhiteSpace(signalsString) || string.IsNullOrWhiteSpace(dataTypesString))
      {
        return null;
      }
        
      // The separator may have been replaced above, so the column lists are split only after the
      // separator lines are read.
      var signals = signalsString.Split(new[] {columnSeparator});
      var dataTypes = dataTypesString.Split(new[] {columnSeparator});
      var channelTypesArray = channelTypes?.Split(new[] { columnSeparator });
      var parameterAddressesArray = parameterAddresses?.Split(new[] { columnSeparator });
      var unitsArray = unitsString?.Split(new[] {columnSeparator});

      // Every signal needs a data type at the same position. For example, 3 signals with 2 types
      // is rejected.
      if (signals.Length != dataTypes.Length)
      {
        return null;
      }

      // The results are used right after these calls, so the code relies on the request callbacks
      // having run before SendRequest returns.
      IEnumerable<IDataTypeDefinition> availableDataTypes = null;
      messenger?.SendRequest(MessageTypeDefines.DataTypeDefinitionsRequest,
        new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(
          result => { availableDataTypes = result.ToList(); }));
      IEnumerable<IPhysicalQuantity> quantities = null;
      messenger?.SendRequest(MessageTypeDefines.PhysicalQuantitiesRequest,
        new RequestMessageArgs<IEnumerable<IPhysicalQuantity>>(result =>
        {
          quantities = result.ToList();
        }));


      // The trace gets a new Id on each load, and its time unit is always "ms" no matter what the
      // file says.
      var traceResult = new TraceResult
      {
        Id = Guid.NewGuid(),
        Name = nameString,
        TimeUnit = "ms",
        Description = descriptionString,
        Channels = new List<ITraceChannelResult>()
      };
      // 0 is the time line so we can start with 1 safely
      for (var i = 1; i < signals.Length; i++)
      {
        // A signal like "A [V]" is split at '[' into the name "A" and the unit text "V", which
        // becomes the channel's unit override; without '[' the override is empty.
        var nameAndAddress = signals[i].Split('[');
        var name = nameAndAddress[0].Trim().Replace("\"", string.Empty);
        var type = GetTypeOfSignal(availableDataTypes, dataTypes[i]);
        var units = string.Empty;
        if (nameAndAddress.Length > 1)
        {
          units = nameAndAddress[1].Split(']')[0];
        }
        
        Tuple<IPhysicalQuantity, PhysicalUnitDefinition> quantity = null;
        // With a units line present, unitsArray[i] is read for every signal, so that line needs as
        // many columns as the signals line.
        if (unitsArray != null)
        {
          quantity = ParsePhysicalQuantityAndUnit(unitsArray[i], quantities);
        }

        ChannelTyp channelType;
        // A missing or unparsable entry leaves the enum's default value, so such a channel is
        // treated as recorded unless that default is ComputedChannel.
        Enum.TryParse(channelTypesArray?[i], out channelType);
        if (channelType == ChannelTyp.ComputedChannel)
        {
          // The index passed is the column position without the time column, i - 1.
          var computedChannelResult = new ImportedComputedTraceChannelResult(i-1);
          computedChannelResult.Name = name;
          computedChannelResult.DataTypeDefinition = type;
          computedChannelResult.PhysicalQuantity = quantity?.Item1;
          computedChannelResult.PhysicalUnitDefinition = quantity?.Item2;
          computedChannelResult.PhysicalQuantityPosition = PhysicalQuantityPosition;
          computedChannelResult.SetUnitOverride(units);
          traceResult.AddComputedChannel(computedChannelResult);
          traceResult.AllChannels.Add(computedChannelResult);
        }
        else
        {
          var recordedChannelResult = new ImportedTraceChannelResult(i - 1);
          ParameterAddress parameterAddress = null;
          if (parameterAddressesArray != null)
          {
            // The address gets the definition's string form as its data type, or the raw header
            // text when no definition matched.
            parameterAddress = CreateParameterAddress(parameterAddressesArray[i], type?.ToString() ?? dataTypes[i]);
          }
          recordedChannelResult.Name = name;
          recordedChannelResult.DataTypeDefinition = type;
          recordedChannelResult.PhysicalQuantity = quantity?.Item1;
          recordedChannelResult.PhysicalUnitDefinition = quantity?.Item2;
          recordedChannelResult.PhysicalQuantityPosition = PhysicalQuantityPosition;
          recordedChannelResult.ParameterAddress = parameterAddress;
          recordedChannelResult.SetUnitOverride(units);
          traceResult.Channels.Add(recordedChannelResult);
          traceResult.AllChannels.Add(recordedChannelResult);
        }
      }

      // The same separator and culture are used as for the column lists, and a missing or
      // unreadable trigger line leaves TraceTriggerResult null.
      traceResult.TraceTriggerResult = ParseTrigger(triggerLine, columnSeparator, ci, availableDataTypes, quantities);

      // A missing date, or one that cannot be parsed with the invariant culture, falls back to the
      // current time; the writer uses the same culture for dates.
      if (string.IsNullOrWhiteSpace(dateString))
      {
        traceResult.Date = DateTime.Now;
      }
      else
      {
        if (DateTime.TryParse(dateString, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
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
    /// Expects "quantitySymbol:unitSymbol" and looks both up by XmlSymbol. A symbol that is not
    /// known gets a generated placeholder definition with id uint.MaxValue, named after the symbol
    /// itself. Input without exactly two non-empty parts gives a tuple of two nulls.
    /// </summary>
    private Tuple<IPhysicalQuantity, PhysicalUnitDefinition> ParsePhysicalQuantityAndUnit(string units,
      IEnumerable<IPhysicalQuantity> quantities)
    {
      // RemoveEmptyEntries means ":" and "Q:" give fewer than two parts, so a channel written
      // without quantity and unit comes back with neither.
      var unitParts = units?.Split(new []{':'}, StringSplitOptions.RemoveEmptyEntries);
      IPhysicalQuantity physicalQuantity = null;
      PhysicalUnitDefinition physicalUnitDefinition = null;
      if (unitParts != null && unitParts.Length == 2)
      {
        if (!string.IsNullOrWhiteSpace(unitParts[0]))
        {
          physicalQuantity = quantities.FirstOrDefault(x => x.XmlSymbol == unitParts[0]);
        }
        // The unit is searched only inside a quantity that was found; for an unknown quantity the
        // unit always becomes a placeholder.
        if (!string.IsNullOrWhiteSpace(unitParts[1]) && physicalQuantity != null)
        {
          physicalUnitDefinition =
            physicalQuantity.UnitDefinitions.FirstOrDefault(x => x.XmlSymbol == unitParts[1]);
        }

        if (physicalUnitDefinition == null)
        {
          physicalUnitDefinition = new PhysicalUnitDefinition(uint.MaxValue, unitParts[1], unitParts[1]);
        }
        if (physicalQuantity == null)
        {
          // The placeholder quantity holds just the single unit resolved above and is marked as
          // generated.
          physicalQuantity = new PhysicalQuantity(uint.MaxValue, unitParts[0], unitParts[0], new[] { physicalUnitDefinition }, FileSourceEnum.Generated);
        }
      }

      return new Tuple<IPhysicalQuantity, PhysicalUnitDefinition>(physicalQuantity ,physicalUnitDefinition);
    }

    /// <summary>
    /// Expects items[0] and items[1] in the form "EnumEntryTypeName:EnumXmlName:EntryXmlName" for
    /// trigger type and trigger event, and items[2] as the pre-trigger time. The remaining items
    /// depend on the trigger type. Both enum definitions must resolve and both entries must be
    /// found by XmlName, otherwise null is returned.
    /// </summary>
    private ITraceTriggerResult ParseTrigger(string triggerLine,
      char columnSeparator,
      CultureInfo ci,
      IEnumerable<IDataTypeDefinition> availableDataTypes,
      IEnumerable<IPhysicalQuantity> quantities)
    {
      if (string.IsNullOrWhiteSpace(triggerLine))
      {
        return null;
      }
      var items = triggerLine.Split(new[] { columnSeparator });
      // GetTypeOfSignal matches the EnumXmlName part of the item, and the entry name in the third
      // ':' part is resolved below.
      var triggerResultDataType = GetTypeOfSignal(availableDataTypes, items[0]);
      var triggerResultEventType = GetTypeOfSignal(availableDataTypes, items[1]);
      if (triggerResultDataType.Type != typeof(EnumEntry) || triggerResultEventType.Type != typeof(EnumEntry))
      {
        return null;
      }
      var triggerResultTriggerTypeEnum = triggerResultDataType as EnumDefinition;
      var triggerResultTriggerType =
          triggerResultDataType is EnumDefinition
            ? triggerResultTriggerTypeEnum.EnumPossibilities.FirstOrDefault(x =>
              x.XmlName == items[0].Split(':')[2])
            : null;
      var triggerResultEventTypeEnum = triggerResultEventType as EnumDefinition;
      var triggerResultTriggerEvent =
        (triggerResultEventType is EnumDefinition)
          ? triggerResultEventTypeEnum.EnumPossibilities.FirstOrDefault(x => x.XmlName == items[1].Split(':')[2])
          : null;
      if (triggerResultTriggerType == null || triggerResultTriggerEvent == null)
      {
        return null;
      }
      ITraceTriggerResult traceTriggerResult;
      // The diagnosis layout continues with axis id, id and indexer; any other trigger type is
      // read as a parameter threshold trigger.
      if (Equals(triggerResultTriggerType, DiagnosisTriggerEnumEntry))
      {
        traceTriggerResult = ParseTraceDiagnosisTriggerResult(ci, availableDataTypes,
          items, triggerResultTriggerType, triggerResultTriggerEvent);
      }
      else
      {
        traceTriggerResult = ParseTraceDataTriggerResult(ci, availableDataTypes,
          quantities, items, triggerResultTriggerType, triggerResultTriggerEvent);
      }
      return traceTriggerResult;
    }

    /// <summary>
    /// Reads items[2] as a double pre-trigger time, then items[3] to items[5] as ushort axis id,
    /// uint id and ushort indexer. It then returns the trigger only when Logic's diagnosis list
    /// holds a diagnosis with that identifier.
    /// </summary>
    private ITraceTriggerResult ParseTraceDiagnosisTriggerResult(CultureInfo ci,
      IEnumerable<IDataTypeDefinition> availableDataTypes,
      string[] items, EnumEntry triggerResultTriggerType, EnumEntry triggerResultTriggerEvent)
    {
      var preTriggerTimeNumber =
        ParseValue(GetTypeOfSignal(availableDataTypes, typeof(double).ToString()), items[2], ci, null);
      var axisIdNumber =
        ParseValue(GetTypeOfSignal(availableDataTypes, typeof(ushort).ToString()), items[3], ci, null);
      var idNumber = ParseValue(GetTypeOfSignal(availableDataTypes, typeof(uint).ToString()), items[4], ci,null);
      var indexerNumber =
        ParseValue(GetTypeOfSignal(availableDataTypes, typeof(ushort).ToString()), items[5], ci, null);

      // Null here means that no double, ushort or uint definition was found among the available
      // data types. Text that cannot be parsed yields 0 instead.
      if (preTriggerTimeNumber == null || axisIdNumber == null || idNumber == null || indexerNumber == null)
      {
        return null;
      }
      var diagIdentifier = new DiagnosisIdentifier((ushort)axisIdNumber, (uint)idNumber, (ushort)indexerNumber);
      // Identifiers are compared with Equals, so the match depends on how DiagnosisIdentifier
      // defines equality.
      var diagnosis = Logic.GetDiagnosisList().FirstOrDefault(x => Equals(x.DiagnosisIdentifier, diagIdentifier));
      if (diagnosis == null)
      {
        return null;
      }
      return new TraceDiagnosisTriggerResult
      {
        TriggerType = triggerResultTriggerType,
        TriggerEvent = triggerResultTriggerEvent,
        PreTriggerTime = (double)preTriggerTimeNumber,
        DiagnosisDefinition = diagnosis
      };
    }

    /// <summary>
    /// Expects items[3] as the parameter address "Pa.b.c.d", items[4] as its data type and items[5]
    /// as "quantity:unit". It then parses items[6], the threshold, with that type and unit, and
    /// wraps the threshold in a value container.
    /// </summary>
    private ITraceTriggerResult ParseTraceDataTriggerResult(CultureInfo ci, IEnumerable<IDataTypeDefinition> availableDataTypes,
      IEnumerable<IPhysicalQuantity> quantities, string[] items,
      EnumEntry triggerResultTriggerType, EnumEntry triggerResultTriggerEvent)
    {
      var preTriggerTimeNumber =
        ParseValue(GetTypeOfSignal(availableDataTypes, typeof(double).ToString()), items[2], ci, null);
      var dataType = GetTypeOfSignal(availableDataTypes, items[4]);
      var parameterAddress = CreateParameterAddress(items[3], items[4]);

      // Name and description come from the tool parameter that Logic finds for the address; both
      // stay null when none is found.
      var toolParameter = Logic?.GetToolParameter(parameterAddress, true);
      string toolParameterName = toolParameter?.Name;
      string toolParameterDescription = toolParameter?.Description;
      var quantity = ParsePhysicalQuantityAndUnit(items[5], quantities);
      var thresholdNumber =
        ParseValue(dataType, items[6], ci, quantity.Item2);

      // A null threshold means the data type could not be resolved or is not one that ParseValue
      // handles.
      if (preTriggerTimeNumber == null || thresholdNumber == null)
      {
        return null;
      }
      IDefinitionlessReadOnlyValueContainer threshold = ConfigValueContainerFactory.Create(
        toolParameterName, 
        toolParameterDescription,
        parameterAddress,
        dataType,
        quantity.Item1,
        quantity.Item2);
      // The parsed value is set after the container is created, because the factory receives only
      // the definition data.
      threshold.ObjectValue = thresholdNumber;
      return new TraceDataTriggerResult
      {
        TriggerType = triggerResultTriggerType,
        TriggerEvent = triggerResultTriggerEvent,
        ParameterAddress = parameterAddress,
        ParameterName = toolParameterName,
        ParameterDataType = dataType,
        ParameterUserUnit = quantity.Item2,
        Threshold = threshold,
        PreTriggerTime = (double)preTriggerTimeNumber
      };
    }

    /// <summary>
    /// Removes every 'P', splits at '.', and needs exactly four parts. For example, "P0.1234.0.0"
    /// gives axis id 0, id 1234, indexer 0 and list indexer 0. A part that does not parse becomes
    /// 0, and any other part count returns null.
    /// </summary>
    private ParameterAddress CreateParameterAddress(string parameterAddress, string dataType)
    {
      var itemParts = parameterAddress.Trim().Replace("P", string.Empty).Split(new[] { '.' });
      if (itemParts.Length == 4)
      {
        ushort.TryParse(itemParts[0], out var axisId);
        uint.TryParse(itemParts[1], out var id);
        ushort.TryParse(itemParts[2], out var indexer);
        ushort.TryParse(itemParts[3], out var listIndexer);

        return new ParameterAddress(dataType, axisId, id, indexer, listIndexer);
      }
      return null;
    }

    private IDataTypeDefinition GetTypeOfSignal(IEnumerable<IDataTypeDefinition> dataTypes, string dataTypeInfo)
    {
      // Braces are removed before splitting, so "{System.Double}" and "System.Double" resolve the
      // same way.
      var itemPartsData = dataTypeInfo.Replace("{", string.Empty).Replace("}", string.Empty).Split(':');
      // Type.GetType with a name that is not assembly-qualified finds only types in the calling
      // assembly or the core library; enum entries are therefore matched by XmlName below.
      var type = Type.GetType(itemPartsData[0]);
      // The first definition that matches wins, and null is returned when none matches.
      foreach (var dataType in dataTypes)
      {
        // Enums (EnumEntry) have to Compare with their XmlName
        // because every Enum File has its own Type
        if (itemPartsData.Length > 1
          && Equals((object) itemPartsData[0], (object) (typeof(EnumEntry)).ToString()))
        {
          if (Equals(dataType.XmlName, itemPartsData[1]))
          {
            return dataType;
          }
        }
        else if (type != null && type == dataType?.Type)
        {
          return dataType;
        }
      }
      return null;
    }

    /// <summary>
    /// With fullExport, it writes the '#' header block first: notice, version, type, date, name,
    /// separators, signals, data types, channel kinds, addresses, units and trigger. Without it,
    /// only a quoted signal-name line is written, with the parameter address inside each name.
    /// Every sample row follows as quoted cells separated by ';', with the time first.
    /// </summary>
    public string SerialiseCreateCsv(ITraceResult traceResult, bool fullExport)
    {
      var sbName = new StringBuilder();
      var sbInfo = new StringBuilder();
      var sbType = new StringBuilder();
      var sbChannelType = new StringBuilder();
      var sbAddresses = new StringBuilder();
      var sbUnits = new StringBuilder();
      var sbTriggers = new StringBuilder();

      var valueTable = new List<KeyValuePair<ITraceChannelResult, List<KeyValuePair<double, object>>>>();

      // All numbers and separators come from the invariant culture, so files read the same on any
      // machine locale.
      var nf = CultureInfo.InvariantCulture.NumberFormat;
      var columnSeparator = ";";
      var decimalSeparator = nf.NumberDecimalSeparator;
      var decimalGroupSeparator = nf.NumberGroupSeparator;
      if (fullExport)
      {
        sbName.AppendLine(string.Format("{0} IMPORTANT NOTICE: If you try to manually open this file remove all lines starting with #. If you try to open it with a spreadsheet app, use the \"import data from CSV-file\" function of that app.", "#"));
        sbName.AppendLine($"# {"Version"}{':'}{FileVersion}");
        sbName.AppendLine($"# {"Type"}{':'}{ConstFileType}");
        sbName.AppendLine($"# {DateMarker}{':'}{traceResult.Date.ToString(CultureInfo.InvariantCulture)}");
        sbName.AppendLine($"# {NameMarker}{':'}{traceResult.Name}");
        sbName.AppendLine($"# {DescriptionMarker}{':'}{traceResult.Description}");
        sbName.AppendLine($"# {ColumnSeparatorMarker}{':'}{columnSeparator}");
        sbName.AppendLine($"# {DecimalSeparatorMarker}{':'}{decimalSeparator}");
        sbName.AppendLine($"# {ThousandsSeparatorMarker}{':'}{decimalGroupSeparator}");

        // The first entry of each per-column line stands for the time column. Types get
        // "System.Double" there, while channel kinds, addresses and units get an empty cell, which
        // keeps index i aligned with signals[i] on load.
        sbType.Append($"# {DataTypesMarker}{':'}{typeof(double)}" + columnSeparator);
        sbChannelType.Append($"# {ChannelTypesMarker}{':'}" + columnSeparator);
        sbAddresses.Append($"# {ParameterAddressesMarker}{':'}" + columnSeparator);
        sbUnits.Append($"# {UnitsMarker}{':'}" + columnSeparator);

        // The signals line is appended without a newline, because the loop below adds one cell per
        // channel to it.
        sbName.Append($"# {SignalsMarker}{':'}" + $"\"{traceResult.TimeChannel.Name} [{traceResult.TimeUnit}]\"" + columnSeparator);

        if (traceResult.TraceTriggerResult != null)
        {
          sbTriggers.Append(SerialiseTriggerResult(traceResult.TraceTriggerResult, columnSeparator, nf));
        }
      }
      else
      {
        sbName.Append($"\"{traceResult.TimeChannel.Name} [{traceResult.TimeChannel.Unit}]\"" + columnSeparator);
      }

      int i = 0;
      // Only channels with at least one raw value are written, and the time channel is excluded
      // because it has its own first column.
      var allVisibleChannels =
        traceResult?.AllChannels?.Where(channel => channel.RawValues.Any() && !(channel is TimeTraceChannelResult))
          .ToList();
      if (allVisibleChannels != null)
      {
        foreach (var channel in allVisibleChannels)
        {
          // The separator goes after every channel except the last. With 3 channels the first two
          // get ';' and the third gets nothing.
          string lastCharacter = ++i != allVisibleChannels.Count ? columnSeparator : string.Empty;
          string channelDataType = channel.DataTypeDefinition.Type.ToString();

          ChannelTyp channelType = ChannelTyp.RecordedChannel;
          if (channel is IComputedTraceChannelResult)
          {
            channelType = ChannelTyp.ComputedChannel;
          }

          // Enum types are written as "TypeName:XmlName" so GetTypeOfSignal can match the
          // definition by XmlName on load.
          if (channel.DataTypeDefinition is IEnumDefinition)
          { 
            channelDataType += ":" + ((DataTypeDefinition)channel.DataTypeDefinition).XmlName;
          }
          string unit = string.Empty;
          // Quotes in the unit are doubled, CSV-style, so they stay inside the quoted signal cell.
          if (channel.PhysicalUnitDefinition != null)
          {
            unit = $" [{channel.Unit.Replace("\"", "\"\"")}]";
          }
          // Trace signals
          if (fullExport)
          {
            sbName.Append($"\"{channel.Name.Replace("\"", "\"\"")}{unit}\"{lastCharacter}");
          }
          else
          {
            string address = (channel.ParameterAddress != null)
              ? $" ({channel.ParameterAddress})"
              : string.Empty;
            sbName.Append($"\"{channel.Name.Replace("\"", "\"\"")}{address}{unit}\"{lastCharacter}");
          }
          sbType.Append(channelDataType + lastCharacter);
          sbChannelType.Append(channelType + lastCharacter);
          // A channel without an address leaves its cell empty.
          sbAddresses.Append(channel.ParameterAddress + lastCharacter);
          // Written as "quantity:unit" with empty parts when missing, so a channel without both
          // gives ":", which the loader reads as no units.
          sbUnits.Append($"{channel.PhysicalQuantity?.XmlSymbol ?? string.Empty}:{channel.PhysicalUnitDefinition?.XmlSymbol ?? string.Empty}" + lastCharacter);

          var channelValues = new List<KeyValuePair<double, object>>();
          // convert object to a readable string
          var dataValues = channel.Values.ToList();
          // The j-th value is paired with the j-th raw time sample, and entries where either is
          // null are dropped.
          for (int j = 0; j < dataValues.Count; j++)
          {
            IDataValue value = dataValues[j];
            var x = traceResult.TimeChannel?.RawValues[j];
            if (value != null && x != null)
            {
              channelValues.Add(new KeyValuePair<double, object>((double)x, value.Serialise()));
            }
          }
          valueTable.Add(new KeyValuePair<ITraceChannelResult, List<KeyValuePair<double, object>>>(channel, channelValues));
        }

        // write values
        for (int j = 0; j < (valueTable.FirstOrDefault().Value?.Count ?? 0); j++)
        {
          // Each row begins with a line break, so the first row starts below the header, and the
          // text ends without a trailing newline.
          sbInfo.AppendLine();
          // The number of rows and their time cells come from the first channel's value list.
          sbInfo.Append("\"" + valueTable.First().Value[j].Key.ToString(nf) + "\"");
          foreach (var pair in valueTable)
          {
            sbInfo.Append($"{columnSeparator}\"{pair.Value[j].Value}\"");
          }
        }
      }

      // The per-column lines and the trigger line join the header only in a full export, each on
      // its own line. Without a trigger, that last line is empty.
      if (fullExport)
      {
        sbName.Append(Environment.NewLine + sbType);
        sbName.Append(Environment.NewLine + sbChannelType);
        sbName.Append(Environment.NewLine + sbAddresses);
        sbName.Append(Environment.NewLine + sbUnits);
        sbName.Append(Environment.NewLine + sbTriggers);
      }
      sbName.Append(sbInfo);
      return sbName.ToString();
    }

    /// <summary>
    /// Writes "# trigger:" followed by both enum entries as "TypeName:EnumXmlName:EntryXmlName" and
    /// then the pre-trigger time. A diagnosis trigger adds axis id, id and indexer; a data trigger
    /// adds address, type, quantity:unit and threshold, which is the item order the parsers read.
    /// Any other trigger type gives an empty string.
    /// </summary>
    private string SerialiseTriggerResult(ITraceTriggerResult traceTriggerResult, string columnSeparator, NumberFormatInfo nf)
    {
      var sb = new StringBuilder($"# {TriggerMarker}{':'}");

      // The entry's runtime type name is written here, and it must match typeof(EnumEntry) for
      // GetTypeOfSignal to match the enum on load.
      sb.Append($"{traceTriggerResult.TriggerType.GetType()}{':'}");
      sb.Append($"{(traceTriggerResult.TriggerType.Parent as EnumDefinition)?.XmlName}{':'}");
      sb.Append($"{traceTriggerResult.TriggerType.XmlName}{columnSeparator}");

      sb.Append($"{traceTriggerResult.TriggerEvent.GetType()}{':'}");
      sb.Append($"{(traceTriggerResult.TriggerEvent.Parent as EnumDefinition)?.XmlName}{':'}");
      sb.Append($"{traceTriggerResult.TriggerEvent.XmlName}{columnSeparator}");

      // Formatted with the invariant number format, the same format the loader uses unless the
      // file declares other separators.
      sb.Append($"{traceTriggerResult.PreTriggerTime.ToString(nf)}{columnSeparator}");

      if (traceTriggerResult is TraceDiagnosisTriggerResult)
      {
        sb.Append($"{((TraceDiagnosisTriggerResult) traceTriggerResult).DiagnosisDefinition.DiagnosisIdentifier.AxisId}{columnSeparator}");
        sb.Append($"{((TraceDiagnosisTriggerResult) traceTriggerResult).DiagnosisDefinition.DiagnosisIdentifier.Id}{columnSeparator}");
        sb.Append($"{((TraceDiagnosisTriggerResult) traceTriggerResult).DiagnosisDefinition.DiagnosisIdentifier.Indexer}");
      }
      else if (traceTriggerResult is TraceDataTriggerResult)
      {
        // The 'P' prefix and the '.' separators match the format that CreateParameterAddress reads
        // back.
        sb.Append($"P{((TraceDataTriggerResult) traceTriggerResult).ParameterAddress.AxisId}.");
        sb.Append($"{((TraceDataTriggerResult) traceTriggerResult).ParameterAddress.Id}.");
        sb.Append($"{((TraceDataTriggerResult) traceTriggerResult).ParameterAddress.Indexer}.");
        sb.Append($"{((TraceDataTriggerResult) traceTriggerResult).ParameterAddress.ListIndexer}{columnSeparator}");
        // Enum parameter types are written as "EnumEntryTypeName:XmlName", the same form that
        // SerialiseCreateCsv uses for enum channel types.
        if (((TraceDataTriggerResult) traceTriggerResult).ParameterDataType.Type == typeof(EnumEntry))
        {
          sb.Append($"{typeof(EnumEntry)}{':'}");
          sb.Append($"{(((TraceDataTriggerResult) traceTriggerResult).ParameterDataType as EnumDefinition)?.XmlName}{columnSeparator}");
        }
        else
        {
          sb.Append($"{((TraceDataTriggerResult) traceTriggerResult).ParameterDataType.Type}{columnSeparator}");
        }

        sb.Append($"{((TraceDataTriggerResult) traceTriggerResult).Threshold.PhysicalQuantity?.XmlSymbol ?? string.Empty}{':'}");
        sb.Append($"{((TraceDataTriggerResult) traceTriggerResult).Threshold.SelectedPhysicalUnitDefinition?.XmlSymbol ?? string.Empty}{columnSeparator}");
        // Written last with no trailing separator, so it becomes items[6] on load.
        var threshold = SerialiseValue(((TraceDataTriggerResult) traceTriggerResult).Threshold);
        sb.Append(threshold);
      }
      else
      {
        return string.Empty;
      }

      return sb.ToString();
    }

    /// <summary>
    /// Each known value type is formatted with the invariant culture, enum entries by their
    /// XmlName, and anything else by ToString, or an empty string when the value is null.
    /// </summary>
    private string SerialiseValue(IParameterValueBase parameter)
    {
      if (parameter.ValueType == typeof(bool))
      {
        return string.Format(CultureInfo.InvariantCulture, "{0}", (bool)parameter.ObjectValue);
      }
      if(parameter.ValueType == typeof(byte))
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
        return string.Format(CultureInfo.InvariantCulture, "{0}", (parameter.ObjectValue as EnumEntry).XmlName);
      }
      if (parameter.ValueType == typeof(string))
      {
        return string.Format(CultureInfo.InvariantCulture, "{0}", (string)parameter.ObjectValue);
      }

      return parameter.ObjectValue?.ToString() ?? string.Empty;
    }
  }
}
