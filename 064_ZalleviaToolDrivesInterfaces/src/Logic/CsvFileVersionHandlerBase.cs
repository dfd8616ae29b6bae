using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolData.Contract;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Class to add versioning support for files
    /// </summary>
    public abstract class CsvFileVersionHandlerBase : ICsvStringHandler
    {
        /// <summary>
        /// The comment sign used in the files
        /// </summary>
        public const string CommentSign = "#";

        /// <summary>
        /// the marker for the comment line which contains the file version
        /// </summary>
        public const string VersionMarker = "Version";

        /// <summary>
        /// the marker for the comment line which contains the product-type
        /// </summary>
        public const string PluginTypeMarker = "PluginType";

        /// <summary>
        /// the marker for the comment line which contains the plugin-version
        /// </summary>
        public const string PluginVersionMarker = "PluginVer.";

        /// <summary>
        /// the marker for the comment line which contains the type
        /// </summary>
        public const string TypeMarker = "Type";

        /// <summary>
        /// the marker for the multiple comment lines
        /// </summary>
        public const char HeaderInfoSplit = ':';
        /// <summary>
        /// The default data extension for all the csv file exports
        /// </summary>
        public const string FileExtension = ".csv";
        /// <summary>
        /// The version of the export-file (should be updated with the file modifications)
        /// </summary>
        public abstract string Version { get; }

        /// <summary>
        /// The type of the current plugin
        /// </summary>
        public abstract string PluginType { get; }

        /// <summary>
        /// Returns the processed plugin type string
        /// </summary>
        public string ParsedPluginType { get; private set; }

        /// <summary>
        /// Returns the processed plugin version string
        /// </summary>
        public string ParsedPluginVersion { get; private set; }

        /// <summary>
        /// list of all needed headers like x_ontime_on
        /// </summary>
        public abstract string[] NeededHeaders { get; }

        /// <summary>
        /// Returns a enum describing the error itself in ParseAndSetValue/ParseFileAndSetValues, additionally <see cref="ResetParseLineErrors"/> has to be called to reset the List. <br/>Can return more than one entry!
        /// </summary>
        public abstract IEnumerable<string> ParseLineErrors { get; }
        

        /// <summary>
        /// Contains all the lines with the actual data 
        /// </summary>
        protected List<string> DataLines { get; private set; }

        /// <summary>
        /// returns the count of the current Headers
        /// </summary>
        public int NeededHeadersCount => NeededHeaders.Length;

        /// <summary>
        /// returns the default name for the export files.
        /// </summary>
        public abstract string FileName { get; }

        /// <summary>
        /// returns the splitter character for the file-content
        /// </summary>
        public abstract char Separator { get; }

        /// <summary>
        /// A dictionary of the current header name and column
        /// </summary>
        public Dictionary<string, int> HeaderDictionary { get; set; }
        /// <summary>
        /// Checks only if the name is the same, and that the version is correctly set.
        /// </summary>
        /// <param name="dataSet">contains the data which should be compared</param>
        /// <returns>true if version, plugin type and plugin version are correctly set, else false</returns>
        public bool CheckDataSetForCompatibility(IDataSet dataSet)
        {
            string fileContent;

            using (StreamReader streamReader = new StreamReader(dataSet.CreateDataStream(), Encoding.UTF8))
            {
                fileContent = streamReader.ReadToEnd();
            }

            var version = GetVersionOf(fileContent);

            // Both checks must hold: the identifier must match FileName ignoring case, and the
            // "#Version:" line must equal Version exactly. The plugin type is not checked here.
            return string.Equals(dataSet.Identifier.ToLower(), FileName.ToLower(), StringComparison.Ordinal) && version == Version;
        }

        /// <summary>
        /// Checks only if the name is the same, and that the version is correctly set.
        /// </summary>
        /// <param name="file">Key: Filename, Value: FileContent</param>
        /// <returns>true if version, plugin type and plugin version are correctly set, else false</returns>
        public bool CheckDataSetForCompatibility(KeyValuePair<string, byte[]> file)
        {
            string fileContent;

            using (Stream stream = new MemoryStream(file.Value))
            using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
            {
                fileContent = sr.ReadToEnd();
            }

            var version = GetVersionOf(fileContent);

            // Same rule as the IDataSet overload: the key is compared with FileName ignoring case,
            // and the version must match exactly.
            return string.Equals(file.Key.ToLower(), FileName.ToLower(), StringComparison.Ordinal) &&
                   version == Version;
        }

        /// <summary>
        /// Returns the content of the csv string
        /// </summary>
        /// <param name="dataObject">the data Object for the string generating</param>
        /// <returns>The CSV string</returns>
        public string Content(object dataObject)
        {
            using (StringWriter sw = new StringWriter())
            {
                AddContentTo(sw, dataObject);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Returns the version of the given file.
        /// </summary>
        /// <param name="fileContent">The complete file content as a string</param>
        /// <returns>Returns the file version of the given line or null if no version was found</returns>
        public static string GetVersionOf(string fileContent)
        {
            using (var stringContent = new StringReader(fileContent))
            {
                string line;
                while ((line = stringContent.ReadLine()) != null)
                {
                    if (line.Trim().StartsWith(CommentSign))
                    {
                        var trimmedString = line.Trim();
                        // Only the text after the last '#' on a line is used, so "## Version: 2"
                        // reads as " Version: 2" and splits into [" Version", " 2"].
                        var parts = line.Trim().Substring(trimmedString.LastIndexOf(CommentSign) + CommentSign.Length).Split(HeaderInfoSplit);

                        // The match is a case-insensitive Contains, so a key such as "PluginVer."
                        // never matches here, but any key holding "version" does. The first match
                        // wins.
                        if (parts.Length > 1 && parts[0].ToLower().Contains(VersionMarker.ToLower()))
                        {
                            return parts[1].Trim();
                        }
                    }
                }
            }

            // Returned when no comment line has both a version key and a ':' separator; callers
            // compare it with Version, so the check then fails.
            return null;
        }

        /// <summary>
        /// Returns the type of the given file.
        /// </summary>
        /// <param name="fileContent">The complete file content as a string</param>
        /// <returns>Returns the file type of the given line or null if no type was found</returns>
        public static string GetTypeOf(string fileContent)
        {
            using (var stringContent = new StringReader(fileContent))
            {
                string line;
                while ((line = stringContent.ReadLine()) != null)
                {
                    if (line.Trim().StartsWith(CommentSign))
                    {
                        var trimmedString = line.Trim();
                        var parts = line.Trim().Substring(trimmedString.LastIndexOf(CommentSign) + CommentSign.Length).Split(HeaderInfoSplit);

                        // Contains "type" also matches a "PluginType" line, so whichever of those
                        // comes first in the file is returned.
                        if (parts.Length > 1 && parts[0].ToLower().Contains(TypeMarker.ToLower()))
                        {
                            return parts[1].Trim();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds the format version and other meta data to the given StringWriter
        /// </summary>
        /// <param name="sw">The StringWriter where the basic version string should be appended</param>
        public virtual void AddContentTo(StringWriter sw, object dataObject)
        {
            // The lines are written in this order: version, plugin type, plugin version. The
            // Version line must come before the header row, or ParseFileAndSetValues returns
            // FileCorrupt.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}", CommentSign, VersionMarker, HeaderInfoSplit, Version));
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}", CommentSign, PluginTypeMarker, HeaderInfoSplit, PluginType));
            // Uses the version of the derived handler's assembly.
            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}", CommentSign, PluginVersionMarker, HeaderInfoSplit, GetType().Assembly.GetName().Version));
        }

        /// <summary>
        /// Parses the given string and sets the configuration dataObject.
        /// </summary>
        /// <param name="messenger">For sending information or error messages</param>
        /// <param name="fileContent">The complete file content as a string</param>
        /// <param name="name">the file name</param>
        /// <param name="description">the description of the file</param>
        /// <returns>Returns success if the given line was valid and the content was correctly set. Else an error is returned.</returns>
        public CsvStringHandlerError ParseFileAndSetValues(IMessenger messenger,string fileContent, string name, string description)
        {
            DataLines = new List<string>();
            fileContent = FileContentPreprocessing(fileContent);

            using (StringReader fileReader = new StringReader(fileContent))
            {
                string line;
                var headerFound = false;
                var versionChecked = false;
                while ((line = fileReader.ReadLine()) != null)
                {
                    if (line.Trim().StartsWith(CommentSign))
                    {
                        var trimmedString = line.Trim();
                        // The split is limited to 2 parts, so a value that contains ':' stays
                        // whole; for example "#Key:a:b" gives ["Key", "a:b"].
                        var parts = line.Trim().Substring(trimmedString.LastIndexOf(CommentSign) + CommentSign.Length).Split(new[] { HeaderInfoSplit }, 2);

                        if (parts.Length > 1)
                        {
                            // Key matching order matters: "PluginVer." contains "Ver" but not
                            // "Version", so it skips this branch. "PluginType" does not contain
                            // "Version".
                            if (parts[0].ToLower().Contains(VersionMarker.ToLower()))
                            {
                                string version = parts[1].Trim();
                                versionChecked = true;
                                // Parsing stops at the first mismatch. The file's header and data
                                // lines are then never read, and DataLines stays empty.
                                if (version != Version)
                                {
                                    return CsvStringHandlerError.VersionNotValid;
                                }
                            }
                            else if (parts[0].ToLower().Contains(PluginTypeMarker.ToLower()))
                            {
                                ParsedPluginType = parts[1].Trim();
                                if (PluginType != ParsedPluginType)
                                {
                                    return CsvStringHandlerError.PluginTypeNotValid;
                                }
                            }
                            else if (parts[0].ToLower().Contains(PluginVersionMarker.ToLower()))
                            {
                                ParsedPluginVersion = parts[1].Trim();
                            }
                            else
                            {
                                // Comment lines without ':' never reach this point and are dropped
                                // silently.
                                ParseAndProcessAdditionalCommentLine(parts[0], parts.Skip(1).FirstOrDefault());
                            }
                        }
                    }
                    else if (versionChecked && !headerFound)
                    {
                        headerFound = true;
                        if (!ParseHeader(line))
                        {
                            return CsvStringHandlerError.HeaderNotValid;
                        }
                    }
                    else if (versionChecked)
                    {
                        // Every later non-comment line is data, including blank lines; comments
                        // may still appear between data lines. A quoted cell that holds a line
                        // break goes on in the following lines.
                        string nextLine;
                        while (EndsInQuotedCell(line, Separator) && (nextLine = fileReader.ReadLine()) != null)
                        {
                            line += Environment.NewLine + nextLine;
                        }
                        DataLines.Add(line);
                    }
                    else
                    {
                        return CsvStringHandlerError.FileCorrupt;
                    }
                }
            }

            // This runs only on success, after the whole file is read, and the hooks are called in
            // this fixed order.
            DataLineBeforeParsing(DataLines.ToArray());
            ParseLinesAndSetValue(messenger,DataLines);
            return CsvStringHandlerError.None;
        }

        /// <summary>
        /// splits the line with a given separator. A cell that begins with a quote runs to its closing quote, keeps the
        /// separators and line breaks in between and reads a doubled quote as one, the form <see cref="QuoteCell"/> writes.
        /// </summary>
        protected static string[] SplitInParts(string line, char separator)
        {
            return line == null ? null : SplitCells(line, separator, out _);
        }

        /// <summary>
        /// Returns the text of one cell enclosed in quotes, with its quotes doubled, when it holds the separator or a line
        /// break or begins with a quote; any other text is returned unchanged.
        /// </summary>
        protected string QuoteCell(string text)
        {
            return text != null && (text.IndexOfAny(new[] { Separator, '\r', '\n' }) >= 0 || text.StartsWith("\""))
                ? "\"" + text.Replace("\"", "\"\"") + "\""
                : text;
        }

        private static bool EndsInQuotedCell(string line, char separator)
        {
            SplitCells(line, separator, out var inQuotedCell);
            return inQuotedCell;
        }

        private static string[] SplitCells(string line, char separator, out bool inQuotedCell)
        {
            var parts = new List<string>();
            var cell = new StringBuilder();
            var atCellStart = true;
            inQuotedCell = false;
            for (var i = 0; i < line.Length; i++)
            {
                if (inQuotedCell && line[i] == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    cell.Append('"');
                    i++;
                }
                else if (line[i] == '"' && (inQuotedCell || atCellStart))
                {
                    inQuotedCell = !inQuotedCell;
                }
                else if (line[i] == separator && !inQuotedCell)
                {
                    parts.Add(cell.ToString());
                    cell.Clear();
                    atCellStart = true;
                    continue;
                }
                else
                {
                    cell.Append(line[i]);
                }
                atCellStart = false;
            }
            parts.Add(cell.ToString());
            return parts.ToArray();
        }

        /// <summary>
        /// Maps each column name to its index. Returns false if any name in NeededHeaders is
        /// missing; extra columns are allowed.
        /// </summary>
        private bool ParseHeader(string line)
        {
            var parts = SplitInParts(line, Separator);
            var headerDictionary = new Dictionary<string, int>();

            for (int i = 0; i < parts.Length; i++)
            {
                // Dictionary.Add throws on a repeated column name, so a header with duplicate
                // columns raises an exception rather than returning false.
                headerDictionary.Add(parts[i], i);
            }

            foreach (var neededHeader in NeededHeaders)
            {
                if (!headerDictionary.ContainsKey(neededHeader))
                    return false;
            }

            // HeaderDictionary is replaced only when the header is valid, so a failed parse leaves
            // the previous mapping in place.
            HeaderDictionary = headerDictionary;
            return true;
        }


        /// <summary>
        /// Preprocesses the given file content before it is parsed
        /// </summary>
        /// <param name="fileContent">file content</param>
        protected abstract string FileContentPreprocessing(string fileContent);


        /// <summary>
        /// Can be used to process additional commentary lines.
        /// </summary>
        /// <param name="key">the key prefixed with '#'</param>
        /// <param name="value">the given value. If null, string.Empty or whitespace the value should be ignored.</param>
        protected abstract void ParseAndProcessAdditionalCommentLine(string key, string value);

        /// <summary>
        /// Will called before the Data lines will parsed. Can be used to prepared the data.
        /// </summary>
        protected abstract void DataLineBeforeParsing(string[] lines);


        /// <summary>
        /// Parses all data lines and assigns the values. The lines will processed together.
        /// </summary>
        protected abstract void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines);
    }
}
