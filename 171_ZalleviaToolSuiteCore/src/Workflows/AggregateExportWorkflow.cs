/*
 * Writes all the given components into one shared file and then reports which ones succeeded.
 * ExportAsync opens FilePath once and passes the same stream to SerializeAsync for each component
 * in turn. The success and failure callbacks sort each component into an exported list or a
 * not-exported list. After the file is closed, it ends progress and builds CompletedMessage and
 * CompletedIcon from those two lists.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class AggregateExportWorkflow : ExportWorkflowBase
    {
        #region Constructor
        /// <summary>
        /// Constructor. See base class for parameters.
        /// </summary>
        public AggregateExportWorkflow(IProjectManager projectManager, IToolServiceLocator toolServiceLocator, SuiteComponent[] components, SerializationDescriptor serializationDescriptor, string filePath = null)
            : base(projectManager, toolServiceLocator, components, serializationDescriptor, filePath)
        {
        }
        #endregion Constructor

        /// <summary>
        /// Always true, because this workflow writes every component to the single FilePath rather
        /// than one file per component.
        /// </summary>
        protected override bool SingleExportFile => true;

        /// <summary>
        /// Returns true even when some components fail to serialize, since failures only change the
        /// message text and set the icon to Warning. FileMode.Create truncates any existing file at
        /// FilePath.
        /// </summary>
        protected override async Task<bool> ExportAsync(SuiteComponent[] components, IProgress<SerializationProgress> progress)
        {
            StringBuilder exportMessageBuilder = new StringBuilder();

            List<SuiteComponent> exportedComponents = new List<SuiteComponent>();
            List<SuiteComponent> notExportedComponents = new List<SuiteComponent>();

            // The message always starts with a header naming the target file, whether or not any
            // component succeeds.
            exportMessageBuilder.Append(string.Format(Resources.SuiteCore_ExportFile, FilePath)).Append('\n');

            // create file
            using (FileStream fileStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
            {
                // Components are serialized in array order into the one open stream, and each one
                // is awaited before the next starts, so their data lies in the file one after
                // another.
                foreach (SuiteComponent component in components)
                {
                    // update progress caption
                    await UpdateProgressCaptionAsync(components, component);

                    // serialize data
                    await SerializeAsync(component, fileStream, progress, 
                        c => { exportedComponents.Add(c);},
                        c => { notExportedComponents.Add(c); });
                }
            }

            // Runs after the using block, so progress ends only once the file stream has been
            // closed.
            await ProgressHandler.EndProgressAsync();

            // messages
            SeverityLevel icon = notExportedComponents.Count == 0 ? SeverityLevel.Success : SeverityLevel.Warning;

            if(exportedComponents.Count>0)
            {
                // Exactly one component gets the singular heading and more than one gets the
                // plural; each name then goes on its own line.
                exportMessageBuilder.Append('\n').Append(exportedComponents.Count == 1 ? Resources.SuiteCore_ExportedComponent : Resources.SuiteCore_ExportedComponents).Append('\n');
                foreach (SuiteComponent c in exportedComponents)
                {
                    exportMessageBuilder.Append(c.Name).Append("\n");
                }
            }

            if(notExportedComponents.Count>0)
            {
                // Uses the same layout as the exported list, for the components whose
                // serialization reported failure.
                exportMessageBuilder.Append('\n').Append(notExportedComponents.Count == 1 ? Resources.SuiteCore_NotExportedComponent : Resources.SuiteCore_NotExportedComponents).Append('\n');
                foreach (SuiteComponent c in notExportedComponents)
                {
                    exportMessageBuilder.Append(c.Name).Append("\n");
                }
            }

            CompletedMessage = exportMessageBuilder.ToString();
            CompletedIcon = icon;

            return true;
        }

        /// <summary>
        /// Ignores the component name: every component maps to the project file name, or to an
        /// empty name when ProjectFileName is null, after passing through CorrectFileName.
        /// </summary>
        protected override string BuildFileName(string componentName)
        {
            return CorrectFileName((ProjectFileName ?? ""));
        }
    }
}
