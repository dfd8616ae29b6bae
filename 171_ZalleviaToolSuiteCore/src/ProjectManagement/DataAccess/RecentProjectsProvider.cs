/*
 * Keeps a most-recent-first list of project URIs in a JSON file and turns it into descriptors
 * through the source handler that matches each URI. Every read goes through LoadRecentProjectUris,
 * which retries failed reads, deletes a file that cannot be parsed, and records in _lastLoadFailed
 * whether all retries ran out. Adding and removing entries re-read the list, edit it and write it
 * back, and both skip the write when that read failed, so a temporarily locked file is not
 * overwritten with an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.ProjectManagement.Streams;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    /// <summary>
    /// Used to store the <see cref="ProjectDescriptor"/> of recently used projects.
    /// </summary>
    public class RecentProjectsProvider : IRecentProjectsProvider
    {
        private readonly Uri _recentProjectsLocation;
        private readonly IFileAccess _fileAccess;
        private readonly ISourceHandlerRepository _sourceHandlerRepository;
        /// <summary>
        /// Set by each call to LoadRecentProjectUris; true only when all ten read attempts failed
        /// with errors other than JSON errors.
        /// </summary>
        private bool _lastLoadFailed;

        /// <summary>
        /// Creates a new instance of a <see cref="RecentProjectsProvider"/>.
        /// </summary>
        /// <param name="recentProjectsLocation">The location to store the data in.</param>
        /// <param name="fileAccess">File access interface.</param>
        /// <param name="sourceHandlerRepository">The source handler repository query project source handlers from.</param>
        public RecentProjectsProvider(Uri recentProjectsLocation, IFileAccess fileAccess, ISourceHandlerRepository sourceHandlerRepository)
        {
            _recentProjectsLocation = recentProjectsLocation;
            _fileAccess = fileAccess;
            _sourceHandlerRepository = sourceHandlerRepository;
        }

        /// <inheritdoc />
        public async Task<IEnumerable<ProjectDescriptor>> GetRecentProjectsAsync()
        {
            var uris = LoadRecentProjectUris();
            List<ProjectDescriptor> projectList = new List<ProjectDescriptor>();

            foreach (var uri in uris)
            {
                // URIs that no registered handler accepts are left out of the result, and the
                // descriptors are fetched one after another in stored order.
                var projectSourceHandler = _sourceHandlerRepository.TryChooseMatchingProjectSourceHandler(uri);
                if (projectSourceHandler != null)
                {
                    projectList.Add(await projectSourceHandler.GetProjectDescriptorAsync(uri));
                }
            }

            return projectList;
        }

        /// <inheritdoc />
        public IEnumerable<Uri> LoadRecentProjectUris()
        {
            _lastLoadFailed = false;
            // A missing file is treated as an empty list and not as a failure.
            if (!_fileAccess.FileExists(_recentProjectsLocation))
            {
                return new List<Uri>();
            }

            var tries = 10;
            while (tries-- > 0)
            {
                try
                {
                    IEnumerable<Uri> result = null;

                    using (var stream = _fileAccess.CreateReadableStream(_recentProjectsLocation))
                    {
                         // A file that parses to null or throws JsonException is deleted and the
                         // loop breaks, so corrupt content gives an empty list with
                         // _lastLoadFailed false.
                         result = StreamJsonConvert.DeserializeObject<IEnumerable<Uri>>(stream);
                    }

                    if (result != null)
                    {
                        return result;
                    }

                    try
                    {
                        // probably corrupt file if the deserialized result is null. Try delete file
                        // if access is denied for any reason just give up
                        _fileAccess.DeleteFile(_recentProjectsLocation);
                    }
                    catch
                    {
                    }
                }
                catch (JsonException)
                {
                    try
                    {
                        // probably corrupt file if stream.Deserialize throws exception. Delete file
                        // if access is denied for any reason just give up
                        _fileAccess.DeleteFile(_recentProjectsLocation);
                    }
                    catch
                    {
                    }
                }
                catch
                {
                    // just wait and try again
                    Task.Delay(500).Wait();
                    // Any other exception, such as the file being held open elsewhere, blocks for
                    // 500 ms and tries again, up to ten attempts in all.
                    continue;
                }

                break;
            }

            // Ten failed attempts leave tries at -1, e.g. the final check 0-- > 0 fails and
            // decrements, while a break always leaves it at 0 or more.
            _lastLoadFailed = tries < 0;
            return new List<Uri>();
        }

        /// <inheritdoc />
        public void AddRecentProjectUri(Uri projectUri)
        {
            var recentProjectUris = LoadRecentProjectUris().ToList();
            if (_lastLoadFailed)
            {
                return;
            }
            // Remove takes out the first entry equal to the URI, so re-adding a project moves it
            // to the front rather than duplicating it.
            recentProjectUris.Remove(projectUri);
            recentProjectUris.Insert(0, projectUri);

            SaveToFile(recentProjectUris);
        }

        /// <inheritdoc />
        public void RemoveRecentProjectUri(Uri projectUri)
        {
            var recentProjectUris = LoadRecentProjectUris().ToList();
            if (_lastLoadFailed)
            {
                return;
            }
            recentProjectUris.Remove(projectUri);

            SaveToFile(recentProjectUris);
        }

        private void SaveToFile(List<Uri> recentProjects)
        {
            // Writing gets ten attempts 500 ms apart; if all of them fail, the change is dropped
            // without an exception.
            var tries = 10;
            while (tries-- > 0)
            {
                try
                {
                    using (var writeStream = _fileAccess.CreateWritableStream(_recentProjectsLocation))
                    using (var projectContentStream = StreamJsonConvert.SerializeObject(recentProjects))
                    {
                        projectContentStream.CopyTo(writeStream);
                    }

                    return;
                }
                catch
                {
                    Task.Delay(500).Wait();
                }
            }
        }
    }
}
