/*
 * Exports the selected components for the base export flow. Each component is serialized into a
 * file, either the single given path or one file per component inside a folder. Success and
 * failure callbacks fill two lists. Those lists then build the completion text and choose its
 * icon: the folder, each exported name with its file, and each failed name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ComponentData.Serialization;
using Zallevia.ToolSuite.Properties;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.DialogService;


namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
    /// <inheritdoc />
    /// <summary>
    /// The view model to manages the Component wizard export page.
    /// </summary>
    public class ComponentExportViewModel : ExportViewModelBase
    {
        public ComponentExportViewModel(
            string info, 
            SerializationDescriptor serializationDescriptor, 
            SystemInstances systemInstances, 
            BackstageViewModel backstageViewModel
            ) : base(info, serializationDescriptor, systemInstances, backstageViewModel)
        {
            
        }

        /// <inheritdoc />
        protected override bool SingleExportFile => SelectedComponents.Select(vm => vm.Component).Count() == 1;

        /// <inheritdoc />
        protected override async Task<(string completeMessage, DialogIcon icon)> ExecuteExportAsync(
            SuiteComponent[] components, 
            string filePath, 
            string folder,
            ProgressDialogViewModel progressViewModel,
            SerializerProgress progress = null
            )
        {
            // format.file is the extension appended to the per-component file names below.
            var format = GetExtensionAndDescription(SerializationDescriptor);
            var completeMessageBuilder = new StringBuilder();
            var exportedItems = new List<(SuiteComponent component, string file)>();
            var notExportedItems = new List<(SuiteComponent component, string file)>();
                
            // if the filePath represents a folder
            completeMessageBuilder.Append(string.Format(
                Resources.Suite_ExportFolder,
                folder ?? Path.GetDirectoryName(filePath))
            ).Append('\n');

            // Serialize each component into the stream
            foreach (var component in components)
            {
                // With a folder, filePath is rebuilt for each component from the folder, the built
                // name and the extension; without one, the passed filePath is used as is.
                if (folder != null)
                {
                    filePath = Path.Combine(folder, BuildFileName(component.Name)) + "." + format.file;                        
                }
                // FileMode.Create creates or truncates the file before writing, and the using
                // closes the stream only after the awaited serialization finishes.
                using (Stream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    UpdateProgressCaption(progressViewModel, components, component);
                    // The lambdas capture the filePath variable, not its value, so each records
                    // whatever filePath holds at the moment the callback runs.
                    await SerializeAsync(component, stream, progress,
                        c => exportedItems.Add((c, filePath)),
                        c => notExportedItems.Add((c, filePath)));
                }
            }

            // A single failed component turns the whole summary into a warning.
            var completeMessageIcon = notExportedItems.Count == 0 
                ? DialogIcon.Information 
                : DialogIcon.Warning;

            // Add exported items information
            if (exportedItems.Count > 0)
            {
                // The heading is singular or plural by count, e.g. exactly one exported item uses
                // Suite_ExportedComponent.
                completeMessageBuilder.Append('\n').Append(exportedItems.Count == 1
                        ? Resources.Suite_ExportedComponent
                        : Resources.Suite_ExportedComponents)
                    .Append('\n');

                foreach (var exportedItem in exportedItems)
                {
                    // Each entry is the component name followed by the bare file name in
                    // parentheses, without the folder.
                    completeMessageBuilder
                        .Append(exportedItem.component.Name)
                        .Append(" (")
                        .Append(Path.GetFileName(exportedItem.file))
                        .Append(")\n");
                }
            }
            // Add not exported items information
            if (notExportedItems.Count > 0)
            {
                completeMessageBuilder.Append('\n').Append(notExportedItems.Count == 1
                        ? Resources.Suite_NotExportedComponent
                        : Resources.Suite_NotExportedComponents)
                    .Append('\n');

                foreach (var notExportedItem in notExportedItems)
                {
                    // Failed entries list only the component name, with no file.
                    completeMessageBuilder
                        .Append(notExportedItem.component.Name)
                        .Append("\n");
                }
            }

            // The message always begins with the folder line, even when nothing was exported.
            return (completeMessageBuilder.ToString(), completeMessageIcon);
        }
    }
}
