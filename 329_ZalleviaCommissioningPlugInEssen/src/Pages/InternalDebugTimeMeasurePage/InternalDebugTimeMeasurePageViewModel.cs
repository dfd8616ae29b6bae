/*
 * Shows time measurements, supplied by a derived class, in a list view that can be sorted and
 * filtered. Refresh and resume each fetch the measurements, copy them into a new
 * ListCollectionView with the filter attached, and raise ListCollectionViewChanged so listeners
 * can rebind. The filter combines a regular-expression search over each item's display text with
 * optional start and end tick bounds, and changing any of these refreshes the current view.
 * Column-click commands replace the view's sorting with a single key and alternate between
 * ascending and descending on repeated clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Data;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.InternalDebugTimeMeasurePage
{
    public abstract class InternalDebugTimeMeasurePageViewModel : PageViewModelBase
    {
        private ListCollectionView _listCollectionView;
        private bool _showDiagram;
        private long? _filterEndTimeTicks;
        private long? _filterStartTimeTicks;
        private string _searchText;

        /// <summary>
        /// Each column has an ascending and a descending sort key, and the click handlers test for
        /// the ascending one to pick the next direction. The strings are property names on the
        /// listed items, resolved when the view sorts.
        /// </summary>
        private readonly SortDescription _sortDescriptionAddedDate = new SortDescription("Start", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddedDateDescending = new SortDescription("Start", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionAddRemoveDelta = new SortDescription("Duration", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddRemoveDeltaDescending = new SortDescription("Duration", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionCallerName = new SortDescription("MeasuredItem", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionCallerNameDescending = new SortDescription("MeasuredItem", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionRemovedDate = new SortDescription("End", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionRemovedDateDescending = new SortDescription("End", ListSortDirection.Descending);

        protected InternalDebugTimeMeasurePageViewModel()
        {
            // Builds the view the same way as Resume. ToList takes a snapshot, so later changes to
            // the source appear only after the next refresh. A null sequence leaves the page
            // without a view.
            RefreshCommand = new RelayCommand(
                d =>
                {
                    var list = GetTimeMeasureInformation()?.ToList();
                    // A new view starts unsorted, so any order chosen by a column click is lost on
                    // refresh.
                    ListCollectionView =
                        list != null ? new ListCollectionView(list) : null;
                    ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
                });

            CallerNameColumnClickCommand =
                new RelayCommand(CallerNameColumnClickCommandExecute);

            AddedDateColumnClickCommand =
                new RelayCommand(AddedDateColumnClickCommandExecute);

            RemovedDateColumnClickCommand =
                new RelayCommand(RemovedDateColumnClickCommandExecute);

            TimeDiffColumnClickCommand =
                new RelayCommand(TimeDiffColumnClickCommandExecute);
        }

        public long? FilterStartTimeTicks
        {
            get => _filterStartTimeTicks;
            set
            {
                if (value == _filterStartTimeTicks)
                {
                    return;
                }

                _filterStartTimeTicks = value;
                OnPropertyChanged(nameof(FilterStartTimeTicks));
                OnPropertyChanged(nameof(FilterStartTimeTicksText));
                // Refresh re-runs the filter over every item; when there is no view yet, it is
                // skipped.
                ListCollectionView?.Refresh();
            }
        }

        /// <summary>
        /// Text form of the start bound for an input box. Any text that does not parse as a long
        /// clears the bound, including empty or null text: "1200" sets 1200, while "12a" sets null.
        /// </summary>
        public string FilterStartTimeTicksText
        {
            get => FilterStartTimeTicks?.ToString();
            set
            {
                if (long.TryParse(value, out var val))
                {
                    FilterStartTimeTicks = val;
                }
                else
                {
                    FilterStartTimeTicks = null;
                }
            }
        }

        public long? FilterEndTimeTicks
        {
            get => _filterEndTimeTicks;
            set
            {
                if (value == _filterEndTimeTicks)
                {
                    return;
                }

                _filterEndTimeTicks = value;
                OnPropertyChanged(nameof(FilterEndTimeTicks));
                OnPropertyChanged(nameof(FilterEndTimeTicksText));
                ListCollectionView?.Refresh();
            }
        }

        /// <summary>
        /// Uses the same parsing rule as the start bound text.
        /// </summary>
        public string FilterEndTimeTicksText
        {
            get => FilterEndTimeTicks?.ToString();
            set
            {
                if (long.TryParse(value, out var val))
                {
                    FilterEndTimeTicks = val;
                }
                else
                {
                    FilterEndTimeTicks = null;
                }
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                if (value == _searchText)
                {
                    return;
                }

                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                ListCollectionView?.Refresh();
            }
        }
        
        public event EventHandler ListCollectionViewChanged;

        /// <summary>
        /// The filter is attached on every assignment, so each view built here follows the current
        /// search and bounds.
        /// </summary>
        public ListCollectionView ListCollectionView
        {
            get => _listCollectionView;
            set
            {
                if (_listCollectionView == value)
                {
                    return;
                }

                _listCollectionView = value;
                if (value != null)
                {
                    value.Filter = HandleListCollectionViewFilter;
                }
                OnPropertyChanged(nameof(ListCollectionView));
            }
        }

        /// <summary>
        /// Items that are not ITimeMeasureInformation always pass. Any other item must match the
        /// search, have a Start no earlier than the start bound, and have an End no later than the
        /// end bound. Both bounds are inclusive: with bounds 100 and 500, an item with Start 100
        /// and End 500 stays, while one with Start 50 or End 600 is dropped.
        /// </summary>
        private bool HandleListCollectionViewFilter(object obj)
        {
            if (!(obj is ITimeMeasureInformation item))
            {
                return true;
            }

            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                try
                {
                    // IsMatch finds the pattern anywhere in the text and is case-sensitive, so
                    // "load" does not match "Load". A null display text raises
                    // ArgumentNullException, which the catch below also takes, so such items pass
                    // the search.
                    if (!Regex.IsMatch(item.DisplayText, SearchText))
                    {
                        return false;
                    }
                }
                catch (ArgumentException)
                {
                    // A pattern that does not parse does not filter.
                }
            }

            if (FilterStartTimeTicks != null)
            {
                if (item.Start < FilterStartTimeTicks)
                {
                    return false;
                }
            }

            if (FilterEndTimeTicks != null)
            {
                if (item.End > FilterEndTimeTicks)
                {
                    return false;
                }
            }

            return true;
        }

        public RelayCommand RefreshCommand { get; }
        public RelayCommand CallerNameColumnClickCommand { get; }
        public RelayCommand AddedDateColumnClickCommand { get; }
        public RelayCommand RemovedDateColumnClickCommand { get; }
        public RelayCommand TimeDiffColumnClickCommand { get; }

        /// <summary>
        /// Unlike the other setters, this one raises a change notification even when the value is
        /// unchanged.
        /// </summary>
        public bool ShowDiagram
        {
            get => _showDiagram;
            set
            {
                _showDiagram = value;
                OnPropertyChanged(nameof(ShowDiagram));
            }
        }

        /// <summary>
        /// All four column handlers follow this pattern. If the ascending key is absent, sorting is
        /// replaced by it; otherwise it is replaced by the descending key. The next click then
        /// finds no ascending key and switches back, so the direction alternates with each click on
        /// one column. Clicking a different column always starts ascending.
        /// </summary>
        private void TimeDiffColumnClickCommandExecute(object obj)
        {
            // With no view, the click does nothing and no event is raised.
            if (ListCollectionView is ICollectionView collectionView)
            {
                if (!collectionView.SortDescriptions.Contains(_sortDescriptionAddRemoveDelta))
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionAddRemoveDelta);
                }
                else
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionAddRemoveDeltaDescending);
                }

                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void RemovedDateColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView is ICollectionView collectionView)
            {
                if (!collectionView.SortDescriptions.Contains(_sortDescriptionRemovedDate))
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionRemovedDate);
                }
                else
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionRemovedDateDescending);
                }

                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void AddedDateColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView is ICollectionView collectionView)
            {
                if (!collectionView.SortDescriptions.Contains(_sortDescriptionAddedDate))
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionAddedDate);
                }
                else
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionAddedDateDescending);
                }

                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void CallerNameColumnClickCommandExecute(object obj)
        {
            if (ListCollectionView is ICollectionView collectionView)
            {
                if (!collectionView.SortDescriptions.Contains(_sortDescriptionCallerName))
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionCallerName);
                }
                else
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(_sortDescriptionCallerNameDescending);
                }

                ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called on every refresh and resume; returning null leaves the page without a view.
        /// </summary>
        protected abstract IEnumerable<ITimeMeasureInformation> GetTimeMeasureInformation();


        /// <summary>
        /// Rebuilds the view, so the search text and tick bounds carry over but any column sort is
        /// reset.
        /// </summary>
        protected override void Resume()
        {
            base.Resume();
            var list = GetTimeMeasureInformation()?.ToList();
            ListCollectionView =
                list != null ? new ListCollectionView(list) : null;

            ListCollectionViewChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
