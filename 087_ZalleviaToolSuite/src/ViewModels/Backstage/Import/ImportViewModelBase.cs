/*
 * Shared base for the import pages that browse for a file or list engineering projects with their
 * results for selection and import. LoadEngineeringProjectsAsync switches to the UI thread,
 * cancels any earlier load, fetches projects through an IProjectHandler and merges them into
 * Projects via SyncProjects. Derived classes decide which results appear by overriding Filter, and
 * supply the import actions. A CollectionChanged handler keeps SelectedItems consistent between a
 * project and its results. Projects are shown through a ListCollectionView whose sort toggles
 * between name and modified date, starting with newest first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.CustomControls;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.Backstage.Open;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import
{
    /// <summary>
    /// Derived classes must implement BrowseImportPathAndImportAsync, which also serves as the
    /// click action, and override Filter, because the default Filter rejects every result and so
    /// lists no projects.
    /// </summary>
    public abstract class ImportViewModelBase : BackstageItemViewModel
    {
        /// <summary>
        /// Set while the selection handler changes SelectedItems itself, so the nested
        /// notifications this raises return early instead of cascading again.
        /// </summary>
        private bool _selectedItemsRecursionLock;
        private bool _isPreviewVisible;
        private bool _isPreviewLoading;
        private readonly ListCollectionView _projectsView;

        /// <summary>
        /// Belongs to the newest load; a new load cancels the previous source, and finishing loads
        /// reset it to null, always under _lock.
        /// </summary>
        private CancellationTokenSource TokenSource { get; set; }
        protected SystemInstances SystemInstances { get; }
        protected abstract Task BrowseImportPathAndImportAsync();
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public SelectionMode SelectionMode { get; set; } = SelectionMode.Extended;
        public ObservableCollection<EngineeringProjectViewModel> Projects { get; } = new ObservableCollection<EngineeringProjectViewModel>();

        /// <summary>
        /// Stored by each load so RefreshCommand can repeat the last load; null means no handler is
        /// known, which disables refresh.
        /// </summary>
        protected Func<bool, Task<string>> RefreshTokenHandler { get; set; }

        /// <summary>
        /// Guards every replacement of TokenSource, so a load starting and another finishing cannot
        /// interleave their swaps.
        /// </summary>
        private readonly object _lock = new object();

        protected ImportViewModelBase(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
        {
            SystemInstances = systemInstances ?? throw new ArgumentNullException(nameof(systemInstances));
            SystemInstances.Mediator.Register(this);
            BackstageViewModel = backstageViewModel;
            BrowseImportPathCommand = new RelayCommand(obj => BrowseImportPathAndImportAsync().ApplyExceptionHandler());
            NavigateToUrlCommand = new RelayCommand(NavigateToUrl);
            LoginCommand = new RelayCommand(Login);
            // Clicking the item itself runs the same browse-and-import action as the browse
            // command.
            ClickCommand = (RelayCommand)BrowseImportPathCommand;
            ImportCommand = new RelayCommand(obj => GetDataAndImportAsync().ApplyExceptionHandler(), CanImportData);
            HGOCloudImportCommand = new RelayCommand(obj => GetDataAndImportFromCloudAsync().ApplyExceptionHandler(), CanImportHGOCloudData);
            RefreshCommand = new RelayCommand(RefreshList, CanRefreshList);
            ToggleSortByProjectNameCommand = new RelayCommand(ToggleSortByProjectName);
            ToggleSortByModifiedDateCommand = new RelayCommand(ToggleSortByModifiedDate);

            // Starts true so the view shows the loading state until the first load finishes.
            IsRefreshing = true;
            SelectedItems = new ObservableRangeCollection<object>();
            SelectedItems.CollectionChanged += (sender, args) =>
            {
                // In single selection the project/result coupling below is not applied.
                if (SelectionMode == SelectionMode.Single)
                {
                    return;
                }
                if (_selectedItemsRecursionLock)
                {
                    return;
                }
                _selectedItemsRecursionLock = true;
                try
                {
                    switch (args.Action)
                    {
                        case NotifyCollectionChangedAction.Add:
                        case NotifyCollectionChangedAction.Replace:
                            foreach (object newItem in args.NewItems)
                            {
                                // An added item that is itself a sequence is unpacked one level,
                                // so a batch added as a single element is handled item by item.
                                foreach (object item in newItem as IEnumerable<object> ?? new[] { newItem })
                                {
                                    var pvm = item as EngineeringProjectViewModel;
                                    if (pvm != null)
                                    {
                                        // Selecting a project selects all of its results that are
                                        // not already selected.
                                        SelectedItems.AddRange(
                                            pvm.Results.Where(r => !SelectedItems.Contains(r)));
                                        continue;
                                    }
                                    else
                                    {
                                        var rvm = item as EngineeringResultViewModel;
                                        if (rvm != null)
                                        {
                                            // A project is selected once all its results are.
                                            // Example: project P has results R1 and R2; selecting
                                            // R1 adds nothing, then selecting R2 makes both
                                            // selected, so P is added.
                                            if (rvm.Project.Results.All(rvm2 => SelectedItems.Contains(rvm2)) &&
                                                !SelectedItems.Contains(rvm.Project))
                                            {
                                                SelectedItems.AddRange(new[] { rvm.Project });
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case NotifyCollectionChangedAction.Remove:
                            foreach (object item in args.OldItems)
                            {
                                var pvm = item as EngineeringProjectViewModel;
                                if (pvm != null)
                                {
                                    // Deselecting a project deselects all of its results.
                                    SelectedItems.RemoveRange(pvm.Results);
                                    continue;
                                }
                                else
                                {
                                    var rvm = item as EngineeringResultViewModel;
                                    if (rvm != null)
                                    {
                                        // Deselecting any single result also deselects its
                                        // project, while the other results stay selected; removing
                                        // R1 from P, R1 and R2 leaves only R2.
                                        SelectedItems.RemoveRange(new[] { rvm.Project });
                                    }
                                }
                            }
                            break;
                    }
                }
                finally
                {
                    _selectedItemsRecursionLock = false;
                }
            };

            // The view must exist before the sort call on the next line, which sets the initial
            // newest-first date order.
            _projectsView = (ListCollectionView)CollectionViewSource.GetDefaultView(Projects);
            ToggleSortByModifiedDate(null);
        }

        public ICommand RefreshCommand { get; }
        public ICommand BrowseImportPathCommand { get; }
        public ICommand ImportCommand { get; }
        public ICommand HGOCloudImportCommand { get; }
        public ICommand LoginCommand { get; }
        public ICommand NavigateToUrlCommand { get; }

        public ICommand ToggleSortByProjectNameCommand { get; }
        public ICommand ToggleSortByModifiedDateCommand { get; }


        public string Info { get; set; }
        public string Url { get; set; }
        public string ImagePath { get; set; }

        public ObservableRangeCollection<object> SelectedItems { get; set; }
        public bool IsProjectTreeVisible { get; set; }
        public bool IsLoginHintVisible { get; set; }
        public bool IsRefreshing { get; set; }

        public bool IsPreviewVisible
        {
            get => _isPreviewVisible;
            set
            {
                if (value == _isPreviewVisible)
                {
                    return;
                }
                _isPreviewVisible = value;
                OnPropertyChanged(nameof(IsPreviewVisible));
            }
        }

        public bool IsPreviewLoading
        {
            get => _isPreviewLoading;
            set
            {
                if (value == _isPreviewLoading)
                {
                    return;
                }
                _isPreviewLoading = value;
                OnPropertyChanged(nameof(IsPreviewLoading));
            }
        }

        protected virtual Task GetDataAndImportAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task GetDataAndImportFromCloudAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual bool CanImportData(object obj)
        {
            // Import stays disabled until at least one project or result is selected; commands
            // re-query this after a load through InvalidateRequerySuggested.
            return SelectedItems.Any();
        }

        protected virtual bool CanImportHGOCloudData(object obj)
        {
            return SelectedItems.Any();
        }
        private bool CanRefreshList(object obj)
        {
            return RefreshTokenHandler != null;
        }

        private void RefreshList(object obj)
        {
            if (RefreshTokenHandler != null)
            {
                LoadEngineeringProjectsAsync(RefreshTokenHandler).ApplyExceptionHandler();
            }
        }

        private void Login(object obj)
        {
            // Telemetry is optional here, while the mediator is assumed to be present.
            SystemInstances.TelemetryManager?.TrackEvent(TelemetryNames.BackstageLogin);
            SystemInstances.Mediator.NotifyColleagues("Login", true);
        }

        protected virtual bool Filter(EngineeringResult engineeringResult)
        {
            return false;
        }

        /// <summary>
        /// Merges the fetched projects into the existing view models by Id instead of rebuilding
        /// them, so objects the UI already holds stay in place. Only projects with at least one
        /// result passing Filter are added or updated. Example: Projects holds A and B, the fetch
        /// returns A and C with matching results; A is updated, C is added and B is removed.
        /// </summary>
        protected virtual void SyncProjects(List<Project> projects)
        {
            if (projects == null)
            {
                // A null list empties the view entirely, whereas an empty list goes through the
                // merge and also ends with no projects.
                Projects.Clear();
                return;
            }
            var oldProjects = new List<EngineeringProjectViewModel>(Projects);
            foreach (var project in projects.Where(p => p.Results.Any(Filter)))
            {

                var pvm = Projects.FirstOrDefault(p => p.Id == project.Id);
                if (pvm == null)
                {
                    pvm = new EngineeringProjectViewModel(project);
                    foreach (var result in project.Results.Where(Filter))
                    {
                        pvm.Results.Add(new EngineeringResultViewModel(result, pvm));
                    }
                    Projects.Add(pvm);
                }
                else
                {
                    pvm.Name = project.Name;
                    pvm.Description = project.Description;
                    pvm.Modified = project.ModifiedAt;
                    pvm.Visibility = project.Visibility;
                    // Whatever remains in oldProjects after this loop is removed at the end.
                    oldProjects.Remove(pvm);
                    var oldResults = new List<EngineeringResultViewModel>(pvm.Results);
                    // Results are merged the same way: existing ones are renamed from the result
                    // summary, new ones are added, and those no longer passing Filter are removed.
                    foreach (var result in project.Results.Where(Filter))
                    {
                        var rvm = pvm.Results.FirstOrDefault(r => r.Id == result.Id);
                        if (rvm == null)
                        {
                            pvm.Results.Add(new EngineeringResultViewModel(result, pvm));
                        }
                        else
                        {
                            rvm.Name = result.Summary;
                            oldResults.Remove(rvm);
                        }
                    }

                    foreach (var rvm in oldResults)
                    {
                        pvm.Results.Remove(rvm);
                    }
                }
            }

            // A fetched project whose description starts with "429" keeps its current view model
            // even if none of its results passed Filter in this fetch.
            foreach (var project in projects.Where(p => p.Description?.StartsWith("429") ?? false))
            {
                var pvm = oldProjects.FirstOrDefault(p => p.Id == project.Id);
                if (pvm != null)
                {
                    oldProjects.Remove(pvm);
                }
            }

            foreach (var pvm in oldProjects)
            {
                Projects.Remove(pvm);
            }
        }

        protected async Task LoadEngineeringProjectsAsync(Func<bool, Task<string>> refreshTokenHandler)
        {
            // The rest of the method runs on the UI thread, where Projects and the bound flags are
            // changed.
            await _uiContext.SwitchToAsync(System.Windows.Threading.DispatcherPriority.Normal);
            RefreshTokenHandler = refreshTokenHandler;
            CancellationToken ct;
            lock (_lock)
            {
                // Cancelling marks any load still in progress as superseded; it sees this after
                // its fetch and quits without touching Projects.
                TokenSource?.Cancel();
                TokenSource = new CancellationTokenSource();
                ct = TokenSource.Token;
            }

            if (refreshTokenHandler != null)
            {
                IsLoginHintVisible = false;
                OnPropertyChanged(nameof(IsLoginHintVisible));
                IsRefreshing = true;
                OnPropertyChanged(nameof(IsRefreshing));
                {
                    try
                    {
                        var projectHandler = SystemInstances.Create<IProjectHandler>();
                        var projects = await projectHandler.GetProjectsAsync(refreshTokenHandler, ct);
                        // A newer call may have started while the fetch was awaited.
                        if (ct.IsCancellationRequested)
                        {
                            // A newer call has taken over; it syncs its own results and resets
                            // the state.
                            return;
                        }
                        SyncProjects(projects);
                    }
                    catch (TaskCanceledException)
                    {
                        // A cancelled fetch leaves the state to the load that cancelled it, so
                        // nothing is reset here.
                        return;
                    }
                    catch (Exception)
                    {
                        // The refresh state is reset only when no newer load has taken over, and
                        // the error is then passed on to the caller.
                        if (!ct.IsCancellationRequested)
                        {
                            lock (_lock)
                            {
                                TokenSource = null;
                            }
                            IsRefreshing = false;
                            OnPropertyChanged(nameof(IsRefreshing));
                            CommandManager.InvalidateRequerySuggested();
                        }
                        throw;
                    }
                }
            }
            else
            {
                // Without a token handler the list is cleared and a login hint is shown instead of
                // projects.
                SelectedItems.Clear();
                SyncProjects(new List<Project>());
                IsLoginHintVisible = true;
                OnPropertyChanged(nameof(IsLoginHintVisible));
            }

            lock (_lock)
            {
                TokenSource = null;
            }
            IsRefreshing = false;
            OnPropertyChanged(nameof(IsRefreshing));
            // Re-evaluates CanExecute, so the import and refresh commands reflect the new
            // selection and the stored handler.
            CommandManager.InvalidateRequerySuggested();
        }

        private void NavigateToUrl(object obj)
        {
            try
            {
                // Passing a URL straight to Process.Start can fail where shell execution is off by
                // default, as it is on .NET Core.
                Process.Start(Url);
            }
            catch
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // On Windows the URL is opened again through the shell; on other platforms the
                    // original exception is rethrown.
                    Process.Start(new ProcessStartInfo(Url) { UseShellExecute = true });
                }
                else
                {
                    throw;
                }
            }
        }

        private void ToggleSortByProjectName(object obj)
        {
            // The first press after a date sort finds no sort descriptions and sorts by name
            // ascending; each later press flips the direction.
            var sds = _projectsView.SortDescriptions;
            if (!sds.Any())
            {
                _projectsView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            }
            else
            {
                var currentDirection = sds.FirstOrDefault().Direction;
                _projectsView.SortDescriptions.Clear();
                if (currentDirection == ListSortDirection.Ascending)
                {
                    _projectsView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Descending));
                }
                else
                {
                    _projectsView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                }
            }
        }

        private void ToggleSortByModifiedDate(object obj)
        {
            // Removes any name sort before the date comparer is set.
            _projectsView.SortDescriptions.Clear();
            // An existing date sort flips its direction, otherwise sorting starts descending
            // (newest first), which is also the state the constructor sets.
            if (_projectsView.CustomSort is DateComparer dateComparer)
            {
                _projectsView.CustomSort = dateComparer.SortDirection == ListSortDirection.Ascending
                    ? new DateComparer(ListSortDirection.Descending)
                    : new DateComparer(ListSortDirection.Ascending);
            }
            else
            {
                _projectsView.CustomSort = new DateComparer(ListSortDirection.Descending);
            }
        }

        private class DateComparer : System.Collections.IComparer
        {
            public ListSortDirection SortDirection { get; }
            public DateComparer(ListSortDirection sortDirection)
            {
                SortDirection = sortDirection;
            }

            public int Compare(object x, object y)
            {
                // Anything that is not a project view model compares as equal, so it keeps no
                // defined order relative to projects.
                if (!(x is EngineeringProjectViewModel p1))
                {
                    return 0;
                }

                if (!(y is EngineeringProjectViewModel p2))
                {
                    return 0;
                }

                if (SortDirection == ListSortDirection.Ascending)
                {
                    return DateTime.Compare(p1.Modified, p2.Modified);
                }
                else
                {
                    // Descending order swaps the operands, so later Modified values come first.
                    return DateTime.Compare(p2.Modified, p1.Modified);
                }
            }
        }
    }
}
