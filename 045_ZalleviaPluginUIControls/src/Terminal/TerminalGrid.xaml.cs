/*
 * Wraps the DataGrid named grid so it lists Module items, keeps at most one row selected, and
 * exposes that selection and the edit, double-click and delete actions as bindable dependency
 * properties and commands. While a cell's TextBox is editing, losing keyboard focus commits the
 * row; _editingCell carries the cell from PreparingCellForEdit to CellEditEnding so the focus
 * handler is attached and later removed. Replacing MultiSelectedModules repaints realized rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.Plugin.UI.Controls.Helper;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    /// <summary>
    /// Interaction logic for TerminalGrid.xaml
    /// </summary>
    public partial class TerminalGrid
    {
        /// <summary>
        /// Cell in edit mode. It is set when editing starts and cleared when editing ends, so the
        /// TextBox subscribed at the start is the one unsubscribed at the end.
        /// </summary>
        private DataGridCell _editingCell;

        public TerminalGrid()
        {
            InitializeComponent();
            grid.PreparingCellForEdit += OnPreparingCellEditing;
            grid.CellEditEnding += OnCellEditEnding;
        }

        private void TextBox_OnLostKeyboardFocus(object sender,
            KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            if (sender is TextBox)
            {
                // Commits at row level, and the true argument leaves edit mode, so a focus change
                // alone saves and ends the edit.
                grid.CommitEdit(DataGridEditingUnit.Row, true);
            }
        }

        private void OnPreparingCellEditing(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            // OnCellEditEnding removes this same handler, so handlers do not accumulate on a cell
            // that is edited again.
            _editingCell = GetCell(e.Row, e.Column);
            var textBox = UiHelper.FindVisualChild<TextBox>(_editingCell);
            textBox.LostKeyboardFocus += TextBox_OnLostKeyboardFocus;
        }

        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var textBox = UiHelper.FindVisualChild<TextBox>(_editingCell);
            textBox.LostKeyboardFocus -= TextBox_OnLostKeyboardFocus;
            _editingCell = null;
        }

        public ObservableCollection<Module> Modules
        {
            get => (ObservableCollection<Module>)GetValue(ModulesProperty);
            set => SetValue(ModulesProperty, value);
        }

        /// <summary>
        /// Command for ModuleName setEndeCommand
        /// </summary>
        public ICommand ModuleNameEditEndingCommand
        {
            get => (ICommand)GetValue(ModuleNameEditEndingCommandProperty);
            set => SetValue(ModuleNameEditEndingCommandProperty, value);
        }

        public Module SelectedModule
        {
            get => (Module)GetValue(SelectedModuleProperty);
            set => SetValue(SelectedModuleProperty, value);
        }

        public ObservableCollection<Module> MultiSelectedModules
        {
            get
            {
                // A null value is replaced with an empty collection. Callers can then Clear and
                // Add even right after PreventMultiSelection sets it to null. The replacement
                // itself raises MultiSelectedModulesChangedCallback.
                if ((ObservableCollection<Module>)GetValue(MultiSelectedModulesProperty) == null)
                {
                    SetValue(MultiSelectedModulesProperty, new ObservableCollection<Module>());
                }

                return (ObservableCollection<Module>)GetValue(MultiSelectedModulesProperty);
            }
            set => SetValue(MultiSelectedModulesProperty, value);
        }
        public static readonly DependencyProperty MultiSelectedModulesProperty = DependencyProperty.Register(
            nameof(MultiSelectedModules), typeof(ObservableCollection<Module>), typeof(TerminalGrid),
            new FrameworkPropertyMetadata(null, MultiSelectedModulesChangedCallback));

        public ICommand DoubleClickCommand
        {
            get => (ICommand)GetValue(DoubleClickCommandProperty);
            set => SetValue(DoubleClickCommandProperty, value);
        }

        public ICommand DeleteModuleCommand
        {
            get => (ICommand)GetValue(DeleteModuleCommandProperty);
            set => SetValue(DeleteModuleCommandProperty, value);
        }

        public static readonly DependencyProperty ModulesProperty = DependencyProperty.Register(
            nameof(Modules), typeof(ObservableCollection<Module>), typeof(TerminalGrid),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Register ModuleName setEndeCommand
        /// </summary>
        public static readonly DependencyProperty ModuleNameEditEndingCommandProperty = DependencyProperty.Register(
            nameof(ModuleNameEditEndingCommand), typeof(ICommand), typeof(TerminalGrid),
            new UIPropertyMetadata(null));

        public static readonly DependencyProperty SelectedModuleProperty = DependencyProperty.Register(
            nameof(SelectedModule), typeof(Module), typeof(TerminalGrid),
            new FrameworkPropertyMetadata(null, SelectedModuleChangedCallback));

        /// <summary>
        /// Pushes a module set from outside into grid.SelectedValue so the grid's selection follows
        /// the property. Reassigning SelectedModule stores the same value and raises no further
        /// change.
        /// </summary>
        private static void SelectedModuleChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TerminalGrid).grid.SelectedValue = e.NewValue;
            (d as TerminalGrid).SelectedModule = e.NewValue as Module;
        }

        /// <summary>
        /// Rows whose module is in the new collection get SelectionBrush, and others get white.
        /// Rows without a generated container return null and are skipped. If the new value is
        /// null, the getter in the loop swaps in an empty collection, so every realized row turns
        /// white. Clear or Add on the collection does not run this callback.
        /// </summary>
        private static void MultiSelectedModulesChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TerminalGrid).MultiSelectedModules = e.NewValue as ObservableCollection<Module>;
            if ((d as TerminalGrid).grid != null)
            {
                foreach (var item in (d as TerminalGrid).grid.Items)
                {
                    var row = (d as TerminalGrid).grid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                    if (row != null && (d as TerminalGrid).MultiSelectedModules.Contains(item as Module))
                    {
                        row.Background = ZalleviaColorHelper.ZalleviaColorService.GetColorBrush("SelectionBrush");
                    }
                    else if (row != null)
                    {
                        row.Background = new SolidColorBrush(Colors.White);
                    }
                }
            }

        }

        public static readonly DependencyProperty DoubleClickCommandProperty = DependencyProperty.Register(
            nameof(DoubleClickCommand), typeof(ICommand), typeof(TerminalGrid),
            new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty DeleteModuleCommandProperty = DependencyProperty.Register(
            nameof(DeleteModuleCommand), typeof(ICommand), typeof(TerminalGrid),
            new FrameworkPropertyMetadata(null));

        private void DataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // CellEditEnding comes before the edited text is written back, so Name still holds the
            // old value here. Editing A to B sends a Tuple of the module and B. Leaving A
            // unchanged or cancelling sends nothing.
            if (e.EditAction == DataGridEditAction.Commit)
            {
                if (e.Column.SortMemberPath == "Name")
                {
                    if ((e.EditingElement.DataContext as Module).Name !=
                        e.EditingElement.GetValue(TextBox.TextProperty) as string)
                    {
                        System.Console.WriteLine(e.EditingElement.GetValue(TextBox.TextProperty));
                        ModuleNameEditEndingCommand?.Execute(new Tuple<Module, string>((e.EditingElement.DataContext as Module),(e.EditingElement.GetValue(TextBox.TextProperty) as string)) );
                    }
                }
            }
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs first, so a multi-row selection is cut back to one row before the properties
            // are updated.
            PreventMultiSelection(e);

            // Afterwards both properties hold only the first added module, or empty and null when
            // the change only removed rows.
            MultiSelectedModules.Clear();
            if (e.AddedItems.Count == 0)
            {
                SelectedModule = null;
            }
            else if(e.AddedItems.Count>0)
            {
                MultiSelectedModules.Add(e.AddedItems[0] as Module);
                SelectedModule = e.AddedItems[0] as Module;
            }
        }

        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var senderGrid = sender as DataGrid;
            if (senderGrid.CurrentCell.Column == null)
            {
                return;
            }

            // Double-clicks in the Name column run no command. Elsewhere the selected item goes to
            // DoubleClickCommand, and no current column means no action.
            if (senderGrid.CurrentCell.Column.SortMemberPath != "Name")
            {
                DoubleClickCommand?.Execute((sender as DataGrid).SelectedItem);
            }
        }

        private void DataGridPreviewCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Intercepts the grid's built-in Delete during its CanExecute query. The module is
            // handed to DeleteModuleCommand, and setting Handled with CanExecute left false keeps
            // the DataGrid from removing the row itself.
            if (e.Command == DataGrid.DeleteCommand)
            {
                DeleteModuleCommand?.Execute(grid.SelectedItem as Module);
                e.Handled=true;
            }
        }
        
        private void PreventMultiSelection(SelectionChangedEventArgs e)
        {
            // For example, a Shift-click that selects three rows is reset to the first added item.
            // Setting SelectedItem raises SelectionChanged again, and that nested call sees one
            // row and returns here.
            if (grid.SelectedItems.Count <= 1) return;
            grid.SelectedItems.Clear();
            grid.SelectedCells.Clear();
            MultiSelectedModules = null;
            grid.SelectedItem = e.AddedItems[0];
        }

        /// <summary>
        /// Returns null for a null row or column, or when no DataGridCellsPresenter is found.
        /// Otherwise it returns the container at the column's DisplayIndex.
        /// </summary>
        private static DataGridCell GetCell(DataGridRow rowContainer, DataGridColumn column)
        {
            if (rowContainer == null || column == null)
            {
                return null;
            }

            var presenter = UiHelper.FindVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(rowContainer);

            return (DataGridCell)presenter?.ItemContainerGenerator.ContainerFromIndex(column.DisplayIndex);
        }
    }
}
