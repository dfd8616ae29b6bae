/*
 * Code-behind for a grouped list of issue-correction rows that can be sorted from click handlers,
 * each toggling one column between ascending and descending, and that starts in a default order.
 * All sorting goes through the ListCollectionView passed to RegisterInternalListCollectionView.
 * Until then InternalListCollectionView is null and the sort handlers return without effect. Each
 * handler clears the view's SortDescriptions, calls BaseSortingApply, then adds its own
 * descriptions, so anything BaseSortingApply adds sorts ahead of the column's keys.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Controls;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Essentials;
using Zallevia.Tool.XMLHandler.XMLInterpreterFile.Interfaces;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{
    /// <summary>
    /// Interaction logic for IssueCorrectionAssistantControl.xaml
    /// </summary>
    public partial class IssueCorrectionAssistantControl : ExpertsListGroupingBaseControl
    {
        /// <summary>
        /// Identifies the <see cref="AreAllSelectedProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AreAllSelectedProperty = DependencyProperty.Register("AreAllSelected", typeof(bool?), typeof(IssueCorrectionAssistantControl));

        /// <summary>
        /// Gets or sets a value indicating whether all options are selected.
        /// </summary>
        public bool? AreAllSelected
        {
			// Register is given no metadata, so the value is null until something sets it.
			get { return (bool?)GetValue(AreAllSelectedProperty); }
			set { SetValue(AreAllSelectedProperty, value); }
		}

		/// <summary>
		/// Fields come in ascending/descending pairs per column. SortDescription is a value type
		/// compared by property path and direction, so Contains on the view's SortDescriptions
		/// matches these instances by value, which is how each handler tells the current direction.
		/// Paths are resolved on each list item, so nested paths such as
		/// OriginalParameterWrapper.Name need that property chain on the items.
		/// </summary>
		private readonly SortDescription _sortDescriptionCheckBox = new SortDescription("IsChecked", ListSortDirection.Ascending);
		private readonly SortDescription _sortDescriptionCheckBoxDescending = new SortDescription("IsChecked", ListSortDirection.Descending);
		private readonly SortDescription _sortDescriptionId = new SortDescription("AddressSortObject", ListSortDirection.Ascending);
		private readonly SortDescription _sortDescriptionIdDescending = new SortDescription("AddressSortObject", ListSortDirection.Descending);
		private readonly SortDescription _sortDescriptionName = new SortDescription("OriginalParameterWrapper.Name", ListSortDirection.Ascending);
		private readonly SortDescription _sortDescriptionNameDescending = new SortDescription("OriginalParameterWrapper.Name", ListSortDirection.Descending);
		/// <summary>
		/// Ascending puts lower AdornerOrderCritetia values first: None (0), then Dirty (1),
		/// Warning (2), Error (3).
		/// </summary>
		private readonly SortDescription _sortDescriptionCurrentValueAdornerOrderCritetia = new SortDescription("OriginalParameterWrapper.AdornerOrderCritetia", ListSortDirection.Ascending);
		private readonly SortDescription _sortDescriptionCurrentValueAdornerOrderCritetiaDescending = new SortDescription("OriginalParameterWrapper.AdornerOrderCritetia", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionUnit = new SortDescription("OriginalParameterWrapper.Unit", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionUnitDescending = new SortDescription("OriginalParameterWrapper.Unit", ListSortDirection.Descending);

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueCorrectionAssistantControl"/> class.
        /// </summary>
        public IssueCorrectionAssistantControl()
        {
            // Loaded before InitializeComponent so the resources it brings in are present when the
            // XAML is parsed and static resource references are resolved.
            Zallevia.Theme.ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        /// <summary>
        /// All five sort handlers share one toggle rule: if the ascending description is absent,
        /// the ascending set is applied, otherwise the descending one. Traced here: after
        /// registration the view holds the descending adorner sort, so the first click gives
        /// ascending, the second descending, the third ascending again.
        /// </summary>
        private void ExecuteSortByAdornerOrderCriteria_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = this.InternalListCollectionView;
            if (internalListCollectionView == null)
            {
                return;
            }

			if (!internalListCollectionView.SortDescriptions.Contains(this._sortDescriptionCurrentValueAdornerOrderCritetia))
			{
				internalListCollectionView.SortDescriptions.Clear();
				BaseSortingApply();
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionCurrentValueAdornerOrderCritetia);
				// Address breaks ties among rows with the same adorner order, and it flips
				// direction with the main key, so a descending click also reverses the address
				// order.
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionId);
			}
			else
			{
				internalListCollectionView.SortDescriptions.Clear();
				BaseSortingApply();
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionCurrentValueAdornerOrderCritetiaDescending);
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionIdDescending);
			}
		}

        private void ExecuteSortByName_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = this.InternalListCollectionView;
            if (internalListCollectionView == null)
            {
                return;
            }

            // Unlike the adorner and checked sorts, Name and Unit add no address tie-breaker.
            if (!internalListCollectionView.SortDescriptions.Contains(this._sortDescriptionName))
			{
				internalListCollectionView.SortDescriptions.Clear();
				BaseSortingApply();
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionName);
			}
			else
			{
				internalListCollectionView.SortDescriptions.Clear();
				BaseSortingApply();
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionNameDescending);
			}
		}

		private void ExecuteSortById_OnClick(object sender, RoutedEventArgs e)
		{
			var internalListCollectionView = this.InternalListCollectionView;
			if (internalListCollectionView == null)
			{
				return;
			}

            // Ascending address is also the tie-breaker added in the default order and in the
            // adorner and checked sorts.
            if (!internalListCollectionView.SortDescriptions.Contains(this._sortDescriptionId))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionId);
            }
            else
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionIdDescending);
            }
        }

		private void ExecuteSortByChecked_OnClick(object sender, RoutedEventArgs e)
		{
            var internalListCollectionView = this.InternalListCollectionView;
            if (internalListCollectionView == null)
            {
                return;
            }

            // For bool values ascending puts false before true, so unchecked rows come first.
            if (!internalListCollectionView.SortDescriptions.Contains(this._sortDescriptionCheckBox))
			{
				internalListCollectionView.SortDescriptions.Clear();
				BaseSortingApply();
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionCheckBox);
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionId);
			}
			else
			{
				internalListCollectionView.SortDescriptions.Clear();
				BaseSortingApply();
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionCheckBoxDescending);
				internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionIdDescending);
			}
		}

        private void ExecuteSortByUnit_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = this.InternalListCollectionView;
            if (internalListCollectionView == null)
            {
                return;
            }

            if (!internalListCollectionView.SortDescriptions.Contains(this._sortDescriptionUnit))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionUnit);
            }
            else
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions?.Add(this._sortDescriptionUnitDescending);
            }
        }

        /// <summary>
        /// Registers the internal ListCollectionView of a ListView.
        /// </summary>
        /// <param name="internalListCollectionView">The ListCollectionView.</param>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

			// The default order puts the highest AdornerOrderCritetia first, so Error rows lead,
			// then Warning, Dirty and None, with equal rows in ascending address order.
			internalListCollectionView?.SortDescriptions?.Add(this._sortDescriptionCurrentValueAdornerOrderCritetiaDescending);
			internalListCollectionView?.SortDescriptions?.Add(this._sortDescriptionId);
            // Refresh re-sorts with the new descriptions before SelectFirstInVisual runs, so that
            // call sees the default order.
            internalListCollectionView?.Refresh();

            this.SelectFirstInVisual();
		}

        private void CheckBox_OnClick(object sender, RoutedEventArgs e)
        {
            // Marking Click handled stops it from bubbling to ancestor elements, so their ordinary
            // Click handlers don't also react to a checkbox click.
            e.Handled = true;
        }
    }
}
