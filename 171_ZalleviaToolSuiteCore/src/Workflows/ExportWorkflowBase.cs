/*
 * Runs an export as a workflow. PreExecuteAsync asks for a target file when exactly one component
 * is exported, or for a target folder otherwise, then starts the progress display and creates the
 * progress sink. MainExecuteAsync then calls ExportAsync and shows its summary. ExportAsync writes
 * one file per component through SerializeAsync, which looks up an IDataSerializer for each
 * component and reports success or failure through callbacks. _filePath and _folder are shared
 * across these steps, and in folder mode _filePath is rebuilt for every component. _exportFailed
 * is set by HandleErrorAsync and suppresses the final summary once an error dialog has been shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Subclasses choose the SerializationDescriptor and can override file naming, the single-file
    /// decision and the export loop itself.
    /// </summary>
    public abstract class ExportWorkflowBase : Workflow
    {
        private readonly IProjectManager _projectManager;
        private readonly SerializationDescriptor _serializationDescriptor;
        private readonly IToolServiceLocator _toolServiceLocator;
        private readonly SuiteComponent[] _components;
        /// <summary>
        /// Reset at the start of MainExecuteAsync and set only by HandleErrorAsync; it records that
        /// an error dialog was already shown during this run.
        /// </summary>
        private bool _exportFailed;
        /// <summary>
        /// May come from the constructor or from the save dialog, and in folder mode ExportAsync
        /// overwrites it with each component's path.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Null in single-file mode; PreExecuteAsync replaces it with the folder the user picked.
        /// </summary>
        private string _folder;
        /// <summary>
        /// Created at the end of PreExecuteAsync, so MainExecuteAsync must not run before it.
        /// </summary>
        private IProgress<SerializationProgress> _progress;

        protected ExportWorkflowBase(IProjectManager projectManager, IToolServiceLocator toolServiceLocator, SuiteComponent[] components, SerializationDescriptor serializationDescriptor, string filePath = null, string folder = null)
        {
            _projectManager = projectManager;
            _toolServiceLocator = toolServiceLocator;
            _components = components;
            _serializationDescriptor = serializationDescriptor;
            _filePath = filePath;
            _folder = folder;
        }

        protected string CompletedMessage { get; set; }
        protected SeverityLevel CompletedIcon { get; set; }

        /// <summary>
        /// Exactly one component leads to a save-file dialog; zero or several lead to a folder
        /// dialog.
        /// </summary>
        protected virtual bool SingleExportFile => _components.Length == 1;
        protected string FilePath => _filePath;
        protected string Folder => _folder;

        protected virtual string CorrectFileNameMessage => Resources.SuiteCore_Export_FilenameCorrection;
        /// <summary>
        /// Falls back to the "unnamed" resource text when there is no project manager, no current
        /// project or no name.
        /// </summary>
        protected string ProjectName => _projectManager?.CurrentProject?.Name ?? Resources.SuiteCore_Unnamed;
        /// <summary>
        /// Replaces every character that Path.GetInvalidFileNameChars lists with '_', so a project
        /// named "A:B" yields "A_B".
        /// </summary>
        protected string ProjectFileName => Path.GetInvalidFileNameChars()
            .Aggregate(ProjectName, (current, c) => current.Replace(c, '_'));

        /// <summary>
        /// Adapts serializer progress to a plain message callback and drops everything in
        /// SerializationProgress except Message.
        /// </summary>
        protected class SerializerProgress : IProgress<SerializationProgress>
        {
            private readonly Action<string> _updateMessage;

            public SerializerProgress(Action<string> updateMessage)
            {
                _updateMessage = updateMessage;
            }

            public void Report(SerializationProgress progress)
            {
                _updateMessage(progress.Message);
            }
        }

        /// <summary>
        /// Returns false, which stops the workflow, when the user cancels a dialog or no target was
        /// chosen. Otherwise it records the target and opens the progress display.
        /// </summary>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            var (extension, description) = _serializationDescriptor.GetExtensionAndDescription();
            string selectedFolder = null;
            string selectedFilePath = null;
            if (SingleExportFile)
            {
                var fileName = BuildFileName(_components[0].Name);
                var fileNameOk = false;
                // The loop repeats the save dialog whenever the user rejects a proposed name
                // correction with No.
                do
                {
                    var (filePath, result) = await MessageHandler.SelectFileToSaveAsync(Resources.SuiteCore_SaveAs, new FileFilter(description, new[] { extension }), extension,fileName);
                    selectedFilePath = filePath;
                    if (result == MessageOption.Cancel)
                    {
                        return false;
                    }
                    var baseDir = Path.GetDirectoryName(selectedFilePath) ?? ".\\";
                    var name = Path.GetFileNameWithoutExtension(selectedFilePath);
                    // Removes every dot, so "plan.v2.xml" gives the extension "xml". The extension
                    // is later appended again after a dot.
                    var ext = Path.GetExtension(selectedFilePath).Replace(".", string.Empty);
                    var correctedFileName = CorrectFileName(name);
                    if (name != correctedFileName)
                    {
                        var filenameConfirmation = await ConfirmFilenameCorrectionAsync(name + "." + ext, correctedFileName + "." + ext, description);
                        if (filenameConfirmation == MessageOption.Yes)
                        {
                            // Yes keeps the chosen folder and extension and swaps in the corrected
                            // base name.
                            selectedFilePath = Path.Combine(baseDir,correctedFileName + "." + ext);
                            fileNameOk = true;
                        }
                        if (filenameConfirmation == MessageOption.Cancel)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        fileNameOk = true;
                    }
                } while (!fileNameOk);

            }
            else
            {
                var (folder, result) = await MessageHandler.SelectFolderAsync(Resources.SuiteCore_SelectFolder, _folder);
                selectedFolder = folder;
                if (result == MessageOption.Cancel)
                {
                    return false;
                }
            }
            if (selectedFolder == null && selectedFilePath == null)
            {
                return false;
            }

            // A file path given to the constructor takes precedence over the file chosen in the
            // dialog.
            if (string.IsNullOrWhiteSpace(_filePath))
            {
                _filePath = selectedFilePath;
            }

            _folder = selectedFolder;

            await ProgressHandler.BeginProgressAsync(Resources.SuiteCore_ExportSingle,
                _filePath != null ? string.Format(Resources.SuiteCore_ExportFile, _filePath) : string.Format(Resources.SuiteCore_ExportFolder, _folder));
            // Each progress message is passed to the progress handler's UpdateProgressAsync with
            // null as its first argument, and the call is waited on with WaitEx before Report
            // returns.
            _progress =
                new SerializerProgress(m => ((IProgressUpdate)ProgressHandler).UpdateProgressAsync(null, m).WaitEx());

            return true;
        }

        private Task<MessageOption> ConfirmFilenameCorrectionAsync(string fileName, string correctedFileName, string caption)
        {
            // Regex.Unescape turns escape sequences in the formatted resource text, such as "\n",
            // into real characters. The dialog offers Yes, No and Cancel, with Yes as the default.
            return MessageHandler.ShowMessageAsync(Regex.Unescape(string.Format(CorrectFileNameMessage, fileName, correctedFileName)), caption + " Export", SeverityLevel.Question, MessageOptions.YesNoCancel, MessageOption.Yes);
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // Cleared here so that errors from an earlier run do not hide this run's summary.
            _exportFailed = false;
            await TaskContext.ToThreadPool();
            var ret = false;
            try
            {
                // Errors thrown by a serializer are caught inside SerializeAsync, so the catch
                // below sees only other failures, such as a file that cannot be created.
                ret = await ExportAsync(_components, _progress);

                if (ret)
                {
                    var messageOptions = new List<MessageOption> { MessageOption.Ok };
                    // In single-file mode the folder is the directory of _filePath; in folder mode
                    // it is the selected folder. The "open folder" button is offered only when
                    // that value is not blank.
                    var targetFolder = _filePath != null ? Path.GetDirectoryName(_filePath) : _folder;
                    var openFolderOption = new MessageOption(Resources.SuiteCore_OpenFolder, 100);
                    if (!string.IsNullOrWhiteSpace(targetFolder))
                    {
                        messageOptions.Add(openFolderOption);
                    }
                    // The base ExportAsync returns true even when components failed, so this flag
                    // is what keeps the summary from appearing after error dialogs.
                    if (_exportFailed == false)
                    {
                        var option = await MessageHandler.ShowMessageAsync(CompletedMessage, Resources.SuiteCore_ExportFinished, CompletedIcon, messageOptions, MessageOption.Ok);
                        if (option == openFolderOption)
                        {
                            // The folder path is passed to Process.Start, which opens it.
                            System.Diagnostics.Process.Start(targetFolder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await MessageHandler.ShowMessageAsync(ex.Message, string.Format(Resources.SuiteCore_ExceptionOccurred, ex.GetType().Name), SeverityLevel.Error);
            }
            return ret;
        }

        /// <summary>
        /// For each component it picks the target path, asks before overwriting in multi-component
        /// exports, creates the file and serializes into it. It then deletes the files of failed
        /// components and builds CompletedMessage and CompletedIcon for MainExecuteAsync.
        /// </summary>
        protected virtual async Task<bool> ExportAsync(SuiteComponent[] components, IProgress<SerializationProgress> progress)
        {
            var format = _serializationDescriptor.GetExtensionAndDescription();
            var completeMessageBuilder =
                new StringBuilder();
            var exportedItems =
                new List<Tuple<SuiteComponent, string>>();
            var notExportedItems =
                new List<Tuple<SuiteComponent, string>>();
            var multipleComponentsToExport = components.Length > 1;
            // The summary's first line names the target folder, taken from _folder or from the
            // directory of the single file path.
            completeMessageBuilder.Append(string.Format(Resources.SuiteCore_ExportFolder, _folder ?? Path.GetDirectoryName(_filePath))).Append('\n');
            foreach (var component in components)
            {
                if (_folder != null)
                {
                    _filePath = Path.Combine(_folder, BuildFileName(component.Name)) + "." + format.Item1;

                }

                // The overwrite question is asked only when more than one component is exported; a
                // single file was already confirmed in the save dialog.
                if (File.Exists(_filePath) & multipleComponentsToExport)
                {
                    if (await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_OverwriteExistingL5XFile, component.Name, Path.GetFileName(_filePath)), Resources.SuiteCore_OverwriteExistingL5XFileCaption, SeverityLevel.Question, MessageOptions.YesNo, MessageOption.Yes) == MessageOption.No)
                    {
                        // A component skipped here is added to neither list, so it does not appear
                        // in the summary.
                        continue;
                    }
                }
                // FileMode.Create truncates an existing file before serialization begins, so a
                // failed component can leave an empty or partial file behind.
                using (var fileStream = new FileStream(_filePath, FileMode.Create, FileAccess.Write))
                {
                    await UpdateProgressCaptionAsync(components, component);
                    // The callbacks read _filePath when they run, which is during this component's
                    // SerializeAsync, so each entry records the current component's path.
                    await SerializeAsync(component, fileStream, progress, 
                        c =>exportedItems.Add(new Tuple<SuiteComponent,string>(c, _filePath)), 
                        c => notExportedItems.Add(new Tuple<SuiteComponent, string>(c, _filePath)));
                }
            }

            await ProgressHandler.EndProgressAsync();
            // Removes the files of components whose serialization failed or had no serializer.
            foreach (var item in notExportedItems)
            {
                if (File.Exists(item.Item2))
                {
                    File.Delete(item.Item2);
                }
            }

            // Warning when at least one component failed, otherwise Success. Skipped components do
            // not affect the icon.
            var completeIcon = notExportedItems.Count == 0 ? SeverityLevel.Success : SeverityLevel.Warning;
            if (exportedItems.Count > 0)
            {
                completeMessageBuilder
                    .Append('\n')
                    .Append(exportedItems.Count == 1 ? Resources.SuiteCore_ExportedComponent : Resources.SuiteCore_ExportedComponents)
                    .Append('\n');
                foreach (var item in exportedItems)
                {
                    completeMessageBuilder
                        .Append(item.Item1.Name)
                        .Append(" (")
                        .Append(Path.GetFileName(item.Item2))
                        .Append(")\n");
                }
            }

            if (notExportedItems.Count > 0)
            {
                completeMessageBuilder
                    .Append('\n')
                    .Append(notExportedItems.Count == 1 ? Resources.SuiteCore_NotExportedComponent : Resources.SuiteCore_NotExportedComponents)
                    .Append('\n');
                foreach (var item in notExportedItems)
                {
                    completeMessageBuilder.Append(item.Item1.Name).Append("\n");
                }
            }

            CompletedMessage = completeMessageBuilder.ToString();
            CompletedIcon = completeIcon;
            // Always true when the loop completes; failures are reported through the summary, the
            // icon and _exportFailed instead.
            return true;
        }

        /// <summary>
        /// Sanitizes the component name the same way as the project name, then passes the combined
        /// name through CorrectFileName.
        /// </summary>
        protected virtual string BuildFileName(string componentName)
        {
            return CorrectFileName(ProjectFileName + "." + Path.GetInvalidFileNameChars()
                                       .Aggregate(componentName, (current, c) => current.Replace(c, '_')));
        }

        /// <summary>
        /// Removes/replaces invalid characters in a file name
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <returns>The corrected file name</returns>
        protected virtual string CorrectFileName(string fileName)
        {
            // The base version returns the name unchanged, so the correction prompt in
            // PreExecuteAsync appears only when a subclass overrides this.
            return fileName;
        }

        /// <summary>
        /// Exactly one of the two callbacks is invoked for each component, unless HandleErrorAsync
        /// itself throws.
        /// </summary>
        protected virtual async Task SerializeAsync(SuiteComponent component, Stream fileStream, IProgress<SerializationProgress> progress, Action<SuiteComponent> exported = null, Action<SuiteComponent> notExported = null)
        {
            // The serializer is looked up by component Id; a null result means the component
            // cannot be exported.
            var s = await _toolServiceLocator.GetServiceAsync<IDataSerializer>(component.Id);
            if (s != null)
            {
                try
                {
                    await s.SerializeAsync(fileStream, _serializationDescriptor, progress);
                    exported?.Invoke(component);
                }
                catch (Exception ex)
                {
                    await HandleErrorAsync(ex.Message, string.Format(Resources.SuiteCore_ExceptionOccurred, ex.GetType().Name));
                    notExported?.Invoke(component);
                }
            }
            else
            {
                await HandleErrorAsync(string.Format(Resources.SuiteCore_ExportSkipped, component.Name), Resources.SuiteCore_ExportHandlerNotFound);
                notExported?.Invoke(component);
            }
        }

        /// <summary>
        /// Sets _exportFailed before showing the dialog, which is why MainExecuteAsync later skips
        /// the summary.
        /// </summary>
        private Task HandleErrorAsync(string message, string caption)
        {
            _exportFailed = true;
            return MessageHandler.ShowMessageAsync(message, caption, SeverityLevel.Error);
        }

        protected Task UpdateProgressCaptionAsync(SuiteComponent[] components, SuiteComponent currentComponent)
        {
            // Sets the same single-export caption before every component, so the caption never
            // names the current component.
            return ((IProgressUpdate)ProgressHandler).UpdateProgressAsync(Resources.SuiteCore_ExportSingle);
        }
    }
}
