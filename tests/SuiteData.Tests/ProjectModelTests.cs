using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModel.Core.DataAccess;
using Zallevia.ProjectModel.Core.Exceptions;
using Zallevia.ProjectModel.Windows;

namespace SuiteData.Tests
{
    public class ProjectModelTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "suiteproject-" + Guid.NewGuid().ToString("N"));
        private readonly ProjectController _controller;

        public ProjectModelTests()
        {
            Directory.CreateDirectory(_folder);
            var fileAccess = new WindowsFileAccess();
            var repository = new SourceHandlerRepository();
            repository.RegisterProjectSourceHandler(new FolderBasedProjectSourceHandler(fileAccess, ".fsp", true));
            repository.RegisterProjectSourceHandler(new ArchiveProjectSourceHandler(fileAccess, new TarArchive(fileAccess), ".fspa"));
            _controller = new ProjectController(repository,
                new RecentProjectsProvider(new Uri(Path.Combine(_folder, "recent.json")), fileAccess),
                new RecentProjectsProvider(new Uri(Path.Combine(_folder, "archives.json")), fileAccess), "tester", "New Project");
        }

        public void Dispose()
        {
            _controller.CloseCurrentProject();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private Project NewProjectWithContent()
        {
            var project = _controller.CreateNewProject();
            project.Description = "line";
            var tool = project.AddTool("Scan", Guid.NewGuid());
            tool.AddResource("settings.json", () => new MemoryStream(Encoding.UTF8.GetBytes("{\"a\":1}")));
            var component = project.AddComponent(Guid.NewGuid(), Guid.NewGuid());
            component.Name = "CPX-AP";
            project.AddResource("notes.txt", () => new MemoryStream(Encoding.UTF8.GetBytes("notes")));
            return project;
        }

        private static string Read(ProjectElement element, string key)
        {
            using (var reader = new StreamReader(element.GetResource(key).CreateDataStream()))
                return reader.ReadToEnd();
        }

        [Fact]
        public async Task ProjectIsSavedAndLoadedWithToolsComponentsAndResources()
        {
            var location = new Uri(Path.Combine(_folder, "Line", "Line.fsp"));
            var project = NewProjectWithContent();
            await project.SaveAsAsync(location);
            Assert.False(project.IsDirty);

            _controller.CloseCurrentProject();
            var loaded = await _controller.LoadProjectAsync(location);

            Assert.Equal("Line", loaded.Name);
            Assert.Equal("line", loaded.Description);
            Assert.Equal("{\"a\":1}", Read(loaded.Tools.Single(), "settings.json"));
            Assert.Equal("CPX-AP", loaded.Components.Single().Name);
            Assert.Equal("notes", Read(loaded, "notes.txt"));
            Assert.Equal(location, (await _controller.GetRecentProjectsAsync()).Single().Location);
            Assert.Equal(1, (await _controller.GetProjectMetadataAsync(location)).ComponentCount);
        }

        [Fact]
        public async Task LoadedProjectKeepsResourceOwnersAndBecomesDirtyWhenAToolChanges()
        {
            var location = new Uri(Path.Combine(_folder, "Line", "Line.fsp"));
            var project = NewProjectWithContent();
            var owner = project.Tools.Single().Guid;
            project.GetResource("notes.txt").OwnerGuid = owner;
            await project.SaveAsAsync(location);

            _controller.CloseCurrentProject();
            var loaded = await _controller.LoadProjectAsync(location);

            Assert.Equal(owner, loaded.GetResource("notes.txt").OwnerGuid);
            Assert.False(loaded.IsDirty);
            loaded.Tools.Single().Name = "Scan 2";
            Assert.True(loaded.IsDirty);
        }

        [Fact]
        public async Task ArchivedProjectIsDearchivedWithItsContent()
        {
            var archive = new Uri(Path.Combine(_folder, "Line.fspa"));
            var project = NewProjectWithContent();
            await project.ArchiveAsAsync(archive);
            Assert.Equal(archive, (await _controller.GetRecentArchivesAsync()).Single().Location);

            var dearchived = await _controller.DearchiveProjectAsync(archive);

            Assert.Equal("line", dearchived.Description);
            Assert.Equal("{\"a\":1}", Read(dearchived.Tools.Single(), "settings.json"));
            Assert.Equal("notes", Read(dearchived, "notes.txt"));
            Assert.Equal(1, (await _controller.GetProjectMetadataAsync(archive)).ComponentCount);
            dearchived.Close();
        }

        [Fact]
        public async Task ProjectDocumentOfTheOldFormatIsRefused()
        {
            var location = new Uri(Path.Combine(_folder, "Old", "Old.fsp"));
            Directory.CreateDirectory(Path.Combine(_folder, "Old"));
            File.WriteAllText(location.LocalPath, "{\"FormatVersion\":\"0.03\",\"Description\":\"old\"}");

            await Assert.ThrowsAsync<OldFileFormatException>(() => _controller.LoadProjectAsync(location));
        }

        [Fact]
        public void DestinationStatusTellsAnOccupiedFolderFromAnEmptyOne()
        {
            var occupied = Path.Combine(_folder, "Occupied");
            Directory.CreateDirectory(occupied);
            File.WriteAllText(Path.Combine(occupied, "Other.fsp"), "{}");

            Assert.Equal(ProjectDestinationStatus.ExistNotEmpty, _controller.GetProjectDestinationStatus(new Uri(Path.Combine(occupied, "New.fsp"))));
            Assert.Equal(ProjectDestinationStatus.ExistEmpty, _controller.GetProjectDestinationStatus(new Uri(Path.Combine(_folder, "New.fsp"))));
            Assert.Equal(ProjectDestinationStatus.DoesNotExist, _controller.GetProjectDestinationStatus(new Uri(Path.Combine(_folder, "Missing", "New.fsp"))));
        }
    }
}
