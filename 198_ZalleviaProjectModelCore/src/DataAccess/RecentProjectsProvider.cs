/*
 * Keeps a most-recent-first list of project URIs serialized as JSON in one file, read and
 * rewritten as a whole on every change. Reads and writes retry up to ten times with half a second
 * between attempts when the file cannot be accessed. A file whose content cannot be deserialized,
 * or deserializes to null, is deleted and treated as an empty list. Add and remove only save when
 * the current list was read, so a file that stayed unreadable after all retries is left as it is.
 */
namespace Zallevia.ProjectModel.Core.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Zallevia.ProjectModel.Core.Streams;
    using Newtonsoft.Json;

    /// <summary>
    ///     Class for keeping track of recent projects used by an application.
    /// </summary>
    public class RecentProjectsProvider : IRecentProjectsProvider
    {
        private readonly Uri _recentProjectsLocation;
        private readonly IFileAccess _fileAccess;

        /// <summary>
        ///     Initializes a new instance of the <see cref="RecentProjectsProvider" /> class.
        /// </summary>
        /// <param name="recentProjectsLocation">The project location.</param>
        /// <param name="fileAccess">Used to perform input or output.</param>
        public RecentProjectsProvider(Uri recentProjectsLocation, IFileAccess fileAccess)
        {
            _recentProjectsLocation = recentProjectsLocation;
            _fileAccess = fileAccess;
        }

        /// <inheritdoc />
        public IEnumerable<Uri> LoadRecentProjectUris()
        {
            bool loaded;
            return LoadRecentProjectUris(out loaded);
        }

        private IEnumerable<Uri> LoadRecentProjectUris(out bool loaded)
        {
            // loaded stays true for a missing file and for a file with invalid content; only
            // repeated access failures set it to false.
            loaded = true;
            if (!_fileAccess.FileExists(_recentProjectsLocation))
            {
                return new List<Uri>();
            }

            int triesLeft = 10;

            // The post-decrement gives exactly ten attempts: triesLeft is 9 on the first and 0 on
            // the tenth.
            while (triesLeft-- > 0)
            {
                try
                {
                    IEnumerable<Uri> results = null;
                    using (var reader = _fileAccess.CreateReadableStream(_recentProjectsLocation))
                    {
                        results = reader.DeserializeObject<IEnumerable<Uri>>();
                    }

                    if (results != null)
                    {
                        return results;
                    }

                    try
                    {
                        _fileAccess.DeleteFile(_recentProjectsLocation);
                    }
                    catch
                    {
                        // Failing to delete the invalid file is ignored.
                    }
                }
                catch (JsonException)
                {
                    try
                    {
                        _fileAccess.DeleteFile(_recentProjectsLocation);
                    }
                    catch
                    {
                        // Failing to delete the invalid file is ignored.
                    }
                }
                catch
                {
                    // Only the tenth failed attempt sets loaded to false, because triesLeft is
                    // then 0; the wait still happens before the loop ends.
                    loaded = triesLeft > 0;
                    Task.Delay(500).Wait();
                    continue;
                }

                // Reached after invalid content was handled; the loop ends and an empty list is
                // returned.
                break;
            }

            return new List<Uri>();
        }

        /// <inheritdoc />
        public void AddRecentProjectUri(Uri projectUri)
        {
            bool loaded;
            var recentProjects = LoadRecentProjectUris(out loaded).ToList();
            if (!loaded)
            {
                return;
            }

            // Remove then Insert moves an existing entry to the front instead of duplicating it;
            // the list has no length limit.
            recentProjects.Remove(projectUri);
            recentProjects.Insert(0, projectUri);
            SaveToFile(recentProjects);
        }

        /// <inheritdoc />
        public void RemoveRecentProjectUri(Uri projectUri)
        {
            bool loaded;
            var recentProjects = LoadRecentProjectUris(out loaded).ToList();
            if (!loaded)
            {
                return;
            }

            recentProjects.Remove(projectUri);
            SaveToFile(recentProjects);
        }

        private void SaveToFile(List<Uri> recentProjects)
        {
            int triesLeft = 10;

            // Ten attempts with a 500 ms wait after each failure; if every attempt fails, the list
            // is silently not saved.
            while (triesLeft-- > 0)
            {
                try
                {
                    using (var writer = _fileAccess.CreateWritableStream(_recentProjectsLocation))
                    {
                        using (var inputStream = recentProjects.SerializeObject())
                        {
                            inputStream.CopyTo(writer);
                        }
                    }

                    break;
                }
                catch
                {
                    Task.Delay(500).Wait();
                }
            }
        }
    }
}
