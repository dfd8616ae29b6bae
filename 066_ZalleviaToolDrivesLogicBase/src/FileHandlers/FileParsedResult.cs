/*
 * Holds the outcome of parsing a file: the data set, the plug-in version and type, and any error
 * lines. Success is judged only by whether a data set was produced.
 */
using Zallevia.ToolData.Contract;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers
{
    public class FileParsedResult
    {
        public IDataSet DataSet { get; }
        public bool Parsed { get; }
        public string PlugInVersion { get; }
        public string PlugInType { get; }
        public IEnumerable<string> ErrorLines { get; }


        public FileParsedResult(IDataSet dataSet, string plugInVersion, string plugInType, IEnumerable<string> errorLines)
        {
            DataSet = dataSet;
            // Parsed is derived, not passed in, so a null dataSet means failure even when
            // errorLines is empty or null.
            Parsed = dataSet != null;
            PlugInVersion = plugInVersion;
            PlugInType = plugInType;
            ErrorLines = errorLines;
        }
    }
}
