/*
 * Steers a ListBox of trace results towards either one focused parent row (TraceResultWrapper) or
 * child rows (TraceResultContentItemWrapper) of that parent, and mirrors the chosen children in
 * the bindable SelectedItems collection. OnSelectionChanged handles the list's SelectionChanged:
 * it sorts the removed and added items into parents and children and applies the first matching
 * case. It often undoes part of the user's change by editing ListBox.SelectedItems, so
 * _selectionChangedInProgress blocks re-entry. Outside edits to SelectedItems flow back into the
 * ListBox through OnSelectedItemsChanged, and preview handlers swallow Ctrl-clicks and
 * Shift+Up/Down on parent rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class MultiSelectBehaviour : Behavior<ListBox>
    {
        /// <summary>
        /// Each behaviour is given its own collection in the constructor until SelectedItems is
        /// set.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register (
            nameof (SelectedItems),
            typeof (ObservableCollection<object>),
            typeof (MultiSelectBehaviour),
            new PropertyMetadata (new ObservableCollection<object>(), SelectedItemsChangedCallback)
        );

        /// <summary>
        /// The parent that is focused or whose children are chosen. Setting it outside a selection
        /// pass replaces the ListBox selection with this parent alone; inside a pass the callback
        /// leaves the ListBox untouched.
        /// </summary>
        public static readonly DependencyProperty SelectedParentItemProperty = DependencyProperty.Register (
            nameof (SelectedParentItem),
            typeof (object),
            typeof (MultiSelectBehaviour),
            new PropertyMetadata (null, SelectedParentItemChangedCallback)
        );

        public ObservableCollection<object> SelectedItems
        {
            get => (ObservableCollection<object>)GetValue (SelectedItemsProperty);
            set => SetValue (SelectedItemsProperty, value);
        }

        public object SelectedParentItem
        {
            get => GetValue (SelectedParentItemProperty);
            set => SetValue (SelectedParentItemProperty, value);
        }

        /// <summary>
        /// Raised at the end of each OnSelectionChanged pass that was not skipped as re-entrant,
        /// whether or not anything changed.
        /// </summary>
        public event EventHandler SelectedItemsChanged;
        /// <summary>
        /// True while OnSelectionChanged runs. Its own edits to ListBox.SelectedItems raise
        /// SelectionChanged again, and the nested call returns at once.
        /// SelectedParentItemChangedCallback also checks the flag, so setting SelectedParentItem
        /// during a pass does not clear the ListBox.
        /// </summary>
        private bool _selectionChangedInProgress;
        /// <summary>
        /// One delegate per behaviour, created by SelectedItemsChangedCallback, so the same
        /// instance can later be unsubscribed.
        /// </summary>
        private NotifyCollectionChangedEventHandler _selectedItemsCollectionChangedHandler;

        public MultiSelectBehaviour()
        {
            // A fresh collection differs from the registered default, so
            // SelectedItemsChangedCallback runs, creates the handler and subscribes it to this
            // collection.
            SelectedItems = new ObservableCollection<object>();
        }

        /// <summary>
        /// Runs the given change through the same rules as a user selection, with the attached
        /// ListBox as sender.
        /// </summary>
        public void SelectItems (SelectionChangedEventArgs args)
        {
            OnSelectionChanged (AssociatedObject, args);
        }

        protected override void OnAttached()
        {
            base.OnAttached ();
            // Removing before adding keeps the handler from being subscribed a second time when
            // the callback has already subscribed it.
            if (SelectedItems != null && _selectedItemsCollectionChangedHandler != null)
            {
                SelectedItems.CollectionChanged -= _selectedItemsCollectionChangedHandler;
                SelectedItems.CollectionChanged += _selectedItemsCollectionChangedHandler;
            }
            AssociatedObject.SelectionChanged += OnSelectionChanged;
            AssociatedObject.PreviewMouseDown += AssociatedObjectPreviewOnMouseDown;
            AssociatedObject.PreviewKeyDown += AssociatedObjectOnPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching ();
            if (SelectedItems != null && _selectedItemsCollectionChangedHandler != null)
                SelectedItems.CollectionChanged -= _selectedItemsCollectionChangedHandler;
            AssociatedObject.SelectionChanged -= OnSelectionChanged;
            AssociatedObject.PreviewMouseDown -= AssociatedObjectPreviewOnMouseDown;
            AssociatedObject.PreviewKeyDown -= AssociatedObjectOnPreviewKeyDown;
        }

        private void OnSelectionChanged (object sender, SelectionChangedEventArgs e)
        {
            if (_selectionChangedInProgress)
                return;

            _selectionChangedInProgress = true;

            if (sender is ListBox listBox)
            {
                var parents = new List<TraceResultWrapper>();
                var addedParents = new List<TraceResultWrapper>();
                var removedChildren = new List<TraceResultContentItemWrapper>();
                var addedChildren = new List<TraceResultContentItemWrapper>();

                // Removed parents go into parents and added parents into addedParents; items of
                // other types land in neither list.
                SplitParentAndChildItems (e.RemovedItems, removedChildren, parents);
                SplitParentAndChildItems (e.AddedItems, addedChildren, addedParents);

                // Chosen children leave SelectedItems, and through OnSelectedItemsChanged also the
                // ListBox. A removed item that was not chosen but is the focused parent loses its
                // focus mark; the single-parent case below may set it again.
                foreach (var removedItem in e.RemovedItems)
                {
                    if (SelectedItems.Contains (removedItem))
                    {
                        SelectedItems.Remove (removedItem);

                        if (listBox.SelectedItems.Contains (removedItem))
                            listBox.SelectedItems.Remove (removedItem);
                    }
                    else
                    {
                        if (object.Equals (SelectedParentItem, removedItem))
                            ((TraceResultWrapper)SelectedParentItem).IsFocused = false;
                    }
                }

                // Single-parent case: one parent added, no children, none chosen. If the old
                // focused parent is no longer selected, the new one takes over; if it is still
                // selected, the new parent is deselected instead. Example: A is focused and the
                // user clicks B. A is removed and unfocused, and the ListBox holds only B, so
                // SelectedParentItem becomes B and B is focused.
                if (addedParents.Count == 1 && !addedChildren.Any() && !SelectedItems.Any())
                {
                    if (!listBox.SelectedItems.Contains (SelectedParentItem))
                    {
                        if (!object.Equals (SelectedParentItem, addedParents.FirstOrDefault()))
                            SelectedParentItem = addedParents.FirstOrDefault();
                    }
                    else if (!object.Equals (SelectedParentItem, addedParents.FirstOrDefault()))
                    {
                        listBox.SelectedItems.Remove (addedParents.FirstOrDefault());
                    }

                    if (SelectedParentItem != null)
                        ((TraceResultWrapper)SelectedParentItem).IsFocused = true;
                }
                else if (!addedParents.Any() && object.Equals (SelectedParentItem, parents.FirstOrDefault()) && listBox.SelectedItems.Count == 0)
                {
                    listBox.SelectedItems.Add (SelectedParentItem);
                }
                else if (addedChildren.Any() && addedChildren.All (x => object.Equals (SelectedParentItem, x.Parent) && listBox.SelectedItems.Contains (SelectedParentItem)))
                {
                    listBox.SelectedItems.Remove (SelectedParentItem);
                    ((TraceResultWrapper)SelectedParentItem).IsFocused = false;

                    foreach (var traceResultContentItemWrapper in addedChildren)
                    {
                        if (!SelectedItems.Contains (traceResultContentItemWrapper))
                            SelectedItems.Add (traceResultContentItemWrapper);
                    }

                    if (addedParents.Count > 0)
                    {
                        foreach (var addedParent in addedParents)
                        {
                            if (!object.Equals (SelectedParentItem, addedParent))
                            {
                                listBox.SelectedItems.Remove (addedParent);
                                addedParent.IsFocused = false;
                            }
                        }
                    }
                }
                else if (addedChildren.Any() && addedChildren.All (x => !object.Equals (x.Parent, SelectedParentItem)) && addedParents.Count == 0 && !listBox.SelectedItems.Contains (SelectedParentItem))
                {
                    // Children of another parent are already chosen, so the new ones are
                    // deselected instead of being mixed in.
                    if (SelectedItems.Any())
                    {
                        foreach (var traceResultContentItemWrapper in addedChildren)
                        {
                            listBox.SelectedItems.Remove (traceResultContentItemWrapper);
                        }
                    }
                    else
                    {
                        var firstSelectedItem = addedChildren.FirstOrDefault()?.Parent;

                        if (addedChildren.All (x => object.Equals (x.Parent, firstSelectedItem)))
                        {
                            SelectedParentItem = firstSelectedItem;

                            foreach (var traceResultContentItemWrapper in addedChildren)
                            {
                                SelectedItems.Add (traceResultContentItemWrapper);
                            }
                        }
                    }
                }
                else if (addedParents.Count < 1 && !listBox.SelectedItems.Contains (SelectedParentItem))
                {
                    foreach (var traceResultContentItemWrapper in addedChildren)
                    {
                        if (!SelectedItems.Contains (traceResultContentItemWrapper))
                        {
                            SelectedItems.Add (traceResultContentItemWrapper);
                            if (!listBox.SelectedItems.Contains (traceResultContentItemWrapper))
                                listBox.SelectedItems.Add (traceResultContentItemWrapper);
                        }
                    }
                }
                else
                {
                    // Remaining cases: parents were added or the focused parent row is selected.
                    // Children of other parents are deselected, as are added parents other than
                    // the focused one. The focused parent row is dropped too if it is the first
                    // added parent, and only its own added children are chosen.
                    if (addedChildren.Any (x => !object.Equals (x.Parent, SelectedParentItem)))
                    {
                        var traceResultContentItemWrappers = addedChildren.Where (x => !object.Equals (x.Parent, SelectedParentItem));
                        var enumerable = addedChildren.Where (x => object.Equals (x.Parent, SelectedParentItem));
                        var enumerable1 = addedParents.Where (x => !object.Equals (x, SelectedParentItem));

                        foreach (var traceResultContentItemWrapper in traceResultContentItemWrappers)
                        {
                            listBox.SelectedItems.Remove (traceResultContentItemWrapper);
                        }

                        foreach (var traceResultWrapper in enumerable1)
                        {
                            listBox.SelectedItems.Remove (traceResultWrapper);
                            traceResultWrapper.IsFocused = false;
                        }

                        if (object.Equals (SelectedParentItem, addedParents.FirstOrDefault()))
                        {
                            listBox.SelectedItems.Remove (SelectedParentItem);
                            ((TraceResultWrapper)SelectedParentItem).IsFocused = false;
                        }

                        foreach (var traceResultContentItemWrapper in enumerable)
                            SelectedItems.Add (traceResultContentItemWrapper);
                    }
                    else
                    {
                        foreach (var traceResultContentItemWrapper in addedChildren)
                        {
                            if (!SelectedItems.Contains (traceResultContentItemWrapper))
                            {
                                SelectedItems.Add (traceResultContentItemWrapper);
                                if (!listBox.SelectedItems.Contains (traceResultContentItemWrapper))
                                    listBox.SelectedItems.Add (traceResultContentItemWrapper);
                            }
                        }
                    }
                }
            }

            // The flag is cleared before the event is raised, so handlers that change the
            // selection are processed as a normal pass.
            _selectionChangedInProgress = false;
            SelectedItemsChanged?.Invoke (this, EventArgs.Empty);
        }

        private void AssociatedObjectOnPreviewKeyDown (object sender, KeyEventArgs e)
        {
            // Shift with Up or Down would extend the selection, so it goes through the parent-row
            // check.
            if ((e.Key == Key.Up || e.Key == Key.Down) && (Keyboard.IsKeyDown (Key.LeftShift) || Keyboard.IsKeyDown (Key.RightShift)))
                HandleParentItemSelection (sender, e);
        }

        private void AssociatedObjectPreviewOnMouseDown (object sender, MouseButtonEventArgs e)
        {
            if (Keyboard.IsKeyDown (Key.LeftCtrl) || Keyboard.IsKeyDown (Key.RightCtrl))
                HandleParentItemSelection (sender, e);
        }

        /// <summary>
        /// Acts only when the event came from an element whose DataContext is a parent. The event
        /// is marked handled, so the ListBox ignores the gesture, when the parent is not the
        /// focused one, when it is focused but nothing is chosen, or when every chosen child
        /// belongs to it. In that last case the focus mark is also cleared.
        /// </summary>
        private void HandleParentItemSelection (object sender, InputEventArgs e)
        {
            if (sender is ListBox listBox && (e.OriginalSource as FrameworkElement)?.DataContext is TraceResultWrapper parent)
            {
                if (!object.Equals (SelectedParentItem, parent))
                {
                    e.Handled = true;
                }
                else if (object.Equals (SelectedParentItem, parent) && SelectedItems.Count == 0)
                {
                    e.Handled = true;
                }
                else if (SelectedItems.ToList ().Cast<TraceResultContentItemWrapper>().All (x => object.Equals (x.Parent, parent)))
                {
                    e.Handled = true;
                    ((TraceResultWrapper)SelectedParentItem).IsFocused = false;
                }
            }
        }

        private static void SplitParentAndChildItems (IList items, List<TraceResultContentItemWrapper> children, List<TraceResultWrapper> parents)
        {
            foreach (var item in items)
            {
                if (item is TraceResultContentItemWrapper child)
                    children.Add (child);
                else if (item is TraceResultWrapper parent)
                    parents.Add (parent);
            }
        }

        /// <summary>
        /// The first call for a behaviour creates a handler whose lambda passes the behaviour, not
        /// the collection, as sender, and stores it. Later calls reuse that handler to move the
        /// subscription from the old collection to the new one.
        /// </summary>
        private static void SelectedItemsChangedCallback (DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var behaviour = sender as MultiSelectBehaviour;
            var eventHandler = behaviour?._selectedItemsCollectionChangedHandler
                               ?? new NotifyCollectionChangedEventHandler ((s, e) => OnSelectedItemsChanged (sender, e));

            if (behaviour != null)
                behaviour._selectedItemsCollectionChangedHandler = eventHandler;

            if (args.OldValue is ObservableCollection<object> oldColl)
                oldColl.CollectionChanged -= eventHandler;

            if (args.NewValue is ObservableCollection<object> newColl)
                newColl.CollectionChanged += eventHandler;
        }

        /// <summary>
        /// Copies SelectedItems edits into ListBox.SelectedItems, checking membership first so
        /// nothing is added twice or removed when absent. Nothing happens before the behaviour is
        /// attached.
        /// </summary>
        private static void OnSelectedItemsChanged (object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender is MultiSelectBehaviour behaviour && behaviour.AssociatedObject != null)
            {
                var items = behaviour.AssociatedObject.SelectedItems;

                // A Reset such as Clear carries no OldItems, so child rows that are no longer
                // chosen are found by comparison. Parent rows stay selected.
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (var staleItem in items.OfType<TraceResultContentItemWrapper>().Where (x => !behaviour.SelectedItems.Contains (x)).ToList ())
                        items.Remove (staleItem);
                }

                if (e.OldItems != null)
                {
                    foreach (var oldItem in e.OldItems)
                    {
                        if (items.Contains (oldItem))
                            items.Remove (oldItem);
                    }
                }

                if (e.NewItems != null)
                {
                    foreach (var newItem in e.NewItems)
                    {
                        if (!items.Contains (newItem))
                            items.Add (newItem);
                    }
                }
            }
        }

        /// <summary>
        /// Only an outside change to a different value acts: the ListBox selection becomes just the
        /// new parent, and the old parent loses its focus mark. These edits raise SelectionChanged,
        /// which OnSelectionChanged then handles as a normal pass.
        /// </summary>
        private static void SelectedParentItemChangedCallback (DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is MultiSelectBehaviour behaviour)
            {
                var listBox = behaviour.AssociatedObject;

                if (!behaviour._selectionChangedInProgress && !object.Equals (e.OldValue, e.NewValue))
                {
                    listBox.SelectedItems.Clear ();
                    listBox.SelectedItems.Add (e.NewValue);

                    if (e.OldValue is TraceResultWrapper oldWrapper)
                        oldWrapper.IsFocused = false;
                }
            }
        }
    }
}
