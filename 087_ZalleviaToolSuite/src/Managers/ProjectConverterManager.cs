/*
 * Converts a project in the older document format into a new project folder and then rebuilds its
 * EtherCAT wiring from the PLC project. ConversionDialogProcedureAsync asks the user to confirm
 * and then loops over a save dialog until a usable target exists. PrepareFolderStructure copies
 * the old folder there and rewrites the project document, after which the external
 * ProjectConverter.exe runs on the copy. Its exit code decides what happens on the next project
 * load: code 0 forces a save, code 1 runs PostProjectConvert through CustomProjectLoadDelegate,
 * and any other code discards the copy. PostProjectConvert uses _cpxMappingCache,
 * _versionConflictItems and _targetDirectory, which earlier steps of the same conversion fill.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Zallevia.Common.Commandline;
using Zallevia.CoDeSys.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.DialogService;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.Tool.ToolToToolContractAgreements.EtherCat;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

using Newtonsoft.Json;
using ToolSuiteProject = Zallevia.ToolSuite.Core.ProjectManagement.ToolSuiteProject;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.Managers
{
    /// <summary>
    /// Per-conversion state lives in instance fields that later load callbacks read, so a second
    /// conversion started before the first project load finishes overwrites _targetDirectory and
    /// the caches.
    /// </summary>
    public class ProjectConverterManager : IProjectConverterManager
    {
        private static readonly Log _log = new Log(typeof(ProjectConverterManager));
        private readonly SystemInstances _systemInstances;

        private const string FileFormat = ".fsp";

        /// <summary>
        /// Null until Helper is first read; Helper then resolves it once and reuses it.
        /// </summary>
        private ICdsNameHelper _helper;
        /// <summary>
        /// Set once a target folder has been prepared. OnToolSuiteProjectLoadedAsync reads it and
        /// clears it when it discards a failed conversion and deletes that folder.
        /// </summary>
        private string _targetDirectory;
        /// <summary>
        /// Save-dialog filter in the usual "display text|pattern" form, limiting the choice to .fsp
        /// files.
        /// </summary>
        private const string ProjectFileFilter = "Automation Suite|*.fsp";
        private readonly IProjectManager _projectManager;

        /// <summary>
        /// ProjectManager is read once here, so this instance keeps that reference for its whole
        /// life.
        /// </summary>
        public ProjectConverterManager(SystemInstances systemInstances)
        {
            this._systemInstances = systemInstances;
            this._projectManager = this._systemInstances.ProjectManager;
        }

        #region Properties
        /// <summary>
        /// Resolved on first access from the generic instance returned by CodesysManager, so
        /// constructing the manager never touches CodesysManager. The name helper turns component
        /// names into PLC device names for matching.
        /// </summary>
        public ICdsNameHelper Helper
        {
            get
            {
                if (this._helper == null)
                {
                    IGenericCoDeSys gcds = this._systemInstances.CodesysManager.GetGenericCoDeSys();
                    this._helper = gcds.GetInstance<ICdsNameHelper>();
                }

                return this._helper;
            }
        }
        #endregion Properties

        /// <summary>
        /// Asks before replacing an existing target. Cancel returns false, which makes the caller's
        /// loop reopen the save dialog. OK recursively deletes targetDirectory and then copies the
        /// project into it again. Exceptions from the delete or the copy reach the caller's catch
        /// blocks.
        /// </summary>
        private async Task<bool> OverwriteProcedure(string oldFileName, string targetDirectory, Uri initialUri, string targetPath)
        {
            _log.Info("Show overwrite dialog");
            var message = string.Format(Properties.Resources.Suite_ProjectFileAlreadyExistsMessage, oldFileName, targetDirectory);
            if (await this._systemInstances.DialogService.ShowMessageDialogAsync(
                    message,
                    Properties.Resources.Suite_ProjectFileAlreadyExistsMessageCaption,
                    DialogIcon.Question,
                    DialogButtons.OkCancel) != (int)DialogResult.Ok)
            {
                return false;
            }

            // A null directory throws InvalidOperationException, which the caller's general catch
            // turns into the generic conversion-failed dialog.
            this.RemoveDirectory(new Uri(targetDirectory ?? throw new InvalidOperationException()));
            return PrepareFolderStructure(initialUri.LocalPath, targetPath);
        }

        /// <summary>
        /// Returns the Uri of the converted project file, or null when the user cancels any dialog
        /// or any step fails. Non-null results also leave a hook on ProjectManager that completes
        /// the conversion when that file is loaded.
        /// </summary>
        public async Task<Uri> ConversionDialogProcedureAsync(Uri initialUri)
        {
            var oldFileName = Path.GetFileNameWithoutExtension(initialUri.LocalPath);

            var convertMessage = string.Format(Properties.Resources.Suite_ConversionRequiredText, oldFileName);
            {
                _log.Info("Show conversion dialog");
                if (await this._systemInstances.DialogService.ShowMessageDialogAsync(
                    convertMessage,
                    Properties.Resources.Suite_ConversionRequiredCaption,
                    DialogIcon.Information,
                    DialogButtons.OkCancel) != (int)DialogResult.Ok)
                {
                    return null;
                }
            }

            // Two GetDirectoryName calls give the parent of the project's own folder, because the
            // new project gets a sibling folder. Example: C:\Projects\Plant\Plant.fsp opens the
            // dialog in C:\Projects. Unescaping turns %20 back into spaces.
            var initialDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Uri.UnescapeDataString(initialUri.AbsolutePath)));
            // Example: an old project Plant proposes Plant_v2, which the dialog completes to
            // Plant_v2.fsp because AddExtension is set.
            var fileName = oldFileName + "_v2"; // proposed filename

            bool isValidFilePath = false;

            var fileDialogViewModel = new FileDialogViewModel
            {
                InitialDirectory = initialDirectory,
                AddExtension = true,
                Filter = ProjectFileFilter,
                Title = Core.Properties.Resources.SuiteCore_SaveAs,
                CheckFileExists = false,
                FileName = fileName,
                OverwritePrompt = false
            };
            fileDialogViewModel.OverwritePrompt = false;

            DialogResult saveAsResult = default;
            string targetPath;
            string targetDirectory;

            // loop until valid target path has been selected or dialog has benn canceled
            do
            {
                // If showing the dialog throws, it is retried once from the root of the drive that
                // holds the executing assembly. A second exception is not caught and leaves the
                // method.
                try
                {
                    _log.Info("Open save as dialog");
                    saveAsResult = await this._systemInstances.DialogService.ShowSaveFileDialogAsync(fileDialogViewModel);
                }
                catch (Exception exc)
                {
                    _log.Error($"ShowSaveFileDialogAsync Exception: {exc}");

                    var currentDrive = Directory.GetDirectoryRoot(Assembly.GetExecutingAssembly().Location);
                    fileDialogViewModel.InitialDirectory = currentDrive;
                    saveAsResult = await this._systemInstances.DialogService.ShowSaveFileDialogAsync(fileDialogViewModel);
                }

                // Cancel or any non-Ok result ends the whole conversion, not just this attempt.
                if (saveAsResult != DialogResult.Ok)
                {
                    return null;
                }

                // Each converted project gets its own folder named after the chosen file. Example:
                // choosing D:\Out\Plant_v2.fsp gives targetDirectory D:\Out\Plant_v2 and
                // targetPath D:\Out\Plant_v2\Plant_v2.fsp.
                var selectedPath = fileDialogViewModel.FileName;
                var targetDir = Path.GetDirectoryName(selectedPath);
                var targetName = Path.GetFileNameWithoutExtension(fileDialogViewModel.FileName);
                targetDirectory = Path.Combine(targetDir ?? throw new InvalidOperationException(), targetName);
                targetPath = Path.Combine(targetDirectory, Path.GetFileName(fileDialogViewModel.FileName));

                var fileAccess = new WindowsFileAccess();
                // Three cases follow: the chosen file already exists, only the derived folder
                // exists, or neither exists. Only the last one copies without asking.
                if (System.IO.File.Exists(selectedPath))
                {
                    // existing file selected
                    _log.Info($"File exists already {selectedPath}");
                    var initialDirectoryName = Path.GetDirectoryName(initialUri.LocalPath);

                    // "Save as" is always from a path above the initial path
                    if (Uri.Compare(initialUri, new Uri(selectedPath), UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Selecting the original project file itself is refused, and the loop
                        // reopens the dialog. The comparison unescapes the URIs and ignores case.
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                    Properties.Resources.Suite_ConversionOverwriteProjectForbiddenText,
                                    Properties.Resources.Suite_InvalidTargetPath,
                                    DialogIcon.Warning,
                                    DialogButtons.Ok);
                        continue;
                    }
                    else if (initialDirectoryName.StartsWith(targetDir))
                    {
                        // Also refused when the original project's folder lies under the chosen
                        // file's folder, because the overwrite step would recursively delete it.
                        // Example: original C:\P\Plant\Plant.fsp and chosen C:\P\x.fsp give
                        // targetDir C:\P, a prefix of C:\P\Plant.
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                    Properties.Resources.Suite_ConversionOverwriteProjectForbiddenText,
                                    Properties.Resources.Suite_InvalidTargetPath,
                                    DialogIcon.Warning,
                                    DialogButtons.Ok);
                        continue;
                    }

                    // For an existing file no subfolder is derived. The file's own folder becomes
                    // the target and is deleted and refilled on confirmation.
                    targetPath = selectedPath;
                    targetDirectory = Path.GetDirectoryName(targetPath);
                    try
                    {
                        isValidFilePath = await this.OverwriteProcedure(oldFileName, targetDirectory, initialUri, targetPath);
                    }
                    catch (IOException ioe)
                    {
                        // An IOException shows its own message text, and any other exception shows
                        // the formatted failure text with the project name and target folder. Both
                        // end the conversion with null rather than looping.
                        _log.Error($"RemoveDirectory or PrepareFolderStructure failed, IOException: {ioe}");
                        var message = ioe.Message;
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                                    message,
                                                    Properties.Resources.Suite_ConversionFailedCaption,
                                                    DialogIcon.Warning,
                                                    DialogButtons.Ok);
                        return null;
                    }
                    catch (Exception exc)
                    {
                        _log.Error($"RemoveDirectory or PrepareFolderStructure failed, Exception: {exc}");
                        var message = string.Format(Properties.Resources.Suite_ConversionFailedText, oldFileName, targetDirectory);
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                                    message,
                                                    Properties.Resources.Suite_ConversionFailedCaption,
                                                    DialogIcon.Warning,
                                                    DialogButtons.Ok);
                        return null;
                    }
                }
                else if (fileAccess.DirectoryExists(new Uri(targetDirectory)))
                {
                    _log.Info($"Directory exists already {targetDirectory}");

                    // if project could not be converted into existing directory allow to delete directory on overwrite
                    if (Uri.Compare(new Uri(Path.GetDirectoryName(initialUri.LocalPath) ?? throw new InvalidOperationException()), new Uri(targetDirectory), UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.InvariantCultureIgnoreCase) == 0
                        || (Path.GetDirectoryName(initialUri.LocalPath) + Path.DirectorySeparatorChar).StartsWith(targetDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Refused when the existing folder is the original's folder or one of its
                        // ancestors. A separator is appended to both sides first, so C:\P\Plan is
                        // not taken as an ancestor of C:\P\Plant, while C:\P matches C:\P\Plant\.
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                    Properties.Resources.Suite_ConversionOverwriteProjectForbiddenText,
                                    Properties.Resources.Suite_InvalidTargetPath,
                                    DialogIcon.Warning,
                                    DialogButtons.Ok);
                        continue;
                    }

                    try
                    {
                        // Same confirmation, delete and copy sequence as in the existing-file
                        // case, but targetPath stays inside the derived folder.
                        isValidFilePath = await this.OverwriteProcedure(oldFileName, targetDirectory, initialUri, targetPath);
                    }
                    catch (IOException ioe)
                    {
                        _log.Error($"RemoveDirectory or PrepareFolderStructure failed, IOException: {ioe}");
                        var message = ioe.Message;
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                                    message,
                                                    Properties.Resources.Suite_ConversionFailedCaption,
                                                    DialogIcon.Warning,
                                                    DialogButtons.Ok);
                        return null;
                    }
                    catch (Exception exc)
                    {
                        _log.Error($"RemoveDirectory or PrepareFolderStructure failed, Exception: {exc}");
                        var message = string.Format(Properties.Resources.Suite_ConversionFailedText, oldFileName, targetDirectory);
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                                    message,
                                                    Properties.Resources.Suite_ConversionFailedCaption,
                                                    DialogIcon.Warning,
                                                    DialogButtons.Ok);
                        return null;
                    }

                }
                else
                {
                    // Neither the file nor the folder exists, so the copy starts without any
                    // confirmation.
                    _log.Info($"Creating new directory {targetPath}");
                    try
                    {
                        // False, returned after a too-long path, leaves isValidFilePath unset so
                        // the loop shows the save dialog again.
                        isValidFilePath = PrepareFolderStructure(initialUri.LocalPath, targetPath);
                    }
                    catch (Exception exc)
                    {
                        _log.Error($"PrepareFolderStructure failed: {exc}");
                        var message = exc.Message;
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                                    message,
                                                    Properties.Resources.Suite_ConversionFailedCaption,
                                                    DialogIcon.Warning,
                                                    DialogButtons.Ok);
                        return null;
                    }
                }
            }
            while (!isValidFilePath);

            // Stored so that OnToolSuiteProjectLoadedAsync can delete this folder if the follow-up
            // steps fail.
            this._targetDirectory = targetDirectory;

            {
                // The converter works on the copied Resources\ToolSuiteProject folder inside the
                // new target, never on the original. The quotes keep a path with spaces as one
                // argument.
                var folderToConvert = Path.Combine(targetDirectory, "Resources", "ToolSuiteProject");
                _log.Info($"Starting ProjectConverter on {folderToConvert}");
                var converter = FluentProcess.Create()
                                             .WithFileName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProjectConverter.exe"))
                                             .WithArgument("\"" + folderToConvert + "\"")
                                             .HideConsole();

                var progressDialog = new ProgressDialogViewModel
                {
                    Caption = Core.Properties.Resources.SuiteCore_PleaseWait,
                    Message = Properties.Resources.Suite_ConvertingProject,
                };
                // The external process runs on the thread pool while the progress dialog is shown.
                // The dialog is closed right after the process returns its exit code.
                await this._systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
                var status = await Task.Run(() => converter.Start());

                _log.Info($"Converter exit code: {status}");
                progressDialog.FireCompleted();
                // Exit code 0 registers a one-shot save on the next project load. Exit code 1
                // routes the next load through PostProjectConvert. Any other code, for example 2,
                // falls through to the failure dialog, deletes the new folder and returns null.
                if (!status.Equals(0))
                {
                    if (status.Equals(1))
                    {
                        // PostProjectConvert clears this delegate as its first step, so it runs
                        // for one load only.
                        this._projectManager.CustomProjectLoadDelegate = (oldProject, newProject) => this.PostProjectConvert(oldProject, newProject);
                        return new Uri(targetPath);
                    }
                }
                else
                {
                    // The handler unregisters itself after its first call.
                    this._projectManager.ProjectLoaded.AddHandler(this.ProjectControllerOnProjectLoadedAsync);
                    return new Uri(targetPath);
                }

                var conversionFailedMessage = string.Format(Properties.Resources.Suite_ConversionFailedText, oldFileName);
                _log.Error(conversionFailedMessage);
                await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                                conversionFailedMessage,
                                                Properties.Resources.Suite_ConversionFailedCaption,
                                                DialogIcon.Warning,
                                                DialogButtons.Ok);

                // Deletes the whole target folder, including the copy made by
                // PrepareFolderStructure.
                this.RemoveDirectory(new Uri(targetDirectory));

                return null;
            }
        }

        /// <summary>
        /// Recursive delete that does nothing when the folder is absent. Exceptions thrown by
        /// DeleteDirectory go to the caller.
        /// </summary>
        private void RemoveDirectory(Uri location)
        {
            _log.Info($"Entering RemoveDirectory {location}");
            var fileAccess = new WindowsFileAccess();
            if (fileAccess.DirectoryExists(location))
            {
                fileAccess.DeleteDirectory(location, true);
            }
        }

        /// <summary>
        /// One-shot handler for exit code 0: it starts a forced save of the loaded project and
        /// removes itself, so later project loads are unaffected.
        /// </summary>
        private Task ProjectControllerOnProjectLoadedAsync(object sender, bool newProject)
        {
            this.ForceSaveProject();
            this._projectManager.ProjectLoaded.RemoveHandler(this.ProjectControllerOnProjectLoadedAsync);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Sets IsDirty before saving so the current project is written even if nothing changed.
        /// The task is started but not awaited, so callers go on before the save completes.
        /// </summary>
        private void ForceSaveProject() => Task.Run(async () =>
        {
            this._projectManager.CurrentProject.IsDirty = true;
            await this._projectManager.SaveCurrentProjectAsync();
        });

        /// <summary>
        /// Cleanup handler registered after a failed PostProjectConvert. It unregisters itself and
        /// takes _targetDirectory and clears it. It then moves off the calling thread, replaces the
        /// loaded project with a new empty one and deletes the converted folder.
        /// </summary>
        private async Task OnToolSuiteProjectLoadedAsync(object sender, bool newProject)
        {
            this._projectManager.ProjectLoaded.RemoveHandler(this.OnToolSuiteProjectLoadedAsync);
            var targetDir = this._targetDirectory;
            this._targetDirectory = string.Empty;
            // Everything after this line runs on a thread-pool thread, not the thread that raised
            // ProjectLoaded.
            await TaskContext.ToThreadPool();
            this._projectManager.CreateNewCurrentProject();
            this.RemoveDirectory(new Uri(targetDir));
        }

        /// <summary>
        /// CreateSuiteComponent fills this when it has to use a different device version. The end
        /// of PostProjectConvert lists the entries in a dialog and clears them.
        /// </summary>
        readonly List<String> _versionConflictItems = new List<String>();
        /// <summary>
        /// A component counts as an EtherCAT master when at least one of its EtherCAT out
        /// connectors has no connection, by connector name, in either the component's Connections
        /// or its engineering component's Connections. A component whose EtherCAT out connectors
        /// are all wired returns false.
        /// </summary>
        public static bool IsEthercatMaster(SuiteComponent component)
        {
            foreach (var con in component.GetConnectors(Zallevia.ComponentData.Contract.ConnectorRole.ECOut, ConnectionTypes.EtherCatConnectionTypeId).Safe())
            {
                if (!component.Connections
                    .Where(conn => conn.SourceConnector.Name == con.Name || conn.TargetConnector.Name == con.Name).Any()
                 && !con.EngineeringComponent.Connections
                    .Where(conn => conn.SourceConnector.Name == con.Name || conn.TargetConnector.Name == con.Name).Any())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Parameter name that FindComponentEthercatSlave looks for on in-connectors to find a PLC
        /// node ObjectGuid stored earlier.
        /// </summary>
        const string _codesysGuid = "CodesysEtherCatSlaveDeviceObjectId";

        /// <summary>
        /// Runs as CustomProjectLoadDelegate after converter exit code 1. It copies the old
        /// components into the new graph, then finds each EtherCAT master's PLC device node. For
        /// each child node in order it matches or creates a component and chains out connector to
        /// in connector. A failure shows a dialog and registers OnToolSuiteProjectLoadedAsync,
        /// which discards the converted project.
        /// </summary>
        private async Task PostProjectConvert(ToolSuiteProject old, ToolSuiteProject newProject)
        {
            // Cleared before anything can fail, so later project loads use the default path again.
            this._projectManager.CustomProjectLoadDelegate = null;
            _log.Info("PostProjectConvert entered");

            var codesys = this._systemInstances.CodesysManager.GetCoDeSys();
            if (codesys == null)
            {
                var message = string.Format(Properties.Resources.Suite_ConversionCodesysNotInstalledText, this._projectManager.CurrentProject?.Name);
                _log.Error(message);
                await this._systemInstances.DialogService.ShowMessageDialogAsync(message, Properties.Resources.Suite_ConversionCodesysNotInstalledCaption, DialogIcon.Warning, DialogButtons.Ok);
                // Without a PLC environment nothing is rebuilt; the next ProjectLoaded event
                // discards the converted project and deletes its folder.
                this._projectManager.ProjectLoaded.AddHandler(this.OnToolSuiteProjectLoadedAsync);
                return;
            }

            // Reads the settings resources from the current project into _cpxMappingCache before
            // the graph is changed below.
            ExtractCPXSlaveMapping();

            var dlg = new ProgressDialogViewModel
            {
                Caption = Core.Properties.Resources.SuiteCore_PleaseWait,
                Message = Properties.Resources.Suite_ConversionAdditionalSteps
            };
            await this._systemInstances.DialogService.ShowProgressDialogAsync(dlg);
            try
            {
                // copy components of original project
                newProject.ComponentGraph.AddVertexRange(old.Components);

                // The PLC project's node list is taken once and then searched for every master.
                codesys = this._systemInstances.CodesysManager.GetCoDeSys();
                var nodes = codesys.ProjectManager.ProjectStructure.GetNodes().ToList();
                // A deferred query, so IsEthercatMaster is evaluated during the foreach over the
                // old components.
                var ethercatHosts = old.Components.Where(c => IsEthercatMaster(c));
                foreach (var component in ethercatHosts)
                {

                    ICdsPSNode plcNode;
                    // The preferred match uses the PLC node Guid stored in the component's
                    // settings. First throws when no node has that Guid, and the catch below then
                    // discards the conversion.
                    if (_cpxMappingCache.TryGetValue(component.Id, out CpxCodesysSettings settings))
                    {
                        plcNode = nodes.First(n => n.ObjectGuid == settings.CodesysPlcNode); // Match ethercat devices with components via ethercat master identifier
                    }
                    else
                    {
                        // Fallback match by name. Example: a component named "Main CPX" is
                        // converted by BuildValidDeviceName and compared with the node names. The
                        // twin case accepts name_1 only when no name_2 exists, because having both
                        // is ambiguous.
                        _log.Warn($"Ethercat-MasterNode to Component matching with name");
                        // Renamed device?
                        var codesysName = Helper.BuildValidDeviceName(component.Name);
                        plcNode = nodes.FirstOrDefault(n => n.Name == codesysName); // Match ethercat devices with components via ethercat master identifier
                        if (plcNode == null)
                        {
                            // last chance: physical/logical twin device node
                            var codesysName1 = $"{codesysName}_1";
                            var codesysName2 = $"{codesysName}_2";
                            plcNode = nodes.FirstOrDefault(n => n.Name == codesysName1); // Match ethercat devices with components via ethercat master identifier
                            var plcNode1 = nodes.FirstOrDefault(n => n.Name == codesysName2); // Match ethercat devices with components via ethercat master identifier
                            if (plcNode == null || plcNode1 != null)
                            {
                                // A virgin component with no matching node is skipped, and the
                                // remaining masters are still processed.
                                if (component.Virgin)
                                {
                                    // no node to match found, but the component is virgin, should be the virtual cpx
                                    continue;
                                }

                                await this._systemInstances.DialogService.ShowMessageDialogAsync(
                                            Properties.Resources.Suite_ConversionNoIdentForCodesys,
                                            Properties.Resources.Suite_ConversionFailedCaption,
                                            DialogIcon.Warning,
                                            DialogButtons.Ok);

                                // Leaving here skips the save and the version-conflict dialog and
                                // registers no cleanup handler; the finally block still closes the
                                // progress dialog.
                                return;
                            }
                        }
                    }

                    // Takes the first device node under the PLC node whose identification Type
                    // equals 64. First throws when there is none. The same command Guid is
                    // disabled here on that node and enabled below on each child.
                    var node = (IDevicePSNode)codesys.ProjectManager.ProjectStructure.GetDeviceNodes(plcNode.ObjectGuid).First(n => n.GetDeviceIdentification().Value.Type == 64); // Get device node for ethercat master
                    var cmdGuid = new Guid("{b3ffc7be-394a-4e9c-8e85-2fe445849ef6}");
                    codesys.CommandManager.DisableObjectCommands(node.ObjectGuid, new Guid[] { cmdGuid }); // Disable autogeneration of ethercat-master for identification

                    // Child order sets the chain. Example: master M with children A and B gives
                    // M.out→A.in, then A.out→B.in.
                    var nodeChildren = node.GetOrderedSubNodes();
                    // The chain starts at the master's first listed connector; after each child it
                    // moves to that child's ECOut connector.
                    var outConnector = component.GetConnectors().ElementAt(0);
                    // View of the old graph limited to this component, which the fallback search
                    // in FindComponentEthercatSlave scans.
                    var cView = new ComponentGraphView(old.ComponentGraph, component.Id);
                    foreach (var childNode in nodeChildren)
                    {
                        codesys.CommandManager.EnableObjectCommands(childNode.ObjectGuid, new Guid[] { cmdGuid }); // Enable autogeneration of ethercat-master for identification -> help persistance

                        // settings is null when the master had no cache entry, and
                        // FindComponentEthercatSlave then uses only its fallback search.
                        var childComponent = FindComponentEthercatSlave(childNode, cView, settings, old.Connections);
                        if (childComponent == null)
                        {
                            // A null result means no catalog item matched. The child gets no
                            // connection, and the next child links to the previous out connector.
                            childComponent = CreateSuiteComponent(childNode);
                            if (childComponent == null)
                            {
                                // without Catalogitem - skipping
                                continue;
                            }

                            newProject.ComponentGraph.AddVertex(childComponent);
                        }

                        // Forms connection from ethercat master to ethercat slave
                        var inConnector = this._systemInstances.ComponentManager.Components.First(c => c.Id == childComponent.Id).GetConnectors().First(c => c.Role == ConnectorRole.ECIn); // Connection To Child
                        newProject.ComponentGraph.AddEdge(new SuiteConnection(outConnector, inConnector));
                        outConnector = this._systemInstances.ComponentManager.Components.First(c => c.Id == childComponent.Id).GetConnectors().First(c => c.Role == ConnectorRole.ECOut);// For next connection
                    }

                    // Only a warning: a master without child nodes while the old project had
                    // connections still lets the conversion finish.
                    if (nodeChildren.Count() == 0 && old.Connections.Count() > 0)
                    {
                        await this._systemInstances.DialogService.ShowMessageDialogAsync(
                            Properties.Resources.Suite_ConversionConnectionWarningText,
                            Properties.Resources.Suite_ConversionWarningCaption,
                            DialogIcon.Question,
                            DialogButtons.Ok);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception during the rebuild discards the converted project on the next
                // load, like the missing-PLC case.
                _log.Error(exc);
                var msg = string.Format(Zallevia.ToolSuite.Properties.Resources.Suite_ConversionFailedText, this._projectManager.CurrentProject?.Name);
                await this._systemInstances.DialogService.ShowMessageDialogAsync(msg, Properties.Resources.Suite_ConversionFailedCaption, DialogIcon.Warning, DialogButtons.Ok);
                this._projectManager.ProjectLoaded.AddHandler(this.OnToolSuiteProjectLoadedAsync);
                return;
            }
            finally
            {
                dlg.FireCompleted();
            }

            // Save project
            this.ForceSaveProject();

            // The list lists devices whose version was replaced; it is shown after the save has
            // been started.
            if (_versionConflictItems.Count > 0)
            {
                var res = new StringBuilder(Properties.Resources.Suite_ConversionDevDescriptionVersionConflictText);
                res.Append(Environment.NewLine);
                foreach (var item in _versionConflictItems)
                {

                    res.Append(Environment.NewLine);
                    res.Append(item);
                }
                _versionConflictItems.Clear();
                await this._systemInstances.DialogService.ShowMessageDialogAsync(
                    res.ToString(),
                    Properties.Resources.Suite_ConversionFinishedCaption,
                    DialogIcon.Information,
                    DialogButtons.Ok);
            }
        }

        /// <summary>
        /// Finds a catalog item for a PLC slave node among the generic device plugin's items that
        /// have an EtherCAT in connector, first by exact identification and then by Type and Id
        /// only. It builds a new virgin component from that item. Returns null when neither search
        /// finds an item.
        /// </summary>
        private SuiteComponent CreateSuiteComponent(ICdsPSNode node)
        {
            var di = ((IDevicePSNode)node).GetDeviceIdentification().Value;
            // Example: if Type, Id and Version render as 5, 1234 and 2.0, the identification
            // string is 5;1234;2.0.
            var deviceIdentString = string.Join(";", di.Type, di.Id, di.Version);
            var pluginToken = this._systemInstances.ToolManager.GetToolToken(ToolSuiteConstants.ToolGuid.GenericDevicePlugin);
            var catalogItems = this._systemInstances.CatalogManager.GetDeviceToolCatalogItems(pluginToken);

            // Both helpers call First, so a catalog in connector without the identification
            // parameter throws instead of simply not matching.
            static bool ConnectorMatches(ConnectorData con, string ident) => con.ParameterSet.First(par => par.Name == EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceIdentificationParameter).GetValue<string>() == ident;
            static bool ConnectorStartsWith(ConnectorData con, string ident) => con.ParameterSet.First(par => par.Name == EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceIdentificationParameter).GetValue<string>().StartsWith(ident);
            var itemsWithInConnectors = catalogItems.Where(item => item.MainEngineeringComponent?.Connectors != null
                                                                   && item.MainEngineeringComponent.Connectors.Any(con => con.Role == ConnectorRole.ECIn));

            var catalogItem = itemsWithInConnectors.Where(item => ConnectorMatches(item.MainEngineeringComponent.Connectors.First(con => con.Role == ConnectorRole.ECIn), deviceIdentString)).FirstOrDefault();
            if (catalogItem == null)
            {
                // remove module type / minor revision
                deviceIdentString = string.Join(";", di.Type, di.Id, string.Empty);

                // The trailing empty part leaves "5;1234;", so the prefix match accepts any
                // version of that Type and Id. The first match in catalog order is taken.
                catalogItem = itemsWithInConnectors.Where(item => ConnectorStartsWith(item.MainEngineeringComponent.Connectors.First(con => con.Role == ConnectorRole.ECIn), deviceIdentString)).FirstOrDefault();

                if (catalogItem != null)
                {
                    // The last part after splitting on ';' is the catalog item's version, which is
                    // shown next to the node's own version in the conflict text.
                    var currDeviceIdentString = catalogItem.MainEngineeringComponent.Connectors.First(con => con.Role == ConnectorRole.ECIn)
                        .ParameterSet.First(par => par.Name == EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceIdentificationParameter).GetValue<string>()?.Split(';');

                    // catalog item not found, use newer one instead -> hint the difference, since this causes updating the device (minor revision in identification)
                    string? conflictMsg = $"{node.Name} (CODESYS Device Id: {di.Id}) {Properties.Resources.Suite_ConversionChangedFrom} {di.Version} {Properties.Resources.Suite_ConversionChangedTo} {currDeviceIdentString.Last()}";
                    this._versionConflictItems.Add(conflictMsg);
                }
            }
            if (catalogItem == null)
            {
                // Device not found, maybe creation of dummy
                _log.Warn($"No CatalogItem found for CodesysNode:{node.Name}. Possible deleted SuiteComponent for found CodesysNode.");
                return null;
            }

            // Every created component gets a fresh instance Guid, so converting twice gives
            // different Ids.
            var scomp = new SuiteComponent(catalogItem.ToolGuid, Guid.NewGuid());
            scomp.ImportData(catalogItem.GetData());

            this.SetCodesysGuidInComponents(node.ObjectGuid, scomp);

            // The node name is the base, and ComponentManager makes it unique among existing
            // components.
            scomp.Name = this._systemInstances.ComponentManager.GetNextUniqueComponentName(node.Name);
            // Falls back to the part number when the catalog item has no image key.
            scomp.ImageKey = string.IsNullOrEmpty(catalogItem.ImageKey) ? catalogItem.PartNumber : catalogItem.ImageKey;
            scomp.Virgin = true;
            scomp.CatalogPath = catalogItem.CatalogPath.ToEscapedString();

            return scomp;
        }

        /// <summary>
        /// Keyed by component InstanceGuid; ExtractCPXSlaveMapping rebuilds it for each
        /// PostProjectConvert run.
        /// </summary>
        private Dictionary<Guid, CpxCodesysSettings> _cpxMappingCache = new Dictionary<Guid, CpxCodesysSettings>();

        /// <summary>
        /// Reads each current-project component's "CpxCodesysSettings" resource as JSON and caches
        /// it when CodesysMasterNode is set. Components without that resource are ignored.
        /// Dictionary.Add throws if two components share an InstanceGuid.
        /// </summary>
        private void ExtractCPXSlaveMapping()
        {
            this._cpxMappingCache.Clear();
            var project = this._projectManager.CurrentProject;
            foreach (var component in project.Components)
            {
                var resource = component.ResourceProvider
                                        .Resources
                                        .Select(resource => resource)
                                        .Where(ds => ds?.Key == "CpxCodesysSettings")
                                        .FirstOrDefault();

                if (resource != null)
                {
                    using var reader = new StreamReader(resource.CreateDataStream());
                    var serializedCpxSettings = reader.ReadToEnd();
                    var settings = JsonConvert.DeserializeObject<CpxCodesysSettings>(serializedCpxSettings);
                    // Settings without a master node Guid are left out, so their components take
                    // the name-based match in PostProjectConvert.
                    if (settings.CodesysMasterNode != Guid.Empty)
                        this._cpxMappingCache.Add(component.InstanceGuid, settings);
                }
            }
        }

        /// <summary>
        /// Finds the existing component for a PLC slave node. It first follows the settings' slave
        /// mapping to a connection and takes the side whose connector is ECIn. Otherwise it scans
        /// the view's components for a stored node Guid or a matching device name. A null result
        /// makes the caller create a component from the catalog.
        /// </summary>
        private SuiteComponent FindComponentEthercatSlave(ICdsPSNode node, ComponentGraphView componentGraph, CpxCodesysSettings cpxCodesysSettings, IEnumerable<SuiteConnection> connections)
        {
            if (cpxCodesysSettings != null)
            {
                // ConnectedSlaveDeviceNode is not set at this moment -> search with ObjectGuid
                var mapping = cpxCodesysSettings.SlaveMappingV1_1.Where(slave => slave.ConnectedSlaveDeviceNodeObjectGuid == node.ObjectGuid).FirstOrDefault();
                if (mapping != null)
                {
                    // The mapped connection is looked up among the old project's connections by
                    // Id.
                    var con = connections.Where(con => con.Id == mapping.ConnectionId).FirstOrDefault();
                    if (con != null)
                    {

                        // Searching suitable component by SlaveDeviceIdentification is obsolete
                        // cpx_I_O_Module has the same Identification as an SlavDevice -> cpx_I_O_Module Virgin Component gets added
                        // Also one component can have serverall children of same type
                        if (con.SourceConnector.Role == ConnectorRole.ECIn)
                        {
                            // The in side of the connection is the slave; the node Guid is stored
                            // on it before it is returned.
                            SetCodesysGuidInComponents(node.ObjectGuid, con.SourceComponent);
                            return con.SourceComponent;
                        }
                        else if (con.TargetConnector.Role == ConnectorRole.ECIn)
                        {
                            SetCodesysGuidInComponents(node.ObjectGuid, con.TargetComponent);
                            return con.TargetComponent;
                        }
                        else
                        {
                            _log.Warn($"Error identifing correct part of the connection in Ethercat-Slave node to component matching");
                        }
                    }
                }
            }
            _log.Warn($"Alternate way of identifing Ethercat-Slave node.");
            // Each component is checked for a Guid match and then a name match before the next
            // one. A name match on an earlier component therefore wins over a Guid match on a
            // later one.
            foreach (var comp in componentGraph.Components)
            {
                var inCon = comp.MainEngineeringComponent.Connectors.FirstOrDefault(con => con.Role == ConnectorRole.ECIn);
                if (inCon != null && inCon.ParameterSet != null)
                {
                    if (inCon.ParameterSet.Parameters.Any(par => par.Name == _codesysGuid))
                    {
                        var parameter = inCon.ParameterSet.Parameters.First(par => par.Name == _codesysGuid);
                        // A Guid stored by a previous conversion or save identifies the node even
                        // after the component was renamed.
                        if (node.ObjectGuid == parameter.GetValue<Guid>())
                        {

                            SetCodesysGuidInComponents(node.ObjectGuid, comp);
                            return comp;
                        }
                    }
                }

                // Snippet for renamed slaves
                if (this.Helper.BuildValidDeviceName(comp.Name) == node.Name)
                {
                    // Fix for rename don't include Codesys-Guid
                    var suiteComponent = _systemInstances.ComponentManager.Components.First(c => c.Id == comp.Id);
                    // The Guid is written to the ComponentManager's registered instance with the
                    // same Id, while the component from the view is what gets returned.
                    SetCodesysGuidInComponents(node.ObjectGuid, suiteComponent);

                    // We have to Rename esitabishd component or project can't be saved because they arenamed to CodesysIdent
                    return comp;
                }
            }

            // No mapping, stored Guid or name matched this node.
            return null;
        }

        // Renamed component still has Parameter "CodesysEtherCatSlaveDeviceObjectId"
        // Both Components (InConnector) get Parameters "CodesysEtherCatSlaveDeviceObjectId"
        private void SetCodesysGuidInComponents(Guid nodeGuid, SuiteComponent suiteComponent)
        {
            // Writes the node Guid to the ECIn connector of the main engineering component and to
            // that of the first import component, if any. First throws when the main component has
            // no ECIn; a null component yields a null connector, which is ignored.
            var inConnector = suiteComponent?.MainEngineeringComponent.Connectors.First(con => con.Role == Zallevia.ComponentData.Contract.ConnectorRole.ECIn);
            SetCodesysGuidInInConnector(nodeGuid, inConnector);
            if (suiteComponent?.ImportComponents != null
                && suiteComponent.ImportComponents.Count > 0)
            {
                var importEngComp = suiteComponent.ImportComponents[0];
                var importInConnector = importEngComp.Connectors.FirstOrDefault(con => con.Role == Zallevia.ComponentData.Contract.ConnectorRole.ECIn);
                SetCodesysGuidInInConnector(nodeGuid, importInConnector);
            }
        }

        /// <summary>
        /// Adds the object-id parameter only when it is missing. An existing value is never
        /// overwritten, so a connector already holding Guid A keeps A when called with Guid B.
        /// </summary>
        private void SetCodesysGuidInInConnector(Guid nodeGuid, Connector inConnector)
        {
            if (inConnector != null)
            {
                if (!inConnector.ParameterSet.Parameters.Any(par => par.Name == EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceObjectIdParameter))
                {
                    inConnector.ParameterSet.AddParameter(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveDeviceObjectIdParameter, nodeGuid); // Parameter is underscored by TVS
                }
            }
        }

        #region Cpx CodesysSettings Classes

        /// <summary>
        /// Deserialized with JsonConvert in ExtractCPXSlaveMapping. The XmlArray attributes only
        /// affect XmlSerializer and have no effect on that JSON reading. This class reads only
        /// CodesysPlcNode, CodesysMasterNode and SlaveMappingV1_1.
        /// </summary>
        public class CpxCodesysSettings
        {
            public Version Version { get; set; }

            public Guid CodesysPlcNode { get; set; }

            public Guid CodesysMasterNode { get; set; }

            [XmlArray(Namespace = "ModuleNodes")]
            public KeyValueItem<int, Guid>[] ModuleNodeMapping { get; set; }

            public Guid EtherCATBusNodeId { get; set; }

            [XmlArray(Namespace = "EtherCATSlaveNodes")]
            public KeyValueItem<int, Guid>[] SlaveNodeMapping { get; set; }

            [XmlArray(Namespace = "Slaves")]
            public KeyValueItem<Guid, Guid>[] SlaveMapping { get; set; }

            [XmlArray(Namespace = "SlavesV1.1")]
            public List<CodesysSlaveDeviceMapping> SlaveMappingV1_1 { get; set; }

            /// <summary>
            /// Stays -1 when the JSON does not contain the value.
            /// </summary>
            public int CpxMasterModuleIndex { get; set; } = -1;
        }

        /// <summary>
        /// A mutable struct, so changing an element read out of an array changes only that copy.
        /// </summary>
        public struct KeyValueItem<TKey, TValue>
        {
            public KeyValueItem(TKey k, TValue v)
            {
                this.Key = k;
                this.Value = v;
            }

            public TKey Key { get; set; }

            public TValue Value { get; set; }
        }

        /// <summary>
        /// One slave entry of SlaveMappingV1_1: the connection it belongs to, the slave's device
        /// identification and the PLC node it is bound to.
        /// </summary>
        public class CodesysSlaveDeviceMapping
        {
            public CodesysSlaveDeviceMapping(Guid connectionId, DeviceIdentification di)
            {
                this.ConnectionId = connectionId;
                this.SlaveDeviceIdentification = di;
            }

            public Guid ConnectionId { get; }

            private ICdsPSNode _connectedSlaveDeviceNode;

            /// <summary>
            /// Only the Guid below is serialized. Setting the node keeps that Guid in step: null
            /// gives Guid.Empty, and assigning the same reference again does nothing.
            /// </summary>
            [JsonIgnore]
            public ICdsPSNode ConnectedSlaveDeviceNode
            {
                get => this._connectedSlaveDeviceNode;
                set
                {
                    if (this._connectedSlaveDeviceNode == value)
                        return;

                    this._connectedSlaveDeviceNode = value;
                    this.ConnectedSlaveDeviceNodeObjectGuid = this._connectedSlaveDeviceNode?.ObjectGuid ?? Guid.Empty;
                }
            }

            public Guid ConnectedSlaveDeviceNodeObjectGuid { get; set; }

            public DeviceIdentification SlaveDeviceIdentification { get; set; }
        }
        #endregion // Cpx CodesysSettings Classes

        /// <summary>
        /// Copies the whole old project folder over the new one and reads the old document from the
        /// original path. It deletes the copied old project file and writes a converted document
        /// under the new name. Example: C:\P\Plant\Plant.fsp to D:\O\Plant_v2\Plant_v2.fsp leaves
        /// Plant_v2.fsp in place of Plant.fsp. Exceptions other than PathTooLongException go to the
        /// caller.
        /// </summary>
        public bool PrepareFolderStructure(string oldPath, string newPath)
        {
            _log.Info("PrepareFolderStructure entered");
            var oldFolder = Path.GetDirectoryName(oldPath);
            var newFolder = Path.GetDirectoryName(newPath);

            var oldFileName = Path.GetFileName(oldPath);
            var newFileName = Path.GetFileName(newPath);

            var fileAccess = new WindowsFileAccess();

            // Copy old project directory to target directory
            try
            {
                // The final true argument is passed to CopyDirectory on a target that may already
                // exist after an overwrite confirmation.
                fileAccess.CopyDirectory(new Uri(oldFolder), new Uri(newFolder), true);
            }
            catch (PathTooLongException pathTooLongException)
            {
                _log.Error(pathTooLongException.Message, pathTooLongException);
                // Blocks until the user closes the dialog, then removes the partial copy. The
                // false result makes the caller show the save dialog again.
                this._systemInstances.DialogService.ShowMessageDialogAsync(Properties.Resources.Suite_ProjectSaveAsPathToLong, Properties.Resources.Suite_ProjectSavePathTooLongCaption, DialogIcon.Warning, DialogButtons.Ok).WaitEx();

                this.RemoveDirectory(new Uri(newFolder));
                return false;
            }

            // Open and save project to persist version
            var oldProject = new ProjectDocumentV003();
            // The project is read from the original path, not from the copy. The stream is
            // closed even if OpenDocument throws.
            using (var fileStream = new FileStream(oldPath, FileMode.Open))
            {
                oldProject.OpenDocument(fileStream);
                fileStream.Close();
            }

            var oldProjectFile = Path.Combine(newFolder, oldFileName);
            // Removes the copied old-format file so only the new file remains. When both names are
            // equal it is deleted and then recreated below by FileMode.Create.
            fileAccess.DeleteFile(new Uri(oldProjectFile));

            // The new document is built from the old one in memory and written only to the new
            // folder.
            var newProject = new ProjectDocumentV200(oldProject);
            using (var newStream = new FileStream(Path.Combine(newFolder, newFileName), FileMode.Create))
            {
                newProject.Save(newStream);
                newStream.Close();
            }
            return true;
        }
    }
}
