using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's project storage: folder projects and zip archives ("fsz") on disk.
    /// </summary>
    public class ProjectArchiveTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ProjectArchiveTests-" + Guid.NewGuid());
        private readonly SourceHandlerRepository _sources = new SourceHandlerRepository();

        public ProjectArchiveTests()
        {
            var fileAccess = new WindowsFileAccess();
            _sources.RegisterProjectSourceHandler(new FolderBasedProjectSourceHandler(fileAccess, ".fsp", true));
            _sources.RegisterProjectSourceHandler(new ArchiveProjectSourceHandler(fileAccess, new ZipArchive(fileAccess), "fsz"));
        }

        public void Dispose()
        {
            foreach (var sourceHandler in _sources.ProjectSourceHandlers)
            {
                sourceHandler.CleanUp();
            }

            Directory.Delete(_folder, true);
        }

        [Fact]
        public async Task AProjectSavedAgainAtItsArchiveKeepsItsResources()
        {
            var project = new Project(_sources, "Plant", "user");
            project.AddResource("notes.txt", () => Text("first"));
            var archive = new Uri(Path.Combine(_folder, "Plant.fsz"));
            await project.SaveAsAsync(archive);

            await project.SaveAsync();

            Assert.Equal("first", await ReadNotesAsync(archive));
        }

        [Fact]
        public async Task ArchivingKeepsChangedResourcesForTheNextSave()
        {
            var project = new Project(_sources, "Plant", "user");
            project.AddResource("notes.txt", () => Text("first"));
            var location = new Uri(Path.Combine(_folder, "Plant", "Plant.fsp"));
            await project.SaveAsAsync(location);
            project.GetResource("notes.txt").SetDataStreamFunction(() => Text("second"));

            await project.ArchiveAsAsync(new Uri(Path.Combine(_folder, "Plant.fsz")));
            await project.SaveAsync();

            Assert.Equal("second", await ReadNotesAsync(location));
        }

        private async Task<string> ReadNotesAsync(Uri location)
        {
            var loaded = new Project(_sources, string.Empty, "user");
            await loaded.LoadAsync(location);
            using (var reader = new StreamReader(loaded.GetResource("notes.txt").CreateDataStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private static Stream Text(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));
    }
}
