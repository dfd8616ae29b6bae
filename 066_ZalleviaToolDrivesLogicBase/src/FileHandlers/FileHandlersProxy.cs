using Zallevia.Tool.Drives.LogicBase.FileHandlers;
using System;
using System.Collections.Generic;

#nullable enable
namespace Zallevia.Tool.Drives.LogicBase.FileHandlers
{
    /// <summary>
    /// Class, which contains result information from file parsing, which is saved to the data set.
    /// </summary>
    public class FileDataSetParsedResult
    {
        /// <summary>
        /// Stores the arguments without checking them, so a null or empty value reaches the
        /// properties unchanged.
        /// </summary>
        public FileDataSetParsedResult(Zallevia.ToolData.Contract.IDataSet dataSet, string plugInVersion, string plugInType, IEnumerable<string> errorLines)
        {
            DataSet = dataSet;
            PlugInVersion = plugInVersion;
            PlugInType = plugInType;
            // The sequence is kept as given rather than copied into a list, so a lazy query runs
            // again on each enumeration of ErrorLines.
            ErrorLines = errorLines;
        }

        /// <summary>
        /// Data set, which contains data parsed from file.
        /// </summary>
        public Zallevia.ToolData.Contract.IDataSet DataSet { get; }
        /// <summary>
        /// Version of file. This value can be null, but not empty.
        /// </summary>
        public string PlugInVersion { get; }
        /// <summary>
        /// The type of file.
        /// </summary>
        public string PlugInType { get; }
        /// <summary>
        /// List of errors during parsing the file.
        /// </summary>
        public IEnumerable<string> ErrorLines { get; }
    }

    /// <summary>
    /// Class, which contains result information from file parsing, which is saved as raw file.
    /// </summary>
    public class FileRawParsedResult
    {
        /// <summary>
        /// Holds only the one file passed in; the result has no way to carry more than one.
        /// </summary>
        public FileRawParsedResult(KeyValuePair<string, byte[]> file, string plugInVersion, string plugInType, IEnumerable<string> errorLines)
        {
            // The pair is copied, but its byte array is still the caller's array, so later writes
            // to it show through File.
            File = file;
            PlugInVersion = plugInVersion;
            PlugInType = plugInType;
            // Kept without copying, so it is enumerated anew each time ErrorLines is read.
            ErrorLines = errorLines;
        }

        /// <summary>
        /// Data set, where key define the name of file and value is the raw data of file.
        /// </summary>
        public KeyValuePair<string, byte[]> File { get; }
        /// <summary>
        /// Version of file. This value can be null, but not empty.
        /// </summary>
        public string PlugInVersion { get; }
        /// <summary>
        /// The type of file.
        /// </summary>
        public string PlugInType { get; }
        /// <summary>
        /// List of errors during parsing the file.
        /// </summary>
        public IEnumerable<string> ErrorLines { get; }
    }
}
