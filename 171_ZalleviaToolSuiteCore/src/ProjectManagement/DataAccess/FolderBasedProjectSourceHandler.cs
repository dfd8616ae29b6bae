/*
 * Reads and writes a project as a folder tree: a project file named by the caller's extension sits
 * in the project directory, with one subdirectory per tool or component type, one folder per
 * element holding a Tool.json or Component.json, and resource files in resource-type subfolders.
 * Loading builds a Project and attaches stream functions and delete hooks to each element and
 * resource, and later saving or deleting goes through those hooks. Saving writes the project
 * document first, then each tool, each component and the project resources, and removes files that
 * are no longer referenced. In safe mode the whole target directory is copied to a temporary
 * directory first and moved back if any step of the save throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.ProjectManagement.ComponentProject;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.Core.ProjectManagement.SuiteProject;
using Zallevia.ToolSuite.Core.ProjectManagement.ToolProject;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    /// <summary>
    /// Used to persist a <see cref="Project"/> in a Folder based file structure.
    /// </summary>
    public class FolderBasedProjectSourceHandler : IProjectSourceHandler
    {
        /// <summary>
        /// File name of the document inside each tool folder, e.g. &lt;projectDir&gt;/&lt;tool
        /// ElementType&gt;/&lt;tool Guid&gt;/Tool.json.
        /// </summary>
        private const string ToolDocumentFileName = "Tool.json";
        /// <summary>
        /// File name of the document inside each component folder, which is named by the
        /// component's InstanceGuid rather than its Guid.
        /// </summary>
        private const string ComponentDocumentFileName = "Component.json";
        private readonly IFileAccess _fileAccess;
        private readonly string _projectFileExtension;
        /// <summary>
        /// When true, SaveProject backs up the existing target directory before writing and
        /// restores it if the save throws.
        /// </summary>
        private readonly bool _safeMode;

        /// <summary>
        /// Creates a new instance of a <see cref="FolderBasedProjectSourceHandler"/> which uses an <see cref="IFileAccess"/> interface handler.
        /// </summary>
        /// <param name="fileAccess"> The file access to use for working with files on a file system.</param>
        /// <param name="projectFileExtension">The file extension uses to store a project.</param>
        public FolderBasedProjectSourceHandler(IFileAccess fileAccess, string projectFileExtension)
            : this(fileAccess, projectFileExtension, false)
        {
        }

        /// <summary>
        /// Creates a new instance of a <see cref="FolderBasedProjectSourceHandler"/> which uses an <see cref="IFileAccess"/> interface handler.
        /// </summary>
        /// <param name="fileAccess">The file access to use for working with files on a file system.</param>
        /// <param name="projectFileExtension">The file extension uses to store a project.</param>
        /// <param name="safeMode">If true, then unsaved changes could be reverted when store project attempt fails.</param>
        public FolderBasedProjectSourceHandler(IFileAccess fileAccess, string projectFileExtension, bool safeMode)
        {
            _fileAccess = fileAccess;
            _projectFileExtension = projectFileExtension;
            _safeMode = safeMode;
        }

        /// <inheritdoc />
        public bool IsCompatibleUriPattern(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            return CanLoadFromUri(uri) && uri.LocalPath.EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc />
        public bool CanLoadFromUri(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            // Only the scheme is checked here, so any local file URI counts as loadable whatever
            // its extension.
            return uri.Scheme == "file";
        }

        /// <inheritdoc />
        public Task ArchiveProjectAsAsync(Project project, Uri newlocation)
        {
            // Archive writes every resource whatever its HasChanged state, but leaves the
            // resources bound to their old files and keeps the project name.
            return Task.Run(() => { SaveProject(project, newlocation, true, true); });
        }

        /// <inheritdoc />
        public Task SaveProjectAsAsync(Project project, Uri newlocation)
        {
            // Save As writes every resource and then rebinds each one, and renames the project, to
            // the new location.
            return Task.Run(() => { SaveProject(project, newlocation, true, false); });
        }

        /// <inheritdoc />
        public Task SaveProjectAsync(Project project)
        {
            // A plain save goes to project.Location and writes only resources whose HasChanged is
            // set.
            return Task.Run(() => { SaveProject(project, project.Location, false, false); });
        }

        /// <inheritdoc />
        public Task<Project> LoadProjectAsync(Uri projectLocation)
        {
            return Task.Run(() => LoadProject(projectLocation));
        }

        /// <inheritdoc />
        public Task<IEnumerable<ProjectDescriptor>> GetMultipleProjectDescriptorsAsync(Uri location)
        {
            return Task.Run(() =>
            {
                var projectsInDirectory = new List<ProjectDescriptor>();
                // Only the direct subdirectories of the location are scanned, one level deep, so
                // project files lying directly in the location itself are not listed.
                var directories = _fileAccess.GetDirectories(location, false);
                foreach (var directory in directories)
                {
                    try
                    {
                        foreach (var file in _fileAccess.GetFiles(directory, false))
                        {
                            if (file.LocalPath.EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase))
                            {
                                var projectDescriptor = GetProjectDescriptor(file);
                                projectsInDirectory.Add(projectDescriptor);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // The current directory could not be accessed even though we have access permissions for the parent directory, do nothing continue with other directories.
                    }
                }

                return (IEnumerable<ProjectDescriptor>)projectsInDirectory;
            });
        }

        /// <inheritdoc />
        public Task<ProjectDescriptor> GetProjectDescriptorAsync(Uri location)
        {
            // The descriptor is built from the URI alone, with no file access, so it runs
            // synchronously and succeeds even when the file does not exist.
            return Task.FromResult(GetProjectDescriptor(location));
        }

        /// <inheritdoc />
        public Task<IProjectMetadata> LoadProjectMetadataAsync(Uri location)
        {
            return Task.Run(() =>
            {
                var newProject = new Project(null);
                // Only the project document is read; tools, components and resources are not
                // loaded, but ComponentCount is still taken from the document's component list.
                LoadProjectDocumentToProject(location, newProject);
                return (IProjectMetadata)newProject;
            });
        }

        /// <inheritdoc />
        public void CloseProject(Project project)
        {
        }

        /// <inheritdoc />
        public void CleanUp()
        {
        }

        /// <inheritdoc />
        public async Task DeleteProjectAsync(Uri location)
        {
            // The full load is needed because the delete hooks on tools, components, resources and
            // the project are only attached while loading.
            var project = await LoadProjectAsync(location);

            await Task.Run(() =>
            {
                // Delete tools
                foreach (var tool in project.Tools)
                {
                    foreach (var resource in tool.ResourceProvider.Resources)
                    {
                        resource.DeleteFunction?.Invoke();
                    }

                    tool.DeleteFunction?.Invoke();
                }

                // Delete components
                foreach (var component in project.Components)
                {
                    foreach (var resource in component.ResourceProvider.Resources)
                    {
                        resource.DeleteFunction?.Invoke();
                    }

                    component.DeleteFunction?.Invoke();
                }

                // Delete all project resources
                foreach (var resource in project.ResourceProvider.Resources)
                {
                    resource.DeleteFunction?.Invoke();
                }

                // Delete preview image
                if (!string.IsNullOrWhiteSpace(project.PreviewImageName))
                {
                    // The preview image is looked up at Resources/<PreviewImageName> beside the
                    // project file, the same path SavePreviewImage writes to.
                    var previewImageContainer = new Uri(location, ".").AppendDirectory("Resources");
                    var newPreviewImageUri = previewImageContainer.AppendFile(project.PreviewImageName);
                    _fileAccess.DeleteFile(newPreviewImageUri);
                }

                // The project file is deleted last so that its empty-directory cleanup runs after
                // all element folders and resources are already gone.
                project.DeleteFunction?.Invoke();
            });
        }

        /// <inheritdoc />
        public ProjectDestinationStatus GetProjectDestinationStatus(Uri projectLocation)
        {
            if (projectLocation == null)
            {
                throw new ArgumentNullException(nameof(projectLocation));
            }

            // The checks run in order and the first that fails decides the result: missing root,
            // then path length, then missing parent directory, then an existing project file.
            if (!_fileAccess.CheckRootExists(projectLocation))
            {
                return ProjectDestinationStatus.RootNotPresent;
            }

            // Any local path longer than 259 characters is reported as too long before the parent
            // directory is checked.
            if (projectLocation.LocalPath.Length > 259)
            {
                return ProjectDestinationStatus.DestinationPathTooLong;
            }

            var parentDirectory = new Uri(projectLocation, ".");

            if (!_fileAccess.DirectoryExists(parentDirectory))
            {
                return ProjectDestinationStatus.DoesNotExist;
            }

            // Empty means: No Project file in directory
            if (_fileAccess.GetFiles(parentDirectory, false).Any(f => f.LocalPath.EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase)))
            {
                return ProjectDestinationStatus.ExistNotEmpty;
            }

            return ProjectDestinationStatus.ExistEmpty;
        }

        internal static ProjectDescriptor GetProjectDescriptor(Uri location)
        {
            // The display name is the last URI segment without its extension, e.g.
            // .../Projects/Demo.ext gives "Demo".
            return new ProjectDescriptor(location, Path.GetFileNameWithoutExtension(location.GetLastSegment()));
        }

        private Project LoadProject(Uri projectLocation)
        {
            var project = new Project(null);
            // The project's delete hook removes the project file and then any directories left
            // empty beside it.
            project.DeleteFunction = () =>
            {
                DeleteFileAndDirectoryIfEmpty(projectLocation);
            };

            var projectDocument = LoadProjectDocumentToProject(projectLocation, project);
            // A document whose format version equals that of ProjectDocumentV003 is rejected with
            // OldFileFormatException before any resources, components or tools are read.
            if (projectDocument.FormatVersion == new ProjectDocumentV003().FormatVersion)
            {
                throw new Exceptions.OldFileFormatException(projectDocument.FormatVersion);
            }

            // This must run after LoadProjectDocumentToProject, because the resource paths are
            // built from project.Location, which that call sets.
            AddResourcesToProjectInternal(project, projectDocument.Resources, project.ResourceProvider.ResourceType, project.AddResource);

            foreach (var componentGuid in projectDocument.Components)
            {
                var component = new Component();
                // The folder path is <projectDir>/<ElementType>/<guid>, with the guid string taken
                // from the project document as written by SaveProject.
                var containerDirectory = new Uri(projectLocation, ".").AppendDirectory(component.ElementType);
                var componentDirectory = containerDirectory.AppendDirectory(componentGuid);
                var componentFile = componentDirectory.AppendFile(ComponentDocumentFileName);
                // The guid string comes from the file, so a value containing ".." could point
                // outside the container directory; such paths stop the whole load with
                // InvalidDataException.
                if (!IsInsideDirectory(containerDirectory, componentFile))
                {
                    throw new InvalidDataException($"The path '{componentFile.LocalPath}' lies outside of '{containerDirectory.LocalPath}'.");
                }

                // The hook deletes Component.json and any emptied folders, then removes the type
                // container as well once no file remains anywhere beneath it.
                component.DeleteFunction = () =>
                {
                    DeleteFileAndDirectoryIfEmpty(componentFile);

                    if (!_fileAccess.GetFiles(containerDirectory, true).Any())
                    {
                        _fileAccess.DeleteDirectory(containerDirectory, false);
                    }
                };

                var documentManager = new ComponentDocumentManager();
                ComponentDocument componentDocument;
                // The stream is closed before the document fields are copied; a missing or
                // unreadable Component.json makes the whole load fail.
                using (var readStream = _fileAccess.CreateReadableStream(componentFile))
                {
                    componentDocument = documentManager.OpenDocument(readStream);
                }

                component.Name = componentDocument.Name;
                component.InstanceGuid = componentDocument.InstanceGuid;
                component.Guid = componentDocument.Guid;
                component.Description = componentDocument.Description;
                CopyMetadataToProject(component, componentDocument.Metadata);
                LoadResources(component, componentDirectory, componentDocument.Resources);

                project.AddComponent(component);
            }

            foreach (var toolGuid in projectDocument.Tools)
            {
                var tool = new Tool();

                // Tools follow the same layout and containment check as components, but use
                // Tool.json and carry no InstanceGuid or Description.
                var containerDirectory = new Uri(projectLocation, ".").AppendDirectory(tool.ElementType);
                var toolDirectory = containerDirectory.AppendDirectory(toolGuid);
                var toolFile = toolDirectory.AppendFile(ToolDocumentFileName);
                if (!IsInsideDirectory(containerDirectory, toolFile))
                {
                    throw new InvalidDataException($"The path '{toolFile.LocalPath}' lies outside of '{containerDirectory.LocalPath}'.");
                }

                tool.DeleteFunction = () =>
                {
                    DeleteFileAndDirectoryIfEmpty(toolFile);

                    if (!_fileAccess.GetFiles(containerDirectory, true).Any())
                    {
                        _fileAccess.DeleteDirectory(containerDirectory, false);
                    }
                };

                var documentManager = new ToolDocumentManager();
                ToolDocument toolDocument;
                using (var readStream = _fileAccess.CreateReadableStream(toolFile))
                {
                    toolDocument = documentManager.OpenDocument(readStream);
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

            // The project name always comes from the file name rather than the document, so
            // renaming the file renames the project.
            project.Name = Path.GetFileNameWithoutExtension(projectLocation.LocalPath);
            project.Description = projectDocument.Description;
            project.Guid = projectDocument.Guid;
            // Location is set before LoadPreviewImage and before any resource paths are built, and
            // both of those depend on it.
            project.Location = projectLocation;
            project.ModifiedDate = projectDocument.ModifiedDate;
            project.CreationDate = projectDocument.CreationDate;
            project.CreatedBy = projectDocument.CreationUser;
            project.LastModifiedBy = projectDocument.ModifiedUser;
            project.ComponentCount = projectDocument.Components.Count();
            project.FormatVersion = projectDocument.FormatVersion;

            LoadPreviewImage(projectDocument.PreviewImagePath, project);
            CopyMetadataToProject(project, projectDocument.Metadata);
            return projectDocument;
        }

        private void CopyMetadataToProject(ProjectElement projectElement, IReadOnlyDictionary<string, string> projectDocumentMetadata)
        {
            // A null metadata dictionary leaves the element's metadata unchanged instead of
            // throwing.
            if (projectDocumentMetadata == null)
            {
                return;
            }

            foreach (var entry in projectDocumentMetadata)
            {
                projectElement.AddMetadataEntry(entry.Key, entry.Value);
            }
        }

        private ProjectDocument LoadProjectDocument(Uri projectLocation)
        {
            var documentManager = new ProjectDocumentManager();
            using (var readStream = _fileAccess.CreateReadableStream(projectLocation))
            {
                return documentManager.OpenDocument(readStream);
            }
        }

        private void LoadPreviewImage(string previewImagePath, Project project)
        {
            if (string.IsNullOrEmpty(previewImagePath))
            {
                return;
            }

            var containerDirectory = new Uri(project.Location, ".");
            var previewFilePath = containerDirectory.AppendFile(previewImagePath);
            // Unlike component, tool and resource paths, a preview path outside the project
            // directory or pointing to a missing file is skipped silently and the load continues.
            if (!IsInsideDirectory(containerDirectory, previewFilePath) || !_fileAccess.FileExists(previewFilePath))
            {
                return;
            }

            project.SetNewPreviewImage(_fileAccess.CreateReadableStream(previewFilePath), Path.GetFileName(previewImagePath), false);
        }

        private static bool IsInsideDirectory(Uri directory, Uri path)
        {
            // Both paths are normalised with GetFullPath so ".." segments are resolved, and a
            // trailing separator is added so that C:\p\Tools2\x is not counted as inside
            // C:\p\Tools.
            var directoryPath = Path.GetFullPath(directory.LocalPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path.LocalPath);
            // The prefix test ignores case, so C:\P\TOOLS\x counts as inside C:\p\Tools.
            return fullPath.StartsWith(directoryPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Deletes the file, then every subdirectory under its folder that holds no files, then the
        /// folder itself if no files remain in it.
        /// </summary>
        private void DeleteFileAndDirectoryIfEmpty(Uri filePath)
        {
            _fileAccess.DeleteFile(filePath);

            var parentDirectory = new Uri(filePath, ".");

            // Subdirectories are listed recursively, and each one is tested for files across its
            // whole subtree, so a directory that holds only empty subdirectories is removed too.
            foreach (var subDirectory in _fileAccess.GetDirectories(parentDirectory, true))
            {
                if (!_fileAccess.GetFiles(subDirectory, true).Any())
                {
                    _fileAccess.DeleteDirectory(subDirectory, true);
                }
            }

            if (!_fileAccess.GetFiles(parentDirectory, true).Any())
            {
                _fileAccess.DeleteDirectory(parentDirectory, false);
            }
        }

        /// <summary>
        /// ignoreHasChanged forces every resource to be written; ignoreLocationChange keeps
        /// resources, delete hooks and the project name tied to the old location, as Archive needs.
        /// </summary>
        private void SaveProject(Project project, Uri location, bool ignoreHasChanged, bool ignoreLocationChange)
        {
            // The document is always written as ProjectDocumentV200, whatever format version the
            // project was loaded from.
            var projectDocument = new ProjectDocumentV200
            {
                Guid = project.Guid,
                ModifiedDate = DateTime.Now,
                Description = project.Description,
                CreationDate = project.CreationDate,
                CreationUser = project.CreatedBy,
                ModifiedUser = project.LastModifiedBy,
                Metadata = project.Metadata,
            };

            var targetDirectory = new Uri(location, ".");
            Uri backupDirectory;
            // The backup is made only in safe mode and only when the target directory already
            // exists, so a first save to a new folder has nothing to restore.
            if (_safeMode && _fileAccess.DirectoryExists(targetDirectory))
            {
                backupDirectory = _fileAccess.CreateTemporaryDirectory();
                _fileAccess.CopyDirectory(targetDirectory, backupDirectory, true);
            }
            else
            {
                backupDirectory = null;
            }

            try
            {
                // The preview image is written first because its relative path has to be stored in
                // the project document before that document is saved.
                var newPreviewImageUri = SavePreviewImage(projectDocument, project, location);

                foreach (var resource in project.ResourceProvider.Resources)
                {
                    projectDocument.AddResource(new ProjectModelBase.ResourceElement
                    {
                        Description = resource.Description,
                        Location = resource.Key,
                        Metadata = resource.Metadata,
                        OwnerGuid = resource.OwnerGuid,
                    });
                }

                foreach (var tool in project.Tools)
                {
                    // Tools are listed by Guid and components by InstanceGuid, which match the
                    // folder names that SaveToolInternal and SaveComponentInternal create and that
                    // LoadProject reads back.
                    projectDocument.AddTool(tool.Guid.ToString());
                }

                foreach (var component in project.Components)
                {
                    projectDocument.AddComponent(component.InstanceGuid.ToString());
                }

                // The project document is written before the tool and component folders, so
                // without safe mode a later failure leaves a document that lists folders which may
                // not have been written.
                using (var writeStream = _fileAccess.CreateWritableStream(location))
                {
                    projectDocument.Save(writeStream);
                }

                foreach (var tool in project.Tools)
                {
                    SaveToolInternal(tool, targetDirectory, ignoreHasChanged, ignoreLocationChange);
                }

                foreach (var component in project.Components)
                {
                    SaveComponentInternal(component, targetDirectory, ignoreHasChanged, ignoreLocationChange);
                }

                // ReSharper disable once InvertIf
                if (project.DeleteRemovedComponentsFromStorage)
                {
                    // Removed elements have their whole folder deleted recursively, and the
                    // pending lists are cleared afterwards so a later save does not delete them
                    // again.
                    foreach (var component in project.ComponentsToDelete)
                    {
                        var containerDirectory = targetDirectory.AppendDirectory(component.ElementType);
                        var componentDirectory = containerDirectory.AppendDirectory(component.InstanceGuid.ToString());
                        _fileAccess.DeleteDirectory(componentDirectory, true);
                    }

                    project.ClearComponentsToDelete();

                    foreach (var tool in project.ToolsToDelete)
                    {
                        var containerDirectory = targetDirectory.AppendDirectory(tool.ElementType);
                        var toolDirectory = containerDirectory.AppendDirectory(tool.Guid.ToString());
                        _fileAccess.DeleteDirectory(toolDirectory, true);
                    }

                    project.ClearToolsToDelete();
                }

                // The new preview image URI is passed as an exclusion so that obsolete-file
                // cleanup in the project resource directory does not delete it.
                SaveResourcesInternal(project.ResourceProvider, targetDirectory, ignoreHasChanged, ignoreLocationChange, newPreviewImageUri != null ? new List<Uri> { newPreviewImageUri } : new List<Uri>());

                // Except for Archive, the project name follows the file name, so a Save As to
                // "Demo.ext" renames the project to "Demo".
                if (!ignoreLocationChange)
                {
                    project.Name = Path.GetFileNameWithoutExtension(location.LocalPath);
                }
                // ModifiedDate is taken again after all writes, so it is slightly later than the
                // value stored in the document.
                project.ModifiedDate = DateTime.Now;
            }
            catch
            {
                if (backupDirectory != null)
                {
                    // Restoring replaces the partially written target directory completely with
                    // the backup copy, and the original exception is then rethrown.
                    _fileAccess.DeleteDirectory(targetDirectory, true);
                    _fileAccess.MoveDirectory(backupDirectory, targetDirectory);
                }

                throw;
            }
            finally
            {
                if (backupDirectory != null)
                {
                    // The temporary backup is deleted whether the save succeeded or the backup was
                    // moved back.
                    _fileAccess.DeleteDirectory(backupDirectory, true);
                }
            }
        }

        /// <summary>
        /// Returns the URI of the written preview image, or null when the project supplies no
        /// preview stream, in which case PreviewImagePath is left unset.
        /// </summary>
        private Uri SavePreviewImage(ProjectDocument projectDocument, Project project, Uri location)
        {
            Stream previewImageStream = null;
            try
            {
                var targetDirectory = new Uri(location, ".");
                previewImageStream = project.CreatePreviewImageStream();
                if (previewImageStream != null)
                {
                    var newPreviewImageDirectory = targetDirectory.AppendDirectory("Resources");
                    var newPreviewImageUri = newPreviewImageDirectory.AppendFile(project.PreviewImageName);
                    using (var writeStream = _fileAccess.CreateWritableStream(newPreviewImageUri))
                    {
                        previewImageStream.CopyTo(writeStream);
                    }

                    projectDocument.PreviewImagePath = newPreviewImageUri.ToString()
                        .Replace(targetDirectory.ToString(), string.Empty)
                                                 .TrimStart(new[] { '/', '\\' });

                    return newPreviewImageUri;
                }

                return null;
            }
            finally
            {
                previewImageStream?.Dispose();
            }
        }

        /// <summary>
        /// Writes Tool.json and the resources into
        /// &lt;directory&gt;/&lt;ElementType&gt;/&lt;Guid&gt;, then deletes any file in that folder
        /// tree that was not written in this pass.
        /// </summary>
        private void SaveToolInternal(Tool toolProjectElement, Uri directory, bool ignoreHasChanged, bool ignoreLocationChange)
        {
            var nonObsoleteFiles = new List<Uri>();
            var toolDocument = new ToolDocumentV001();
            toolDocument.Name = toolProjectElement.Name;
            toolDocument.Guid = toolProjectElement.Guid;
            toolDocument.Metadata = toolProjectElement.Metadata;

            foreach (var resource in toolProjectElement.ResourceProvider.Resources)
            {
                toolDocument.AddResource(new ProjectModelBase.ResourceElement
                {
                    Location = resource.Key,
                    OwnerGuid = resource.OwnerGuid,
                    Description = resource.Description,
                    Metadata = resource.Metadata,
                });
            }

            var projectElementDirectory = directory.AppendDirectory(toolProjectElement.ElementType)
                                           .AppendDirectory(toolProjectElement.Guid.ToString());
            var projectFile = projectElementDirectory.AppendFile(ToolDocumentFileName);
            // Tool.json is added to the keep list first so the obsolete-file cleanup at the end
            // never removes it.
            nonObsoleteFiles.Add(projectFile);
            using (var writeStream = _fileAccess.CreateWritableStream(projectFile))
            {
                toolDocument.Save(writeStream);
            }

            foreach (var resource in toolProjectElement.ResourceProvider.Resources)
            {
                var filePath = projectElementDirectory.AppendDirectory(toolProjectElement.ResourceProvider.ResourceType)
                    .AppendFile(resource.Key);
                // Every resource path is kept even when the copy is skipped because the resource
                // is unchanged, so unchanged files survive the cleanup.
                nonObsoleteFiles.Add(filePath);
                CopyResourceToOutputStream(resource, filePath, ignoreHasChanged, ignoreLocationChange);
            }

            DeleteObsoleteFilesFromDirectory(projectElementDirectory, nonObsoleteFiles);
        }

        private void DeleteObsoleteFilesFromDirectory(Uri location, List<Uri> nonObsoleteFiles)
        {
            var allFiles = _fileAccess.GetFiles(location, true);
            foreach (var toolResource in allFiles)
            {
                // A file is deleted only when its local path matches none of the kept paths,
                // compared with the current culture and ignoring case.
                if (nonObsoleteFiles.All(resource => !string.Equals(resource.LocalPath, toolResource.LocalPath, StringComparison.CurrentCultureIgnoreCase)))
                {
                    _fileAccess.DeleteFile(toolResource);
                }
            }
        }

        /// <summary>
        /// Same as SaveToolInternal, except that the folder is named by InstanceGuid and the
        /// document also carries Description and InstanceGuid.
        /// </summary>
        private void SaveComponentInternal(Component componentElement, Uri directory, bool ignoreHasChanged, bool ignoreLocationChange)
        {
            var nonObsoleteFiles = new List<Uri>();
            var componentDocument = new ComponentDocumentV002();
            componentDocument.Name = componentElement.Name;
            componentDocument.Guid = componentElement.Guid;
            componentDocument.InstanceGuid = componentElement.InstanceGuid;
            componentDocument.Description = componentElement.Description;
            componentDocument.Metadata = componentElement.Metadata;

            foreach (var resource in componentElement.ResourceProvider.Resources)
            {
                componentDocument.AddResource(new ProjectModelBase.ResourceElement
                {
                    Description = resource.Description,
                    Location = resource.Key,
                    Metadata = resource.Metadata,
                    OwnerGuid = resource.OwnerGuid,
                });
            }

            var projectElementDirectory = directory.AppendDirectory(componentElement.ElementType)
                                           .AppendDirectory(componentElement.InstanceGuid.ToString());
            var projectFile = projectElementDirectory.AppendFile(ComponentDocumentFileName);
            nonObsoleteFiles.Add(projectFile);
            using (var writeStream = _fileAccess.CreateWritableStream(projectFile))
            {
                componentDocument.Save(writeStream);
            }

            foreach (var resource in componentElement.ResourceProvider.Resources)
            {
                var filePath = projectElementDirectory.AppendDirectory(componentElement.ResourceProvider.ResourceType)
                    .AppendFile(resource.Key);
                nonObsoleteFiles.Add(filePath);
                CopyResourceToOutputStream(resource, filePath, ignoreHasChanged, ignoreLocationChange);
            }

            DeleteObsoleteFilesFromDirectory(projectElementDirectory, nonObsoleteFiles);
        }

        private void CopyResourceToOutputStream(ResourceElement resource, Uri location, bool ignoreHasChanged, bool ignoreLocationChange)
        {
            // On a plain save, unchanged resources are not rewritten and keep their current data
            // source.
            if (!ignoreHasChanged && !resource.HasChanged)
            {
                return;
            }

            using (var writeStream = _fileAccess.CreateWritableStream(location))
            using (var resourceStream = resource.CreateDataStream())
            {
                resourceStream.CopyTo(writeStream);
            }

            if (!ignoreLocationChange)
            {
                // After a normal save the resource reads from the file just written, so a Save As
                // moves its data source to the new location.
                resource.SetDataStreamFunction(() => _fileAccess.CreateReadableStream(location));

                // The delete hook moves to the newly written file together with the data source.
                resource.DeleteFunction = () =>
                {
                    DeleteFileAndDirectoryIfEmpty(location);
                };

                // In Archive mode HasChanged stays set and the resource keeps its old source, so
                // the next normal save still writes it.
                resource.ResetHasChanged();
            }
        }

        private void SaveResourcesInternal(ResourceProvider resources, Uri directory, bool ignoreHasChanged, bool ignoreLocationChange, List<Uri> excludeFromDeletion = null)
        {
            // When an exclusion list is given, that same list is used and extended here as the set
            // of kept files.
            var nonObsoleteFiles = excludeFromDeletion ?? new List<Uri>();
            var resourcesDirectory = directory.AppendDirectory(resources.ResourceType);
            foreach (var resource in resources.Resources)
            {
                var filePath = resourcesDirectory.AppendFile(resource.Key);
                nonObsoleteFiles.Add(filePath);
                CopyResourceToOutputStream(resource, filePath, ignoreHasChanged, ignoreLocationChange);
            }

            DeleteObsoleteFilesFromDirectory(resourcesDirectory, nonObsoleteFiles);
        }

        private void AddResourcesToProjectInternal(Project project, IEnumerable<ProjectModelBase.ResourceElement> resources, string resourceType, Func<string, ResourceElement> addResourceToProject)
        {
            foreach (var fileEntry in resources)
            {
                // The add function creates and returns the resource for the stored key, which is
                // then filled from the document entry.
                var resource = addResourceToProject.Invoke(fileEntry.Location);
                resource.Description = fileEntry.Description;
                resource.OwnerGuid = fileEntry.OwnerGuid;
                // Project resources live in <projectDir>/<resourceType>/<key>, and a key that
                // escapes this directory stops the load with InvalidDataException.
                var resourceDirectory = new Uri(project.Location, ".").AppendDirectory(resourceType);
                var filePath = resourceDirectory.AppendFile(fileEntry.Location);
                if (!IsInsideDirectory(resourceDirectory, filePath))
                {
                    throw new InvalidDataException($"The path '{filePath.LocalPath}' lies outside of '{resourceDirectory.LocalPath}'.");
                }

                // The file is opened only when the resource's data is read, not during loading.
                resource.SetDataStreamFunction(() =>
                {
                    return _fileAccess.CreateReadableStream(filePath);
                });

                resource.DeleteFunction = () =>
                {
                    DeleteFileAndDirectoryIfEmpty(filePath);
                };

                // HasChanged is reset so freshly loaded resources are not rewritten on the next
                // plain save.
                resource.ResetHasChanged();
                foreach (var metaDataEntry in fileEntry.Metadata)
                {
                    resource.AddMetadataEntry(metaDataEntry.Key, metaDataEntry.Value);
                }
            }
        }

        private void LoadResources(
            ProjectElement projectElement,
            Uri componentDirectory,
            IEnumerable<ProjectModelBase.ResourceElement> files)
        {
            foreach (var fileEntry in files)
            {
                // Element resources resolve to <elementDirectory>/<ResourceType>/<key>, the same
                // layout SaveToolInternal and SaveComponentInternal write.
                var resource = projectElement.AddResource(fileEntry.Location);

                var resourceDirectory = componentDirectory
                    .AppendDirectory(projectElement.ResourceProvider.ResourceType);
                var filePath = resourceDirectory.AppendFile(resource.Key);
                if (!IsInsideDirectory(resourceDirectory, filePath))
                {
                    throw new InvalidDataException($"The path '{filePath.LocalPath}' lies outside of '{resourceDirectory.LocalPath}'.");
                }

                resource.SetDataStreamFunction(() =>
                {
                    return _fileAccess.CreateReadableStream(filePath);
                });

                resource.DeleteFunction = () =>
                {
                    DeleteFileAndDirectoryIfEmpty(filePath);
                };

                // Here HasChanged is reset before Description, OwnerGuid and metadata are
                // assigned, the reverse of the order used for project resources.
                resource.ResetHasChanged();
                resource.Description = fileEntry.Description;
                resource.OwnerGuid = fileEntry.OwnerGuid;
                foreach (var metaDataEntry in fileEntry.Metadata)
                {
                    resource.AddMetadataEntry(metaDataEntry.Key, metaDataEntry.Value);
                }
            }
        }
    }
}
