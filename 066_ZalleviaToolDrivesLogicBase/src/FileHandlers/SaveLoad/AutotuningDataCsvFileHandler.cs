/*
 * Turns an autotuning result into semicolon-separated CSV text with every cell in double quotes.
 * Without the flag it writes raw target, actual and monitor channels; with it, computed channels
 * set against a time column. Content casts its data object and calls SerialiseCreateCsv with the
 * default raw mode, and AddContentTo writes that text to a writer. CheckDataSetForCompatibility
 * reads a dataset's text and compares its type and version with this handler's constants. Reading
 * CSV back is not done: ParseFileAndSetValues returns an error code and DeserialiseDataSeriesByCsv
 * throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using System.IO;
using System.Reflection;
using Zallevia.ToolData.Contract;
using Zallevia.Tool.Drives.LogicBase.Autotuning;
using System.Globalization;
using Zallevia.Tool.Drives.CommonLibBase;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    /// <summary>
    /// This filehandler serializes autotuning data to a csv string.
    /// </summary>
    public class AutotuningDataCsvFileHandler : ICsvStringHandler, IAutotuningDataCsvFileHandler

    {


        /// <summary>
        /// Gets or sets the messenger.
        /// </summary>
        /// <value>
        /// The messenger.
        /// </value>
        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Gets or sets the logic.
        /// </summary>
        /// <value>
        /// The logic.
        /// </value>
        public ILogic Logic { get; set; }

        /// <summary>
        /// Messenger and Logic must not be null
        /// </summary>
        /// <param name="messenger"></param>
        public void Initialise(IMessenger messenger, ILogic logic)
        {
            // Both references are stored as given, with no null check; the serialisation methods
            // shown do not read them.
            Messenger = messenger;
            Logic = logic;
        }

        public IAutotuningResult DeserialiseDataSeriesByCsv(IEnumerable<string> lines, string fileName, IMessenger messenger, ILogic logic)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Serializes the create CSV.
        /// </summary>
        /// <param name="autotuningResult">The autotuning result.</param>
        /// <param name="exportRawValuesOnly">true: raw channel data only, false: computed channel data only.</param>
        /// <returns></returns>
        public string SerialiseCreateCsv(IAutotuningResult autotuningResult, bool exportRawValuesOnly = true)
        {
            // The parameter defaults to true, so calls through Content always take the raw export
            // path.
            if (exportRawValuesOnly)
            {
                return ExportRawValues(autotuningResult);
            }

            return ExportComputedValues(autotuningResult);
        }

        /// <summary>
        /// Exports the raw values to an csv string
        /// </summary>
        /// <param name="autotuningResult"></param>
        private string ExportRawValues(IAutotuningResult autotuningResult)
        {
            // Header and rows are built in separate builders and joined at the end, so the header
            // line comes first.
            StringBuilder dataBuilder = new StringBuilder();
            StringBuilder headerBuilder = new StringBuilder();

            // Each entry pairs a channel with its values keyed by sample index 0..n-1; row i later
            // reads list position i, not the key.
            List<KeyValuePair<IAutotuningChannelResult, List<KeyValuePair<int, object>>>> resultsNonRegardingChannelTime = new List<KeyValuePair<IAutotuningChannelResult, List<KeyValuePair<int, object>>>>();

            var nfi = CultureInfo.InvariantCulture.NumberFormat;
            const string delim = ";";

            // Counts the header columns written so far, so the last one gets no trailing
            // delimiter.
            int raw = 0;

            // 1) extract raw data channels
            List<IAutotuningChannelResult> rawChannels = autotuningResult?.Channels?
                .Where(channel => (channel.ChannelType == AutotuningChannelType.Target || channel.ChannelType == AutotuningChannelType.Actual || channel.ChannelType == AutotuningChannelType.Monitor) &&
                                   channel.RawValues.Any()).ToList();

            // 2) move channel time channel to front
            IAutotuningChannelResult rawChannelTimeChannel = autotuningResult?.Channels?.FirstOrDefault(channel => channel.ChannelType == AutotuningChannelType.ChannelTime);

            // The ChannelTime channel becomes column 0 when present, even if it has no values,
            // because it skips the filter above.
            if (rawChannelTimeChannel != null)
            {
                rawChannels?.Insert(0, rawChannelTimeChannel);
            }

            // 3) build csv string: line by line
            if (rawChannels != null && rawChannels.Any())
            {
                foreach (var channel in rawChannels)
                {
                    // delimiter handling
                    string nextColumDelimiter = (++raw != rawChannels.Count) ? delim : string.Empty;

                    // add unit to channel name
                    string unit = string.Empty;
                    if (!string.IsNullOrWhiteSpace(channel.Unit))
                    {
                        // Quotes are doubled for CSV, e.g. a unit of mm" becomes the suffix
                        // [mm""].
                        unit = " [" + channel.Unit.Replace("\"", "\"\"") + "]"; // handle quotes correctly
                    }
                    // For example, channel Speed with unit rpm that is not the last column appends
                    // "Speed [rpm]"; to the header.
                    headerBuilder.Append("\"" + channel.Name.Replace("\"", "\"\"") + unit + "\"" + nextColumDelimiter); // handle quotes correctly

                    List<KeyValuePair<int, object>> tmpChannel = new List<KeyValuePair<int, object>>();
                    var channelRawValues = channel.RawValues.ToList();
                    for (int i = 0; i < channelRawValues.Count; i++) // add channel raw data to one channel
                    {
                        var channelValue = channelRawValues[i];
                        tmpChannel.Add(new KeyValuePair<int, object>(i, channelValue));
                    }
                    resultsNonRegardingChannelTime.Add(new KeyValuePair<IAutotuningChannelResult, List<KeyValuePair<int, object>>>(channel, tmpChannel)); // add one channel to measurement list
                }

                // The row count comes from the first column, the time channel when present. Each
                // other channel needs at least that many values, or the index throws. The unboxing
                // cast needs every value to be a boxed float.
                for (int i = 0; i < resultsNonRegardingChannelTime.First().Value.Count; i++)
                {
                    // The newline goes before each row, so it separates the header from the first
                    // row and leaves no trailing newline.
                    dataBuilder.AppendLine();
                    foreach (KeyValuePair<IAutotuningChannelResult, List<KeyValuePair<int, object>>> list in resultsNonRegardingChannelTime)
                    {
                        // Invariant culture keeps the decimal point as '.', e.g. 1.5f is written
                        // as "1.5";.
                        dataBuilder.Append("\"" + ((float)(list.Value[i].Value)).ToString(nfi) + "\"" + delim);
                    }
                    // Removes the ';' left after the row's last cell.
                    dataBuilder.Remove(dataBuilder.Length - 1, 1);
                }


            }

            // With no matching channels only an empty header is returned, giving an empty string.
            headerBuilder.Append(dataBuilder);
            return headerBuilder.ToString();
        }

        /// <summary>
        /// Builds CSV whose first column holds the time for each sample, followed by one column per
        /// computed channel.
        /// </summary>
        private static string ExportComputedValues(IAutotuningResult autotuningResult)
        {
            StringBuilder dataBuilder = new StringBuilder();
            StringBuilder headerBuilder = new StringBuilder();

            List<KeyValuePair<IAutotuningChannelResult, List<KeyValuePair<float, object>>>> results = new List<KeyValuePair<IAutotuningChannelResult, List<KeyValuePair<float, object>>>>();

            var nfi = CultureInfo.InvariantCulture.NumberFormat;
            const string delim = ";";

            // 1) add time channel to front
            IAutotuningChannelResult tmpChannelTimeChannel = autotuningResult?.Channels?.FirstOrDefault(x => x.ChannelType == AutotuningChannelType.ChannelTime);

            // Without a time channel the result is empty, even if computed channels exist.
            if (tmpChannelTimeChannel == null) return string.Empty;
            // The time header always gets brackets and a trailing ';'. A missing unit gives "Time
            // []";. With no computed channels the header ends in that ';'.
            headerBuilder.Append("\"" + tmpChannelTimeChannel.Name?.Replace("\"", "\"\"") + " " + "[" + tmpChannelTimeChannel.Unit?.Replace("\"", "\"\"") + "]\"" + delim); // handle quotes correctly


            // 2) get all other channels
            int computed = 0;
            // Keeps only ComputedAutotuningChannelResult instances with values, and leaves out the
            // time channel, which already has its column.
            List<IAutotuningChannelResult> computeChannels = autotuningResult?.Channels?
                .Where(channel => channel.RawValues.Any() && channel is ComputedAutotuningChannelResult && channel.ChannelType != AutotuningChannelType.ChannelTime)
                .ToList();


            // 3) build csv string: line by line
            if (computeChannels != null && computeChannels.Any())
            {
                foreach (IAutotuningChannelResult channel in computeChannels)
                {
                    // delimiter handling
                    string nextColumDelimiter = (++computed != computeChannels.Count) ? delim : string.Empty;

                    // add unit to channel name
                    string unit = String.Empty;
                    if (!string.IsNullOrWhiteSpace(channel.Unit))
                    {
                        unit = " [" + channel.Unit.Replace("\"", "\"\"") + "]"; // handle quotes correctly
                    }
                    headerBuilder.Append("\"" + channel.Name.Replace("\"", "\"\"") + unit + "\"" + nextColumDelimiter); // handle quotes correctly

                    List<KeyValuePair<float, object>> tmpChannel = new List<KeyValuePair<float, object>>();
                    var channelRawValues = channel.RawValues.ToList();
                    for (int i = 0; i < channelRawValues.Count; i++) // add channel raw data to one channel
                    {
                        var channelValue = channelRawValues[i];
                        // The time for sample i is read at the same index from the time channel.
                        // It must hold at least as many values as each computed channel, or this
                        // line throws.
                        float channelTime = tmpChannelTimeChannel.RawValues[i];
                        tmpChannel.Add(new KeyValuePair<float, object>(channelTime, channelValue));
                    }
                    results.Add(new KeyValuePair<IAutotuningChannelResult, List<KeyValuePair<float, object>>>(channel, tmpChannel)); // add one channel to measurement list
                }

                // Rows follow the first computed channel's count. Each row starts with that
                // channel's stored time, and every value is prefixed with ';', so no delimiter
                // needs to be removed.
                for (int i = 0; i < results.First().Value.Count; i++)
                {
                    dataBuilder.AppendLine();
                    dataBuilder.Append("\"" + results.First().Value[i].Key.ToString(nfi) + "\"");
                    foreach (var list in results)
                    {
                        dataBuilder.Append(delim + "\"" + ((float)(list.Value[i].Value)).ToString(nfi) + "\"");
                    }
                }
            }

            headerBuilder.Append(dataBuilder);
            return headerBuilder.ToString();
        }





        #region ICsvStringHandler implementation
        /// <summary>
        /// Version follows FileVersion, which CheckDataSetForCompatibility compares against.
        /// </summary>
        public string Version => FileVersion;
        /// <summary>
        /// FileName and ParseLineErrors have neither setter nor initializer, so they stay null.
        /// </summary>
        public string FileName { get; }
        public IEnumerable<string> ParseLineErrors { get; }


        #region new file handling IHandlerInfo, IFileHandler implementation

        /// <summary>
        /// File format version.
        /// 1.0 first release for trace data
        /// </summary>
        public const string FileVersion = "1.0";


        public string FileType => ConstFileType;
        public const string ConstFileType = "AutotuningData";
        public string ParsedPluginType => "Trace";
        /// <summary>
        /// Reports the version of the assembly currently executing, read at each access.
        /// </summary>
        public string ParsedPluginVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public bool CheckDataSetForCompatibility(IDataSet dataSet)
        {
            string downloadedProjectFile;
            // The whole stream is read as UTF-8, and the reader disposes the stream afterwards.
            using (StreamReader reader = new StreamReader(dataSet.CreateDataStream(), Encoding.UTF8))
            {
                downloadedProjectFile = reader.ReadToEnd();
            }

            string fileType = CsvFileVersionHandlerBase.GetTypeOf(downloadedProjectFile);
            string fileVersion = CsvFileVersionHandlerBase.GetVersionOf(downloadedProjectFile);
            // Type matches case-insensitively by lowercasing both sides, and the version must
            // equal "1.0" exactly. A null type gives false.
            return string.Equals(fileType?.ToLower(), FileType.ToLower(), StringComparison.Ordinal) && fileVersion == Version;
        }


        public string Content(object dataObject)
        {
            IAutotuningResult tmpAutotuningResult = dataObject as IAutotuningResult;
            // Any object that is not an IAutotuningResult becomes null, and the raw export then
            // returns an empty string.
            return SerialiseCreateCsv(tmpAutotuningResult);
        }

        public void AddContentTo(StringWriter sw, object dataObject)
        {
            // With a null writer the null-conditional call skips the Content call as well, so
            // nothing is serialised.
            sw?.Write(Content(dataObject));
        }



        /// <summary>
        /// The arguments are ignored, and every call returns InvalidCsvString.
        /// </summary>
        public CsvStringHandlerError ParseFileAndSetValues(IMessenger messenger, string fileContent, string name, string description)
        {
            // so far no datasets provided via csv
            return CsvStringHandlerError.InvalidCsvString;
        }
        #endregion
        #endregion ICsvStringHandler implementation
    }
}
