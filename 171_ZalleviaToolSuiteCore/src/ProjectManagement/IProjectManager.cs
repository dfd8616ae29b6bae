using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolData.Contract;
using Zallevia.ToolData.Contract.ExecutionPlatform;
using Zallevia.ToolManagement;
using log4net;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    public interface IProjectManager
    {
        IAsyncEvent<ProjectPreviewEventArgs> PreviewLoaded { get; }
        IAsyncEvent<bool> ProjectLoaded { get; }
        event EventHandler ProjectClosed;
        IAsyncEvent<Uri> ProjectSaving { get; }
        IAsyncEvent<Uri> ProjectSavingAs { get; }
        IAsyncEvent<Uri> ProjectSaved { get; }
        IAsyncEvent<Uri> ProjectSavedAs { get; }
        IAsyncEvent<Uri> ProjectArchiving { get; }
        IAsyncEvent<Uri> ProjectDearchived { get; }
        event EventHandler<IsDirtyChangedEventArgs> ProjectIsDirtyChanged;
        event PropertyChangedEventHandler MetadataChanged;
        IRecentProjectsProvider RecentProjectsProvider { get; }
        IRecentProjectsProvider RecentArchivesProvider { get; }
        IProject CurrentProject { get; }
        ToolSuiteProject CurrentToolSuiteProject { get; }
        bool IsSaveRequired { get; }
        Func<ToolSuiteProject, ToolSuiteProject, Task> CustomProjectLoadDelegate { get; set; }
        void AddDisabledTools(params System.Guid[] disabledTools);
        void RemoveDisabledTools(params System.Guid[] disabledTools);
        bool CodesysIsDisabled { get; }
        void CreateNewCurrentProject();
        Task<IProject> LoadCurrentProjectAsync(Uri location, bool converted = false);
        Task SaveAsCurrentProjectAsync(Uri location);
        Task SaveAsCodesysProjectAsync(Uri location);
        void SaveCodesysToolProject(Uri location);
        Task SaveCurrentProjectAsync();
        Task ArchiveAsProjectAsync(Uri location, bool addToRecentArchives = true);
        void CloseCurrentProject();
        Task DeleteProjectAsync(Uri location);
        Task<IProjectMetadata> GetProjectMetadataAsync(Uri location);
        Task<Project> GetArchiveDataAsync(Uri location);
        Task ReloadFunctionToolAsync(ITool tool);
        void SaveProjectOnCrash();
        Component AddComponent(Guid instanceGuid, Guid deviceToolGuid);
        void SaveVersionMetadata(String key, String versions);
        Project CreateEmptyProject();
        Task<IEnumerable<ProjectDescriptor>> GetProjectDescriptorsFromPathAsync(Uri location);
    }
}
