/*
 * Keeps one current Project, creating an empty one on demand, and re-raises its save, archive,
 * load, close and dirty events as its own, so callers can listen to one object that outlives each
 * project. Every replacement goes through CreateNewProjectInternal. It closes and unwires the
 * previous project before it wires the new one, and CloseCurrentProject undoes that wiring. Loads
 * and saves-as add the project's location to the recent-projects provider, and finished archives
 * add theirs to the recent-archives provider. Descriptor, metadata, deletion and
 * destination-status requests are handed to the source handler that the repository picks for the
 * URI.
 */
using Zallevia.ProjectModel.Core.DataAccess;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ProjectModel.Core
{
    /// <summary>
    /// Provides data access to all contained project entities.
    /// This class is used to control the access to the 
    /// underlying <see cref="Project"/> on which 
    /// all actual operations will be performed.
    /// </summary>
    public class ProjectController
    {
        private static readonly ILog _logger = LogManager.GetLogger("ProjectController");
        private readonly SourceHandlerRepository _sourceHandlerRepository;
        private readonly IRecentProjectsProvider _recentProjectsProvider;
        /// <summary>
        /// This is a second instance of the same interface and holds archive URIs. Either provider
        /// may be null. In that case the recent-list add and remove calls do nothing, but the
        /// matching Get...Async method throws NotSupportedException.
        /// </summary>
        private readonly IRecentProjectsProvider _recentArchivesProvider;
        /// <summary>
        /// Null until CurrentProject is first read or a create or load runs. CloseCurrentProject
        /// sets it back to null.
        /// </summary>
        private Project _currentProject;
        /// <summary>
        /// Together with _projectName, it is passed to every Project that GetEmptyProject builds.
        /// </summary>
        private readonly string _currentUserName;
        private readonly string _projectName;

        #region Lifetime

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectController"/> class.
        /// </summary>
        /// <param name="sourceHandlerRepository">The source handler repository.</param>
        /// <param name="recentProjectsProvider">The recent projects manager.</param>
        /// <param name="recentArchivesProvider">The recent archives manager.</param>
        /// <param name="currentUserName">Current username. Will be saved as LastModifiedUser of the project.</param>
        /// <param name="projectName">Name of the project.</param>
        public ProjectController(SourceHandlerRepository sourceHandlerRepository, IRecentProjectsProvider recentProjectsProvider, IRecentProjectsProvider recentArchivesProvider, string currentUserName, string projectName)
        {
            _sourceHandlerRepository = sourceHandlerRepository;
            _recentProjectsProvider  = recentProjectsProvider;
            _recentArchivesProvider  = recentArchivesProvider;
            _currentUserName = currentUserName;
            _projectName = projectName;
        }

        #endregion Lifetime

        #region Events

        /// <summary>
        /// Occurs when event project opened.
        /// </summary>
        public event EventHandler ProjectOpened;
        /// <summary>
        /// Occurs when event project closed.
        /// </summary>
        public event EventHandler ProjectClosed;
        /// <summary>
        /// Occurs when event project saved as.
        /// </summary>
        public event EventHandler<Uri> ProjectSavedAs;
        /// <summary>
        /// Occurs when event project loaded.
        /// </summary>
        public event EventHandler ProjectLoaded;
        /// <summary>
        /// Occurs when event project saving (before save).
        /// </summary>
        public event EventHandler<Uri> ProjectSaving;
        /// <summary>
        /// Occurs when event project saving (before saveAs).
        /// </summary>
        public event EventHandler<Uri> ProjectSavingAs;
        /// <summary>
        /// Occurs when event project archiving as.
        /// </summary>
        public event EventHandler<Uri> ProjectArchivingAs;
        /// <summary>
        /// Occurs when event project archived as.
        /// </summary>
        public event EventHandler<Uri> ProjectArchivedAs;
        /// <summary>
        /// Occurs when event project dearchived.
        /// </summary>
        public event EventHandler<Uri> ProjectDearchived;
        /// <summary>
        /// Occurs when event project saved.
        /// </summary>
        public event EventHandler<Uri> ProjectSaved;
        /// <summary>
        /// Occurs when event project dirty flag changed.
        /// </summary>
        public event EventHandler<IsDirtyChangedEventArgs> IsDirtyChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the removed components should also be deleted from storage.
        /// </summary>
        /// <value>
        ///   <c>true</c> if removed components should also be deleted from storage; otherwise, <c>false</c>.
        /// </value>
        public bool DeleteRemovedComponentsFromStorage { get; set; }

        /// <summary>Gets the current project.</summary>
        /// <value>The current project.</value>
        public Project CurrentProject
        {
            get
            {
                // Reading this property has a side effect. When no project exists, it creates one
                // and raises ProjectOpened, so reading it right after CloseCurrentProject opens a
                // fresh empty project.
                if (_currentProject == null)
                    CreateNewProject();

                return _currentProject;
            }
        }

        /// <summary>
        /// Unlike CurrentProject, this only tests for null and never creates a project or raises
        /// ProjectOpened.
        /// </summary>
        public bool CurrentProjectLoaded
        {
            get { return _currentProject != null; }
        }

        #endregion Properties

        #region Methods

        public Project CreateNewProject()
        {
            return CreateNewProjectInternal(true);
        }

        public async Task<Project> LoadProjectAsync(Uri location)
        {
            _logger.Info($"LoadProjectAsync({location.AbsolutePath})");

            // Passing false keeps ProjectOpened from firing until LoadAsync completes. If
            // LoadAsync throws, the empty project stays current and ProjectOpened is not raised.
            CreateNewProjectInternal(false);
            // If the project raises Loaded while loading, HandleLoaded routes it to
            // OnProjectLoaded, which records the location as recent and raises ProjectLoaded
            // before ProjectOpened.
            await CurrentProject.LoadAsync(location);
            OnProjectOpened();
            return CurrentProject;
        }

        public async Task<Project> DearchiveProjectAsync(Uri location)
        {
            _logger.Info($"DearchiveProjectAsync({location.AbsolutePath})");

            // The dearchived project is not made current and gets none of the controller's usual
            // subscriptions. Only Dearchived is forwarded, and only while DearchiveAsAsync runs.
            var proj = GetEmptyProject();
            proj.Dearchived += HandleDearchived;
            await proj.DearchiveAsAsync(location);
            proj.Dearchived -= HandleDearchived;

            return proj;
        }

        public Task<Project> SetLoadedProjectAsync(Project project)
        {
            _logger.Info($"SetLoadedProjectAsync({project.Location?.AbsolutePath})");
            // The work runs on a thread-pool thread, so ProjectClosed, ProjectLoaded and
            // ProjectOpened handlers run on that thread, not on the caller's.
            return Task.Run(() =>
            {
                // Closes the previous project and wires the given one. Passing false avoids a
                // second ProjectOpened, because the lines below raise ProjectLoaded first and then
                // ProjectOpened.
                CreateNewProjectInternal(false, project);
                OnProjectLoaded(project);
                OnProjectOpened();
                return CurrentProject;
            });
        }

        public async Task<IEnumerable<ProjectDescriptor>> GetRecentProjectsAsync()
        {
            if (_recentProjectsProvider == null)
                throw new System.NotSupportedException("No recent projects provider has been registered.");

            var recentProjUris = _recentProjectsProvider.LoadRecentProjectUris();
            var projectList    = new List<ProjectDescriptor>();

            foreach (var projUri in recentProjUris)
            {
                // URIs that no handler matches are skipped, so the result can be shorter than the
                // stored list. Descriptors are fetched one at a time, in stored order.
                var shandler = this._sourceHandlerRepository.TryChooseMatchingProjectSourceHandler(projUri);

                if (shandler != null)
                    projectList.Add(await shandler.GetProjectDescriptorAsync(projUri));
            }

            return projectList;
        }

        public async Task<IEnumerable<ProjectDescriptor>> GetRecentArchivesAsync()
        {
            // The same steps as GetRecentProjectsAsync, run over the archive provider. The
            // exception text is identical.
            if (_recentArchivesProvider == null)
                throw new System.NotSupportedException("No recent projects provider has been registered.");

            var recentArchUris = _recentArchivesProvider.LoadRecentProjectUris();
            var archivesList    = new List<ProjectDescriptor>();

            foreach (var projUri in recentArchUris)
            {
                var shandler = this._sourceHandlerRepository.TryChooseMatchingProjectSourceHandler(projUri);

                if (shandler != null)
                    archivesList.Add(await shandler.GetProjectDescriptorAsync(projUri));
            }

            return archivesList;
        }

        public async Task<IEnumerable<ProjectDescriptor>> GetMultipleProjectDescriptorsAsync(Uri location)
        {
            var projectList = new List<ProjectDescriptor>();
            // Every handler that can load the URI contributes, so one location can yield
            // descriptors from several handlers, concatenated in repository order.
            var sourceHandlers = _sourceHandlerRepository.ProjectSourceHandlers.Where(psh => psh.CanLoadFromUri(location));

            foreach (var sourceHandler in sourceHandlers)
            {
                var projectDescriptors = await sourceHandler.GetMultipleProjectDescriptorsAsync(location);
                projectList.AddRange(projectDescriptors);
            }

            return projectList;
        }

        public async Task<IEnumerable<ProjectDescriptor>> GetProjectDescriptorsAsync(Uri location)
        {
            var projectList = new List<ProjectDescriptor>();
            // Only the first folder-based handler is asked. When there is none, the result is null
            // rather than an empty list, so callers must check for null.
            var folderProvider = _sourceHandlerRepository.ProjectSourceHandlers.FirstOrDefault(h => h is FolderBasedProjectSourceHandler);

            if (folderProvider == null)
                return null;

            var projectDescriptors = await folderProvider.GetMultipleProjectDescriptorsAsync(location);
            projectList.AddRange(projectDescriptors);

            return projectList;
        }

        public Task<IProjectMetadata> GetProjectMetadataAsync(Uri location)
        {
            // This uses ChooseMatching rather than TryChoose, as DeleteProjectAsync and
            // GetProjectDestinationStatus also do. What happens when nothing matches is decided by
            // the repository.
            var source = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(location);
            return source.LoadProjectMetadataAsync(location);
        }

        public void RemoveProjectFromRecent(Uri location)
        {
            // A null provider makes this call, and the two that follow, do nothing.
            _recentProjectsProvider?.RemoveRecentProjectUri(location);
        }

        public void RemoveArchiveFromRecent(Uri location)
        {
            _recentArchivesProvider?.RemoveRecentProjectUri(location);
        }

        public void AddArchiveToRecent(Uri location)
        {
            _recentArchivesProvider?.AddRecentProjectUri(location);
        }

        public void CloseCurrentProject()
        {
            if (_currentProject != null)
            {
                // Path is printed empty when the project has no Location.
                _logger.Info($"CloseCurrentProject() {{Path = '{_currentProject.Location?.AbsolutePath}'}}");

                // ProjectClosed reaches listeners only if Close raises Closed. The handlers are
                // therefore removed only after Close returns.
                _currentProject.Close();

                // Unwiring exactly the nine events that CreateNewProjectInternal wires keeps a
                // closed project from raising controller events, and keeps it from holding a
                // reference to the controller.
                _currentProject.Closed        -= HandleClosed;
                _currentProject.Saving        -= HandleBeforeSaveProject;
                _currentProject.SavingAs      -= HandleSavingAs;
                _currentProject.Saved         -= HandleSaved;
                _currentProject.SavedAs       -= HandleSavedAs;
                _currentProject.ArchivingAs   -= HandleArchivingAs;
                _currentProject.ArchivedAs    -= HandleArchivedAs;
                _currentProject.Loaded        -= HandleLoaded;
                _currentProject.IsDirtyChanged-= HandleIsDirtyChanged;
            }

            // The next read of CurrentProject builds a new empty project.
            _currentProject = null;
        }

        public Project GetEmptyProject()
        {
            // The controller's DeleteRemovedComponentsFromStorage is copied once, at creation.
            // Later changes reach a project only when CreateNewProjectInternal copies the value
            // again as the project becomes current.
            return new Project(this._sourceHandlerRepository, _projectName, _currentUserName)
            {
                DeleteRemovedComponentsFromStorage = DeleteRemovedComponentsFromStorage
            };
        }

        public Task DeleteProjectAsync(Uri location)
        {
            var provider = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(location);
            // The recent entry is removed before deletion starts, so it is gone even if the
            // returned task faults.
            _recentProjectsProvider?.RemoveRecentProjectUri(location);
            return provider.DeleteProjectAsync(location);
        }

        public ProjectDestinationStatus GetProjectDestinationStatus(Uri projectPath)
        {
            return _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(projectPath).GetProjectDestinationStatus(projectPath);
        }

        #endregion Methods

        #region CallbackMethods

        /// <summary>
        /// These raisers are virtual so a subclass can intercept or extend each notification. Each
        /// one passes this controller as sender, not the project.
        /// </summary>
        protected virtual void OnProjectOpened()
        {
            ProjectOpened?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnProjectClosed()
        {
            ProjectClosed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnProjectSaved(Uri location)
        {
            ProjectSaved?.Invoke(this, location);
        }

        protected virtual void OnIsDirtyChanged(IsDirtyChangedEventArgs isDirtyChangedEventArgs)
        {
            IsDirtyChanged?.Invoke(this, isDirtyChangedEventArgs);
        }

        protected virtual void OnProjectSaving(Uri location)
        {
            ProjectSaving?.Invoke(this, location);
        }

        protected virtual void OnProjectSavedAs(Uri location)
        {
            ProjectSavedAs?.Invoke(this, location);
        }

        protected virtual void OnProjectSavingAs(Uri location)
        {
            ProjectSavingAs?.Invoke(this, location);
        }

        protected virtual void OnProjectLoaded(Project project)
        {
            // The recent list is updated before ProjectLoaded listeners run, so they already see
            // the location recorded when a provider exists.
            HandleRecentProject(project);
            ProjectLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnProjectArchivingAs(Uri location)
        {
            ProjectArchivingAs?.Invoke(this, location);
        }

        protected virtual void OnProjectArchivedAs(Uri location)
        {
            ProjectArchivedAs?.Invoke(this, location);
        }

        protected virtual void OnProjectDearchived(Uri location)
        {
            ProjectDearchived?.Invoke(this, location);
        }


        #endregion CallbackMethods

        #region NonPublicMethods

        private void HandleSaved(object sender, Uri location)
        {
            OnProjectSaved(location);
        }

        /// <summary>
        /// Builds a fresh project from GetEmptyProject and makes it current.
        /// </summary>
        private Project CreateNewProjectInternal(bool fireAfterOpen)
        {
            return CreateNewProjectInternal(fireAfterOpen, GetEmptyProject());
        }

        private Project CreateNewProjectInternal(bool fireAfterOpen, Project project)
        {
            // Copying the setting again here also covers projects passed in from outside, such as
            // those given to SetLoadedProjectAsync.
            project.DeleteRemovedComponentsFromStorage = DeleteRemovedComponentsFromStorage;

            // The old project is closed while it is still wired, so its Closed event reaches
            // listeners before the new project takes over. If the given project is already
            // current, it is closed and then wired again.
            CloseCurrentProject();
            _logger.Info($"CreateNewProjectInternal(fireAfterOpen = {fireAfterOpen}, project = '{project.Location?.AbsolutePath}')");
            // The full stack trace is logged at debug level to show which caller replaced the
            // project.
            _logger.Debug(Environment.StackTrace);

            _currentProject = project;

            _currentProject.Closed         += HandleClosed;
            _currentProject.Saving         += HandleBeforeSaveProject;
            _currentProject.SavingAs       += HandleSavingAs;
            _currentProject.Saved          += HandleSaved;
            _currentProject.SavedAs        += HandleSavedAs;
            _currentProject.ArchivingAs    += HandleArchivingAs;
            _currentProject.ArchivedAs     += HandleArchivedAs;
            _currentProject.Loaded         += HandleLoaded;
            _currentProject.IsDirtyChanged += HandleIsDirtyChanged;

            // True is passed only by CreateNewProject, which includes the implicit creation in
            // CurrentProject. The load paths raise ProjectOpened themselves.
            if (fireAfterOpen)
                OnProjectOpened();

            return _currentProject;
        }

        private void HandleBeforeSaveProject(object sender, Uri location)
        {
            OnProjectSaving(location);
        }

        private void HandleIsDirtyChanged(object sender, IsDirtyChangedEventArgs e)
        {
            OnIsDirtyChanged(e);
        }

        private void HandleSavedAs(object sender, Uri location)
        {
            // The sender is cast to Project. A sender that is not a Project yields null, and
            // HandleRecentProject ignores it. The project's Location is recorded, not the event's
            // URI.
            HandleRecentProject(sender as Project);
            OnProjectSavedAs(location);
        }

        private void HandleClosed(object sender, EventArgs e)
        {
            OnProjectClosed();
        }

        private void HandleRecentProject(Project project)
        {
            if (project == null)
                return;

            _recentProjectsProvider?.AddRecentProjectUri(project.Location);
        }

        private void HandleLoaded(object sender, EventArgs e)
        {
            OnProjectLoaded(sender as Project);
        }

        private void HandleSavingAs(object sender, Uri location)
        {
            OnProjectSavingAs(location);
        }

        private void HandleArchivingAs(object sender, Uri location)
        {
            OnProjectArchivingAs(location);
        }

        private void HandleArchivedAs(object sender, Uri location)
        {
            // Archives are recorded from the event URI and a null URI is skipped. The
            // recent-archives list is updated before ProjectArchivedAs listeners run.
            HandleRecentArchives(location);
            OnProjectArchivedAs(location);
        }

        private void HandleRecentArchives(Uri location)
        {
            if (location == null)
                return;

            _recentArchivesProvider?.AddRecentProjectUri(location);
        }

        #endregion NonPublicMethods

        /// <summary>
        /// Attached only for the duration of DearchiveProjectAsync, and only to that temporary
        /// project.
        /// </summary>
        private void HandleDearchived(object sender, Uri uri)
        {
            OnProjectDearchived(uri);
        }
    }
}
