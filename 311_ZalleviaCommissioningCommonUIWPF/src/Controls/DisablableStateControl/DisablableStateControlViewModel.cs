/*
 * Shows the history of DisableToken entries from an IDisablable as a sortable ListCollectionView.
 * DisablableItem holds the chosen item, and DisablableItemInstance is the item actually observed.
 * That item's history-changed event rebuilds the view from a fresh snapshot. Initialize and
 * ResumeAsync start observing and build the view, while SuspendAsync stops observing. Assigning
 * DisablableItem takes effect at once only after initialization and while not suspended. The
 * column-click commands replace the view's sort with a single key and toggle it between ascending
 * and descending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.DisablableStateControl
{
    public class DisablableStateControlViewModel : ViewModelBase, ISuspendableViewModel, INeedInitialization
    {
        /// <summary>
        /// This is the item currently subscribed to, and it is null while suspended or before
        /// Initialize. Keeping it apart from _disablableItem lets a selection made while suspended
        /// be applied on resume.
        /// </summary>
        private IDisablable _disablableItemInstance;
        /// <summary>
        /// The item last assigned, which may not be observed yet.
        /// </summary>
        private IDisablable _disablableItem;
        private ListCollectionView _listCollectionView;

        /// <summary>
        /// Sort keys come in ascending and descending pairs, and dates sort by their Ticks value.
        /// SortDescription compares by property name and direction, so Contains on SortDescriptions
        /// can tell which direction is active.
        /// </summary>
        private readonly SortDescription _sortDescriptionAddedDate       = new SortDescription("AddedDate.Ticks", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddedDateDescending = new SortDescription("AddedDate.Ticks", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionAddRemoveDelta       = new SortDescription("AddRemoveDelta", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddRemoveDeltaDescending = new SortDescription("AddRemoveDelta", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionCallerName   = new SortDescription("FullName", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCallerNameDescending = new SortDescription("FullName", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionCreateDate   = new SortDescription("CreateDate.Ticks", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCreateDateDescending = new SortDescription("CreateDate.Ticks", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionRemovedDate   = new SortDescription("RemovedDate.Ticks", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionRemovedDateDescending = new SortDescription("RemovedDate.Ticks", ListSortDirection.Descending);

        /// <summary>
        /// This is the initial empty backing list. Reloads build a new view over a fresh snapshot,
        /// so this list backs only the first view.
        /// </summary>
        private readonly List<DisableToken> _list = new List<DisableToken>();

        public DisablableStateControlViewModel()
        {
            // An empty view gives bindings a non-null source before Initialize runs.
            ListCollectionView = new ListCollectionView(_list);

            // Refresh snapshots the history and does nothing when the history is null. If the view
            // is null, it builds one from the snapshot. Otherwise it adds and commits each token
            // the view does not already contain, leaving existing entries untouched.
            RefreshCommand = new RelayCommand( d =>
            {
                List<DisableToken> list = DisablableItem?.DisableStateHoldersCacheHistory?.ToList();

                if (list == null) return;

                if (ListCollectionView == null)
                {
                    ListCollectionView = new ListCollectionView(list);
                    return;
                }

                foreach (DisableToken item in list)
                {
                    if (!ListCollectionView.Contains(item))
                    {
                        ListCollectionView.AddNewItem(item);
                        // CommitNew ends the add begun by AddNewItem before the next token is
                        // added.
                        ListCollectionView.CommitNew();
                    }
                }
            });

            CallerNameColumnClickCommand = new RelayCommand(CallerNameColumnClickCommandExecute);

            CreateDateColumnClickCommand = new RelayCommand(CreateDateColumnClickCommandExecute);

            AddedDateColumnClickCommand = new RelayCommand(AddedDateColumnClickCommandExecute);

            RemovedDateColumnClickCommand = new RelayCommand(RemovedDateColumnClickCommandExecute);

            TimeDiffColumnClickCommand = new RelayCommand(TimeDiffColumnClickCommandExecute);
        }

       
        public ListCollectionView ListCollectionView
        {
            get { return _listCollectionView; }

            private set
            {
                _listCollectionView = value;
                OnPropertyChanged("ListCollectionView");
            }
        }

        public IDisablable DisablableItem
        {
            get { return _disablableItem; }
            set
            {
                // Setting the same item again does not re-subscribe or rebuild the view.
                if (Equals(value, _disablableItem))
                {
                    return;
                }

                _disablableItem = value;

                // Before Initialize or while suspended, only the selection is stored, and
                // Initialize or ResumeAsync picks it up later. Otherwise the observed item
                // switches and the view is rebuilt at once by calling the history handler
                // directly.
                if (IsInitialized == true && IsSuspended == false)
                {
                    DisablableItemInstance = DisablableItem;
                    HandleDisableStateHoldersCacheHistoryChanged(this, EventArgs.Empty);
                }

                OnPropertyChanged("DisablableItem");
            }
        }
        public RelayCommand CallerNameColumnClickCommand { get; }

        public RelayCommand CreateDateColumnClickCommand { get; }

        public RelayCommand AddedDateColumnClickCommand { get; }

        public RelayCommand RemovedDateColumnClickCommand { get; }

        public RelayCommand TimeDiffColumnClickCommand { get; }

        public RelayCommand RefreshCommand { get; }

        /// <summary>
        /// If ascending AddRemoveDelta is not active, it becomes the only sort, and a second click
        /// switches to descending. A third click finds ascending absent, because descending is
        /// there, and returns to ascending. Clicking a different column always starts ascending on
        /// that column.
        /// </summary>
        private void TimeDiffColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView == null) return;

            if (!ListCollectionView.SortDescriptions.Contains(_sortDescriptionAddRemoveDelta))
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionAddRemoveDelta);
            }
            else
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionAddRemoveDeltaDescending);
            }
        }

        /// <summary>
        /// This uses the same two-state toggle as the time difference column, keyed on
        /// RemovedDate.Ticks.
        /// </summary>
        private void RemovedDateColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView == null)
                return;

            if (!ListCollectionView.SortDescriptions.Contains(_sortDescriptionRemovedDate))
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionRemovedDate);
            }
            else
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionRemovedDateDescending);
            }
        }

        /// <summary>
        /// This uses the same two-state toggle, keyed on AddedDate.Ticks.
        /// </summary>
        private void AddedDateColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView == null) return;

            if (!ListCollectionView.SortDescriptions.Contains(_sortDescriptionAddedDate))
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionAddedDate);
            }
            else
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionAddedDateDescending);
            }
        }

        /// <summary>
        /// This uses the same two-state toggle, keyed on CreateDate.Ticks.
        /// </summary>
        private void CreateDateColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView == null) return;

            if (!ListCollectionView.SortDescriptions.Contains(_sortDescriptionCreateDate))
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionCreateDate);
            }
            else
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionCreateDateDescending);
            }
        }

        /// <summary>
        /// This uses the same two-state toggle, keyed on FullName.
        /// </summary>
        private void CallerNameColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView == null) return;

            if (!ListCollectionView.SortDescriptions.Contains(_sortDescriptionCallerName))
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionCallerName);
            }
            else
            {
                ListCollectionView.SortDescriptions.Clear();
                ListCollectionView.SortDescriptions.Add(_sortDescriptionCallerNameDescending);
            }
        }


        private bool _isSuspended;

        
        public bool IsSuspended
        {
            get { return _isSuspended; }
            private set
            {
                if (value == _isSuspended)
                {
                    return;
                }

                _isSuspended = value;
                OnPropertyChanged("IsSuspended");
            }
        }

        
        /// <summary>
        /// It returns at once when not suspended. Otherwise it re-subscribes to the current
        /// DisablableItem, which picks up any selection made while suspended. It then rebuilds the
        /// view from a fresh snapshot, or sets the view to null when there is no history.
        /// </summary>
        public Task ResumeAsync()
        {
            if (IsSuspended == false)
            {
                return Task.CompletedTask;
            }

            IsSuspended = false;

            // Will resume normal observation of state.
            DisablableItemInstance = DisablableItem;
            List<DisableToken> list = DisablableItemInstance?.DisableStateHoldersCacheHistory?.ToList();
            ListCollectionView = list!=null ? new ListCollectionView(list) : null;

            return Task.CompletedTask;
        }

       
        /// <summary>
        /// Unsubscribing here means history changes are ignored until ResumeAsync, and the current
        /// view is left as it was.
        /// </summary>
        public Task SuspendAsync()
        {
            if (IsSuspended == true)
            {
                return Task.CompletedTask;
            }

            IsSuspended = true;
            DisablableItemInstance = null;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Each history change discards the current view, including its sort, and replaces it with
        /// one over a new snapshot. The view becomes null when the observed item or its history is
        /// null.
        /// </summary>
        private void HandleDisableStateHoldersCacheHistoryChanged(object sender, EventArgs e)
        {
            List<DisableToken> list = _disablableItemInstance?.DisableStateHoldersCacheHistory?.ToList();
            ListCollectionView = list!=null ? new ListCollectionView(list) : null;
        }

       
        /// <summary>
        /// It runs once, and later calls return at once. It subscribes to the current item and
        /// builds the view, then marks the model initialized and not suspended. After that,
        /// DisablableItem assignments apply immediately.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized == true)
            {
                return;
            }

            DisablableItemInstance = DisablableItem;
            List<DisableToken> list = DisablableItemInstance?.DisableStateHoldersCacheHistory?.ToList();
            ListCollectionView = list!=null ? new ListCollectionView(list) : null;
            IsInitialized = true;
            IsSuspended = false;
        }

        private bool _isInitialized;
        
        public bool IsInitialized
        {
            get { return _isInitialized; }
            private set
            {
                if (value == _isInitialized)
                {
                    return;
                }

                _isInitialized = value;
                OnPropertyChanged("IsInitialized");
            }
        }
        /// <summary>
        /// The setter unsubscribes the old item before subscribing the new one, so only one item's
        /// event reaches this model. Equal values are ignored, which avoids a double subscription.
        /// </summary>
        protected IDisablable DisablableItemInstance
        {
            get { return _disablableItemInstance; }
            set
            {
                if (Equals(value, _disablableItemInstance))
                {
                    return;
                }

                if (_disablableItemInstance != null)
                {
                    _disablableItemInstance.DisableStateHoldersCacheHistoryChanged -= HandleDisableStateHoldersCacheHistoryChanged;
                }

                _disablableItemInstance = value;

                if (_disablableItemInstance != null)
                {
                    _disablableItemInstance.DisableStateHoldersCacheHistoryChanged += HandleDisableStateHoldersCacheHistoryChanged;
                }

                OnPropertyChanged("DisablableItemInstance");
            }
        }

        private string _displayName;

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (value == _displayName)
                {
                    return;
                }

                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

    }
}
