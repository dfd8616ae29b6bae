/*
 * Code-behind for a list control that shows trace results sorted by order index and then channel
 * id, forwards multi-selection through MultiSelectBehaviour, and offers expand and collapse
 * commands for TraceResultWrapper entries. When a context menu opens over a row, the handler picks
 * one of four menus from the control's resources by the item's type and the selection count. For a
 * TraceResultWrapper it also recomputes the bool properties that the commands' CanExecute
 * delegates read, then invalidates all three commands. Those flags are therefore only as current
 * as the last menu opened over a TraceResultWrapper, while the commands themselves walk ListView's
 * source collection and set IsExpanded.
 */
using Zallevia.Theme;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Tool.Drives.UIBase.Behaviors;

namespace Zallevia.Tool.Drives.UIBase.Controls.TraceControls
{
    /// <summary>
    /// Interaction logic for TraceResultWrappersGroupingControl.xaml
    /// </summary>
    public partial class TraceResultWrappersGroupingControl
    {

        public static readonly DependencyProperty ExpandAllCommandProperty = DependencyProperty.Register(
            "ExpandAllCommand", typeof(RelayCommand), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(default(RelayCommand)));

        public static readonly DependencyProperty CollapseAllCommandProperty = DependencyProperty.Register(
            "CollapseAllCommand", typeof(RelayCommand), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(default(RelayCommand)));

        public static readonly DependencyProperty CollapseAllButThisCommandProperty = DependencyProperty.Register(
            "CollapseAllButThisCommand", typeof(RelayCommand), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(default(RelayCommand)));

        public static readonly DependencyProperty SelectedTraceResultWrapperProperty = DependencyProperty.Register(
            "SelectedTraceResultWrapper", typeof(TraceResultWrapper), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(default(TraceResultWrapper)));

        [Bindable(true)]
        public TraceResultWrapper SelectedTraceResultWrapper
        {
            get => (TraceResultWrapper) GetValue(SelectedTraceResultWrapperProperty);
            set => SetValue(SelectedTraceResultWrapperProperty, value);
        }

        /// <summary>
        /// Raised by MultiSelectBehaviour_OnSelectedItemsChanged, which passes that handler's
        /// sender and args through unchanged.
        /// </summary>
        public event EventHandler SelectedItemsChanged;

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            "SelectedItems", typeof(ObservableCollection<object>), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(default(ObservableCollection<object>)));

        [Bindable(true)]
        public ObservableCollection<object> SelectedItems
        {
            get => (ObservableCollection<object>) GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        /// <summary>
        /// Set on each context-menu opening over a TraceResultWrapper to whether the source
        /// collection holds more than one wrapper; a null ListView gives false, because the lifted
        /// int? comparison with null is false.
        /// </summary>
        public static readonly DependencyProperty ManyTraceResultWrappersAvailableProperty = DependencyProperty.Register(
            "ManyTraceResultWrappersAvailable", typeof(bool), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(false));

        public bool ManyTraceResultWrappersAvailable
        {
            get => (bool)GetValue(ManyTraceResultWrappersAvailableProperty);
            set => SetValue(ManyTraceResultWrappersAvailableProperty, value);
        }

        /// <summary>
        /// Read in negated form by CollapseAllCommand's CanExecute, so Collapse All is offered
        /// unless every wrapper was collapsed at the last menu opening; the false default leaves it
        /// enabled before any menu has opened.
        /// </summary>
        public static readonly DependencyProperty AllTraceResultWrappersCollapsedProperty = DependencyProperty.Register(
            "AllTraceResultWrappersCollapsed", typeof(bool), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(false));

        public bool AllTraceResultWrappersCollapsed
        {
            get => (bool) GetValue(AllTraceResultWrappersCollapsedProperty);
            set => SetValue(AllTraceResultWrappersCollapsedProperty, value);
        }

        /// <summary>
        /// Cached result of CheckCollapseAllButThisCommandCanExecute for the wrapper under the last
        /// opened menu; it starts false, so the command is disabled until then.
        /// </summary>
        public static readonly DependencyProperty CollapseAllButThisCommandCanExecuteProperty = DependencyProperty.Register(
            "CollapseAllButThisCommandCanExecute", typeof(bool), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(false));

        public bool CollapseAllButThisCommandCanExecute
        {
            get => (bool) GetValue(CollapseAllButThisCommandCanExecuteProperty);
            set => SetValue(CollapseAllButThisCommandCanExecuteProperty, value);
        }

        /// <summary>
        /// True when at least one wrapper was collapsed at the last menu opening; it starts false,
        /// so Expand All is disabled before the first menu opens.
        /// </summary>
        public static readonly DependencyProperty ExpandAllCommandCanExecuteProperty = DependencyProperty.Register(
            "ExpandAllCommandCanExecute", typeof(bool), typeof(TraceResultWrappersGroupingControl), new PropertyMetadata(false));

        public bool ExpandAllCommandCanExecute
        {
            get => (bool) GetValue(ExpandAllCommandCanExecuteProperty);
            set => SetValue(ExpandAllCommandCanExecuteProperty, value);
        }

        public TraceResultWrappersGroupingControl()
        {
            // Resources are loaded and CreateHeaders is set before InitializeComponent, so both
            // are in place when the XAML content is built.
            ApplicationResourceManager.LoadApplicationResources(this);
            CreateHeaders = false;
            InitializeComponent();

            // The commands are created after InitializeComponent, and their CanExecute delegates
            // read cached flags rather than the list, so their reported state only changes after
            // InValidateCommandCanExecutes runs.
            ExpandAllCommand = new RelayCommand(OnExpandAllCommand,
                () => ExpandAllCommandCanExecute);

            CollapseAllCommand = new RelayCommand(OnCollapseAllCommand,
                () => !AllTraceResultWrappersCollapsed);

            CollapseAllButThisCommand = new RelayCommand(OnCollapseAllBuThisCommand,
                () => CollapseAllButThisCommandCanExecute);
        }

        /// <summary>
        /// OrderIndex is the primary key and ChannelId breaks ties; for example, items (1,5), (0,9)
        /// and (1,2) as (OrderIndex, ChannelId) show as (0,9), (1,2), (1,5).
        /// </summary>
        private readonly SortDescription _sortDescriptionOrderIndex =
            new SortDescription(nameof(TraceResultContentItemWrapper.OrderIndex), ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionChannelId =
            new SortDescription(nameof(TraceResultContentItemWrapper.ChannelId), ListSortDirection.Ascending);

        public RelayCommand ExpandAllCommand
        {
            get => (RelayCommand) GetValue(ExpandAllCommandProperty);
            set => SetValue(ExpandAllCommandProperty, value);
        }
        public RelayCommand CollapseAllCommand
        {
            get => (RelayCommand) GetValue(CollapseAllCommandProperty);
            set => SetValue(CollapseAllCommandProperty, value);
        }
        public RelayCommand CollapseAllButThisCommand
        {
            get => (RelayCommand) GetValue(CollapseAllButThisCommandProperty);
            set => SetValue(CollapseAllButThisCommandProperty, value);
        }

        /// <summary>
        /// Public entry point that hands the selection args to MultiSelectBehaviour's static
        /// SelectItems, so callers can drive the same selection handling.
        /// </summary>
        public void SelectItems(SelectionChangedEventArgs args)
        {
            MultiSelectBehaviour.SelectItems(args);
        }

        protected override void RegisterInternalListCollectionView(System.Windows.Data.ListCollectionView internalListCollectionView)
        {
            //Do base handling anyway !
            base.RegisterInternalListCollectionView(internalListCollectionView);

            // Both descriptions are appended after the base registration, so they follow any
            // sorting the view already has; the null-conditionals turn a null view into a no-op,
            // although SelectFirstInVisual still runs.
            internalListCollectionView?.SortDescriptions?.Add(_sortDescriptionOrderIndex);
            internalListCollectionView?.SortDescriptions?.Add(_sortDescriptionChannelId);
            //Try to select the first item after sorting !
            SelectFirstInVisual();
        }

        /// <summary>
        /// Raise the item changed event for referencing systmes !
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiSelectBehaviour_OnSelectedItemsChanged(object sender, EventArgs e)
        {
            // The behaviour's sender is forwarded rather than this control, so subscribers see the
            // original source.
            SelectedItemsChanged?.Invoke(sender, e);
        }

        private void OnCollapseAllBuThisCommand(object sender)
        {
            // The command parameter must be the TraceResultWrapper to keep open; any other
            // parameter, including null, does nothing.
            if (!(sender is TraceResultWrapper wrapper))
            {
                return;
            }

            // Every wrapper except the chosen one is copied into a list first; a null ListView
            // makes the pattern fail and ends the command.
            if (!(ListView?.Items.SourceCollection.OfType<TraceResultWrapper>()
                .Where(x => !Equals(x, wrapper)).ToList() is { } list))
            {
                return;
            }

            // The chosen wrapper is expanded even if it was collapsed, so the command both opens
            // it and closes all the others.
            wrapper.IsExpanded = true;

            foreach (var item in list)
            {
                item.IsExpanded = false;
            }
        }

        private void OnCollapseAllCommand(object sender)
        {
            // ToList takes a snapshot of the wrappers before the loop changes IsExpanded; a null
            // ListView returns early.
            if (!(ListView?.Items.SourceCollection.OfType<TraceResultWrapper>().ToList() is { } list))
            {
                return;
            }

            foreach (var item in list)
            {
                item.IsExpanded = false;
            } 
        }

        private void OnExpandAllCommand(object sender)
        {
            // Uses the same guard and snapshot as OnCollapseAllCommand but expands every wrapper
            // instead.
            if (!(ListView?.Items.SourceCollection.OfType<TraceResultWrapper>().ToList() is { } list))
            {
                return;
            }

            foreach (var item in list)
            {
                item.IsExpanded = true;
            } 
        }

        private void ListViewItem_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // With more than one selected item the multi-select menu applies, but item stays null
            // unless the clicked row holds a TraceChannelResultWrapper, and then no menu opens.
            // With one or no selected items, the type tests run in the order channel, trigger,
            // plain TraceResultWrapper, and the first match picks the menu.
            if (sender is ListViewItem l)
            {
                ContextMenu cm = null;
                var item = null as object;

                if (ListView.SelectedItems.Count > 1)
                {
                    item = l.Content as TraceChannelResultWrapper;
                    cm = Resources["MultiSelectContextMenu"] as ContextMenu;
                }
                else
                {
                    item = l.Content as TraceChannelResultWrapper;
                    if (item != null)
                    {
                        cm = Resources["TraceChannelResultWrapperContextMenu"] as ContextMenu;
                    }
                    else
                    {
                        if (l.Content is ITraceTriggerResultWrapper)
                        {
                            item = (ITraceTriggerResultWrapper) l.Content;
                            cm = Resources["TraceTriggerResultWrapperContextMenu"] as ContextMenu;
                        }
                        else
                        {
                            if (l.Content is TraceResultWrapper)
                            {
                                item = (TraceResultWrapper) l.Content;
                                cm = Resources["TraceResultWrapperContextMenu"] as ContextMenu;

                                // These four values are recomputed on each opening because the
                                // command delegates read them instead of the list; a null ListView
                                // makes the three list queries yield false.
                                ManyTraceResultWrappersAvailable =
                                    ListView?.Items.SourceCollection.OfType<TraceResultWrapper>().Count() > 1;

                                AllTraceResultWrappersCollapsed =
                                    ListView?.Items.SourceCollection.OfType<TraceResultWrapper>().All(x => !x.IsExpanded) ?? false;

                                CollapseAllButThisCommandCanExecute =
                                    CheckCollapseAllButThisCommandCanExecute((TraceResultWrapper) item);

                                ExpandAllCommandCanExecute =
                                    ListView?.Items.SourceCollection.OfType<TraceResultWrapper>()
                                        .Any(x => !x.IsExpanded) ?? false;

                                // Invalidation makes the commands re-query their CanExecute
                                // delegates against the values just computed.
                                InValidateCommandCanExecutes();
                            }
                        }
                    }
                }

                // The menu opens only when it has items and a matching item was found; DataContext
                // points the menu's bindings at the clicked item, and PlacementTarget anchors the
                // menu to the row.
                if (cm?.Items.Count > 0 && item != null)
                {
                    cm.DataContext = item;
                    cm.PlacementTarget = l;
                    cm.IsOpen = true;
                }
                else
                {
                    // Otherwise the row's own ContextMenu property is cleared.
                    l.ContextMenu = null;
                }
            }
        }

        private bool CheckCollapseAllButThisCommandCanExecute(TraceResultWrapper traceResultWrapper)
        {
            // True if any other wrapper is expanded or this one is collapsed. For example, with A
            // expanded and B and C collapsed, A gets false and B gets true. With a null ListView
            // the ?? true makes the first part false, leaving only !IsExpanded.
            return !(ListView?.Items.SourceCollection.OfType<TraceResultWrapper>()
                        .Where(x => !Equals(x, traceResultWrapper)).All(x => !x.IsExpanded) ?? true) ||
                   !traceResultWrapper.IsExpanded;
        }

        private void InValidateCommandCanExecutes()
        {
            ExpandAllCommand.InvalidateCanExecute();
            CollapseAllCommand.InvalidateCanExecute();
            CollapseAllButThisCommand.InvalidateCanExecute();
        }

        private void CustomTraceChannelWizard_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the tunneling preview event handled stops the mouse-down from reaching later
            // preview handlers and the bubbling MouseDown route, except for handlers registered to
            // receive handled events.
            e.Handled = true;
        }
    }
}
