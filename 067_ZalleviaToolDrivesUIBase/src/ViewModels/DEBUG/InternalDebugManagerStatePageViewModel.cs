using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    /// <summary>
    /// DebugManagerState view model
    /// </summary>
    /// <seealso cref="BasePageViewModel" />
    public abstract class InternalDebugManagerStatePageViewModel : BasePageViewModel
    {
        /// <summary>
        /// Holds a snapshot of the token history taken on refresh or resume; it is null when the
        /// history itself is null, so every sort command checks for null first.
        /// </summary>
        private ListCollectionView _listCollectionView;

        #region Sorting Support
        /// <summary>
        /// Each column has one ascending and one descending description; the click handlers test
        /// for the ascending one to decide which to apply next, so the pairs must keep matching
        /// property paths.
        /// </summary>
        private readonly SortDescription _sortDescriptionCallerName             = new SortDescription("FullName", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCallerNameDescending   = new SortDescription("FullName", ListSortDirection.Descending);
        /// <summary>
        /// Dates sort by their Ticks value, so the order is strictly chronological and the path
        /// must name a property reachable from each DisableStateToken.
        /// </summary>
        private readonly SortDescription _sortDescriptionCreateDate             = new SortDescription("CreateDate.Ticks", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCreateDateDescending   = new SortDescription("CreateDate.Ticks", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionAddedDate              = new SortDescription("AddedDate.Ticks", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddedDateDescending    = new SortDescription("AddedDate.Ticks", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionRemovedDate            = new SortDescription("RemovedDate.Ticks", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionRemovedDateDescending  = new SortDescription("RemovedDate.Ticks", ListSortDirection.Descending);
        /// <summary>
        /// AddRemoveDelta is sorted by its own value, so it has to be comparable for the view to
        /// order the rows.
        /// </summary>
        private readonly SortDescription _sortDescriptionAddRemoveDelta         = new SortDescription("AddRemoveDelta", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddRemoveDeltaDescending = new SortDescription("AddRemoveDelta", ListSortDirection.Descending);
        #endregion // Sorting Support

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalDebugManagerStatePageViewModel" /> class.
        /// </summary>
        protected InternalDebugManagerStatePageViewModel()
        {
            // Takes a fresh list from the abstract history, so rows added later appear only after
            // another refresh; any sort chosen before is lost with the old view.
            RefreshCommand = new RelayCommand(a =>
            {
                // ToList copies the sequence so the view never enumerates a live source that may
                // change while the grid is shown.
                var tokenHistory = ManagerDisableTokenHistory?.ToList();

                // A null history leaves the view null, and the column commands then do nothing.
                ListCollectionView = tokenHistory != null
                    ? new ListCollectionView(tokenHistory)
                    : null;
            });

            // All five column commands follow one rule: the first click sorts ascending, later
            // clicks stay descending, and a click on another column starts that column ascending.
            CallerNameColumnClickCommand = new RelayCommand(CallerNameColumnClickCommandExecute);
            CreateDateColumnClickCommand = new RelayCommand(CreateDateColumnClickCommandExecute);
            AddedDateColumnClickCommand = new RelayCommand(AddedDateColumnClickCommandExecute);
            RemovedDateColumnClickCommand = new RelayCommand(RemovedDateColumnClickCommandExecute);
            TimeDiffColumnClickCommand = new RelayCommand(TimeDiffColumnClickCommandExecute);
        }

        #region Properties
        /// <summary>
        ///     Gets or sets the ManagerDisableTokenHistory View
        /// </summary>
        /// <value>The useItemsView</value>
        public ListCollectionView ListCollectionView
        {
            // Bound by the grid; replacing the view drops any sort that was set before.
            get => _listCollectionView;

            set
            {
                _listCollectionView = value;
                // The property name string must match the property, or the binding will not see
                // the new view.
                OnPropertyChanged("ListCollectionView");
            }
        }

        #endregion //Properties

        #region Commands
        /// <summary>
        /// Gets the refresh command.
        /// </summary>
        /// <value>
        /// The refresh command.
        /// </value>
        public RelayCommand RefreshCommand { get; }

        /// <summary>
        /// Gets the sort by caller name command.
        /// </summary>
        /// <value>
        /// The sort by caller name command.
        /// </value>
        public RelayCommand CallerNameColumnClickCommand { get; }

        /// <summary>
        /// Gets the sort by create date command.
        /// </summary>
        /// <value>
        /// The sort by create date command.
        /// </value>
        public RelayCommand CreateDateColumnClickCommand { get; }

        /// <summary>
        /// Gets the sort by added date command.
        /// </summary>
        /// <value>
        /// The sort by added date command.
        /// </value>
        public RelayCommand AddedDateColumnClickCommand { get; }

        /// <summary>
        /// Gets the removed date column click command.
        /// </summary>
        /// <value>
        /// The removed date column click command.
        /// </value>
        public RelayCommand RemovedDateColumnClickCommand { get; }

        /// <summary>
        /// Gets the timedifference column click command.
        /// </summary>
        /// <value>
        /// The timedifference column click command.
        /// </value>
        public RelayCommand TimeDiffColumnClickCommand { get; }
        #endregion // Commands

        #region Methods

        #region Command implementation

        /// <summary>
        /// Called when the TimeDiffColumnClick Command executed.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void TimeDiffColumnClickCommandExecute(object obj)
        {
            var lcv = ListCollectionView;
            if (lcv != null)
            {
                // Only the ascending description is checked, so once descending is active a
                // further click applies descending again rather than toggling back.
                if (!lcv.SortDescriptions.Contains(_sortDescriptionAddRemoveDelta))
                {
                    // Clearing first keeps exactly one sort key, so columns never combine into a
                    // multi-key sort.
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionAddRemoveDelta);
                }
                else
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionAddRemoveDeltaDescending);
                }
            }
        }

        /// <summary>
        /// Called when the RemovedDateColumnClick Command executed.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void RemovedDateColumnClickCommandExecute(object obj)
        {
            var lcv = ListCollectionView;
            if (lcv != null)
            {
                if (!lcv.SortDescriptions.Contains(_sortDescriptionRemovedDate))
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionRemovedDate);
                }
                else
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionRemovedDateDescending);
                }
            }
        }

        /// <summary>
        /// Called when the AddedDateColumnClick Command executed.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void AddedDateColumnClickCommandExecute(object obj)
        {
            var lcv = ListCollectionView;
            if (lcv != null)
            {
                if (!lcv.SortDescriptions.Contains(_sortDescriptionAddedDate))
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionAddedDate);
                }
                else
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionAddedDateDescending);
                }
            }
        }

        /// <summary>
        /// Called when the CreateDateColumnClick command executed.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void CreateDateColumnClickCommandExecute(object obj)
        {
            var lcv = ListCollectionView;
            if (lcv != null)
            {
                if (!lcv.SortDescriptions.Contains(_sortDescriptionCreateDate))
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionCreateDate);
                }
                else
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionCreateDateDescending);
                }
            }
        }

        /// <summary>
        /// Called when the CallerNameColumnClick command executed.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void CallerNameColumnClickCommandExecute(object obj)
        {
            var lcv = ListCollectionView;
            if (lcv != null)
            {
                if (!lcv.SortDescriptions.Contains(_sortDescriptionCallerName))
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionCallerName);
                }
                else
                {
                    lcv.SortDescriptions.Clear();
                    lcv.SortDescriptions?.Add(_sortDescriptionCallerNameDescending);
                }
            }
        }
        #endregion // Command Implemantation
        #endregion // Methods

        #region Logic changed events

        /// <summary>
        /// Gets the manager disable token history.
        /// </summary>
        /// <value>
        /// The manager disable token history.
        /// </value>
        public abstract IEnumerable<DisableStateToken> ManagerDisableTokenHistory { get; }
        #endregion // Logic changed events

        #region Internal changed events

        /// <summary>
        /// Internals the data model changed.
        /// </summary>
        protected override void InternalDataModelChanged()
        {

        }

        #endregion //Internal changed events

        #region Parameter changed events

        /// <summary>
        /// Occurs when the corresponding DataModel changed.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {

        }

        #endregion //Parameter changed events

        #region Role

        /// <summary>
        /// Occurs when the active role changes.
        /// </summary>
        protected override void ActiveRoleChanged()
        {

        }

        #endregion //Role

        #region Suspend and Resume

        /// <summary>
        /// Suspends this this instance.
        /// </summary>
        protected override void SuspendAsync()
        {

        }

        /// <summary>
        /// Resumes this instance.
        /// </summary>
        protected override void ResumeAsync()
        {
            // Resuming rebuilds the view from the current history, just as the refresh command
            // does, so the page shows fresh data each time it becomes active.
            var tokenHistory = ManagerDisableTokenHistory?.ToList();

            ListCollectionView = tokenHistory != null
                    ? new ListCollectionView(tokenHistory)
                    : null;
        }

        #endregion //Suspend and Resume

        #region ViewModel initialisation

        /// <summary>
        /// Pre initialise the view model (Called during start up, before page out activation)
        /// </summary>
        protected override void PreInitialiseViewModel()
        {

        }

        /// <summary>
        /// Initialise the view model (Called during start up, after page out activation)
        /// </summary>
        protected override void InitialiseViewModel()
        {

        }

        #endregion //ViewModel initialisation

        #region Localisation

        /// <summary>
        /// Occurs when the translation container changed.
        /// </summary>
        protected override void OnTranslationContainerChanged()
        {
        }
        #endregion //Localisation

        #region Essential Attributes support

        /// <summary>
        /// Reports the group essential attibute valid.
        /// </summary>
        /// <param name="groupIsAvailable">if set to <c>true</c> [group is available].</param>
        /// <param name="group">The group.</param>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Reports the single essential attibute valid.
        /// </summary>
        /// <param name="propertyIsAvailable">if set to <c>true</c> the property is available.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        #endregion //Essential Attributes support

        #region Property change handling

        /// <summary>
        /// Handles the property changes.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        #endregion //Property change handling

        #region Online state handling

        /// <summary>
        /// Occurs when the online state changed.
        /// </summary>
        /// <param name="onlineState">if set to <c>true</c> [online state].</param>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        #endregion //Online state handling

        #region Keyboard Handling

        /// <summary>
        /// Handles the key down event in view model.
        /// </summary>
        /// <param name="modifierKeys">The modifierKeys</param>
        /// <param name="dataKey">The dataKey</param>
        public override void PublishAction(System.Windows.Input.ModifierKeys modifierKeys, System.Windows.Input.Key dataKey)
        {
        }

        #endregion //Keyboard Handling

        #region Configuration change handling

        /// <summary>
        /// Occurs when the current parameter configuratios validity has changed.
        /// </summary>
        protected override void ConfigurationIsValidChanged()
        {
        }

        #endregion //Configuration change handling

        #region ActualValue changing

        /// <summary>
        /// Retrieves explicit defined parameters, that not directly related to the pages parameters but required to be updated urgently / frequently for specific pages.
        /// </summary>
        /// <returns>All page-own parameters to be read out frequently (periodic 0-10ms)</returns>
        protected override IEnumerable<XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // This page reads no extra parameters at any update rate.
            return null;
        }

        /// <summary>
        /// Retrieves explicit defined parameters, that not directly related to the pages parameters but required to be updated urgently / frequently for specific pages.
        /// </summary>
        /// <returns>All page-own parameters to be read out cyclical (20-50ms)</returns>
        protected override IEnumerable<XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
        #endregion
    }
}
