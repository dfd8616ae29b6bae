/*
 * Holds one project in memory (its tools, components, metadata, preview image and resources) and
 * tracks unsaved changes through the inherited IsDirty flag. Load, save, save-as, archive and
 * dearchive each ask the source handler repository for the handler that matches a location and
 * hand the storage work to it. Load and dearchive get a separate Project back from the handler and
 * copy it into this instance through CopyFromAsync, so references to this object stay valid. Tools
 * and components added through the subscribing overloads report their changes to
 * HandleIsDirtyChanged, which marks the project dirty. A finished load, save or save-as clears the
 * flag on the project and on every child. Removed tools and components are queued in internal
 * lists that can be read and cleared separately.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    public class Project : ProjectElement, IProject, IProjectMetadata
    {
        /// <summary>
        /// Passes empty strings for the name and the user name, so CreatedBy and every later
        /// LastModifiedBy stay empty.
        /// </summary>
        public Project(ISourceHandlerRepository sourceHandlerRepository)
            : this(sourceHandlerRepository, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Dirty-change events are off while the initial values are set. Assigning Name flips
        /// IsDirty to true, and the explicit reset to false then leaves a new project clean without
        /// raising IsDirtyChanged. A fresh InternalProjectGuid is made here, and CopyFromAsync
        /// later overwrites it.
        /// </summary>
        public Project(ISourceHandlerRepository sourceHandlerRepository, string projectName, string currentUserName)
        {
            _currentUserName = currentUserName;
            DisableIsDirtyChanged();
            _sourceHandlerRepository = sourceHandlerRepository;
            CreationDate = DateTime.Now;
            CreatedBy = _currentUserName;
            Name = projectName;
            IsDirty = false;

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

        /// <summary>
        /// Unlike the other notifications this is an async event. ArchiveAsAsync passes
        /// OnArchivingAs to the archive handler as a callback, so the handler awaits the
        /// subscribers rather than raising the event itself.
        /// </summary>
        public IAsyncEvent<Uri> ArchivingAs { get { return _archivingAs; } }
        public event EventHandler<Uri> ArchivedAs;

        public event EventHandler<Uri> Dearchiving;
        public event EventHandler<Uri> Dearchived;

        public IEnumerable<Tool> Tools { get { return _tools; } }

        public IEnumerable<Component> Components { get { return _components; } }

        /// <summary>
        /// Returns null when the metadata key is missing or nothing version-like is found.
        /// Otherwise it takes the first run of two to four dot-separated digit groups, for example
        /// "V3.5 SP16" gives "3.5" and then Version 3.5. A value such as "16" has no dot group, so
        /// Match.Value is empty, TryParse fails and the result is null. The 300 ms regex timeout
        /// raises RegexMatchTimeoutException if matching runs too long.
        /// </summary>
        public Version GetCodesysVersion()
        {
            string metaVal;
            if (!Metadata.TryGetValue(CodesysVersionMetadataKey, out metaVal))
            {
                return null;
            }

            Regex regex = new Regex(@"\d+(\.\d+){1,3}",
                                    RegexOptions.None,
                                    TimeSpan.FromMilliseconds(300));
            Version version;
            if (!Version.TryParse(regex.Match(metaVal).Value, out version))
            {
                return null;
            }

            return version;
        }

        public override string ElementType
        {
            get { return string.Empty; } // desingnated for project-level resource
        }

        /// <summary>
        /// SaveAsync needs this to be true. ResetCanSave clears Location, so the next SaveAsync
        /// throws until SaveAsAsync sets a new location.
        /// </summary>
        public bool CanSave { get { return Location != null; } }

        public void ResetCanSave()
        {
            Location = null;
        }

        /// <summary>
        /// Set to false only in OnLoaded, OnSaved and OnSavedAs. Archiving and dearchiving leave it
        /// unchanged.
        /// </summary>
        public bool IsNew { get; private set; } = true;

        public override ResourceProvider ResourceProvider { get; } = new ResourceProvider("Resources");

        public Guid Guid { get; set; }

        /// <summary>
        /// Marks the project dirty and notifies only when the value really changes, so assigning
        /// the same text is a no-op.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                if (_description != value)
                {
                    _description = value;
                    IsDirty = true;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Unlike Description and Name, these auto-properties do not touch IsDirty when set.
        /// </summary>
        public string CreatedBy { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Add, remove and reset keep this equal to the component list's count, but any caller can
        /// also overwrite it.
        /// </summary>
        public int ComponentCount { get; set; }

        public DateTime ModifiedDate { get; set; }

        public Uri Location { get; internal set; }

        public string FormatVersion { get; internal set; }

        public string PreviewImageName { get; private set; }

        internal Guid InternalProjectGuid { get; private set; }

        internal IEnumerable<Component> ComponentsToDelete { get { return _componentsToDelete; } }

        internal void ClearComponentsToDelete()
        {
            _componentsToDelete.Clear();
        }

        internal IEnumerable<Tool> ToolsToDelete { get { return _toolsToDelete; } }

        internal void ClearToolsToDelete()
        {
            _toolsToDelete.Clear();
        }

        public bool DeleteRemovedComponentsFromStorage { get; set; }

        /// <summary>
        /// Each call returns a new MemoryStream over the stored bytes, so each caller has its own
        /// position. Returns null when no image is set.
        /// </summary>
        public Stream CreatePreviewImageStream()
        {
            if (_previewImageBytes == null)
            {
                return null;
            }

            return new MemoryStream(_previewImageBytes);
        }

        /// <summary>
        /// Reads the source from its current position to the end into a byte array, then marks the
        /// project dirty and raises PropertyChanged for "PreviewImage". The finally block runs even
        /// if copying fails. It either disposes the caller's stream or rewinds it to position 0, so
        /// with leaveStreamOpen true the stream must support seeking.
        /// </summary>
        public void SetNewPreviewImage(Stream previewImageStream, string previewImageName, bool leaveStreamOpen)
        {
            if (previewImageStream == null)
            {
                throw new ArgumentNullException(nameof(previewImageStream));
            }

            try
            {
                using (MemoryStream previewImageMemoryStream = new MemoryStream())
                {
                    previewImageStream.CopyTo(previewImageMemoryStream);
                    _previewImageBytes = previewImageMemoryStream.ToArray();
                    PreviewImageName = previewImageName;
                }

                IsDirty = true;
                OnPropertyChanged("PreviewImage");
            }
            finally
            {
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

        /// <summary>
        /// Returns early when there is no image, so removing twice does not mark the project dirty
        /// a second time.
        /// </summary>
        public void RemovePreviewImage()
        {
            if (_previewImageBytes == null)
            {
                return;
            }

            PreviewImageName = null;
            _previewImageBytes = null;
            IsDirty = true;
            OnPropertyChanged("PreviewImage");
        }

        /// <summary>
        /// Loading is raised before the handler is chosen. If the handler or the copy throws,
        /// Loaded is never raised and the dirty flags stay as the partial copy left them. On
        /// success, OnLoaded clears the dirty flag on the project and every child and sets IsNew to
        /// false.
        /// </summary>
        public async Task LoadAsync(Uri location)
        {
            OnLoading();

            IProjectSourceHandler sourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(location);
            Project project = await sourceHandler.LoadProjectAsync(location);

            await CopyFromAsync(project);

            OnLoaded();
        }

        /// <summary>
        /// Needs a Location. It throws when the handler reports that the destination root, such as
        /// a missing drive, is not present; the message uses the root of the local path.
        /// </summary>
        public async Task SaveAsync()
        {
            if (!CanSave)
            {
                throw new SaveProjectException(
                    "Unable to save project. No location is given. Save the project via save as and pass a valid location.");
            }

            IProjectSourceHandler sourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location);

            ProjectDestinationStatus projectDestinationStatus = sourceHandler.GetProjectDestinationStatus(Location);
            if (projectDestinationStatus.Equals(ProjectDestinationStatus.RootNotPresent))
            {
                throw new Exception("DriveNotFoundException Could not find " + Path.GetPathRoot(Location.LocalPath));
            }

            // Saving subscribers run on a thread-pool thread and must finish before the handler
            // writes, so they must not rely on the caller's thread.
            await Task.Run(() => OnSaving(Location));

            LastModifiedBy = _currentUserName;
            await sourceHandler.SaveProjectAsync(this);

            OnSaved(Location);
        }

        /// <summary>
        /// The handler for the old location is found before Location changes, because afterwards it
        /// could no longer be found. Location is replaced only after the handler's save succeeds.
        /// The old handler is cleaned up only when it is a different instance from the new one.
        /// </summary>
        public async Task SaveAsAsync(Uri newLocation)
        {
            OnSavingAs(newLocation);

            LastModifiedBy = _currentUserName;

            IProjectSourceHandler currentSourceHandler = null;
            if (Location != null)
            {
                currentSourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location);
            }

            IProjectSourceHandler sourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(newLocation);
            await sourceHandler.SaveProjectAsAsync(this, newLocation);

            Location = newLocation;

            if (currentSourceHandler != null && currentSourceHandler != sourceHandler)
            {
                currentSourceHandler.CleanUp();
            }

            OnSavedAs(newLocation);
        }

        /// <summary>
        /// Only an ArchiveProjectSourceHandler is accepted, and any other match throws. Archiving
        /// does not change Location, IsNew or any dirty flag, so the project still counts as
        /// unsaved at its own location.
        /// </summary>
        public async Task ArchiveAsAsync(Uri newLocation)
        {
            LastModifiedBy = _currentUserName;

            IProjectSourceHandler currentSourceHandler = null;
            if (Location != null)
            {
                currentSourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location);
            }

            ArchiveProjectSourceHandler sourceHandler
                = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(newLocation)
                  as ArchiveProjectSourceHandler;
            if (sourceHandler == null)
            {
                throw new Exception("Unknown SourceHandler");
            }

            await sourceHandler.SaveProjectAsAsync(this, newLocation, OnArchivingAs);

            if (currentSourceHandler != null && currentSourceHandler != sourceHandler)
            {
                currentSourceHandler.CleanUp();
            }

            OnArchivedAs(newLocation);
        }

        /// <summary>
        /// Works like LoadAsync but does not clear dirty flags or IsNew. After CopyFromAsync the
        /// project stays dirty, because ResetToDefault and the adds set IsDirty while events were
        /// off. Dearchived receives the loaded project's Location, which the copy has just assigned
        /// to this instance too.
        /// </summary>
        public async Task DearchiveAsAsync(Uri source)
        {
            OnDearchiving(source);

            IProjectSourceHandler sourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(source);

            Project project = await sourceHandler.LoadProjectAsync(source);

            await CopyFromAsync(project);
            OnDearchived(project.Location);
        }

        /// <summary>
        /// Does not check for duplicates. It subscribes the project to the tool's dirty changes and
        /// marks the project dirty.
        /// </summary>
        public void AddTool(Tool tool)
        {
            _tools.Add(tool);
            tool.IsDirtyChanged += HandleIsDirtyChanged;
            IsDirty = true;
        }

        /// <summary>
        /// Throws only when an existing tool matches both the guid and the name, so the same guid
        /// with a different name is accepted.
        /// </summary>
        public Tool AddTool(string toolName, Guid toolGuid)
        {
            if (_tools.Any(t => t.Guid == toolGuid && t.Name == toolName))
            {
                throw new ArgumentException($"A tool with guid {toolGuid} and name {toolName} has already been added.");
            }

            Tool tool = new Tool { Guid = toolGuid, Name = toolName };
            AddTool(tool);
            return tool;
        }

        /// <summary>
        /// A null tool is ignored. Otherwise the tool is unsubscribed, queued in ToolsToDelete and
        /// removed from the list.
        /// </summary>
        public void RemoveTool(Tool tool)
        {
            if (tool == null)
            {
                return;
            }

            tool.IsDirtyChanged -= HandleIsDirtyChanged;
            _toolsToDelete.Add(tool);
            _tools.Remove(tool);
            IsDirty = true;
        }

        /// <summary>
        /// Removes the first tool with this guid. When none matches, FirstOrDefault gives null and
        /// the call does nothing.
        /// </summary>
        public void RemoveTool(Guid toolGuid)
        {
            Tool removeTool = _tools.FirstOrDefault(t => t.Guid == toolGuid);
            RemoveTool(removeTool);
        }

        /// <summary>
        /// Unlike AddTool(Tool), this overload neither subscribes to the component's IsDirtyChanged
        /// nor marks the project dirty; it only updates ComponentCount. CopyFromAsync uses this
        /// overload.
        /// </summary>
        public void AddComponent(Component newComponent)
        {
            _components.Add(newComponent);
            ComponentCount = _components.Count;
        }

        /// <summary>
        /// Subscribes to the new component's dirty changes before adding it, then marks the project
        /// dirty.
        /// </summary>
        public Component AddComponent(Guid instanceGuid, Guid deviceToolGuid)
        {
            Component component = new Component { Guid = deviceToolGuid, InstanceGuid = instanceGuid };
            component.IsDirtyChanged += HandleIsDirtyChanged;

            AddComponent(component);
            IsDirty = true;
            return component;
        }

        /// <summary>
        /// Queues the component in ComponentsToDelete, removes it, updates ComponentCount and marks
        /// the project dirty.
        /// </summary>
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
        /// A handler is asked to close the project only when a location is known. Closed is raised
        /// in every case that does not throw.
        /// </summary>
        public void Close()
        {
            if (Location != null)
            {
                IProjectSourceHandler sourceHandler = _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(Location);
                sourceHandler?.CloseProject(this);
            }
            OnClosed();
        }

        /// <summary>
        /// Puts in new, empty tool and component lists. The delete queues are kept. The base call
        /// clears the resources and sets IsDirty.
        /// </summary>
        protected override void ResetToDefault()
        {
            base.ResetToDefault();

            _tools = new List<Tool>();
            _components = new List<Component>();
            ComponentCount = _components.Count;
        }

        private void OnSaving(Uri location)
        {
            Saving?.Invoke(this, location);
        }

        /// <summary>
        /// Clears the dirty flag on the project and all children, and sets IsNew to false, before
        /// Saved subscribers run, so they already see a clean project.
        /// </summary>
        private void OnSaved(Uri location)
        {
            ResetIsDirty();
            IsNew = false;
            Saved?.Invoke(this, location);
        }

        private void OnLoading()
        {
            Loading?.Invoke(this, EventArgs.Empty);
        }

        private void OnLoaded()
        {
            ResetIsDirty();
            IsNew = false;
            Loaded?.Invoke(this, EventArgs.Empty);
        }

        private void OnSavingAs(Uri location)
        {
            SavingAs?.Invoke(this, location);
        }

        private void OnSavedAs(Uri location)
        {
            ResetIsDirty();
            IsNew = false;
            SavedAs?.Invoke(this, location);
        }

        private Task OnArchivingAs(Uri location)
        {
            return _archivingAs.InvokeAsync(this, location);
        }

        private void OnArchivedAs(Uri location)
        {
            ArchivedAs?.Invoke(this, location);
        }

        private void OnDearchiving(Uri location)
        {
            Dearchiving?.Invoke(this, location);
        }

        private void OnDearchived(Uri location)
        {
            Dearchived?.Invoke(this, location);
        }

        private void OnClosed()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null argument counts as a change and marks the project dirty.
        /// </summary>
        private void HandleIsDirtyChanged(object sender, IsDirtyChangedEventArgs isDirty)
        {
            // If the tool or component is not dirty any longer, nothing to do
            if (isDirty != null && !isDirty.IsDirty)
            {
                return;
            }

            IsDirty = true;
        }

        /// <summary>
        /// Each child that changes to clean raises its own IsDirtyChanged with false, which
        /// HandleIsDirtyChanged ignores, so resetting children does not make the project dirty
        /// again.
        /// </summary>
        private static void ResetIsDirtyOnProjectElements(IEnumerable<ProjectElement> projectElements)
        {
            foreach (ProjectElement component in projectElements)
            {
                component.IsDirty = false;
            }
        }

        private void ResetIsDirty()
        {
            IsDirty = false;
            //reset IsDirtyFlag on all components and tools
            ResetIsDirtyOnProjectElements(Components.Cast<ProjectElement>().Concat(Tools));
        }

        /// <summary>
        /// Runs on a thread-pool thread. Dirty-change events stay off for the whole copy and are
        /// turned back on in finally, even when the copy throws. Tool and component instances are
        /// shared with the source project, not cloned. Tools are subscribed through AddTool.
        /// </summary>
        public Task CopyFromAsync(Project project)
        {
            return Task.Run(
                () =>
                    {
                        // First Load certain required variables.
                        DisableIsDirtyChanged();
                        try
                        {
                            ResetToDefault();

                            // This instance takes the loaded project's internal identity in place
                            // of the one made in the constructor.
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
                            // The array reference is shared with the source project.
                            _previewImageBytes = project._previewImageBytes;

                            CopyMetadataToProject(project.Metadata);

                            foreach (Tool tool in project.Tools)
                            {
                                AddTool(tool);
                            }

                            foreach (Component component in project.Components)
                            {
                                AddComponent(component);
                            }

                            foreach (ResourceElement resource in project.ResourceProvider.Resources)
                            {
                                AddResource(resource);
                            }

                        }
                        finally
                        {
                            EnableIsDirtyChanged();
                        }
                    });
        }

        /// <summary>
        /// A null dictionary is skipped. Each entry goes through AddMetadataEntry, which also marks
        /// the project dirty.
        /// </summary>
        private void CopyMetadataToProject(IReadOnlyDictionary<string, string> projectDocumentMetadata)
        {
            if (projectDocumentMetadata == null)
            {
                return;
            }

            foreach (KeyValuePair<string, string> metadata in projectDocumentMetadata)
            {
                AddMetadataEntry(metadata.Key, metadata.Value);
            }
        }

        /// <summary>
        /// These are metadata keys. GetCodesysVersion reads the first one.
        /// </summary>
        public const string CodesysVersionMetadataKey = "CodesysVersion";
        public const string CodesysPackagesMetadataKey = "InstalledCodesysPackages";
        public const string SystemVersionsMetadataKey = "SystemVersions";

        private readonly ISourceHandlerRepository _sourceHandlerRepository;
        /// <summary>
        /// These queues are filled only by RemoveComponent and RemoveTool and emptied only by the
        /// Clear methods. ResetToDefault leaves them unchanged.
        /// </summary>
        private readonly List<Component> _componentsToDelete = new List<Component>();
        private readonly List<Tool> _toolsToDelete = new List<Tool>();

        private List<Tool> _tools = new List<Tool>();
        private List<Component> _components = new List<Component>();
        private readonly AsyncEvent<Uri> _archivingAs = new AsyncEvent<Uri>(false);

        /// <summary>
        /// Written to CreatedBy at construction and to LastModifiedBy before each save, save-as and
        /// archive.
        /// </summary>
        private readonly string _currentUserName;

        private string _description;
        private byte[] _previewImageBytes;
    }
}
