using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Project loader that is able to load archived project files
    /// </summary>
    public class ArchiveProjectSourceHandler : IProjectSourceHandler
    {
        private const string InternalProjectFileExtension = ".fsp";
        private readonly string _projectFileExtension;
        private readonly IArchive _archive;
        private readonly IFileAccess _fileAccess;
        private readonly FolderBasedProjectSourceHandler _descriptorLoader;
        private readonly FolderBasedProjectSourceHandler _internalProjectLoader;
        /// <summary>
        /// Matches a file at the archive root whose name ends in ".fsp"; the end check is
        /// case-sensitive, unlike IsCompatibleUriPattern.
        /// </summary>
        private readonly Func<string, bool> _projectFileFilter = fileName => !fileName.Contains("/") && !fileName.Contains("\\") && fileName.EndsWith(".fsp");
        /// <summary>
        /// Maps each open project's internal guid to the temporary folder its archive was unpacked
        /// into; guarded by _temporaryDirectoriesLock.
        /// </summary>
        private readonly Dictionary<Guid, Uri> _temporaryDirectories = new Dictionary<Guid, Uri>();
        private readonly object _temporaryDirectoriesLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveProjectSourceHandler"/> class.
        /// </summary>
        /// <param name="fileAccess">Handles the filesystem access.</param>
        /// <param name="archive">Handles the archive process.</param>
        /// <param name="projectFileExtension">The project file extension used to determine if the required pattern is fullfilled.</param>
        public ArchiveProjectSourceHandler(IFileAccess fileAccess, IArchive archive, string projectFileExtension)
        {
            _projectFileExtension = projectFileExtension;
            _archive = archive;
            _fileAccess = fileAccess;

            // The unpacked project is read and written as a plain folder project with the internal
            // ".fsp" file name.
            _internalProjectLoader = new FolderBasedProjectSourceHandler(fileAccess, InternalProjectFileExtension);
            // Descriptors are read with the public extension passed to this instance.
            _descriptorLoader = new FolderBasedProjectSourceHandler(_fileAccess, _projectFileExtension);
        }

        /// <summary>
        /// Determines whether this instance is compatible with the specified target URI.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>
        /// True if the uri already contains the expected pattern.
        /// </returns>
        public bool IsCompatibleUriPattern(Uri uri)
        {
            // Only file URIs whose local path ends with the public extension count as compatible;
            // case is ignored.
            return CanLoadFromUri(uri) && uri.LocalPath.EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Determines whether this instance can load from URI.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>
        ///   <c>True</c> if this instance [can load from URI], otherwise <c>false</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">uri</exception>
        public bool CanLoadFromUri(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            // Only the "file" scheme is accepted; a null uri throws.
            return uri.Scheme == "file";
        }

        /// <summary>
        /// Saves the project as asynchronous.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="newLocation">The new location.</param>
        /// <returns>Awaitable task.</returns>
        public async Task SaveProjectAsAsync(Project project, Uri newLocation)
        {
            Uri currentTemporaryDirectory = null;
            lock (_temporaryDirectoriesLock)
            {
                // A project that was not loaded from an archive gets a new temporary folder, which
                // is then kept until the project is closed.
                if (!_temporaryDirectories.TryGetValue(project.InternalProjectGuid, out currentTemporaryDirectory))
                {
                    currentTemporaryDirectory = _fileAccess.CreateTemporaryDirectory();
                    _temporaryDirectories.Add(project.InternalProjectGuid, currentTemporaryDirectory);
                }
            }

            // The internal file name is taken from the target archive name, e.g. "Plant.zip"
            // becomes "Plant.fsp" inside the temporary folder.
            Uri newTemporaryFolder = GetInternalProjectFilePath(newLocation, currentTemporaryDirectory);

            // When the project cannot be saved in place, or its location is not an archive path,
            // the whole project is written to the new internal file name.
            if (!project.CanSave || !IsCompatibleUriPattern(project.Location))
            {
                await _internalProjectLoader.SaveProjectAsAsync(project, newTemporaryFolder);
            }
            else
            {
                // Otherwise the old internal file is deleted first, so only one project file is
                // left in the folder when it is zipped.
                Uri oldTemporaryFolder = GetInternalProjectFilePath(project.Location, currentTemporaryDirectory);
                _fileAccess.DeleteFile(oldTemporaryFolder);
                await _internalProjectLoader.SaveProjectAsync(project);
            }

            // The whole temporary folder is zipped, so every file in it ends up in the archive.
            await Task.Run(() => _archive.Compose(currentTemporaryDirectory, newLocation));
        }

        /// <summary>
        /// Saves the project as asynchronous.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="newLocation">The new location.</param>
        /// <param name="onArchiving">The callback which is called before the archiving process begins.</param>
        /// <returns>Awaitable task.</returns>
        public async Task SaveProjectAsAsync(Project project, Uri newLocation, Action<Uri> onArchiving)
        {
            // A fresh temporary folder is used on every call and is never added to
            // _temporaryDirectories, so CloseProject does not delete it.
            Uri currentTemporaryDirectory = _fileAccess.CreateTemporaryDirectory();

            // The name and dirty flag are saved before saving and put back afterwards, so the
            // saved copy does not rename the project in memory.
            string oldProjectName = project.Name;
            var oldDirtyState = project.IsDirty;

            var newTemporaryFolder = GetInternalProjectFilePath(newLocation, currentTemporaryDirectory);

            // The callback runs before anything is written and receives the internal project file
            // path.
            onArchiving(newTemporaryFolder);
            await _internalProjectLoader.SaveProjectAsAsync(project, newTemporaryFolder);

            project.Name = oldProjectName;
            // The project stays dirty if it was dirty before, since this save goes to a separate
            // archive.
            project.IsDirty = oldDirtyState || project.IsDirty;
            await Task.Run(() => _archive.Compose(currentTemporaryDirectory, newLocation));
        }

        /// <summary>
        /// Serializes the specified <paramref name="project" /> asynchronously to the specified <paramref name="project " />.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <returns>
        /// An awaitable task.
        /// </returns>
        public async Task SaveProjectAsync(Project project)
        {
            // Saves to the project's current location, so the location must be set.
            await SaveProjectAsAsync(project, project.Location);
        }

        /// <summary>
        /// Loads the project asynchronously from a file system location.
        /// </summary>
        /// <param name="projectLocation">The project location.</param>
        /// <returns>The loaded project, optionally wrapped in a task.</returns>
        public async Task<Project> LoadProjectAsync(Uri projectLocation)
        {
            // Generate a unique directoy
            var newTemporaryFolder = _fileAccess.CreateTemporaryDirectory();
            // The root project file is renamed while extracting, so the internal name does not
            // depend on the name stored inside the archive.
            var filesToRename = new FilesToRename();
            var fileSystemProjectUri = new FilesystemProjectUri(projectLocation, InternalProjectFileExtension);

            var newProjectFileName = fileSystemProjectUri.ProjectFileName();
            // Only root-level ".fsp" files are renamed; all other entries keep their names.
            filesToRename.Add(new FileName(_projectFileFilter, newProjectFileName));

            // Extract all files within a .zip into a that directory
            await Task.Run(() => _archive.Extract(projectLocation, newTemporaryFolder, filesToRename));

            // Redirect call to a simple project loader.
            var project = await _internalProjectLoader.LoadProjectAsync(GetInternalProjectFilePath(projectLocation, newTemporaryFolder));

            // Regardless the name of the archives, the core project file has a static name from now.
            project.Location = new Uri(Path.Combine(newTemporaryFolder.LocalPath, newProjectFileName));

            // Add throws if a project with the same internal guid is already registered, so the
            // same project cannot be open twice through this handler.
            lock (_temporaryDirectoriesLock)
            {
                _temporaryDirectories.Add(project.InternalProjectGuid, newTemporaryFolder);
            }

            return project;
        }

        /// <summary>
        /// Gets the list of project descriptors asynchronously.
        /// </summary>
        /// <param name="location">The project location uri.</param>
        /// <returns>An awaitable task wrapping an enumerable that iterates all found descriptors.</returns>
        public async Task<IEnumerable<ProjectDescriptor>> GetMultipleProjectDescriptorsAsync(Uri location)
        {
            return await _descriptorLoader.GetMultipleProjectDescriptorsAsync(location);
        }

        /// <summary>
        /// Gets the project descriptor asynchronously.
        /// </summary>
        /// <param name="location">The project location.</param>
        /// <returns>A project descriptor</returns>
        public Task<ProjectDescriptor> GetProjectDescriptorAsync(Uri location)
        {
            return _descriptorLoader.GetProjectDescriptorAsync(location);
        }

        /// <summary>
        /// Loads the project metadata information asynchronously.
        /// </summary>
        /// <param name="location">The project location.</param>
        /// <returns>The asynchronously loaded project metadata object.</returns>
        public Task<IProjectMetadata> LoadProjectMetadataAsync(Uri location)
        {
            return Task.Run(() => LoadProjectMetadata(location));
        }

        /// <summary>
        /// Closes the project in this instance.
        /// </summary>
        /// <param name="project">The project instance to close.</param>
        public void CloseProject(Project project)
        {
            // Delete all temporary directories on exit
            if (project == null)
            {
                // A null project means clean-up: every temporary folder is deleted and the map is
                // emptied.
                lock (_temporaryDirectoriesLock)
                {
                    foreach (Uri tempDirectory in _temporaryDirectories.Values)
                    {
                        _fileAccess.DeleteDirectory(tempDirectory, true);
                    }

                    _temporaryDirectories.Clear();
                }

                return;
            }

            Uri temporaryFolder = null;
            lock (_temporaryDirectoriesLock)
            {
                // Projects without a registered temporary folder are ignored.
                if (!_temporaryDirectories.TryGetValue(project.InternalProjectGuid, out temporaryFolder))
                {
                    return;
                }
            }

            // The folder is deleted outside the lock, so disk work does not block other callers;
            // if it is already gone, the entry stays in the map.
            if (_fileAccess.DirectoryExists(temporaryFolder))
            {
                _fileAccess.DeleteDirectory(temporaryFolder, true);
                lock (_temporaryDirectoriesLock)
                {
                    _temporaryDirectories.Remove(project.InternalProjectGuid);
                }
            }
        }

        /// <summary>
        /// Cleans up all temporary data.
        /// </summary>
        public void CleanUp()
        {
            CloseProject(null);
        }

        /// <summary>
        /// Physically deletes a project.
        /// This is an irreversible procedure and can not be cancelled.
        /// </summary>
        /// <param name="location">The location that points to the project source.</param>
        /// <returns>An awaitable task.</returns>
        public Task DeleteProjectAsync(Uri location)
        {
            return Task.Run(() =>
                {
                    // A missing file is not an error; deleting does nothing in that case.
                    if (_fileAccess.FileExists(location))
                    {
                        _fileAccess.DeleteFile(location);
                    }
                });
        }

        /// <summary>
        /// Indicates the state of the specified project location.
        /// </summary>
        /// <param name="projectLocation">The project's location.</param>
        /// <returns>
        /// The status of the uri that indicates existence or other problems.
        /// Indicates the provided location exists and contains no file.
        /// Indicates the specified project exists or a directory with the specified name is already there.
        /// Indicates the project path is too long.
        /// </returns>
        public ProjectDestinationStatus GetProjectDestinationStatus(Uri projectLocation)
        {
            if (projectLocation == null)
            {
                throw new ArgumentNullException(nameof(projectLocation));
            }

            // Paths longer than 250 characters are rejected before any file system access.
            if (projectLocation.LocalPath.Length > 250)
            {
                return ProjectDestinationStatus.DestinationPathTooLong;
            }

            if (_fileAccess.DirectoryExists(new Uri(projectLocation, ".")) == false)
            {
                return ProjectDestinationStatus.DoesNotExist;
            }

            // An existing folder without the target file counts as ExistEmpty; an existing file
            // counts as ExistNotEmpty.
            return !(_fileAccess.FileExists(projectLocation)) ? ProjectDestinationStatus.ExistEmpty : ProjectDestinationStatus.ExistNotEmpty;
        }

        /// <summary>
        /// Determines whether to load the preview image. Checks if path is given and reads image from archive
        /// </summary>
        /// <param name="location">The project location.</param>
        /// <param name="previewImagePath">The preview image path.</param>
        /// <param name="project">Project containing the path.</param>
        private void LoadPreviewImage(Uri location, string previewImagePath, Project project)
        {
            if (previewImagePath == null)
            {
                return;
            }

            // Leading and trailing slashes are trimmed from archive entry names and the match
            // ignores case, so "/img/p.png" matches "img/p.png".
            Func<string, bool> filterPreview = fileName => string.Equals(fileName.Trim('/', '\\'), previewImagePath, StringComparison.OrdinalIgnoreCase);
            using (var previewImageHolder = _archive.First(location, filterPreview))
            {
                // The stream is rewound before reading, because the entry may not start at
                // position 0.
                previewImageHolder.Content.Position = 0;
                project.SetNewPreviewImage(previewImageHolder.Content, Path.GetFileName(previewImagePath), true);
            }
        }

        private static Uri GetInternalProjectFilePath(Uri newlocation, Uri newTemporaryFolder)
        {
            // The file name comes from the last segment of the location with its extension
            // replaced by ".fsp".
            var fileSystemProjectUri = new FilesystemProjectUri(newlocation, InternalProjectFileExtension);

            return newTemporaryFolder.AppendFile(fileSystemProjectUri.ProjectFileName());
        }

        /// <summary>
        /// Loads a project metadata instance at the specified location.
        /// </summary>
        /// <param name="location">The project's location.</param>
        /// <returns>The project metadata.</returns>
        private IProjectMetadata LoadProjectMetadata(Uri location)
        {
            // Builds a metadata-only project straight from the archive, without unpacking it to
            // disk.
            var project = new Project(null);

            using (var fileHandler = _archive.First(location, _projectFileFilter))
            {
                try
                {
                    // Load .fdoc and register it in the new project
                    var projectDocumentManager = new SuiteProject.ProjectDocumentManager();
                    // The stream is rewound before the document is parsed.
                    fileHandler.Content.Position = 0;
                    var projectDocumentInstance = projectDocumentManager.OpenDocument(fileHandler.Content);

                    // The name is the archive entry name, including its extension.
                    project.Name = fileHandler.FileNameWithExtension;
                    project.Description = projectDocumentInstance.Description;
                    project.Guid = projectDocumentInstance.Guid;
                    project.Location = location;
                    project.ModifiedDate = projectDocumentInstance.ModifiedDate;
                    project.CreationDate = projectDocumentInstance.CreationDate;
                    project.CreatedBy = projectDocumentInstance.CreationUser;
                    project.LastModifiedBy = projectDocumentInstance.ModifiedUser;
                    project.ComponentCount = projectDocumentInstance.Components.Count();

                    LoadPreviewImage(location, projectDocumentInstance.PreviewImagePath, project);

                    return project;
                }
                catch (Exception e)
                {
                    // Any failure while reading, including a missing preview image, is wrapped as
                    // a corrupted project.
                    throw new ProjectCorruptedException("The project projectArchive is corrupted.", e);
                }
            }
        }
    }
}
