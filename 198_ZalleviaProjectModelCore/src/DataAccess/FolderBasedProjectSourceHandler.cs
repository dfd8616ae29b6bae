/*
 * Stores a project as a folder: a project file at the root, one subfolder per tool and per
 * component under a folder named by the element's ElementType, and resource files under folders
 * named by the resource type. Loading reads the project document, then each tool and component
 * document it lists, and gives every element and resource delete and read callbacks instead of
 * reading resource contents up front. Saving writes the project document, then each tool and
 * component, removes directories of elements queued for deletion, and finally writes the
 * project-level resources, pruning files no longer referenced. In safe mode the existing folder is
 * copied to a temporary directory first and restored if any save step throws. When loading or
 * deleting, every path built from document content is passed through EnsureInsideDirectory before
 * use.
 */
namespace Zallevia.ProjectModel.Core.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Zallevia.ProjectModel.Core.ComponentProject;
    using Zallevia.ProjectModel.Core.Exceptions;
    using Zallevia.ProjectModel.Core.Resources;
    using Zallevia.ProjectModel.Core.Streams;
    using Zallevia.ProjectModel.Core.SuiteProject;
    using Zallevia.ProjectModel.Core.ToolProject;

    /// <summary>
    ///     Class for handling the opening or saving of a folder based project.
    /// </summary>
    public class FolderBasedProjectSourceHandler : IProjectSourceHandler
    {
        /// <summary>
        /// Fixed file names read and written inside each tool or component folder; load and save
        /// build the same paths from them, so both sides must agree.
        /// </summary>
        private const string ToolDocumentFileName = "Tool.json";
        private const string ComponentDocumentFileName = "Component.json";

        /// <summary>
        /// Every read, write, listing and deletion goes through this abstraction; the class never
        /// touches the file system directly except for Path string handling.
        /// </summary>
        private readonly IFileAccess _fileAccess;
        private readonly string _projectFileExtension;

        private bool _deleteProjectsElementsFromDisk;
        /// <summary>
        /// Read only by SaveProject, where it decides whether the existing project folder is backed
        /// up before writing.
        /// </summary>
        private bool _safeMode;

        /// <summary>
        ///     Initializes a new instance of the <see cref="FolderBasedProjectSourceHandler" /> class.
        /// </summary>
        /// <param name="fileAccess">Used to perform input of output.</param>
        /// <param name="projectFileExtension">The project file extension.</param>
        public FolderBasedProjectSourceHandler(IFileAccess fileAccess, string projectFileExtension)
            : this(fileAccess, projectFileExtension, false)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="FolderBasedProjectSourceHandler" /> class.
        /// </summary>
        /// <param name="fileAccess">Used to perform input of output.</param>
        /// <param name="projectFileExtension">The project file extension.</param>
        /// <param name="safeMode">When true, save projects within a temporary folder instead of the project folder itself. Upon a successful completion of the save, the projects folder is overwritten by the temporary folder. In case of an unsuccessful save, the project files in the project folder remain intact.</param>
        public FolderBasedProjectSourceHandler(IFileAccess fileAccess, string projectFileExtension, bool safeMode)
        {
            _fileAccess = fileAccess;
            _projectFileExtension = projectFileExtension;
            // The two-argument constructor passes false here, so safe mode is off unless requested
            // explicitly.
            _safeMode = safeMode;
        }

        /// <inheritdoc />
        public bool IsCompatibleUriPattern(Uri uri)
        {
            if (uri.IsNull())
            {
                throw new ArgumentNullException(nameof(uri));
            }

            // Both checks must hold: the scheme must be "file" and the local path must end with
            // the configured extension, compared case-insensitively, so "A.PROJ" matches an
            // extension of ".proj".
            return CanLoadFromUri(uri) && uri.LocalPath.EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc />
        public bool CanLoadFromUri(Uri uri)
        {
            if (uri.IsNull())
            {
                throw new ArgumentNullException(nameof(uri));
            }

            // Only the scheme is checked, so any file URI passes, including one pointing at a
            // folder or a file with another extension.
            return uri.Scheme == "file";
        }

        /// <inheritdoc />
        public Task SaveProjectAsAsync(Project project, Uri newlocation)
        {
            // Save As passes ignoreHasChanged as true, so every resource is written to the new
            // location, not only those whose HasChanged flag is set.
            return Task.Run(() => { SaveProject(project, newlocation, true); });
        }

        /// <inheritdoc />
        public Task SaveProjectAsync(Project project)
        {
            // A normal save writes into the project's current Location and skips resources that
            // have not changed since they were last loaded or saved.
            return Task.Run(() => { SaveProject(project, project.Location, false); });
        }

        /// <inheritdoc />
        public Task<Project> LoadProjectAsync(Uri projectLocation)
        {
            return Task.Run(() => LoadProject(projectLocation));
        }

        /// <inheritdoc />
        public Task<IEnumerable<ProjectDescriptor>> GetMultipleProjectDescriptorsAsync(Uri location)
        {
            // Looks only one folder level below the location: each direct subfolder is scanned,
            // without recursion, for files ending with the project extension.
            return Task.Run(() =>
            {
                var projectDescriptors = new List<ProjectDescriptor>();

                var projectFolders = _fileAccess.GetDirectories(location, false);
                foreach (var projectFolder in projectFolders)
                {
                    // The try sits inside the loop, so a failure in one folder drops only that
                    // folder's descriptors and the scan continues with the next folder.
                    try
                    {
                        // Return a project descriptor for each matching file in the folder.
                        // If the folder does not contain a matching project file it will be ignored.
                        var filesInFolder = _fileAccess.GetFiles(projectFolder, false);
                        foreach (var fileInFolder in filesInFolder)
                        {
                            if (fileInFolder.LocalPath
                                .EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase))
                            {
                                var projectDescriptor = GetProjectDescriptor(fileInFolder);
                                projectDescriptors.Add(projectDescriptor);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Do nothing to avoid any exceptions that might happen loading metadata.
                    }
                }

                return (IEnumerable<ProjectDescriptor>)projectDescriptors;
            });
        }

        /// <inheritdoc />
        public Task<ProjectDescriptor> GetProjectDescriptorAsync(Uri location)
        {
            // Unlike the other async members this runs synchronously on the caller's thread; the
            // descriptor is built from the URI alone without touching the file system.
            return Task.FromResult(GetProjectDescriptor(location));
        }

        /// <inheritdoc />
        public Task<IProjectMetadata> LoadProjectMetadataAsync(Uri location)
        {
            return Task.Run<IProjectMetadata>(() =>
            {
                // Only the project document is read, so the returned project has its header
                // fields, metadata and preview image but no tools, components or resources.
                var project = new Project(null);
                LoadProjectDocumentToProject(location, project);
                return project;
            });
        }

        /// <inheritdoc />
        public void CloseProject(Project project)
        {
            // Not used in this implementation
        }

        /// <inheritdoc />
        public void CleanUp()
        {
            // Note: That may not be required, because the project structure is on the file system anyway.
        }

        /// <inheritdoc />
        public async Task DeleteProjectAsync(Uri location)
        {
            // The project is loaded fully first because the delete callbacks attached during
            // loading are what know each element's and resource's file location.
            var loadedProject = await LoadProjectAsync(location);
            await Task.Run(() =>
            {
                // Deletion order is tool resources then tools, component resources then
                // components, then project resources, the preview image, and the project file
                // last, so each callback's empty-directory cleanup sees the files below it already
                // gone.
                foreach (var toolProject in loadedProject.Tools)
                {
                    foreach (var resource in toolProject.ResourceProvider.Resources)
                    {
                        resource.DeleteFunction?.Invoke();
                    }

                    toolProject.DeleteFunction?.Invoke();
                }

                foreach (var component in loadedProject.Components)
                {
                    foreach (var resource in component.ResourceProvider.Resources)
                    {
                        resource.DeleteFunction?.Invoke();
                    }

                    component.DeleteFunction?.Invoke();
                }

                foreach (var resource in loadedProject.ResourceProvider.Resources)
                {
                    resource.DeleteFunction?.Invoke();
                }

                if (!string.IsNullOrWhiteSpace(loadedProject.PreviewImageName))
                {
                    // The preview image is looked up in a "Resources" folder next to the project
                    // file, the same place SavePreviewImage writes it; EnsureInsideDirectory
                    // throws if the stored name would lead outside that folder.
                    var resourcesFolder = new Uri(location, ".").AppendDirectory("Resources");
                    var previewLocation = EnsureInsideDirectory(resourcesFolder,
                        resourcesFolder.AppendFile(loadedProject.PreviewImageName));
                    _fileAccess.DeleteFile(previewLocation);
                }

                // This is the callback set in LoadProject, which deletes the project file and then
                // its folder if no files remain.
                loadedProject.DeleteFunction?.Invoke();
            });
        }

        /// <inheritdoc />
        public ProjectDestinationStatus GetProjectDestinationStatus(Uri projectLocation)
        {
            if (projectLocation.IsNull())
            {
                throw new ArgumentNullException(nameof(projectLocation));
            }

            // Checks run in a fixed order and the first failing one decides the result: root, path
            // length, containing directory, then existing project files.
            if (!_fileAccess.CheckRootExists(projectLocation))
            {
                return ProjectDestinationStatus.RootNotPresent;
            }

            var projectLocationLength = projectLocation.LocalPath.Length;
            // A local path of 260 characters returns DestinationPathTooLong; one of exactly 259
            // passes on to the directory check.
            if (projectLocationLength > 259)
            {
                return ProjectDestinationStatus.DestinationPathTooLong;
            }

            var directory = _fileAccess.DirectoryExists(new Uri(projectLocation, "."));
            if (!directory)
            {
                return ProjectDestinationStatus.DoesNotExist;
            }

            // Only files directly in the folder that end with the project extension count; a
            // folder holding only other files is still reported as ExistEmpty.
            var files = _fileAccess.GetFiles(new Uri(projectLocation, "."), false)
                .Any(f => f.LocalPath.EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase));
            if (files)
            {
                return ProjectDestinationStatus.ExistNotEmpty;
            }

            return ProjectDestinationStatus.ExistEmpty;
        }

        internal static ProjectDescriptor GetProjectDescriptor(Uri location)
        {
            // The display name is the last URI segment without its extension, so ".../Demo.proj"
            // gives "Demo".
            return new ProjectDescriptor(location, Path.GetFileNameWithoutExtension(location.GetLastSegment()));
        }

        /// <summary>
        /// Both paths are normalised with Path.GetFullPath so ".." segments are resolved before the
        /// prefix comparison, and the trailing separator stops a sibling such as "C:\P\Tools2" from
        /// matching "C:\P\Tools". Example: directory C:\P\Resources and a name of "..\x.png"
        /// resolve to C:\P\x.png, which does not start with "C:\P\Resources\", so
        /// ProjectCorruptedException is thrown.
        /// </summary>
        private static Uri EnsureInsideDirectory(Uri directory, Uri location)
        {
            var directoryPath = Path.GetFullPath(directory.LocalPath);
            if (!directoryPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                directoryPath += Path.DirectorySeparatorChar;
            }

            var locationPath = Path.GetFullPath(location.LocalPath);
            if (!locationPath.StartsWith(directoryPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ProjectCorruptedException($"The location {location} is outside of the folder {directory}.");
            }

            return location;
        }

        private Project LoadProject(Uri projectLocation)
        {
            var project = new Project(null);
            // The project's delete callback is set before anything is read, so it exists even on a
            // project whose tools or components are still being added.
            project.DeleteFunction = () => { DeleteFileAndDirectoryIfEmpty(projectLocation); };
            var projectDocument = LoadProjectDocumentToProject(projectLocation, project);

            // A document whose format version equals that of ProjectDocumentV003 is rejected with
            // OldFileFormatException, after its header has already been copied into the project.
            if (projectDocument.FormatVersion == new ProjectDocumentV003().FormatVersion)
            {
                throw new OldFileFormatException(projectDocument.FormatVersion);
            }

            // Project-level resources are registered through project.AddResource and resolved
            // below the project folder in a directory named by the project's resource type.
            AddResourcesToProjectInternal(project, projectDocument.Resources, project.ResourceProvider.ResourceType, project.AddResource);

            // Component folders are named by the instance GUID string stored in the project
            // document, matching SaveComponentInternal, which names them by InstanceGuid.
            foreach (var componentId in projectDocument.Components)
            {
                var component = new Component();
                // The element type is read from a fresh Component so the container folder name
                // comes from the type itself rather than from document content.
                var containerDirectory = new Uri(projectLocation, ".").AppendDirectory(component.ElementType);
                var componentDirectory = containerDirectory.AppendDirectory(componentId);
                var componentFile = EnsureInsideDirectory(containerDirectory,
                    componentDirectory.AppendFile(ComponentDocumentFileName));

                // Deletes the component file and its now-empty folders, then the shared container
                // folder once no component files remain in it.
                component.DeleteFunction = () =>
                {
                    DeleteFileAndDirectoryIfEmpty(componentFile);

                    if (!_fileAccess.GetFiles(containerDirectory, true).Any())
                    {
                        _fileAccess.DeleteDirectory(containerDirectory, false);
                    }
                };

                var componentDocumentManager = new ComponentDocumentManager();
                ComponentDocument componentDocument;
                // The component document is parsed inside a using block so its stream is closed
                // before resources are attached; a missing or unreadable file propagates out of
                // LoadProject.
                using (var componentDocumentStream = _fileAccess.CreateReadableStream(componentFile))
                {
                    componentDocument = componentDocumentManager.OpenDocument(componentDocumentStream);
                }

                component.Name = componentDocument.Name;
                component.InstanceGuid = componentDocument.InstanceGuid;
                component.Guid = componentDocument.Guid;
                component.Description = componentDocument.Description;
                CopyMetadataToProject(component, componentDocument.Metadata);

                LoadResources(component, componentDirectory, componentDocument.Resources);
                project.AddComponent(component);
            }

            // Tool folders are named by the tool's Guid string, matching SaveToolInternal; unlike
            // components, tools have no separate instance GUID.
            foreach (var toolId in projectDocument.Tools)
            {
                var tool = new Tool();
                var containerDirectory = new Uri(projectLocation, ".").AppendDirectory(tool.ElementType);
                var toolDirectory = containerDirectory.AppendDirectory(toolId);
                var toolFile = EnsureInsideDirectory(containerDirectory,
                    toolDirectory.AppendFile(ToolDocumentFileName));
                // Same cleanup as the component callback: tool file and empty folders first, then
                // the container once it holds no files.
                tool.DeleteFunction = () =>
                {
                    DeleteFileAndDirectoryIfEmpty(toolFile);
                    if (!_fileAccess.GetFiles(containerDirectory, true).Any())
                    {
                        _fileAccess.DeleteDirectory(containerDirectory, false);
                    }
                };

                var toolDocumentManager = new ToolDocumentManager();
                ToolDocument toolDocument;
                using (var toolDocumentStream = _fileAccess.CreateReadableStream(toolFile))
                {
                    toolDocument = toolDocumentManager.OpenDocument(toolDocumentStream);
                }

                tool.Name = toolDocument.Name;
                tool.Guid = toolDocument.Guid;
                CopyMetadataToProject(tool, toolDocument.Metadata);

                LoadResources(tool, toolDirectory, toolDocument.Resources);
                project.AddTool(tool);
            }

            return project;
        }

        private ProjectDocument LoadProjectDocumentToProject(Uri projectLocation, Project project)
        {
            var projectDocument = LoadProjectDocument(projectLocation);
            // The project name comes from the file name, not from the document, so renaming the
            // file on disk renames the project.
            project.Name = Path.GetFileNameWithoutExtension(projectLocation.LocalPath);
            project.Description = projectDocument.Description;
            project.Guid = projectDocument.Guid;
            // Location must be set before LoadPreviewImage and AddResourcesToProjectInternal run,
            // because both resolve paths relative to project.Location.
            project.Location = projectLocation;
            project.ModifiedDate = projectDocument.ModifiedDate;
            project.CreationDate = projectDocument.CreationDate;
            project.CreatedBy = projectDocument.CreationUser;
            project.LastModifiedBy = projectDocument.ModifiedUser;
            project.ComponentCount = projectDocument.Components.Count();
            project.FormatVersion = projectDocument.FormatVersion;

            // ComponentCount is taken from the document's list, so it is filled even by
            // LoadProjectMetadataAsync, which never loads the components themselves.
            LoadPreviewImage(projectDocument.PreviewImagePath, project);

            CopyMetadataToProject(project, projectDocument.Metadata);

            return projectDocument;
        }

        private void CopyMetadataToProject(ProjectElement projectElement,
            IReadOnlyDictionary<string, string> projectDocumentMetadata)
        {
            // A document without a metadata section leaves the element's metadata untouched
            // instead of failing.
            if (projectDocumentMetadata == null)
            {
                return;
            }
            foreach (var metadataEntry in projectDocumentMetadata)
            {
                projectElement.AddMetadataEntry(metadataEntry.Key, metadataEntry.Value);
            }
        }

        private ProjectDocument LoadProjectDocument(Uri projectLocation)
        {
            var projectDocumentManager = new ProjectDocumentManager();
            // The stream is disposed as soon as the document is parsed; a parse failure still
            // closes it before the exception propagates.
            using (var projectFileReadStream = _fileAccess.CreateReadableStream(projectLocation))
            {
                return projectDocumentManager.OpenDocument(projectFileReadStream);
            }
        }

        private void LoadPreviewImage(string previewImagePath, Project project)
        {
            if (string.IsNullOrEmpty(previewImagePath))
            {
                return;
            }

            // The stored preview path is relative to the project folder, for example
            // "Resources/img.png", as written by SavePreviewImage.
            var projectDirectory = new Uri(project.Location, ".");
            var previewImageLocation = EnsureInsideDirectory(projectDirectory,
                projectDirectory.AppendFile(previewImagePath));

            // A preview path that points at a missing file is skipped silently, so the project
            // loads without an image.
            if (!_fileAccess.FileExists(previewImageLocation))
            {
                return;
            }

            // An open read stream is handed to the project together with the bare file name, which
            // becomes PreviewImageName for later saves and deletes.
            project.SetNewPreviewImage(_fileAccess.CreateReadableStream(previewImageLocation),
                Path.GetFileName(previewImagePath), false);
        }

        /// <summary>
        /// After deleting the file, each subfolder of the file's folder that GetFiles reports as
        /// empty is removed, then the folder itself if it holds no files.
        /// </summary>
        private void DeleteFileAndDirectoryIfEmpty(Uri filePath)
        {
            _fileAccess.DeleteFile(filePath);
            var directory = new Uri(filePath, ".");

            foreach (var subdirectory in _fileAccess.GetDirectories(directory, true))
            {
                if (!_fileAccess.GetFiles(subdirectory, true).Any())
                {
                    _fileAccess.DeleteDirectory(subdirectory, true);
                }
            }

            if (!_fileAccess.GetFiles(directory, true).Any())
            {
                _fileAccess.DeleteDirectory(directory, false);
            }
        }

        /// <summary>
        /// ignoreHasChanged true forces every resource to be rewritten; false writes only resources
        /// whose HasChanged flag is set.
        /// </summary>
        private void SaveProject(Project project, Uri location, bool ignoreHasChanged)
        {
            var projectDocument = new ProjectDocumentV200();
            projectDocument.Guid = project.Guid;
            // The stored modification time is local time from the moment the document is built,
            // before any file is written.
            projectDocument.ModifiedDate = DateTime.Now;
            projectDocument.Description = project.Description;
            projectDocument.CreationDate = project.CreationDate;
            projectDocument.CreationUser = project.CreatedBy;
            projectDocument.ModifiedUser = project.LastModifiedBy;
            projectDocument.Metadata = project.Metadata;

            // All element and resource folders are created relative to the folder containing the
            // project file.
            var actualLocation = new Uri(location, ".");
            Uri temporaryLocation = null;

            // The backup is taken only when the target folder already exists; a save into a new
            // folder has nothing to restore, so temporaryLocation stays null.
            if (_safeMode && _fileAccess.DirectoryExists(actualLocation))
            {
                temporaryLocation = _fileAccess.CreateTemporaryDirectory();
                _fileAccess.CopyDirectory(actualLocation, temporaryLocation, true);
            }

            try
            {
                // The preview image is written first because its relative path must be set on the
                // document before the document is saved below.
                var previewImagePath = SavePreviewImage(projectDocument, project, location);

                foreach (var resource in project.ResourceProvider.Resources)
                {
                    projectDocument.AddResource(new Core.ProjectModelBase.ResourceElement
                    {
                        Description = resource.Description,
                        Location = resource.Key,
                        Metadata = resource.Metadata,
                        OwnerGuid = resource.OwnerGuid
                    });
                }

                foreach (var tool in project.Tools)
                {
                    projectDocument.AddTool(tool.Guid.ToString());
                }

                foreach (var component in project.Components)
                {
                    projectDocument.AddComponent(component.InstanceGuid.ToString());
                }

                // The project file is written before the tool and component files, so a failure
                // later leaves a project file referencing elements that may not be on disk; in
                // safe mode the catch block restores the earlier folder.
                using (var projectWriteStream = _fileAccess.CreateWritableStream(location))
                {
                    projectDocument.Save(projectWriteStream);
                }

                // Each element saves into its own folder and prunes files there that it no longer
                // references.
                foreach (var toolToSave in project.Tools)
                {
                    SaveToolInternal(toolToSave, actualLocation, ignoreHasChanged);
                }

                foreach (var componentToSave in project.Components)
                {
                    SaveComponentInternal(componentToSave, actualLocation, ignoreHasChanged);
                }

                // Folders of removed elements are deleted only when the project asks for it;
                // otherwise they stay on disk but are no longer listed in the project file.
                if (project.DeleteRemovedComponentsFromStorage)
                {
                    foreach (var deleteComponent in project.ComponentsToDelete)
                    {
                        var directory = actualLocation.AppendDirectory(deleteComponent.ElementType);
                        var instanceDirectory = directory.AppendDirectory(deleteComponent.InstanceGuid.ToString());
                        _fileAccess.DeleteDirectory(instanceDirectory, true);
                    }

                    foreach (var deleteTool in project.ToolsToDelete)
                    {
                        var directory = actualLocation.AppendDirectory(deleteTool.ElementType);
                        var instanceDirectory = directory.AppendDirectory(deleteTool.Guid.ToString());
                        _fileAccess.DeleteDirectory(instanceDirectory, true);
                    }
                }

                // The preview image path is passed as an exclusion so pruning of the project
                // resource folder keeps it when both share a folder.
                SaveResourcesInternal(project.ResourceProvider, actualLocation, ignoreHasChanged,
                    previewImagePath == null ? new List<Uri>() : new List<Uri> { previewImagePath });

                // Name and ModifiedDate are updated only after every step succeeded, so after Save
                // As the name follows the new file name.
                project.Name = Path.GetFileNameWithoutExtension(location.LocalPath);
                project.ModifiedDate = DateTime.Now;
            }
            catch
            {
                // Restores the backup: the partly written folder is removed and the copy taken
                // before the save is moved back, then the original exception is rethrown.
                if (temporaryLocation != null)
                {
                    _fileAccess.DeleteDirectory(actualLocation, true);
                    _fileAccess.MoveDirectory(temporaryLocation, actualLocation);
                }
                throw;
            }
            finally
            {
                // Runs after success and after the restore; after a successful restore the backup
                // has been moved, so this only deletes what is left at the temporary location.
                if (temporaryLocation != null)
                {
                    _fileAccess.DeleteDirectory(temporaryLocation, true);
                }
            }
        }
        
        /// <summary>
        /// Returns the written file's URI, or null when the project has no preview image stream, in
        /// which case PreviewImagePath is not set on the document.
        /// </summary>
        private Uri SavePreviewImage(ProjectDocument projectDocument, Project project, Uri location)
        {
            Stream fileStream = null;
            try
            {
                var directory = new Uri(location, ".");
                // The source stream is disposed in the finally block, whether or not copying
                // succeeds.
                fileStream = project.CreatePreviewImageStream();

                if (fileStream != null)
                {
                    var resources = directory.AppendDirectory("Resources");
                    var filePath = resources.AppendFile(project.PreviewImageName);
                    using (var resourceWriteStream = _fileAccess.CreateWritableStream(filePath))
                    {
                        fileStream.CopyTo(resourceWriteStream);
                    }

                    projectDocument.PreviewImagePath = filePath.ToString()
                        .Replace(directory.ToString(), string.Empty)
                        .TrimStart('/', '\\');

                    return filePath;
                }

                return null;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the tool document and the tool's resources into the tool's folder, then deletes
        /// any file in that folder not written during this call.
        /// </summary>
        private void SaveToolInternal(Tool toolProjectElement, Uri directory, bool ignoreHasChanged)
        {
            // required for obsolete file deletion
            var nonObsoleteFiles = new List<Uri>();

            var toolDocument = new ToolDocumentV001();
            toolDocument.Name = toolProjectElement.Name;
            toolDocument.Guid = toolProjectElement.Guid;
            toolDocument.Metadata = toolProjectElement.Metadata;

            foreach (var resource in toolProjectElement.ResourceProvider.Resources)
            {
                toolDocument.AddResource(new Core.ProjectModelBase.ResourceElement
                {
                    Location = resource.Key,
                    OwnerGuid = resource.OwnerGuid,
                    Description = resource.Description,
                    Metadata = resource.Metadata
                });
            }

            // The folder is named by the tool's Guid string, the same id added to the project
            // document in SaveProject, so LoadProject finds it again.
            var containerDir = directory.AppendDirectory(toolProjectElement.ElementType);
            var toolDir = containerDir.AppendDirectory(toolProjectElement.Guid.ToString());
            var toolFile = toolDir.AppendFile(ToolDocumentFileName);
            nonObsoleteFiles.Add(toolFile);

            using (var toolWriteStream = _fileAccess.CreateWritableStream(toolFile))
            {
                toolDocument.Save(toolWriteStream);
            }

            // Resources go into a subfolder named by the tool's resource type; every resource path
            // is recorded even when its content is skipped as unchanged, so pruning keeps it.
            var toolResourceDir = toolDir.AppendDirectory(toolProjectElement.ResourceProvider.ResourceType);
            foreach (var resource in toolProjectElement.ResourceProvider.Resources)
            {
                var resourceFile = toolResourceDir.AppendFile(resource.Key);

                nonObsoleteFiles.Add(resourceFile);

                CopyResourceToOutputStream(resource, resourceFile, ignoreHasChanged);
            }

            // Pruning runs on the whole tool folder, so stray files there other than the tool
            // document and current resources are deleted.
            DeleteObsoleteFilesFromDirectory(toolDir, nonObsoleteFiles);
        }

        /// <summary>
        /// A file is deleted when no entry of nonObsoleteFiles has the same local path, compared
        /// ignoring case with the current culture.
        /// </summary>
        private void DeleteObsoleteFilesFromDirectory(Uri location, List<Uri> nonObsoleteFiles)
        {
            // Delete obsolete files in the given directory
            var existingFiles = _fileAccess.GetFiles(location, true);
            foreach (var toolResource in existingFiles)
            {
                var obsolete = nonObsoleteFiles.All(resource =>
                    !string.Equals(resource.LocalPath, toolResource.LocalPath, StringComparison.CurrentCultureIgnoreCase));
                if (obsolete)
                {
                    _fileAccess.DeleteFile(toolResource);
                }
            }
        }

        /// <summary>
        /// Works like SaveToolInternal but names the folder by InstanceGuid and also writes the
        /// component Guid and Description.
        /// </summary>
        private void SaveComponentInternal(Component componentElement, Uri directory, bool ignoreHasChanged)
        {
            // required for obsolete file deletion
            var nonObsoleteFiles = new List<Uri>();

            var componentDocument = new ComponentDocumentV002();
            componentDocument.Name = componentElement.Name;
            componentDocument.Guid = componentElement.Guid;
            componentDocument.InstanceGuid = componentElement.InstanceGuid;
            componentDocument.Description = componentElement.Description;
            componentDocument.Metadata = componentElement.Metadata;

            foreach (var resource in componentElement.ResourceProvider.Resources)
            {
                componentDocument.AddResource(new Core.ProjectModelBase.ResourceElement
                {
                    Description = resource.Description,
                    Location = resource.Key,
                    Metadata = resource.Metadata,
                    OwnerGuid = resource.OwnerGuid
                });
            }

            var containerDir = directory.AppendDirectory(componentElement.ElementType);
            // InstanceGuid, not Guid, names the folder, matching the id added to the project
            // document and read back by LoadProject.
            var componentDir = containerDir.AppendDirectory(componentElement.InstanceGuid.ToString());
            var componentFile = componentDir.AppendFile(ComponentDocumentFileName);
            nonObsoleteFiles.Add(componentFile);

            using (var writeStream = _fileAccess.CreateWritableStream(componentFile))
            {
                componentDocument.Save(writeStream);
            }

            var componentResourceDir =
                componentDir.AppendDirectory(componentElement.ResourceProvider.ResourceType);
            foreach (var resource in componentElement.ResourceProvider.Resources)
            {
                var resourceFile = componentResourceDir.AppendFile(resource.Key);
                nonObsoleteFiles.Add(resourceFile);

                CopyResourceToOutputStream(resource, resourceFile, ignoreHasChanged);
            }

            DeleteObsoleteFilesFromDirectory(componentDir, nonObsoleteFiles);
        }

        /// <summary>
        /// After writing, the resource is rebound to the written file: later reads come from disk,
        /// deletion removes that file and empty folders, and HasChanged is reset so the next normal
        /// save skips it.
        /// </summary>
        private void CopyResourceToOutputStream(Resources.ResourceElement resource, Uri location,
            bool ignoreHasChanged)
        {
            // don't write the same file over and over again
            if (!ignoreHasChanged && !resource.HasChanged)
            {
                return;
            }

            using (var writeResourceStream = _fileAccess.CreateWritableStream(location))
            {
                using (var readResourceStream = resource.CreateDataStream())
                {
                    readResourceStream.CopyTo(writeResourceStream);
                }
            }

            resource.SetDataStreamFunction(() => _fileAccess.CreateReadableStream(location));
            resource.DeleteFunction = () => { DeleteFileAndDirectoryIfEmpty(location); };
            resource.ResetHasChanged();
        }
        
        /// <summary>
        /// The resource folder sits directly under the given directory, named by the provider's
        /// resource type.
        /// </summary>
        private void SaveResourcesInternal(ResourceProivder resources, Uri directory, bool ignoreHasChanged,
            List<Uri> excludeFromDeletion = null)
        {
            // When an exclusion list is given, it is extended in place with the resource paths, so
            // the caller's list gains those entries too.
            var nonObsoleteFiles = excludeFromDeletion ?? new List<Uri>();

            var resourceDir = directory.AppendDirectory(resources.ResourceType);
            foreach (var resource in resources.Resources)
            {
                var resourceFile = resourceDir.AppendFile(resource.Key);
                nonObsoleteFiles.Add(resourceFile);

                CopyResourceToOutputStream(resource, resourceFile, ignoreHasChanged);
            }

            DeleteObsoleteFilesFromDirectory(resourceDir, nonObsoleteFiles);
        }

        /// <summary>
        /// Registers each stored resource through the given add function and binds it to its file
        /// under the project's resource-type folder; file contents are opened only when the data
        /// stream function is called.
        /// </summary>
        private void AddResourcesToProjectInternal(
            Project project,
            IEnumerable<Core.ProjectModelBase.ResourceElement> resources,
            string resourceType,
            Func<string, Resources.ResourceElement> addResourceToProject)
        {
            foreach (var resourceElement in resources)
            {
                // The stored location is used both as the resource key and as its file name inside
                // the resource folder.
                var currentResourceElement = addResourceToProject(resourceElement.Location);
                currentResourceElement.Description = resourceElement.Description;
                currentResourceElement.OwnerGuid = resourceElement.OwnerGuid;
                // The folder is resolved from project.Location, which LoadProjectDocumentToProject
                // must have set beforehand.
                var resourceDirectory = new Uri(project.Location, ".")
                    .AppendDirectory(resourceType);
                var locationPath = EnsureInsideDirectory(resourceDirectory,
                    resourceDirectory.AppendFile(resourceElement.Location));
                currentResourceElement.SetDataStreamFunction(() => _fileAccess.CreateReadableStream(locationPath));
                currentResourceElement.DeleteFunction = () => DeleteFileAndDirectoryIfEmpty(locationPath);
                // Clearing HasChanged marks the resource as matching its file on disk, so a normal
                // save does not rewrite it; the metadata added afterwards does not count as a
                // change.
                currentResourceElement.ResetHasChanged();
                foreach (var metadatum in resourceElement.Metadata)
                {
                    currentResourceElement.AddMetadataEntry(metadatum.Key, metadatum.Value);
                }
            }
        }

        /// <summary>
        /// Used for tools and components: resources are resolved under the element's own folder in
        /// a subfolder named by its resource type.
        /// </summary>
        private void LoadResources(ProjectElement projectElement, Uri componentDirectory,
            IEnumerable<Core.ProjectModelBase.ResourceElement> files)
        {
            foreach (var resource in files)
            {
                // The key returned by AddResource, not the stored location, names the file checked
                // and opened below.
                var resourceElement = projectElement.AddResource(resource.Location);
                var resourceDirectory = componentDirectory.AppendDirectory(projectElement.ResourceProvider.ResourceType);
                var resourceFile = EnsureInsideDirectory(resourceDirectory,
                    resourceDirectory.AppendFile(resourceElement.Key));
                resourceElement.SetDataStreamFunction(() => _fileAccess.CreateReadableStream(resourceFile));
                resourceElement.DeleteFunction = () => DeleteFileAndDirectoryIfEmpty(resourceFile);
                // Reset before Description, OwnerGuid and metadata are set, so those assignments
                // follow the reset.
                resourceElement.ResetHasChanged();
                resourceElement.Description = resource.Description;
                resourceElement.OwnerGuid = resource.OwnerGuid;
                foreach (var metadatum in resource.Metadata)
                {
                    resourceElement.AddMetadataEntry(metadatum.Key, metadatum.Value);
                }
            }
        }
    }
}
