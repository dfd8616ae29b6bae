/*
 * A WPF grouping list that shows trace records as header rows, with channel and trigger rows
 * beneath them, sorted by OrderIndex and then ChannelId. Setting SelectedTraceRecordViewModel
 * pushes selection and focus flags into the record view models and selects the matching header row
 * in the ListView. Right-clicking a row picks a context menu from the control's resources by row
 * type. For header rows it first recomputes the boolean flags that the three expand and collapse
 * RelayCommands read, then asks those commands to re-query. Multi-selection is handed to
 * MultiSelectBehaviour, and its change notification is re-raised as SelectedItemsChanged.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Behaviors;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Zallevia.Theme;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class TraceRecordViewModelsGroupingControl : ListGroupingBaseControl
    {
        /// <summary>
        /// The three commands live in dependency properties so XAML bindings can reach them,
        /// although their CLR wrappers are private; the constructor creates them.
        /// </summary>
        public static readonly DependencyProperty ExpandAllTraceRecordsCommandProperty =
            DependencyProperty.Register(
                nameof(ExpandAllTraceRecordsCommand),
                typeof(RelayCommand),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(null));

        public static readonly DependencyProperty CollapseAllTraceRecordsCommandProperty =
            DependencyProperty.Register(
                nameof(CollapseAllTraceRecordsCommand),
                typeof(RelayCommand),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(null));

        public static readonly DependencyProperty CollapseAllButThisTraceRecordCommandProperty =
            DependencyProperty.Register(
                nameof(CollapseAllButThisTraceRecordCommand),
                typeof(RelayCommand),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(null));

        /// <summary>
        /// The change callback keeps the record view models' IsSelected and IsFocused flags and the
        /// ListView's selected header row in step with this value.
        /// </summary>
        public static readonly DependencyProperty SelectedTraceRecordViewModelProperty =
            DependencyProperty.Register(
                nameof(SelectedTraceRecordViewModel),
                typeof(TraceRecordViewModel),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(null, OnSelectedTraceRecordViewModelChanged));

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register(
                nameof(SelectedItems),
                typeof(ObservableCollection<object>),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(null));

        /// <summary>
        /// Set each time a header row's context menu opens: true when the list holds more than one
        /// header row, counting header rows without a trace record header.
        /// </summary>
        public static readonly DependencyProperty AreMultipleTraceRecordViewModelsAvailableProperty =
            DependencyProperty.Register(
                nameof(AreMultipleTraceRecordViewModelsAvailable),
                typeof(bool),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(false));

        /// <summary>
        /// Despite its name, this is set true when at least one header row is expanded, and it is
        /// the can-execute condition of CollapseAllTraceRecordsCommand.
        /// </summary>
        public static readonly DependencyProperty AreAllTraceRecordViewModelsCollapsedProperty =
            DependencyProperty.Register(
                nameof(AreAllTraceRecordViewModelsCollapsed),
                typeof(bool),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(false));

        /// <summary>
        /// Computed by GetCollapseAllButThisCommandCanExecute when a header row's context menu
        /// opens.
        /// </summary>
        public static readonly DependencyProperty
            CollapseAllButThisCommandCanExecuteProperty = DependencyProperty.Register(
                nameof(CollapseAllButThisCommandCanExecute), typeof(bool),
                typeof(TraceRecordViewModelsGroupingControl), new PropertyMetadata(false));

        /// <summary>
        /// True when at least one header row is collapsed, so expanding all would change something.
        /// </summary>
        public static readonly DependencyProperty ExpandAllCommandCanExecuteProperty = DependencyProperty.Register(
            nameof(ExpandAllCommandCanExecute), typeof(bool), typeof(TraceRecordViewModelsGroupingControl),
            new PropertyMetadata(false));

        /// <summary>
        /// Resource key of the menu shown for header rows; the default is looked up in this
        /// control's Resources.
        /// </summary>
        public static readonly DependencyProperty TraceRecordViewModelContextMenuResourceKeyProperty =
            DependencyProperty.Register(
                nameof(TraceRecordViewModelContextMenuResourceKey), typeof(string),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata("TraceRecordViewModelContextMenu"));

        public static readonly DependencyProperty CanEditOrDeleteComputedChannelProperty =
            DependencyProperty.Register(
                nameof(CanEditOrDeleteComputedChannel),
                typeof(bool),
                typeof(TraceRecordViewModelsGroupingControl),
                new PropertyMetadata(true));

        /// <summary>
        /// When false, ListViewItem_ContextMenuOpening marks the event handled before any menu is
        /// chosen, so no context menu opens.
        /// </summary>
        public static readonly DependencyProperty CanOpenContextMenuProperty = DependencyProperty.Register(
            nameof(CanOpenContextMenu),
            typeof(bool),
            typeof(TraceRecordViewModelsGroupingControl),
            new PropertyMetadata(true));

        /// <summary>
        /// Added after the OrderIndex sort, so it only breaks ties between rows with equal
        /// OrderIndex.
        /// </summary>
        private readonly SortDescription _sortDescriptionChannelId =
            new SortDescription("ChannelId", ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionOrderIndex =
            new SortDescription("OrderIndex", ListSortDirection.Ascending);

        /// <summary>
        /// Application resources are loaded and CreateHeaders is set before InitializeComponent
        /// parses the XAML. The commands are created afterwards, and their can-execute lambdas read
        /// the boolean dependency properties at query time. Changing a flag therefore affects the
        /// UI only after InValidateCommandCanExecutes runs.
        /// </summary>
        public TraceRecordViewModelsGroupingControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            CreateHeaders = true;
            InitializeComponent();

            ExpandAllTraceRecordsCommand =
                new RelayCommand(OnExpandAllCommand, () => ExpandAllCommandCanExecute);

            CollapseAllTraceRecordsCommand =
                new RelayCommand(OnCollapseAllCommand, () => AreAllTraceRecordViewModelsCollapsed);

            CollapseAllButThisTraceRecordCommand =
                new RelayCommand(OnCollapseAllBuThisCommand, () => CollapseAllButThisCommandCanExecute);
        }

        public bool CanEditOrDeleteComputedChannel
        {
            get => (bool)GetValue(CanEditOrDeleteComputedChannelProperty);
            set => SetValue(CanEditOrDeleteComputedChannelProperty, value);
        }

        public string TraceRecordViewModelContextMenuResourceKey
        {
            get => (string)GetValue(TraceRecordViewModelContextMenuResourceKeyProperty);
            set => SetValue(TraceRecordViewModelContextMenuResourceKeyProperty, value);
        }

        public bool AreAllTraceRecordViewModelsCollapsed
        {
            get => (bool)GetValue(AreAllTraceRecordViewModelsCollapsedProperty);
            set => SetValue(AreAllTraceRecordViewModelsCollapsedProperty, value);
        }

        public bool CollapseAllButThisCommandCanExecute
        {
            get => (bool)GetValue(CollapseAllButThisCommandCanExecuteProperty);
            set => SetValue(CollapseAllButThisCommandCanExecuteProperty, value);
        }

        private RelayCommand CollapseAllButThisTraceRecordCommand
        {
            get => (RelayCommand)GetValue(CollapseAllButThisTraceRecordCommandProperty);
            set => SetValue(CollapseAllButThisTraceRecordCommandProperty, value);
        }

        private RelayCommand CollapseAllTraceRecordsCommand
        {
            get => (RelayCommand)GetValue(CollapseAllTraceRecordsCommandProperty);
            set => SetValue(CollapseAllTraceRecordsCommandProperty, value);
        }

        public bool ExpandAllCommandCanExecute
        {
            get => (bool)GetValue(ExpandAllCommandCanExecuteProperty);
            set => SetValue(ExpandAllCommandCanExecuteProperty, value);
        }

        private RelayCommand ExpandAllTraceRecordsCommand
        {
            get => (RelayCommand)GetValue(ExpandAllTraceRecordsCommandProperty);
            set => SetValue(ExpandAllTraceRecordsCommandProperty, value);
        }

        public bool AreMultipleTraceRecordViewModelsAvailable
        {
            get => (bool)GetValue(AreMultipleTraceRecordViewModelsAvailableProperty);
            set => SetValue(AreMultipleTraceRecordViewModelsAvailableProperty, value);
        }

        public bool CanOpenContextMenu
        {
            get => (bool)GetValue(CanOpenContextMenuProperty);
            set => SetValue(CanOpenContextMenuProperty, value);
        }

        [Bindable(true)]
        public ObservableCollection<object> SelectedItems
        {
            get => (ObservableCollection<object>)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        [Bindable(true)]
        public TraceRecordViewModel SelectedTraceRecordViewModel
        {
            get => (TraceRecordViewModel)GetValue(SelectedTraceRecordViewModelProperty);
            set => SetValue(SelectedTraceRecordViewModelProperty, value);
        }

        public event EventHandler SelectedItemsChanged;

        /// <summary>
        /// Passes the selection change straight to the static MultiSelectBehaviour.SelectItems;
        /// this control keeps no selection state of its own for it.
        /// </summary>
        public void SelectItems(SelectionChangedEventArgs args)
        {
            MultiSelectBehaviour.SelectItems(args);
        }

        /// <summary>
        /// The base registers the view first; then the two sorts are added, OrderIndex as the
        /// primary key. If the view is null no sort is added, but SelectFirstInVisual still runs.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionOrderIndex);
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionChannelId);
            SelectFirstInVisual();
        }

        /// <summary>
        /// Re-raised with the behaviour's original sender rather than this control.
        /// </summary>
        private void MultiSelectBehaviour_OnSelectedItemsChanged(object sender, EventArgs e)
        {
            SelectedItemsChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// The sender must be a TraceRecordViewModel; anything else does nothing. Every header row
        /// whose record is not the sender is collected, including rows whose header is not a
        /// TraceRecordViewModelHeader, since their record compares as null. For headers A, B and C
        /// with sender B, A and C are collapsed both as rows and as records, and record B is
        /// expanded. Only B's view model is set here, not B's header row. If ListView is null the
        /// method returns before expanding anything.
        /// </summary>
        private void OnCollapseAllBuThisCommand(object sender)
        {
            if (sender is not TraceRecordViewModel wrapper)
            {
                return;
            }

            var unexpendedHeaderRows = ListView?.Items.SourceCollection.OfType<ListGroupingControlHeaderRowViewModel>()
                .Where(x => !Equals((x.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel, wrapper))
                .ToList();

            if (unexpendedHeaderRows == null)
            {
                return;
            }

            wrapper.IsExpanded = true;

            foreach (var headerRow in unexpendedHeaderRows)
            {
                headerRow.IsExpanded = false;

                if (headerRow.Header is TraceRecordViewModelHeader traceRecordViewModelHeader)
                {
                    traceRecordViewModelHeader.TraceRecordViewModel.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Header rows are read from Items.SourceCollection, the collection under the sorted view.
        /// Both the row's IsExpanded and its record's IsExpanded are cleared, so row and model
        /// agree.
        /// </summary>
        private void OnCollapseAllCommand(object sender)
        {
            var allHeaderRows = ListView?.Items.SourceCollection.OfType<ListGroupingControlHeaderRowViewModel>()
                .ToList();

            if (allHeaderRows == null)
            {
                return;
            }

            foreach (var headerRow in allHeaderRows)
            {
                headerRow.IsExpanded = false;

                if (headerRow.Header is TraceRecordViewModelHeader traceRecordViewModelHeader)
                {
                    traceRecordViewModelHeader.TraceRecordViewModel.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Mirror of OnCollapseAllCommand: every header row and its trace record are set to
        /// expanded.
        /// </summary>
        private void OnExpandAllCommand(object sender)
        {
            var allHeaderRows = ListView?.Items.SourceCollection.OfType<ListGroupingControlHeaderRowViewModel>()
                .ToList();

            if (allHeaderRows == null)
            {
                return;
            }

            foreach (var headerRow in allHeaderRows)
            {
                headerRow.IsExpanded = true;

                if (headerRow.Header is TraceRecordViewModelHeader traceRecordViewModelHeader)
                {
                    traceRecordViewModelHeader.TraceRecordViewModel.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Static callback required by the dependency property; it forwards old and new values as
        /// TraceRecordViewModel, so values of any other type arrive as null.
        /// </summary>
        private static void OnSelectedTraceRecordViewModelChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is TraceRecordViewModelsGroupingControl unitTestCheckResultWrapperGroupingControl)
            {
                unitTestCheckResultWrapperGroupingControl.SynchronizeSelection(
                    e.OldValue as TraceRecordViewModel, e.NewValue as TraceRecordViewModel);
            }
        }

        /// <summary>
        /// The old selection is cleared before the new one is set, so at most one record carries
        /// the flags through this path.
        /// </summary>
        private void SynchronizeSelection(TraceRecordViewModel oldSelection, TraceRecordViewModel newSelection)
        {
            if (oldSelection != null)
            {
                oldSelection.IsSelected = false;
                oldSelection.IsFocused = false;
            }

            if (newSelection != null)
            {
                newSelection.IsSelected = true;
                // IsFocused is true only when the list has more than one item; with a null
                // ListView the lifted comparison yields false.
                newSelection.IsFocused = ListView?.Items.Count > 1;

                // Unlike the command handlers, this searches ItemsSource; if no header row matches
                // the new record, the ListView selection is left unchanged.
                var foundItems = ListView?.ItemsSource?.OfType<ListGroupingControlHeaderRowViewModel>();

                if (foundItems == null)
                {
                    return;
                }

                foreach (var foundItem in foundItems)
                {
                    if (foundItem.Header is not TraceRecordViewModelHeader traceRecordViewModelHeader
                        || traceRecordViewModelHeader.TraceRecordViewModel != newSelection)
                    {
                        continue;
                    }

                    // Only the first matching header row is selected and scrolled into view; the
                    // loop stops there.
                    ListView!.SelectedItem = foundItem;
                    ListView.ScrollIntoView(foundItem);
                    break;
                }
            }
        }

        /// <summary>
        /// The branches are checked in order. A multi-selection takes priority over the row type,
        /// which picks the menu and the DataContext target.
        /// </summary>
        private void ListViewItem_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (!CanOpenContextMenu)
            {
                e.Handled = true;
                return;
            }

            if (sender is not ListViewItem item)
            {
                return;
            }

            ContextMenu contextMenu = null;
            object target;

            // With several rows selected the target is the clicked row's channel. Right-clicking a
            // trigger or header inside a multi-selection gives a null target, so no menu opens.
            if (ListView.SelectedItems.Count > 1)
            {
                target = item.Content as TraceRecordChannelViewModel;
                contextMenu = Resources["MultiSelectContextMenu"] as ContextMenu;
            }
            else if (item.Content is TraceRecordChannelViewModel channel)
            {
                target = channel;
                contextMenu = Resources["TraceRecordChannelViewModelContextMenu"] as ContextMenu;
            }
            else if (item.Content is TraceRecordTriggerViewModel trigger)
            {
                target = trigger;
                contextMenu = Resources["TraceRecordTriggerViewModelContextMenu"] as ContextMenu;
            }
            else if (item.Content is ListGroupingControlHeaderRowViewModel headerRow)
            {
                // For header rows the command flags are refreshed before the menu is shown, so its
                // items reflect the current expansion state.
                target = (headerRow.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel;
                contextMenu = Resources[TraceRecordViewModelContextMenuResourceKey] as ContextMenu;
                var availableHeaders =
                    ListView?.Items.SourceCollection.OfType<ListGroupingControlHeaderRowViewModel>()
                        .Select(x => (x.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel)
                        .ToList();
                
                var allHeaders = ListView?.Items.SourceCollection.OfType<ListGroupingControlHeaderRowViewModel>()
                    .ToList();

                // With expanded states [true, false], both ExpandAllCommandCanExecute and
                // AreAllTraceRecordViewModelsCollapsed become true. With [false, false], only
                // ExpandAllCommandCanExecute is true. With no header rows, both flags keep their
                // previous values.
                if (allHeaders is { Count: > 0 })
                {
                    ExpandAllCommandCanExecute = allHeaders?.Any(x => !x.IsExpanded) == true;
                    AreAllTraceRecordViewModelsCollapsed = allHeaders?.Any(x => x.IsExpanded) == true;
                }

                AreMultipleTraceRecordViewModelsAvailable = availableHeaders?.Count > 1;
                CollapseAllButThisCommandCanExecute = GetCollapseAllButThisCommandCanExecute((TraceRecordViewModel)target);
                // The flags were just changed, so the commands must re-query their can-execute
                // lambdas.
                InValidateCommandCanExecutes();
            }
            else
            {
                target = null;
            }

            // A menu opens only when it was found, has items and has a target. DataContext and
            // PlacementTarget are first reset to null, so reassigning the same target or item
            // still counts as a property change.
            if (contextMenu is { Items.Count: > 0 } && target != null)
            {
                contextMenu.DataContext = null;
                contextMenu.PlacementTarget = null;
                contextMenu.DataContext = target;
                contextMenu.PlacementTarget = item;
                contextMenu.IsOpen = true;
            }
            else
            {
                // Clearing the item's own ContextMenu leaves no menu from an earlier opening
                // attached to this row.
                item.ContextMenu = null;
            }
        }

        /// <summary>
        /// Null-conditional calls tolerate commands that have not been created yet.
        /// </summary>
        private void InValidateCommandCanExecutes()
        {
            ExpandAllTraceRecordsCommand?.InvalidateCanExecuteAsync();
            CollapseAllTraceRecordsCommand?.InvalidateCanExecuteAsync();
            CollapseAllButThisTraceRecordCommand?.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Marks every preview mouse down as handled, which stops the event from reaching handlers
        /// further along the route that ignore handled events.
        /// </summary>
        private void CustomTraceChannelWizard_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Returns false when ListView is null or no header row is expanded (the != false test
        /// covers both). Otherwise it returns true if another header row is expanded or the chosen
        /// record itself is collapsed. With A expanded and B collapsed: choosing B gives true,
        /// because A is expanded; choosing A gives false, because A is already the only one open.
        /// The chosen record's state is read from its view model, while the others are read from
        /// their header rows.
        /// </summary>
        private bool GetCollapseAllButThisCommandCanExecute(IsHeaderContentMarker selectedTraceRecordViewModel)
        {
            var headerRows = ListView?.Items.SourceCollection.OfType<ListGroupingControlHeaderRowViewModel>().ToList();

            if (headerRows?.All(x => !x.IsExpanded) != false)
            {
                return false;
            }

            return !headerRows.Where(x => !Equals((x.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel,
                    selectedTraceRecordViewModel))
                .All(x => !x.IsExpanded) || !selectedTraceRecordViewModel.IsExpanded;
        }

        /// <summary>
        /// Overrides the base cleanup with an empty body, so this control discards no header state
        /// here.
        /// </summary>
        protected override void CleanupHeaders()
        {
        }
    }
}
