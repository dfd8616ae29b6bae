/*
 * Abstract page view model that shows a derived class's disable-token history in a sortable
 * ListCollectionView and exports it to a semicolon-separated text file. Resume and RefreshCommand
 * each take a fresh ToList snapshot and wrap it in a new view, so changes to the history appear
 * only after one of them runs. Each column-click command keeps exactly one sort description on the
 * view and toggles it between ascending and descending. Export runs on a thread-pool task: it gets
 * a dialog service through the HostDialogService factory, asks it for a save path and writes a
 * header line plus one line per token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.InternalDebugStatePage
{
    public abstract class InternalDebugStatePageViewModel : PageViewModelBase, INeedHostDialogService
    {
        #region Properties

        #region Setups

        /// <summary>
        /// Date columns sort by their Ticks property path, which orders by the underlying tick
        /// count. SortDescription compares by property name and direction, which lets the toggle
        /// methods test membership with Contains.
        /// </summary>
        private readonly SortDescription _sortDescriptionAddedDate       = new SortDescription("AddedDate.Ticks",      ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddedDateDescending = new SortDescription("AddedDate.Ticks",      ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionAddRemoveDelta  = new SortDescription("AddRemoveDelta",       ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddRemoveDeltaDescending = new SortDescription("AddRemoveDelta", ListSortDirection.Descending);
        /// <summary>
        /// Sorting uses the FullName path, while the export writes CallerName.
        /// </summary>
        private readonly SortDescription _sortDescriptionCallerName      = new SortDescription("FullName",             ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCallerNameDescending = new SortDescription("FullName",           ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionCreateDate      = new SortDescription("CreateDate.Ticks",     ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCreateDateDescending = new SortDescription("CreateDate.Ticks",   ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionRemovedDate     = new SortDescription("RemovedDate.Ticks",    ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionRemovedDateDescending = new SortDescription("RemovedDate.Ticks",  ListSortDirection.Descending);

        #endregion Setups

        #region dependency properties

        /// <summary>
        /// Backing field that is replaced as a whole, never changed in place. It is null when the
        /// history is null.
        /// </summary>
        private ListCollectionView _listCollectionView;

        #endregion dependency properties

        #region Commands

        public RelayCommand RefreshCommand { get; }
        public RelayCommand ExportCommand { get; }

        #endregion Commands

        public RelayCommand CallerNameColumnClickCommand { get; }
        public RelayCommand CreateDateColumnClickCommand { get; }
        public RelayCommand AddedDateColumnClickCommand { get; }
        public RelayCommand RemovedDateColumnClickCommand { get; }
        public RelayCommand TimeDiffColumnClickCommand { get; }

        #endregion Properties

        #region Constructor

        protected InternalDebugStatePageViewModel()
        {
            RefreshCommand = new RelayCommand(delegate
             {
                 var list = ManagerDisableTokenHistory?.ToList();
                 // A new view starts with no sort descriptions, so any column sort chosen earlier
                 // is lost on refresh.
                 ListCollectionView = list != null ? new ListCollectionView(list) : default;
             },
                null
            );

            ExportCommand = new RelayCommand(_ =>
                {
                    // The returned task is discarded, so the command returns at once and nothing
                    // awaits the export or observes its result or exceptions.
                    _ = Task.Run(ExportDataAsync);
                },
                null
            );

            CallerNameColumnClickCommand = new RelayCommand(CallerNameColumnClickCommandExecute);
            CreateDateColumnClickCommand = new RelayCommand(CreateDateColumnClickCommandExecute);
            AddedDateColumnClickCommand = new RelayCommand(AddedDateColumnClickCommandExecute);
            RemovedDateColumnClickCommand = new RelayCommand(RemovedDateColumnClickCommandExecute);
            TimeDiffColumnClickCommand = new RelayCommand(TimeDiffColumnClickCommandExecute);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returns true on every path, including when no dialog service exists, the dialog is
        /// cancelled or the directory is missing.
        /// </summary>
        private async Task<bool> ExportDataAsync()
        {
            // If the factory is unset or returns null, the export does nothing.
            var hostDialogService = HostDialogService?.Invoke();
            if (hostDialogService != null)
            {
                var saveFileDialog = new FileDialog
                {
                    AddExtension = true,
                    CheckFileExists = false,
                    CheckPathExists = true,
                    DefaultExt = ".txt",
                    FileName = $"{Title}_Export.txt",
                    Multiselect = false,
                    Title = $"Export {Title} data"
                };
                // After the dialog returns, the code reads the chosen path back from
                // saveFileDialog.FileName.
                var result = await hostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                var directoryName = Path.GetDirectoryName(saveFileDialog.FileName);
                // The directory check runs before the dialog result is tested, and a path whose
                // directory does not exist skips writing altogether.
                if (Directory.Exists (directoryName))
                {
                    if (result == DialogResult.OK || result == DialogResult.Yes)
                    {
                        // A stopped token has its AddedDate wrapped in the stopped marker, and a
                        // restarted token has its RemovedDate wrapped in the started marker. For
                        // example, with Stopped true and AddedDate d, the field becomes "---d---".
                        const string stoppedMarker = "---";
                        const string startedMarker = "+++";
                        // The Select query is lazy and runs against the live history when AddRange
                        // enumerates it, not against the snapshot in the view, so the file can
                        // differ from what is on screen.
                        var contentLines = ManagerDisableTokenHistory?.Select (
                            x => $"{x.CallerName};" +
                                 $"{x.CreateDate};" +
                                 $"{(x.Stopped ? stoppedMarker : string.Empty)}{x.AddedDate}{(x.Stopped ? stoppedMarker : string.Empty)};" +
                                 $"{(x.Restarted ? startedMarker : string.Empty)}{x.RemovedDate}{(x.Restarted ? startedMarker : string.Empty)};" +
                                 $"{x.AddRemoveDelta}");

                        // The header lists the same five fields, in the same order, as each
                        // content line. Dates use their default string format.
                        var lines = new List<string> { "CallerName;CreationDate;AddedDate;RemovedDate;AddRemoveDelta" };
                        if (contentLines != null) lines.AddRange(contentLines);

                        // WriteAllLines creates the file or overwrites an existing one, and here
                        // it runs on the thread-pool thread.
                        File.WriteAllLines(saveFileDialog.FileName, lines);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Toggles a single sort key. On the first click the ascending description is absent, so
        /// ascending is set. On the second click ascending is present, so descending replaces it.
        /// On the third click only descending is present, so ascending is set again. Clear ensures
        /// that sorts from other columns are dropped.
        /// </summary>
        private void TimeDiffColumnClickCommandExecute(object obj)
        {
            var collection = ListCollectionView;
            if (collection != null)
            {
                if (!collection.SortDescriptions.Contains(_sortDescriptionAddRemoveDelta))
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionAddRemoveDelta);
                }
                else
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionAddRemoveDeltaDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle as the delta column, applied to RemovedDate ticks.
        /// </summary>
        private void RemovedDateColumnClickCommandExecute(object obj)
        {
            var collection = ListCollectionView;
            if (collection != null)
            {
                if (!collection.SortDescriptions.Contains(_sortDescriptionRemovedDate))
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionRemovedDate);
                }
                else
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionRemovedDateDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle, applied to AddedDate ticks.
        /// </summary>
        private void AddedDateColumnClickCommandExecute(object obj)
        {
            var collection = ListCollectionView;
            if (collection != null)
            {
                if (!collection.SortDescriptions.Contains(_sortDescriptionAddedDate))
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionAddedDate);
                }
                else
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionAddedDateDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle, applied to CreateDate ticks.
        /// </summary>
        private void CreateDateColumnClickCommandExecute(object obj)
        {
            var collection = ListCollectionView;
            if (collection != null)
            {
                if (!collection.SortDescriptions.Contains (_sortDescriptionCreateDate))
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionCreateDate);
                }
                else
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionCreateDateDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle, applied to the FullName property path.
        /// </summary>
        private void CallerNameColumnClickCommandExecute(object obj)
        {
            var collection = ListCollectionView;
            if (collection != null)
            {
                if (!collection.SortDescriptions.Contains (_sortDescriptionCallerName))
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionCallerName);
                }
                else
                {
                    collection.SortDescriptions.Clear();
                    collection.SortDescriptions.Add(_sortDescriptionCallerNameDescending);
                }
            }
        }

        #endregion Methods
        #region Overrides

        /// <summary>
        /// Each resume runs base.Resume first, then rebuilds the snapshot and view in the same way
        /// as RefreshCommand.
        /// </summary>
        protected override void Resume()
        {
            base.Resume();

            var list = ManagerDisableTokenHistory?.ToList();
            ListCollectionView = list != null ? new ListCollectionView(list) : default;
        }

        #endregion Overrides

        #region Public
        /// <summary>
        /// The setter raises PropertyChanged even when the new value is the same reference, so
        /// bound views are always told to re-read it.
        /// </summary>
        public ListCollectionView ListCollectionView
        {
            get => _listCollectionView;
            set
            {
                _listCollectionView = value;
                OnPropertyChanged();
            }
        }
        public abstract string Title { get; }
        /// <summary>
        /// Supplied by the derived page. Null produces a null view and an export that holds only
        /// the header.
        /// </summary>
        public abstract IEnumerable<DisableToken> ManagerDisableTokenHistory { get; }

        /// <summary>
        /// This factory is invoked once per export, so the service it returns can change between
        /// exports.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        #endregion Public
    }
}
