using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels
{
    /// <summary>
    ///     Main ViewModel for the MultiSidebarControl.
    /// </summary>
    public class MultiSidebarViewModel : BindableBase, IDisposable
    {
        /// <summary>
        /// Enumerated again on every Refresh that is given this same sequence, so a lazy sequence
        /// is evaluated anew each time.
        /// </summary>
        private readonly IEnumerable<ISidebar> _sidebarDescriptions;
        private readonly PageNavigationViewModel _navigation;
        private readonly ToolObjects _toolObjects;
        private ObservableCollection<SidebarViewModel> _sidebars;
        private SidebarViewModel _selectedSidebar;
        /// <summary>
        /// Captured on the constructing thread; Refresh and Dispose marshal collection changes onto
        /// this dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        ///     Initializes a new instance of the <see cref="MultiSidebarViewModel"/> class.
        /// </summary>
        /// <param name="sidebarDescriptions">The sidebar descriptions.</param>
        /// <param name="navigation">The page navigation view model.</param>
        /// <param name="toolObjects">The tool objects relevant for the sidebar.</param>
        /// <exception cref="System.ArgumentNullException">navigation.</exception>
        public MultiSidebarViewModel(IEnumerable<ISidebar> sidebarDescriptions, PageNavigationViewModel navigation, ToolObjects toolObjects)
        {
            if (sidebarDescriptions == null)
            {
                throw new ArgumentNullException(nameof(sidebarDescriptions));
            }

            if (navigation == null)
            {
                throw new ArgumentNullException(nameof(navigation));
            }

            _sidebarDescriptions = sidebarDescriptions;
            _navigation = navigation;
            _toolObjects = toolObjects;
            Sidebars = new ObservableCollection<SidebarViewModel>();
        }

        ~MultiSidebarViewModel()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gets the sidebars.
        /// </summary>
        /// <value>
        /// The sidebars.
        /// </value>
        public ObservableCollection<SidebarViewModel> Sidebars
        {
            get => _sidebars;

            private set
            {
                _sidebars = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the selected sidebar.
        /// </summary>
        /// <value>
        /// The selected sidebar.
        /// </value>
        public SidebarViewModel SelectedSidebar
        {
            get => _selectedSidebar;

            set
            {
                // Selection is compared by sidebar Id rather than by reference, so a rebuilt view
                // model for the same sidebar raises no change notification.
                if (_selectedSidebar != null && value != null && _selectedSidebar.Sidebar.Id == value.Sidebar.Id)
                {
                    return;
                }

                _selectedSidebar = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Initializes this instance asynchronously. Cannot be called in ctor.
        /// </summary>
        /// <returns>awaitable task.</returns>
        public async Task InitializeAsync()
        {
            // Reuses Refresh so that first load and later updates share one code path; with no old
            // sidebars, every entry is created new.
            await Refresh(_sidebarDescriptions);
        }

        private async Task AddSidebar(ISidebar sidebar)
        {
            var sidebarViewModel = new SidebarViewModel(sidebar, _navigation, _toolObjects);
            // Awaited before the sidebar is added, so bindings never see a view model that is only
            // partly initialized.
            await sidebarViewModel.InitializeAsync();

            Sidebars.Add(sidebarViewModel);

            // Any property change inside a sidebar is forwarded as a SelectedSidebar change so
            // that bindings on the selected sidebar refresh.
            sidebarViewModel.PropertyChanged += UpdateSelectedSidebar;
        }

        /// <summary>
        /// Updates the collection of sidebars.
        /// </summary>
        /// <param name="sidebarDescriptions">List of new sidebars.</param>
        /// <returns>The task.</returns>
        public async Task Refresh(IEnumerable<ISidebar> sidebarDescriptions)
        {
            // The outer await waits for the dispatcher to start the lambda, and the inner await
            // waits for the async lambda itself to finish.
            await await _uiContext.Dispatcher.InvokeAsync(async () =>
            {
                // Guid.Empty stands for "nothing selected", so the lookup after the rebuild finds
                // no match and falls back to the first sidebar.
                var selectedSidebarId = _selectedSidebar?.Sidebar.Id ?? Guid.Empty;
                List<SidebarViewModel> oldSidebars = Sidebars.ToList();
                Sidebars.Clear();
                foreach (var newSidebarDesc in sidebarDescriptions)
                {
                    // Sidebars are matched by Id, so a sidebar that is still present keeps its
                    // view model and state. The output order follows the new descriptions.
                    SidebarViewModel oldSidebar = oldSidebars.FirstOrDefault(s => s.Sidebar.Id == newSidebarDesc.Id);

                    if (oldSidebar != null)
                    {
                        Sidebars.Add(oldSidebar);
                        // What is left in oldSidebars after the loop is exactly the set of
                        // sidebars that were dropped.
                        oldSidebars.Remove(oldSidebar);
                    }
                    else
                    {
                        await AddSidebar(newSidebarDesc);
                    }
                }

                foreach (var oldSidebar in oldSidebars)
                {
                    // Unsubscribed before disposal so a dropped sidebar can no longer raise
                    // SelectedSidebar notifications.
                    oldSidebar.PropertyChanged -= UpdateSelectedSidebar;
                    oldSidebar.Dispose();
                }

                var selectedVm = Sidebars.FirstOrDefault(s => s.Sidebar.Id == selectedSidebarId);
                if (selectedVm != null)
                {
                    SelectedSidebar = selectedVm;
                }
                else
                {
                    // If the previous selection is gone, the first sidebar is selected. An empty
                    // list gives null.
                    SelectedSidebar = Sidebars.FirstOrDefault();
                }
            });
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _sidebars != null)
            {
                foreach (var sidebar in _sidebars)
                {
                    sidebar.PropertyChanged -= UpdateSelectedSidebar;
                    sidebar.Dispose();
                }

                // Clearing is posted to the UI thread because the collection is bound to the view.
                // It runs after Dispose has returned.
                _uiContext.Dispatcher.InvokeAsync(() => _sidebars.Clear());
            }
        }

        private void UpdateSelectedSidebar(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(SelectedSidebar));
        }
    }
}
