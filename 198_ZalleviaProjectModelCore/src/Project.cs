/*
 * Keeps a project's tools, components, description, preview image and metadata in memory, and
 * delegates loading, saving and archiving to a source handler that the repository chooses for each
 * location. Loading and dearchiving fetch a separate Project from the handler and copy its state
 * and elements into this instance. Dirty tracking runs upward: each added or copied element is
 * subscribed to HandleIsDirtyChanged, so a child turning dirty dirties the project. A successful
 * load, save or save-as clears the flag on the project and all its elements. Removed elements are
 * remembered in lists exposed internally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ProjectModel.Core.DataAccess;
using Zallevia.ProjectModel.Core.Resources;
using JetBrains.Annotations;

namespace Zallevia.ProjectModel.Core
{
    public class Project : ProjectElement, IProjectMetadata
    {
        private readonly SourceHandlerRepository _sourceHandlerRepository;
        /// <summary>
        /// Removed components are collected here and exposed through ComponentsToDelete;
        /// ResetToDefault leaves both delete lists untouched.
        /// </summary>
        private readonly List<Component> _componentsToDelete = new List<Component>();
        private readonly List<Tool> _toolsToDelete = new List<Tool>();
        /// <summary>
        /// Captured once at construction and written to CreatedBy, and to LastModifiedBy on each
        /// save, save-as and archive.
        /// </summary>
        private readonly string _currentUserName;
        private List<Tool> _tools = new List<Tool>();
        private List<Component> _components = new List<Component>();
        private string _description;

        /// <summary>
        /// Raw preview image bytes; null means no image is set, which CreatePreviewImageStream and
        /// RemovePreviewImage both check.
        /// </summary>
        private byte[] _previewImageBytes;

        /// <summary>
        /// Initializes a new instance of the <see cref="Project"/> class and fills it with default elements
        /// </summary>
        /// <param name="sourceHandlerRepository">the source handler repository</param>
        public Project(SourceHandlerRepository sourceHandlerRepository)
            : this(sourceHandlerRepository, string.Empty, string.Empty)
        {
        }

        public override ResourceProivder ResourceProvider { get; } = new ResourceProivder("Resources");

        /// <summary>
        /// Stays true until the first successful load, save or save-as.
        /// </summary>
        public bool IsNew { get; protected set; } = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="Project"/> class and fills it with default elements
        /// </summary>
        /// <param name="sourceHandlerRepository">The source handler repository</param>
        /// <param name="projectName">The project name</param>
        /// <param name="currentUserName">The currently logged in user</param>
        public Project(SourceHandlerRepository sourceHandlerRepository, string projectName, string currentUserName)
        {
            _currentUserName = currentUserName;
            // Setup runs between DisableIsDirtyChanged and EnableIsDirtyChanged, and IsDirty is
            // set to false explicitly so a newly built project starts clean even though Name was
            // assigned.
            DisableIsDirtyChanged();

            _sourceHandlerRepository = sourceHandlerRepository;

            // Local time of construction; a later load overwrites it with the stored value.
            CreationDate = DateTime.Now;
            CreatedBy = _currentUserName;
            Name = projectName;
            IsDirty = false;

            // A fresh identifier for each instance, replaced by the stored one when a project is
            // loaded; Guid itself stays Guid.Empty until set.
            InternalProjectGuid = Guid.NewGuid();

            EnableIsDirtyChanged();
        }

        public event EventHandler Closed;

        public event EventHandler<Uri> Saving;

        public event EventHandler<Uri> Saved;

        public event EventHandler<Uri> SavingAs;

        public event EventHandler<Uri> SavedAs;

        public event EventHandler Loading;

        public event EventHandler Loaded;

        public event EventHandler<Uri> ArchivingAs;

        public event EventHandler<Uri> ArchivedAs;

        public event EventHandler<Uri> Dearchiving;

        public event EventHandler<Uri> Dearchived;

        public IEnumerable<Tool> Tools => _tools;

        public IEnumerable<Component> Components => _components;

        public override string ElementType => string.Empty;

        [PublicAPI]
        public bool CanSave => Location != null;

        public Guid Guid { get; set; }

        public string Description
        {
            get => _description;
            set
            {
                if (_description == value)
                {
                    return;
                }

                _description = value;
                IsDirty = true;

                OnMetadataChanged(nameof(Description));
            }
        }

        public string CreatedBy { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Kept equal to the number of components by the add, remove and reset paths.
        /// </summary>
        public int ComponentCount { get; set; }

        public DateTime ModifiedDate { get; set; }

        public Uri Location { get; set; }

        public string FormatVersion { get; internal set; }

        public string PreviewImageName { get; protected set; }

        internal Guid InternalProjectGuid { get; private set; }

        internal IEnumerable<Component> ComponentsToDelete => _componentsToDelete;

        internal IEnumerable<Tool> ToolsToDelete => _toolsToDelete;

        public bool DeleteRemovedComponentsFromStorage { get; set; }

        public bool ArchiveCodesysData { get; set; }

        public Stream CreatePreviewImageStream()
        {
            // Each call returns a new stream at the start of the stored bytes, or null when no
            // image is set.
            if (_previewImageBytes == null)
            {
                return null;
            }

            return new MemoryStream(_previewImageBytes);
        }

        [PublicAPI]
        public void SetNewPreviewImage(Stream previewImageStream, string previewImageName, bool leaveStreamOpen)
        {
            if (previewImageStream == null)
            {
                throw new ArgumentNullException("previewImageStream");
            }

            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    // Copies from the stream's current position to its end, so a caller must
                    // position the stream first.
                    previewImageStream.CopyTo(memoryStream);
                    _previewImageBytes = memoryStream.ToArray();
                    PreviewImageName = previewImageName;
                }

                IsDirty = true;
                OnMetadataChanged("PreviewImage");
            }
            finally
            {
                // Runs even when copying fails; a stream that is kept open is rewound to position
                // 0 regardless of where it started.
                if (!leaveStreamOpen)
                {
                    previewImageStream.Dispose();
                }
                else
                {
                    previewImageStream.Position = 0;
                }
            }
        }

        [PublicAPI]
        public void RemovePreviewImage()
        {
            // With no image set, this returns before touching IsDirty or raising a metadata
            // change.
            if (_previewImageBytes == null)
            {
                return;
            }

            PreviewImageName = null;
            _previewImageBytes = null;

            IsDirty = true;
            OnMetadataChanged("PreviewImage");
        }

        /// <summary>
        /// Loads the <seealso cref="Project"/> async
        /// </summary>
        /// <param name="location">location of the project</param>
        /// <returns>the task</returns>
        public async Task LoadAsync(Uri location)
        {
            // Loading is raised before a handler is chosen, and ConfigureAwait(true) resumes on
            // the caller's context, so Loaded is raised there; OnLoaded also clears the dirty
            // flags that copying Description and the elements may have set.
            OnLoading();
            var loadedProject = await _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(location)
                .LoadProjectAsync(location).ConfigureAwait(true);
            await CopyProjectToInstance(loadedProject).ConfigureAwait(true);
            OnLoaded();
        }

        /// <summary>
        /// Saves the project to the file specified in <see cref="Project.SaveAsAsync(Uri)"/>, if any
        /// </summary>
        /// <returns>the task</returns>
        /// <exception cref="SaveProjectException">Thrown on overall save project exceptions</exception>
        /// <exception cref="Exception">Thrown on save project exceptions that will not be used in the application</exception>
        [PublicAPI]
        public async Task SaveAsync()
        {
            // Only a project with a Location can be saved, so a new project must go through
            // SaveAsAsync first.
            if (!CanSave)
            {
                throw new SaveProjectException("Unable to save project. No location is given. Save the project via save as and pass a valid location.");
            }

            var sourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location);
            var projectDestinationStatus = sourceHandler.GetProjectDestinationStatus(Location);
            // The destination status is checked before Saving is raised, so a missing drive root
            // stops the save without any event.
            if (projectDestinationStatus.Equals(ProjectDestinationStatus.RootNotPresent))
            {
                throw new Exception($"DriveNotFoundException Could not find {Path.GetPathRoot(Location.LocalPath)}");
            }

            // Saving handlers run on a thread-pool thread and are awaited before LastModifiedBy is
            // updated and the handler writes the project.
            await Task.Run(() => OnSaving(Location)).ConfigureAwait(true);
            LastModifiedBy = _currentUserName;

            await sourceHandler.SaveProjectAsync(this).ConfigureAwait(true);
            // Raised only after the handler's save completes; OnSaved clears all dirty flags and
            // IsNew.
            OnSaved(Location);
        }

        /// <summary>
        /// Saves the project to a new file location
        /// </summary>
        /// <param name="newLocation">the file path and name as <see cref="Uri"/></param>
        /// <returns>the task</returns>
        [PublicAPI]
        public async Task SaveAsAsync(Uri newLocation)
        {
            OnSavingAs(newLocation);
            LastModifiedBy = _currentUserName;

            // The handler for the old Location is looked up before Location changes, so it can
            // still be cleaned up afterwards.
            IProjectSourceHandler currentSourceHandler = null;
            if (Location != null)
            {
                currentSourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location);
            }

            var sourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(newLocation);
            await sourceHandler.SaveProjectAsAsync(this, newLocation).ConfigureAwait(true);
            // Location moves to the new target only after the save succeeds; if SaveProjectAsAsync
            // throws, Location stays as it was and SavedAs is not raised.
            Location = newLocation;

            // only call clean up on project that is loaded as archive if it not the same handler as
            // the new handler we are going to save the project as
            if (currentSourceHandler != null && currentSourceHandler != sourceHandler)
            {
                currentSourceHandler.CleanUp();
            }

            OnSavedAs(newLocation);
        }

        [PublicAPI]
        public async Task ArchiveAsAsync(Uri newLocation)
        {
            // Unlike SaveAsAsync, archiving leaves Location, IsNew and the dirty flags as they
            // were.
            LastModifiedBy = _currentUserName;

            IProjectSourceHandler currentSourceHandler = null;
            if (Location != null)
            {
                currentSourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location);
            }

            // Only an ArchiveProjectSourceHandler takes the callback that raises ArchivingAs, so
            // any other handler for the target is rejected before anything is written.
            if (!(_sourceHandlerRepository.ChooseMatchingProjectSourceHandler(newLocation) is ArchiveProjectSourceHandler sourceHandler))
            {
                throw new Exception("Unknown SourceHandler");
            }

            // ArchivingAs is raised only through this callback, so when and how often it fires is
            // up to the handler.
            await sourceHandler.SaveProjectAsAsync(this, newLocation, OnArchivingAs).ConfigureAwait(true);

            // only call clean up on project that is loaded as archive if it not the same handler as
            // the new handler we are going to save the project as
            if (currentSourceHandler != null && currentSourceHandler != sourceHandler)
            {
                currentSourceHandler.CleanUp();
            }

            OnArchivedAs(newLocation);
        }

        /// <summary>
        /// loads a <see cref="Project"/> from an archive.
        /// </summary>
        /// <param name="location">the file path and name and extension as <see cref="Uri"/></param>
        /// <returns>the task</returns>
        [PublicAPI]
        public async Task DearchiveAsAsync(Uri location)
        {
            OnDearchiving(location);
            var loadedProject = await _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(location)
                .LoadProjectAsync(location).ConfigureAwait(true);
            await CopyProjectToInstance(loadedProject).ConfigureAwait(true);
            // Dearchived reports the Location of the loaded project, which may differ from the
            // archive passed in; unlike LoadAsync, this path does not reset the dirty flags or
            // IsNew.
            OnDearchived(loadedProject.Location);
        }

        /// <summary>
        /// Adds a new tool to the project
        /// </summary>
        /// <param name="toolName">The tool's name</param>
        /// <param name="toolGuid">The tool's guid</param>
        /// <returns>the new tool</returns>
        /// <exception cref="ArgumentException">thrown when a tool with the same guid and name exists already</exception>
        [PublicAPI]
        public Tool AddTool(string toolName, Guid toolGuid)
        {
            // A duplicate needs both the same Guid and the same name; e.g. two tools with one Guid
            // but different names are both accepted.
            if (_tools.Any(t => t.Guid == toolGuid && t.Name == toolName))
            {
                throw new ArgumentException(string.Format("A tool with guid {0} and name {1} has already been added.",
                    toolGuid, toolName));
            }

            var tool = new Tool { Guid = toolGuid, Name = toolName };
            // Subscribing makes later changes on the tool mark the project dirty; the public
            // AddTool overload below does not subscribe.
            tool.IsDirtyChanged += HandleIsDirtyChanged;

            AddTool(tool);
            IsDirty = true;
            return tool;
        }

        /// <summary>
        /// Adds a new component to the project.
        /// </summary>
        /// <param name="instanceGuid">the instance guid of the device.</param>
        /// <param name="deviceToolGuid">the Guid of the device tool.</param>
        /// <returns>The new component.</returns>
        [PublicAPI]
        public Component AddComponent(Guid instanceGuid, Guid deviceToolGuid)
        {
            // Components have no duplicate check, so the same instance Guid can be added more than
            // once.
            var component = new Component { Guid = deviceToolGuid, InstanceGuid = instanceGuid };
            component.IsDirtyChanged += HandleIsDirtyChanged;

            AddComponent(component);
            IsDirty = true;
            return component;
        }

        [PublicAPI]
        public void RemoveTool(Tool tool)
        {
            if (tool != null)
            {
                // Unsubscribed first, so edits to a detached tool no longer dirty the project; the
                // tool is still listed for deletion.
                tool.IsDirtyChanged -= HandleIsDirtyChanged;
            }

            _toolsToDelete.Add(tool);
            _tools.Remove(tool);
            IsDirty = true;
        }

        [PublicAPI]
        public void RemoveComponent(Component component)
        {
            if (component != null)
            {
                component.IsDirtyChanged -= HandleIsDirtyChanged;
            }

            _componentsToDelete.Add(component);
            _components.Remove(component);
            ComponentCount = _components.Count;
            IsDirty = true;
        }

        /// <summary>
        /// Closes the <seealso cref="Project"/>
        /// </summary>
        [PublicAPI]
        public void Close()
        {
            // Without a Location no handler is asked to close the project, but Closed is still
            // raised.
            if (Location != null)
            {
                _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location)?.CloseProject(this);
            }

            OnClosed();
        }

        /// <summary>
        /// Adds without subscribing to IsDirtyChanged or setting IsDirty; callers such as
        /// CopyProjectToInstance subscribe themselves.
        /// </summary>
        public void AddComponent([NotNull] Component newComponent)
        {
            _components.Add(newComponent);
            ComponentCount = _components.Count;
        }

        public void AddTool([NotNull] Tool tool)
        {
            _tools.Add(tool);
        }

        protected override void ResetToDefault()
        {
            base.ResetToDefault();

            // New lists are created, so enumerables handed out earlier through Tools or Components
            // keep their old contents.
            _tools = new List<Tool>();
            _components = new List<Component>();

            ComponentCount = _components.Count;
        }

        protected virtual void OnSaving(Uri location)
        {
            Saving?.Invoke(this, location);
        }

        protected virtual void OnSaved(Uri location)
        {
            // Dirty flags are cleared before Saved handlers run, so those handlers already see a
            // clean, non-new project.
            ResetIsDirty();
            IsNew = false;
            Saved?.Invoke(this, location);
        }

        protected virtual void OnLoading()
        {
            Loading?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnLoaded()
        {
            ResetIsDirty();
            IsNew = false;
            Loaded?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSavingAs(Uri location)
        {
            SavingAs?.Invoke(this, location);
        }

        protected virtual void OnSavedAs(Uri location)
        {
            ResetIsDirty();
            IsNew = false;
            SavedAs?.Invoke(this, location);
        }

        private void OnArchivingAs(Uri location)
        {
            ArchivingAs?.Invoke(this, location);
        }

        protected virtual void OnArchivedAs(Uri location)
        {
            ArchivedAs?.Invoke(this, location);
        }

        protected virtual void OnDearchiving(Uri location)
        {
            Dearchiving?.Invoke(this, location);
        }

        protected virtual void OnDearchived(Uri location)
        {
            Dearchived?.Invoke(this, location);
        }

        protected virtual void OnClosed()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }

        protected void HandleIsDirtyChanged(object sender, IsDirtyChangedEventArgs isDirty)
        {
            // Only a child reporting clean is ignored; null arguments count as dirty, and a child
            // turning clean never clears the project's own flag.
            if (isDirty != null && !isDirty.IsDirty)
            {
                return;
            }

            IsDirty = true;
        }

        private static void ResetIsDirtyOnProjectElements(IEnumerable<ProjectElement> projectElements)
        {
            foreach (var projectElement in projectElements)
            {
                projectElement.IsDirty = false;
            }
        }

        private void ResetIsDirty()
        {
            // The project is cleared first, and any clean report from a child during the loop is
            // ignored by HandleIsDirtyChanged, so it cannot re-dirty the project.
            IsDirty = false;
            ResetIsDirtyOnProjectElements(Components.Cast<ProjectElement>().Concat(Tools));
        }

        private Task CopyProjectToInstance(Project project)
        {
            // Runs on a thread-pool thread; callers await it before raising their completion
            // events.
            return Task.Run(() =>
            {
                DisableIsDirtyChanged();
                try
                {
                    // Clears the current lists before copying, so elements of the previous project
                    // are not merged with the loaded ones.
                    ResetToDefault();
                
                    InternalProjectGuid = project.InternalProjectGuid;
                    Name = project.Name;
                    Guid = project.Guid;
                    Description = project.Description;
                    Location = project.Location;
                    CreationDate = project.CreationDate;
                    ModifiedDate = project.ModifiedDate;
                    LastModifiedBy = project.LastModifiedBy;
                    CreatedBy = project.CreatedBy;
                    FormatVersion = project.FormatVersion;
                    PreviewImageName = project.PreviewImageName;
                    // The byte array is shared with the loaded project rather than copied.
                    _previewImageBytes = project._previewImageBytes;

                    CopyMetadataToProject(project.Metadata);

                    // These use the plain Add overloads, so the dirty subscription is added here.
                    foreach (var tool in project.Tools)
                    {
                        tool.IsDirtyChanged += HandleIsDirtyChanged;
                        AddTool(tool);
                    }

                    foreach (var component in project.Components)
                    {
                        component.IsDirtyChanged += HandleIsDirtyChanged;
                        AddComponent(component);
                    }

                    foreach (var resource in project.ResourceProvider.Resources)
                    {
                        AddResource(resource);
                    }

                }
                finally
                {
                    // Placed in finally, so an exception during copying still calls
                    // EnableIsDirtyChanged before it propagates out of the task.
                    EnableIsDirtyChanged();
                }
            });
        }

        private void CopyMetadataToProject(IReadOnlyDictionary<string, string> projectDocumentMetadata)
        {
            // A null metadata dictionary is skipped; otherwise entries are added one by one
            // through AddMetadataEntry.
            if (projectDocumentMetadata == null)
            {
                return;
            }

            foreach (var kvp in projectDocumentMetadata)
            {
                AddMetadataEntry(kvp.Key, kvp.Value);
            }
        }
    }
}
