/*
 * Keeps a WPF ListBox of trace-record header rows and content items in step with a bindable
 * collection of selected content items and one focused parent record. ListBox SelectionChanged
 * events are processed later on ApplicationDispatcher, and a flag drops further events until that
 * queued pass ends and SelectedItemsChanged is raised. Edits to the bound collection are copied
 * back to the ListBox by a CollectionChanged handler. Setting SelectedParentItem from outside a
 * pass replaces the ListBox selection with the new value. Preview mouse and key handlers swallow
 * Ctrl-clicks, Shift-arrow moves and clicks that would reach past the focused record.
 */
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Microsoft.Xaml.Behaviors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Behaviors
{
    /// <summary>
    /// Selected content items are tracked in SelectedItems, and the focused record is tracked in
    /// SelectedParentItem. The rules for one pass keep selected children grouped under a single
    /// record, and that record's IsFocused flag is kept in step with this.
    /// </summary>
    public class TraceRecordsMultiSelectListBoxBehaviour : Behavior<ListBox>
    {
        #region Fields

        /// <summary>
        /// Each behaviour is given its own collection in the constructor, so the ListBox is kept in
        /// step with it even when SelectedItems is not set.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(ObservableCollection<object>), typeof(TraceRecordsMultiSelectListBoxBehaviour), new PropertyMetadata(null, SelectedItemsChangedCallback));

        /// <summary>
        /// The code casts this value to TraceRecordViewModel wherever it reads IsFocused, so any
        /// other non-null type fails at those casts.
        /// </summary>
        public static readonly DependencyProperty SelectedParentItemProperty =
            DependencyProperty.Register("SelectedParentItem", typeof(object), typeof(TraceRecordsMultiSelectListBoxBehaviour), new PropertyMetadata(null, SelectedParentItemChangedCallback));

        /// <summary>
        /// Raised at the end of every queued selection pass, after the guard flag is cleared, so a
        /// handler can change the selection and have that change processed.
        /// </summary>
        public event EventHandler SelectedItemsChanged;

        /// <summary>
        /// This flag is true from the moment a pass is queued until the pass finishes. Two things
        /// check it: SelectionChanged events arriving meanwhile are dropped, and
        /// SelectedParentItemChangedCallback does not rewrite the ListBox selection for changes
        /// made during the pass.
        /// </summary>
        private bool _selectionChangedInProgress;

        /// <summary>
        /// Created once and reused, so the handler removed from an old collection is the same
        /// instance that was added.
        /// </summary>
        private NotifyCollectionChangedEventHandler _collectionChangedHandler;

        #endregion Fields

        #region Properties

        public ObservableCollection<object> SelectedItems
        {
            get => (ObservableCollection<object>)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        public object SelectedParentItem
        {
            get => GetValue(SelectedParentItemProperty);
            set => SetValue(SelectedParentItemProperty, value);
        }

        public ListBox ListBox => AssociatedObject;

        #endregion Properties

        #region Methods

        public TraceRecordsMultiSelectListBoxBehaviour()
        {
            // SetCurrentValue sets a starting collection without replacing a binding given in
            // XAML. It still runs SelectedItemsChangedCallback, which subscribes to the new
            // collection.
            SetCurrentValue(SelectedItemsProperty, new ObservableCollection<object>());
        }

        /// <summary>
        /// Lets callers replay a selection change through the same queued logic, with the attached
        /// ListBox as sender.
        /// </summary>
        public void SelectItems(SelectionChangedEventArgs args)
        {
            OnSelectionChanged(AssociatedObject, args);
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.SelectionChanged += OnSelectionChanged;
            AssociatedObject.PreviewMouseDown += AssociatedObjectPreviewOnMouseDown;
            AssociatedObject.PreviewKeyDown += AssociatedObjectOnPreviewKeyDown;
            // Only these four handlers are attached, and OnDetaching removes the same four so the
            // ListBox keeps no reference to the behaviour.
            AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObjectOnPreviewMouseLeftButtonDown;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.SelectionChanged -= OnSelectionChanged;
            AssociatedObject.PreviewMouseDown -= AssociatedObjectPreviewOnMouseDown;
            AssociatedObject.PreviewKeyDown -= AssociatedObjectOnPreviewKeyDown;
            AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObjectOnPreviewMouseLeftButtonDown;
        }

        /// <summary>
        /// Static because it only reads the sender ListBox and the click target. It does not use
        /// the behaviour's tracked state.
        /// </summary>
        private static void AssociatedObjectOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBox listBox)
            {
                //Clicking the mouse on a selected item in a list-box starts drag behaviour, to avoid interfering with this a mouse down on a selected item does nothing
                if (listBox.ContainerFromElement(e.OriginalSource as DependencyObject) is ListBoxItem item &&
                    listBox.SelectedItems.Count > 1 &&
                    item.IsSelected)
                {
                    // The click is marked handled only when more than one item is selected and the
                    // clicked container is already selected. In that case the existing selection
                    // survives the press and is not collapsed to one item.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Each ListBox change is sorted into added and removed headers and children. Then exactly
        /// one branch of the chain below decides what stays selected, what is tracked, and which
        /// record is focused.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_selectionChangedInProgress)
            {
                return;
            }

            // The flag is set before the work is queued. Any SelectionChanged raised by the edits
            // inside the queued pass, or by other changes before it runs, is ignored.
            _selectionChangedInProgress = true;

            // The work runs later on the dispatcher, so it sees the ListBox's selection after the
            // current change has fully applied.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                if (sender is ListBox listBox)
                {
                    // addedParents and addedChildren come from e.AddedItems. The lists named
                    // parents and children come from e.RemovedItems.
                    var addedParents = new List<TraceRecordViewModel>();
                    var parents = new List<TraceRecordViewModel>();
                    var addedChildren = new List<TraceRecordContentItemViewModel>();
                    var children = new List<TraceRecordContentItemViewModel>();

                    SplitParentAndChildItems(e.RemovedItems, children, parents);
                    SplitParentAndChildItems(e.AddedItems, addedChildren, addedParents);
                    // This LINQ query runs lazily. It is evaluated only where it is used, so it
                    // sees the ListBox selection as changed by the removal loop below.
                    var selectedParentHeaders = listBox.SelectedItems.Cast<object>().Where(x => x is ListGroupingControlHeaderRowViewModel);
                    //deselecting a item
                    foreach (var item in e.RemovedItems)
                    {
                        // A removed item that was being tracked is dropped from both collections.
                        // A removed header row that belongs to the focused record only clears that
                        // record's IsFocused flag.
                        if (SelectedItems.Contains(item))
                        {
                            SelectedItems.Remove(item);
                            if (listBox.SelectedItems.Contains(item))
                            {
                                listBox.SelectedItems.Remove(item);
                            }
                        }
                        else if (SelectedParentItem != null &&
                                 Equals(SelectedParentItem, ((item as ListGroupingControlHeaderRowViewModel)?.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel))
                        {
                            ((TraceRecordViewModel)SelectedParentItem).IsFocused = false;
                        }
                    }

                    // Choosing one header while no content item was removed starts a fresh group
                    // when any tracked child belongs to another record. Clear raises a Reset with
                    // no OldItems, so the ListBox's own selection is not touched by
                    // OnSelectedItemsChanged.
                    if (addedParents.Count == 1 && !children.Any())
                    {
                        //Selecting a parent item
                        if (SelectedItems?.Cast<object>().Where(x => x is TraceRecordContentItemViewModel).Cast<TraceRecordContentItemViewModel>().Any(x => x.Parent != addedParents.FirstOrDefault()) == true)
                        {
                            SelectedItems.Clear();
                        }
                    }
                    // One header added, no children added and nothing tracked. If the ListBox does
                    // not hold the current parent object, focus moves to the newly chosen record.
                    // Because the guard flag is set, the parent callback leaves the ListBox
                    // selection alone.
                    if (addedParents.Count == 1 && !addedChildren.Any() && !SelectedItems.Any())
                    {
                        if (!listBox.SelectedItems.Contains(SelectedParentItem))
                        {
                            if (!Equals(SelectedParentItem, addedParents.FirstOrDefault()))
                            {
                                SelectedParentItem = addedParents.FirstOrDefault();
                            }
                        }
                        else if (!Equals(SelectedParentItem, addedParents.FirstOrDefault()))
                        {
                            // The ListBox still holds the current parent, so the new header row is
                            // taken back out and focus stays where it was.
                            listBox.SelectedItems.Remove(listBox.SelectedItems.OfType<ListGroupingControlHeaderRowViewModel>().FirstOrDefault(x => Equals((x.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel, addedParents.FirstOrDefault())));
                        }

                        if (SelectedParentItem != null)
                        {
                            ((TraceRecordViewModel)SelectedParentItem).IsFocused = true;
                        }
                    }
                    else if (!addedParents.Any() && Equals(SelectedParentItem, parents.FirstOrDefault()) && listBox.SelectedItems.Count == 0)
                    {
                        //if deselect all items when parent is focused, re-add the parent item
                        listBox.SelectedItems.Add(SelectedParentItem);
                    }
                    else if (addedChildren.Any() && addedChildren.All(x => Equals(SelectedParentItem, x.Parent)) && selectedParentHeaders.Any())
                    {
                        //selecting child items without selection of header
                        var header = listBox.SelectedItems.Cast<object>().FirstOrDefault(x => x is ListGroupingControlHeaderRowViewModel headerObject &&
                                                                                              Equals(
                                                                                                  (headerObject.Header as TraceRecordViewModelHeader)
                                                                                                  ?.TraceRecordViewModel,
                                                                                                  SelectedParentItem));
                        if (header != null)
                        {
                            listBox.SelectedItems.Remove(header);
                            ((TraceRecordViewModel)SelectedParentItem).IsFocused = false;
                            foreach (var child in addedChildren)
                            {
                                if (!SelectedItems.Contains(child))
                                {
                                    SelectedItems.Add(child);
                                }
                            }

                            if (addedParents.Count > 0)
                            {
                                foreach (var parent in addedParents)
                                {
                                    if (!Equals(SelectedParentItem, parent))
                                    {
                                        var childHeader = listBox.SelectedItems.OfType<ListGroupingControlHeaderRowViewModel>().FirstOrDefault(x => Equals(x.Header, parent.Header));
                                        if (childHeader != null)
                                        {
                                            listBox.SelectedItems.Remove(childHeader);
                                            parent.IsFocused = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (addedChildren.Any() && addedChildren.All(x => !Equals(x.Parent, SelectedParentItem)) && addedParents.Count == 0 && !listBox.SelectedItems.Contains(SelectedParentItem))
                    {
                        // Children are already tracked, so the new children from another record
                        // are taken back out of the ListBox.
                        if (SelectedItems.Any())
                        {
                            foreach (var child in addedChildren)
                            {
                                listBox.SelectedItems.Remove(child);
                            }
                        }
                        else
                        {
                            // Nothing is tracked, so focus moves to the children's record only if
                            // all of them share it. For example, two children of record B with A
                            // focused: A's header row is removed, A loses focus,
                            // SelectedParentItem becomes B, and both children are tracked.
                            var newParent = addedChildren.FirstOrDefault()?.Parent;
                            if (addedChildren.All(x => Equals(x.Parent, newParent)))
                            {
                                var header = listBox.SelectedItems.Cast<object>().FirstOrDefault(x => x is ListGroupingControlHeaderRowViewModel headerObject &&
                                                                                                      Equals(
                                                                                                          (headerObject.Header as TraceRecordViewModelHeader)
                                                                                                          ?.TraceRecordViewModel,
                                                                                                          SelectedParentItem));
                                listBox.SelectedItems.Remove(header);

                                if (SelectedParentItem != null)
                                {
                                    ((TraceRecordViewModel)SelectedParentItem).IsFocused = false;
                                }

                                SelectedParentItem = newParent;

                                foreach (var child in addedChildren)
                                {
                                    SelectedItems.Add(child);
                                }
                            }
                        }
                    }
                    else if ((addedParents.Count >= 1 || listBox.SelectedItems.Contains(SelectedParentItem)) && addedChildren.Any(x => !Equals(x.Parent, SelectedParentItem)))
                    {
                        //an action needs to be taken to only keep one parent focused
                        var childItemsMovedToParent = addedChildren.Where(x => !Equals(x.Parent, SelectedParentItem));
                        // These sequences are deferred and are re-evaluated each time they are
                        // enumerated. They are filtered against SelectedParentItem, which this
                        // branch does not change.
                        var childItemsStayingInChild = addedChildren.Where(x => Equals(x.Parent, SelectedParentItem));
                        var parentNotSelected = addedParents.Where(x => !Equals(x, SelectedParentItem));

                        foreach (var item in childItemsMovedToParent)
                        {
                            listBox.SelectedItems.Remove(item);
                        }
                        foreach (var parent in parentNotSelected)
                        {
                            var header = listBox.SelectedItems.Cast<object>().FirstOrDefault(x => x is ListGroupingControlHeaderRowViewModel headerObject &&
                                                                                                  Equals((headerObject.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel,
                                                                                                      parent));
                            if (header != null)
                            {
                                listBox.SelectedItems.Remove(header);
                                parent.IsFocused = false;
                            }
                        }

                        // When the focused record is the first added header, its parent object is
                        // removed from the ListBox and it is unfocused. This leaves its children
                        // tracked in place of the record.
                        if (Equals(SelectedParentItem, addedParents.FirstOrDefault()))
                        {
                            listBox.SelectedItems.Remove(SelectedParentItem);
                            ((TraceRecordViewModel)SelectedParentItem).IsFocused = false;
                        }


                        // Channels already in SelectedItems are not added again.
                        foreach (var item in childItemsStayingInChild)
                        {
                            if (!SelectedItems.Contains(item))
                            {
                                SelectedItems.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // Fallback: every newly added child is tracked. Adding it to SelectedItems
                        // normally copies it into the ListBox through OnSelectedItemsChanged, so
                        // the Contains check avoids adding it twice.
                        foreach (var child in addedChildren)
                        {
                            if (!SelectedItems.Contains(child))
                            {
                                SelectedItems.Add(child);
                                if (!listBox.SelectedItems.Contains(child))
                                {
                                    listBox.SelectedItems.Add(child);
                                }
                            }
                        }
                    }
                }

                // The flag is cleared only after all edits in the pass, so SelectionChanged events
                // raised by those edits were dropped and do not cause another pass.
                _selectionChangedInProgress = false;
                SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Only Up and Down with either Shift key held go through the parent check. Other keys pass
        /// through untouched.
        /// </summary>
        private void AssociatedObjectOnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                // Deselect all but parent item if shift is pressed
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    HandleParentItemSelection(sender, e);
                }
            }
        }

        /// <summary>
        /// Any mouse button pressed with either Ctrl key held goes through the same parent check as
        /// Shift-arrow moves.
        /// </summary>
        private void AssociatedObjectPreviewOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                HandleParentItemSelection(sender, e);
            }
        }

        /// <summary>
        /// This acts only when the element under the input has a TraceRecordViewModel as its
        /// DataContext. The input is swallowed when the record is not the focused one, or when it
        /// is the focused one and nothing is tracked.
        /// </summary>
        private void HandleParentItemSelection(object sender, InputEventArgs e)
        {
            if (sender is ListBox listBox && (e.OriginalSource as FrameworkElement)?.DataContext is TraceRecordViewModel traceRecordWrapper)
            {
                if (!Equals(SelectedParentItem, traceRecordWrapper))
                {
                    e.Handled = true;
                    return;
                }
                else if (Equals(SelectedParentItem, traceRecordWrapper) && SelectedItems.Count == 0) // if all child items are deselected from header, re-add header
                {
                    e.Handled = true;
                    return;
                }

                // The cast assumes every tracked item is a content item. When all tracked children
                // belong to this record, the input is swallowed and the record loses focus. A
                // tracked child from another record lets the input through.
                var selectedItems = SelectedItems.ToList().Cast<TraceRecordContentItemViewModel>();
                if (selectedItems.All(x => Equals(x.Parent, traceRecordWrapper)))
                {
                    e.Handled = true;

                    // Remove focus from child group
                    ((TraceRecordViewModel)SelectedParentItem).IsFocused = false;
                }
            }
        }

        /// <summary>
        /// Content items go to children. Header rows whose Header is a TraceRecordViewModelHeader
        /// with a non-null record go to parents. Every other item is skipped.
        /// </summary>
        private static void SplitParentAndChildItems(IList items, List<TraceRecordContentItemViewModel> children, List<TraceRecordViewModel> parents)
        {
            foreach (var item in items)
            {
                if (item is TraceRecordContentItemViewModel child)
                {
                    children.Add(child);
                }
                else if (((item as ListGroupingControlHeaderRowViewModel)?.Header as TraceRecordViewModelHeader)?.TraceRecordViewModel is { } parent)
                {
                    parents.Add(parent);
                }
            }
        }

        /// <summary>
        /// The local function captures the behaviour as sender. Only the first one created is
        /// stored, and every later collection swap reuses that same delegate.
        /// </summary>
        private static void SelectedItemsChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // The handler delegate is kept on the behaviour, so the unsubscribe from the old
            // collection matches the handler added earlier.
            void CollectionChangedHandler(object s, NotifyCollectionChangedEventArgs e) => OnSelectedItemsChanged(sender, e);

            var behaviour = (TraceRecordsMultiSelectListBoxBehaviour)sender;
            // ??= stores the delegate on first use, so -= on the old collection matches the +=
            // done when it was assigned.
            var handler = behaviour._collectionChangedHandler ??= CollectionChangedHandler;

            if (args.OldValue is ObservableCollection<object> oldItems)
            {
                oldItems.CollectionChanged -= handler;
            }

            if (args.NewValue is ObservableCollection<object> newItems)
            {
                newItems.CollectionChanged += handler;
            }
        }

        /// <summary>
        /// Copies the collection's changes into the ListBox. Removed items are deselected if
        /// present, and added items are selected unless already selected. A Reset from Clear
        /// carries neither list, so the ListBox keeps its selection.
        /// </summary>
        private static void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender is TraceRecordsMultiSelectListBoxBehaviour behaviour)
            {
                var listBoxItems = behaviour.AssociatedObject.SelectedItems;

                if (e.OldItems != null)
                {
                    foreach (var item in e.OldItems)
                    {
                        if (listBoxItems.Contains(item))
                        {
                            listBoxItems.Remove(item);
                        }
                    }
                }

                if (e.NewItems != null)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (!listBoxItems.Contains(item))
                        {
                            listBoxItems.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for a real change made outside a queued pass. The ListBox selection is
        /// replaced by the new value, then the old record loses focus. These edits raise
        /// SelectionChanged, which is handled by OnSelectionChanged.
        /// </summary>
        private static void SelectedParentItemChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is TraceRecordsMultiSelectListBoxBehaviour behaviour)
            {
                var listBox = behaviour.AssociatedObject;
                if (!behaviour._selectionChangedInProgress && !Equals(e.OldValue, e.NewValue))
                {
                    // Clear selection if parent header item selected
                    listBox.SelectedItems.Clear();
                    listBox.SelectedItems.Add(e.NewValue);

                    if (e.OldValue is TraceRecordViewModel parent)
                    {
                        parent.IsFocused = false;
                    }
                }
            }
        }

        #endregion Methods
    }
}
