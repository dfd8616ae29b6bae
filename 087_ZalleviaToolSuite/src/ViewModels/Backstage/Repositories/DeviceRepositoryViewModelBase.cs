using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.ViewModels;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    /// <summary>
    /// Base class containing common device repository view model logic used for both tool- and device repository
    /// </summary>
    /// <seealso cref="Zallevia.ToolSuite.ViewModels.Backstage.Repositories.RepositoryViewModel" />
    public abstract class DeviceRepositoryViewModelBase : RepositoryViewModel
    {
        protected readonly IDialogService _dialogService;
        private DeviceRepositoryNodeViewModelBase _selectedItem;
        private string _statusText;
        private string _searchText;
        private bool _isSearching;
        private bool _isNodesEmpty;
        private string _emptyRepositoryInformation;
        private string _repositoryUsageInformation;
        private bool _isOnlineSearchSupported;
        private bool _isOnlineSearchEnabled;

        public ObservableCollection<DeviceRepositoryNodeViewModelBase> Nodes { get; } = new ObservableCollection<DeviceRepositoryNodeViewModelBase>();


        /// <summary>
        /// Creates the state shared by the tool and device repository pages; online search starts
        /// enabled exactly when it is supported, and local file installation is fixed here for the
        /// life of the instance.
        /// </summary>
        protected DeviceRepositoryViewModelBase(IDialogService dialogService, bool isOnlineSearchSupported = true, bool isLocalFileInstallationSupported = true)
        {
            _dialogService = dialogService;

            IsOnlineSearchSupported = isOnlineSearchSupported;
            IsOnlineSearchEnabled = isOnlineSearchSupported;

            // StatusText may be overwritten by subclasses.
            StatusText = Resources.SuiteCore_TextBlockSearchForUpdates;

            IsOnlineSearchSupported = isOnlineSearchSupported;
            IsLocalFileInstallationSupported = isLocalFileInstallationSupported;
        }

      
        /// <summary>
        /// Gets or sets the item comparer.
        /// </summary>
        /// <value>
        /// The item comparer.
        /// </value>
        public IComparer ItemComparer { get; set; }


        /// <summary>
        /// Subclasses assign the commands; a null DownloadAllCommand keeps the download-all button
        /// hidden.
        /// </summary>
        public ICommand SearchForUpdatesCommand { get; protected set; }

        public ICommand InstallFromFileCommand { get; protected set; }

        public ICommand DownloadAllCommand { get; protected set; }

        public DeviceRepositoryNodeViewModelBase SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Reference comparison, so assigning the same node again raises no change
                // notifications.
                if (_selectedItem == value) return;
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                // IsItemSelected is derived from SelectedItem, so it must be re-raised whenever
                // the selection changes.
                OnPropertyChanged(nameof(IsItemSelected));
            }
        }

        public bool IsItemSelected => SelectedItem != null;

        /// <summary>
        /// Visible only while no search is running and at least one node has a non-zero
        /// InstallationState; an empty Nodes collection therefore hides it.
        /// </summary>
        public bool IsDownloadAllVisible
        {
            get
            {
                if (DownloadAllCommand != null && !IsSearching)
                {
                    return Nodes.Any(pf => pf.InstallationState != 0);
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the image source of currently selected node. (see <see cref="SelectedItem"/>)
        /// </summary>
        /// <value>
        /// The image source.
        /// </value>
        public BitmapSource ImageSource { get; protected set; }


        /// <summary>
        /// Gets or sets the string describing how the item is used
        /// </summary>
        public string RepositoryUsageInformation
        {
            get => _repositoryUsageInformation;
            set
            {
                if (_repositoryUsageInformation == value) return;
                _repositoryUsageInformation = value;
                OnPropertyChanged(nameof(RepositoryUsageInformation));
            }
        }

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        /// <value>
        /// The search text.
        /// </value>
        public string SearchText
        {
            get => _searchText;
            set
            {
                // Null, empty and whitespace-only input all become null, so switching between them
                // does not count as a change and does not trigger OnChangingSearchText.
                var newValue = string.IsNullOrWhiteSpace(value) ? null : value;

                if (_searchText == newValue) return;
                _searchText = newValue;
                // The hook runs before the SearchText notification, so overrides see the new value
                // before bound views are told about it.
                OnChangingSearchText();
                OnPropertyChanged(nameof(SearchText));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 'Searching for updates' online (in addition to local update search) is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if online device description search is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsOnlineSearchEnabled
        {
            get => _isOnlineSearchEnabled;
            set
            {
                if (value == _isOnlineSearchEnabled) return;
                _isOnlineSearchEnabled = value;
                OnPropertyChanged(nameof(IsOnlineSearchEnabled));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is online device description search allowed and visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if is online device description search supported; otherwise, <c>false</c>.
        /// </value>
        public bool IsOnlineSearchSupported
        {
            get => _isOnlineSearchSupported;
            set
            {
                if (value == _isOnlineSearchSupported) return;
                _isOnlineSearchSupported = value;
                OnPropertyChanged(nameof(IsOnlineSearchSupported));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether installation from file  is allowed and visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if is local installation supported; otherwise, <c>false</c>.
        /// </value>
        public bool IsLocalFileInstallationSupported { get; }


        /// <summary>
        /// Gets a value indicating whether a search is currently taking place.
        /// </summary>
        /// <value>
        /// <c>true</c> if is searching; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsSearching
        {
            get => _isSearching;
            set
            {
                if (_isSearching == value) return;
                _isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
                // IsDownloadAllVisible depends on IsSearching, so the UI must re-evaluate it
                // whenever a search starts or ends.
                OnPropertyChanged(nameof(IsDownloadAllVisible));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the repository is empty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the repository is empty; otherwise, <c>false</c>.
        /// </value>
        public bool IsNodesEmpty
        {
            get => _isNodesEmpty;
            set
            {
                if (_isNodesEmpty == value) return;
                _isNodesEmpty = value;
                OnPropertyChanged(nameof(IsNodesEmpty));
            }
        }

        /// <summary>
        /// Gets or sets the status text.
        /// </summary>
        /// <value>
        /// The status text.
        /// </value>
        public string StatusText
        {
            get => _statusText;
            set
            {
                if (_statusText == value) return;
                _statusText = value;
                OnPropertyChanged(nameof(StatusText));
            }
        }

        /// <summary>
        /// Gets the empty repository information.
        /// </summary>
        /// <value>
        /// The empty repository information.
        /// </value>
        public string EmptyRepositoryInformation
        {
            get => _emptyRepositoryInformation;
            set
            {
                if (_emptyRepositoryInformation == value) return;
                _emptyRepositoryInformation = value;
                OnPropertyChanged(nameof(EmptyRepositoryInformation));
            }
        }

        /// <summary>
        /// Callback if <see cref="SearchText"/> has changed..
        /// </summary>
        protected virtual void OnChangingSearchText()
        {
        }
    }
}
