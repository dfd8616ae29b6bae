/*
 * Keeps projects as single archive files by unpacking them into temporary folders and delegating
 * the actual reading and writing to folder-based handlers. Loading extracts the archive, renames
 * its root ".fsp" entry after the archive's own name, loads that file, and records the folder
 * under the project's InternalProjectGuid. Saving writes into the recorded folder, creating and
 * recording one if none exists, and then composes an archive from the whole folder. CloseProject
 * and CleanUp delete recorded folders. Metadata is read directly from the archive's root ".fsp"
 * entry without extraction.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    /// <inheritdoc />
    public class ArchiveProjectSourceHandler : IProjectSourceHandler
    {
        /// <summary>
        /// Extension of the project file kept inside the archive; _projectFileExtension is the
        /// extension of the archive file itself.
        /// </summary>
        private const string InternalProjectFileExtension = ".fsp";
        private readonly string _projectFileExtension;
        private readonly IArchive _archive;
        private readonly IFileAccess _fileAccess;
        /// <summary>
        /// Handles descriptor queries for paths ending in the outer archive extension.
        /// </summary>
        private readonly FolderBasedProjectSourceHandler _descriptorLoader;
        /// <summary>
        /// Loads and saves the unpacked ".fsp" file inside a temporary folder.
        /// </summary>
        private readonly FolderBasedProjectSourceHandler _internalProjectLoader;


        /// <summary>
        /// Matches only entries at the archive root that end in ".fsp": "proj.fsp" matches,
        /// "sub/proj.fsp" and "sub\proj.fsp" do not.
        /// </summary>
        private readonly Func<string, bool> _projectFileFilter = fileName =>
            !fileName.Contains("/") && !fileName.Contains("\\") && fileName.EndsWith(InternalProjectFileExtension);

        public ArchiveProjectSourceHandler(IFileAccess fileAccess, IArchive archive, string projectFileExtension)
        {
            _projectFileExtension = projectFileExtension;
            _archive = archive;
            _fileAccess = fileAccess;
            _internalProjectLoader = new FolderBasedProjectSourceHandler(fileAccess, InternalProjectFileExtension);
            _descriptorLoader = new FolderBasedProjectSourceHandler(_fileAccess, _projectFileExtension);
        }

        /// <inheritdoc />
        public bool IsCompatibleUriPattern(Uri uri) => CanLoadFromUri(uri) && uri.LocalPath.EndsWith(_projectFileExtension, StringComparison.OrdinalIgnoreCase);

        /// <inheritdoc />
        public bool CanLoadFromUri(Uri uri)
        {
            if (uri == null)
                throw new ArgumentNullException(nameof(uri));

            // The scheme is compared as given; Uri reports it in lower case.
            return uri.Scheme == "file";
        }

        /// <summary>
        /// Maps a project's InternalProjectGuid to the temporary folder holding its unpacked files;
        /// every access goes through _temporaryDirectoriesLock.
        /// </summary>
        private readonly Dictionary<Guid, Uri> _temporaryDirectories = new Dictionary<Guid, Uri>();
        private readonly object _temporaryDirectoriesLock = new object();

        /// <inheritdoc />
        public async Task SaveProjectAsAsync(Project project, Uri newLocation)
        {
            // project is already opened, use the existing temporary directory
            Uri currentTemporaryDirectory = null;
            // Reuses the folder recorded by LoadProjectAsync or an earlier save, so resources
            // already unpacked there go into the new archive.
            lock (_temporaryDirectoriesLock)
            {
                if (!_temporaryDirectories.TryGetValue(project.InternalProjectGuid, out currentTemporaryDirectory))
                {
                    currentTemporaryDirectory = _fileAccess.CreateTemporaryDirectory();
                    _temporaryDirectories.Add(project.InternalProjectGuid, currentTemporaryDirectory);
                }
            }

            // Named after the target archive: saving to ".../Demo.zpx" writes "Demo.fsp" in the
            // temporary folder.
            var internalProjectFilePath = GetInternalProjectFilePath(newLocation, currentTemporaryDirectory);

            // A project that cannot be saved in place, or whose location is not an archive path,
            // gets a full save-as into the folder.
            if (!project.CanSave || !IsCompatibleUriPattern(project.Location))
            {
                await _internalProjectLoader.SaveProjectAsAsync(project, internalProjectFilePath);
            }
            else
            {
                var internalProjectFilePathOfOldLocation = GetInternalProjectFilePath(project.Location, currentTemporaryDirectory);
                // The old internal file is named after the old location, so it is removed to leave
                // only one ".fsp" file in the folder once the name changes.
                _fileAccess.DeleteFile(internalProjectFilePathOfOldLocation);
                // The resources already live in the temporary folder, so only changed ones are
                // written, to the project file path in that folder.
                var projectLocation = project.Location;
                // SaveProjectAsync writes to project.Location, so it is pointed at the internal
                // file for the call and restored in the finally block even when saving throws.
                project.Location = internalProjectFilePath;
                try
                {
                    await _internalProjectLoader.SaveProjectAsync(project);
                }
                finally
                {
                    project.Location = projectLocation;
                }
            }

            // Composing runs on the thread pool, and the folder's entire content becomes the
            // archive; a false result is turned into ProjectCorruptedException.
            var archived = await Task.Run(() => _archive.ComposeAndTestArchive(currentTemporaryDirectory, newLocation, 2));

            if (!archived)
            {
                throw new ProjectCorruptedException("The project projectArchive could not be created.");
            }
        }

        /// <inheritdoc />
        public async Task SaveProjectAsAsync(Project project, Uri newLocation, Func<Uri, Task> onArchiving)
        {
            // Unlike the other overload, this always uses a new folder that is not recorded and is
            // deleted in the finally block below.
            var currentTemporaryDirectory = _fileAccess.CreateTemporaryDirectory();

            var oldProjectName = project.Name;
            var oldDirtyState = project.IsDirty;

            var internalProjectFilePath = GetInternalProjectFilePath(newLocation, currentTemporaryDirectory);

            bool archived;
            try
            {
                try
                {
                    // The callback receives the internal file path before anything is written, so
                    // it can place files in the folder first.
                    await onArchiving(internalProjectFilePath);

                    await _internalProjectLoader.ArchiveProjectAsAsync(project, internalProjectFilePath);
                }
                finally
                {
                    // Name and dirty state are restored whether archiving succeeded or threw,
                    // leaving the in-memory project unchanged.
                    project.Name = oldProjectName;
                    project.IsDirty = oldDirtyState;
                }

                archived = await Task.Run(() => _archive.ComposeAndTestArchive(currentTemporaryDirectory, newLocation, 2));
            }
            finally
            {
                _fileAccess.DeleteDirectory(currentTemporaryDirectory, true);
            }
            // Checked only after the folder has been deleted, so a failed archive still leaves no
            // temporary files.
            if (!archived)
            {
                throw new ProjectCorruptedException("The project projectArchive could not be created.");
            }
        }

        /// <inheritdoc />
        public async Task SaveProjectAsync(Project project)
        {
            // Saving in place is a save-as to the project's current location, reusing its recorded
            // temporary folder.
            await SaveProjectAsAsync(project, project.Location);
        }

        /// <inheritdoc />
        public async Task<Project> LoadProjectAsync(Uri projectLocation)
        {
            var currentTemporaryDirectory = _fileAccess.CreateTemporaryDirectory();
            try
            {
                var filesToRename = new FilesToRename();
                var projectUri = new FilesystemProjectUri(projectLocation, InternalProjectFileExtension);
                var newProjectFileName = projectUri.ProjectFileName();
                // The single rename rule makes the root ".fsp" entry come out under the name
                // GetInternalProjectFilePath expects: "Demo.zpx" holding "x.fsp" yields
                // "Demo.fsp".
                filesToRename.Add(new FileName(_projectFileFilter, newProjectFileName));

                await Task.Run(() => { _archive.Extract(projectLocation, currentTemporaryDirectory, filesToRename); });

                var internalProjectFilePath = GetInternalProjectFilePath(projectLocation, currentTemporaryDirectory);
                var project = await _internalProjectLoader.LoadProjectAsync(internalProjectFilePath);
                // The loaded project points at the unpacked file, not at the archive.
                project.Location = new Uri(Path.Combine(currentTemporaryDirectory.LocalPath, newProjectFileName));

                lock (_temporaryDirectoriesLock)
                {
                    // Dictionary.Add throws if this project's guid is already recorded; the catch
                    // below then deletes the new folder and rethrows.
                    _temporaryDirectories.Add(project.InternalProjectGuid, currentTemporaryDirectory);
                }

                return project;
            }
            catch
            {
                // Any failure during extraction, loading or recording removes the folder created
                // for this load, so nothing is left behind.
                if (Directory.Exists(currentTemporaryDirectory.LocalPath))
                {
                    Directory.Delete(currentTemporaryDirectory.LocalPath, true);
                }
                throw;
            }
        }

        public async Task<IEnumerable<ProjectDescriptor>> GetMultipleProjectDescriptorsAsync(
            Uri location)
        {
            // Descriptors are looked up with the outer archive extension, not the internal one.
            var projectInfo = await _descriptorLoader.GetMultipleProjectDescriptorsAsync(location);

            return projectInfo;
        }

        /// <inheritdoc />
        public Task<ProjectDescriptor> GetProjectDescriptorAsync(Uri location)
        {
            return _descriptorLoader.GetProjectDescriptorAsync(location);
        }

        /// <inheritdoc />
        public Task<IProjectMetadata> LoadProjectMetadataAsync(Uri location)
        {
            // Runs the archive read on the thread pool.
            return Task.Run(() => LoadProjectMetadata(location));
        }

        /// <inheritdoc />
        public void CloseProject(Project project)
        {
            // A null project closes every recorded folder; CleanUp relies on this.
            if (project == null)
            {
                lock (_temporaryDirectoriesLock)
                {
                    foreach (var temporaryDirectory in _temporaryDirectories.Values)
                    {
                        _fileAccess.DeleteDirectory(temporaryDirectory, true);
                    }

                    _temporaryDirectories.Clear();
                }
                return;
            }

            Uri currentTemporaryDirectory = null;
            lock (_temporaryDirectoriesLock)
            {
                if (!_temporaryDirectories.TryGetValue(project.InternalProjectGuid, out currentTemporaryDirectory))
                {
                    // A project with no recorded folder is left alone.
                    return;
                }
            }
            
            // The folder is deleted only if it still exists; the entry is always forgotten.
            if (_fileAccess.DirectoryExists(currentTemporaryDirectory))
            {
                _fileAccess.DeleteDirectory(currentTemporaryDirectory, true);
            }

            lock (_temporaryDirectoriesLock)
            {
                _temporaryDirectories.Remove(project.InternalProjectGuid);
            }
        }
        
        /// <inheritdoc />
        public void CleanUp()
        {
            CloseProject(null);
        }

        /// <inheritdoc />
        public Task DeleteProjectAsync(Uri location)
        {
            return Task.Run(() =>
            {
                // A missing file is not an error; the task completes with nothing deleted.
                if (_fileAccess.FileExists(location))
                    _fileAccess.DeleteFile(location);
            });
        }

        public ProjectDestinationStatus GetProjectDestinationStatus(Uri projectLocation)
        {
            if (projectLocation == null)
                throw new ArgumentNullException(nameof(projectLocation));

            // Checks run in this order, so a local path over 250 characters returns
            // DestinationPathTooLong before any disk access.
            if (projectLocation.LocalPath.Length > 250)
            {
                return ProjectDestinationStatus.DestinationPathTooLong;
            }

            // Resolving "." against the file URI gives its containing folder.
            if (!_fileAccess.DirectoryExists(new Uri(projectLocation, ".")))
            {
                return ProjectDestinationStatus.DoesNotExist;
            }

            // An existing archive file counts as a non-empty destination.
            if (_fileAccess.FileExists(projectLocation))
            {
                return ProjectDestinationStatus.ExistNotEmpty;
            }

            return ProjectDestinationStatus.ExistEmpty;
        }

        private void LoadPreviewImage(Uri location, string previewImagePath, Project project)
        {
            if (previewImagePath == null)
            {
                return;
            }

            // Entry names are compared with leading and trailing slashes trimmed and case ignored,
            // so "/Images/Preview.png" matches "images/preview.png".
            Func<string, bool> predicate = 
                fileName => string.Equals(fileName.Trim('/', '\\'), previewImagePath, StringComparison.OrdinalIgnoreCase);

            using (var previewImageEntry = _archive.First(location, predicate))
            {
                // Rewound before use, and the entry is disposed once SetNewPreviewImage returns.
                previewImageEntry.Content.Position = 0;
                project.SetNewPreviewImage(previewImageEntry.Content, Path.GetFileName(previewImagePath), true);
            }
        }

        /// <summary>
        /// The file name comes from the location's last segment with its final extension replaced
        /// by ".fsp", inside the given folder.
        /// </summary>
        private static Uri GetInternalProjectFilePath(Uri newlocation, Uri newTemporaryFolder)
        {
            var projectUri = new FilesystemProjectUri(newlocation, InternalProjectFileExtension);
            return newTemporaryFolder.AppendFile(projectUri.ProjectFileName());
        }

        private IProjectMetadata LoadProjectMetadata(Uri location)
        {
            // A project object with a null argument is used only as a metadata holder.
            var projectMetadata = new Project(null);
            // This lookup is outside the try, so its failures are not wrapped in
            // ProjectCorruptedException.
            using (var projectEntry = _archive.First(location, _projectFileFilter))
            {
                try
                {
                    var newProjectDocumentManager = new SuiteProject.ProjectDocumentManager();
                    projectEntry.Content.Position = 0;
                    var projectDocument = newProjectDocumentManager.OpenDocument(projectEntry.Content);
                    // The name is the entry's file name including its extension, not the name
                    // stored in the document.
                    projectMetadata.Name = projectEntry.FileNameWithExtension;
                    projectMetadata.Description = projectDocument.Description;
                    projectMetadata.Guid = projectDocument.Guid;
                    projectMetadata.Location = location;
                    projectMetadata.ModifiedDate = projectDocument.ModifiedDate;
                    projectMetadata.CreationDate = projectDocument.CreationDate;
                    projectMetadata.CreatedBy = projectDocument.CreationUser;
                    projectMetadata.LastModifiedBy = projectDocument.ModifiedUser;
                    projectMetadata.ComponentCount = projectDocument.Components.Count();
                    LoadPreviewImage(location, projectDocument.PreviewImagePath, projectMetadata);

                    return projectMetadata;
                }
                catch (Exception e)
                {
                    // Any failure while parsing the document, reading its fields or loading the
                    // preview image is reported as a corrupted archive.
                    throw new ProjectCorruptedException("The project projectArchive is corrupted.", e);
                }
            }
        }
    }
}
