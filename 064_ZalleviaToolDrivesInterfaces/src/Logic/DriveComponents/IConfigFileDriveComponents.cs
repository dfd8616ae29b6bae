/*
 * Describes drive components fed from a config file in two steps. AnalyseAndBufferConfigFileLines
 * reads lines using the given column and decimal separators into a buffer, and
 * ApplyBufferedLinesToDataModel then writes them to the data model.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IConfigFileDriveComponents : IDriveComponents
    {
        void AnalyseAndBufferConfigFileLines(
            IEnumerable<string> lines,
            char columnSeparator,
            char decimalSeparator);

        void ApplyBufferedLinesToDataModel();

        IEnumerable<IConfigFileLine> ConfigFileLines { get; }
        
        IEnumerable<KeyValuePair<string, string>> ErrorLines { get; }

        #region Events

        event EventHandler ConfigFileLinesChanged;
        event EventHandler ErrorLinesChanged;

        #endregion
    }
}
