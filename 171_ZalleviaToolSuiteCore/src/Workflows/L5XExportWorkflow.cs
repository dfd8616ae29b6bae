/*
 * Exports suite components through the base export workflow using the RockwellL5X descriptor. This
 * class supplies the file-name correction message and the correction rule. The rule replaces runs
 * of non-word characters with "_", prefixes a leading digit with "_", collapses repeated
 * underscores, cuts the name to 40 characters and trims trailing underscores. For example, "3
 * Axis-Drive!" becomes "3_Axis_Drive_", then "_3_Axis_Drive_", and finally "_3_Axis_Drive".
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using System;
using System.Text.RegularExpressions;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class L5XExportWorkflow : ExportWorkflowBase
    {
        public L5XExportWorkflow(IProjectManager projectManager, IToolServiceLocator toolServiceLocator, SuiteComponent[] components, string filePath = null, string folder = null) 
            : base(projectManager, toolServiceLocator, components, SerializationDescriptor.RockwellL5X, filePath, folder)
        {
        }

        protected override string CorrectFileNameMessage
        {
            get { return Resources.SuiteCore_L5XExport_FilenameCorrection; }
        }

        protected override string CorrectFileName(string fileName)
        {
            // Each regex call uses this timeout; if a match runs longer,
            // RegexMatchTimeoutException propagates out of CorrectFileName.
            var timeout = TimeSpan.FromMilliseconds(300);
            // A null, empty or whitespace-only name becomes "Device". Otherwise the replacement
            // leaves at least one character, so indexing the first character below is valid.
            fileName = !string.IsNullOrWhiteSpace(fileName) ? Regex.Replace(fileName, @"[\W]+", "_", RegexOptions.None, timeout) : "Device";
            if (fileName[0] >= '0' && fileName[0] <= '9')
            {
                fileName = "_" + fileName;
            }

            // Collapsing is needed because "_" counts as a word character and survives the first
            // replacement, so "a__b" or "a_ b" would otherwise keep a double underscore.
            fileName = Regex.Replace(fileName, @"[_]+", "_", RegexOptions.None, timeout); 
            // Truncation can leave a trailing underscore, which the trim below removes, so the
            // result may be shorter than 40 characters. A name made only of symbols, such as
            // "!!!", becomes "_" and then an empty string.
            if (fileName.Length > 40)
            {
                fileName = fileName.Substring(0, 40);
            }

            fileName = fileName.TrimEnd('_');
            return fileName;
        }
    }
}
