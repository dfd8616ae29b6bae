/*
 * Code-behind for a data grid of a system's modules that keeps the grid selection in step with the
 * view model's SelectedModule and handles drag and keyboard editing. Setup runs when the
 * DataContext changes: the XAML is loaded, the grid style resource is passed to a
 * SystemViewTextViewModel, and the Loaded handler later selects the current module. Dropped
 * ModuleInstance objects are added through the view model. Escape clears the selection, and Delete
 * removes the selected module unless the view model is read-only. Column widths are recomputed
 * whenever columns change or are reordered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.CPX.Control.ViewModel;

namespace Zallevia.CPX.Control.View
{
	/// <summary>
	/// Interaction logic for SystemViewText.xaml
	/// </summary>
	public partial class SystemViewText : UserControl
	{
		public SystemViewText()
		{
			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			// InitializeComponent runs here instead of in the constructor, so named elements such
			// as dataGrid exist only after the first DataContext change.
			InitializeComponent();

			Loaded += OnLoaded;

			SystemViewTextViewModel svm = DataContext as SystemViewTextViewModel;

			if (svm == null)
			{
				return;
			}

			// The view model's style is replaced only when the resource is found; otherwise it
			// keeps whatever style it already had.
			object styleResource = TryFindResource("SystemViewTextDataGridStyle");
			if (styleResource != null)
			{
				svm.DataGridStyle = (Style)styleResource;
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			SystemViewTextViewModel svm = DataContext as SystemViewTextViewModel;

			if (svm == null)
			{
				return;
			}

			ModuleInstance selectedModuleInstance = svm.CpxSystem.SelectedModule;

			// Clearing cell selection first leaves the model's selected module as the only
			// selected row.
			dataGrid.UnselectAllCells();
			dataGrid.SelectedItem = selectedModuleInstance;
		}

		private void dataGrid_Drop(object sender, DragEventArgs e)
		{
			ModuleInstance data = e.Data.GetData(typeof(ModuleInstance)) as ModuleInstance;
			// Drops whose payload is not a ModuleInstance, or that arrive without a
			// SystemViewTextViewModel, are ignored.
			if (data != null && DataContext is SystemViewTextViewModel)
			{
				(DataContext as SystemViewTextViewModel).Add(data, false);
			}
		}

		private void SystemViewText_OnKeyDown(object sender, KeyEventArgs e)
		{
			SystemViewTextViewModel svm = DataContext as SystemViewTextViewModel;

			if (svm == null)
			{
				return;
			}

			switch (e.Key)
			{
				case Key.Escape:
					svm.CpxSystem.SelectedModule = null;
					break;
				case Key.Delete:
					if (svm.CpxSystem.SelectedModule != null && !svm.IsReadOnly)
					{
						svm.CpxSystem.Modules.Remove(svm.CpxSystem.SelectedModule);
					}
					break;
			}
		}

		private void DataGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (dataGrid.SelectedItem == null)
			{
				return;
			}

			// Scrolling is deferred to the dispatcher so it runs after the selection change is
			// laid out, and the selection is checked again because it may have been cleared in the
			// meantime.
			dataGrid.Dispatcher.BeginInvoke((Action)(() =>
			{
				if(dataGrid == null || dataGrid.SelectedItem == null) return;
				dataGrid.UpdateLayout();
				dataGrid.ScrollIntoView(dataGrid.SelectedItem);
			}));
		}


		private void DataGrid_OnLoaded(object sender, RoutedEventArgs e)
		{
			dataGrid.Columns.CollectionChanged += (o, args) => StretchLastColumn();
			dataGrid.ColumnReordered += (o, args) => StretchLastColumn();
			StretchLastColumn();
		}

		private void StretchLastColumn()
		{
			if (dataGrid.Columns == null)
			{
				return;
			}

			// Hidden columns still take up space, so they count here; only Collapsed columns are
			// left out.
			var availableColumns = dataGrid.Columns.Where(c => c.Visibility == Visibility.Visible || c.Visibility == Visibility.Hidden).ToList();
			if (!availableColumns.Any())
			{
				return;
			}

			// Every counted column is reset to Auto, and then the one with the highest
			// DisplayIndex, the rightmost on screen, is set to Star so it fills the leftover
			// width; for columns at DisplayIndex 0, 2 and 1, the one at 2 stretches.
			var lastVisibleColumnIndex = 0;
			foreach (var availableColumn in availableColumns)
			{
				if (availableColumn.DisplayIndex > lastVisibleColumnIndex)
				{
					lastVisibleColumnIndex = availableColumn.DisplayIndex;
				}
				availableColumn.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
			}

			var lastColumn = availableColumns.FirstOrDefault(c => c.DisplayIndex == lastVisibleColumnIndex);
			if (lastColumn != null)
			{
				var columnIndex = availableColumns.IndexOf(lastColumn);
				availableColumns[columnIndex].Width = new DataGridLength(1, DataGridLengthUnitType.Star);
			}
		}
	}

}
