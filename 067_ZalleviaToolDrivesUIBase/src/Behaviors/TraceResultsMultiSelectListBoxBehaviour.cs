/*
 * Keeps a WPF ListBox whose rows mix parent trace results (TraceResultWrapper) and their content
 * items (TraceResultContentItemWrapper) in step with two bindable values: one focused parent,
 * SelectedParentItem, and a tracked collection of children, SelectedItems. Each ListBox
 * SelectionChanged is queued on the application dispatcher, where the added and removed items are
 * split into parents and children and one of several cases decides whether to move the focus, undo
 * part of the user's selection, or track new children. Adds and removes on the SelectedItems
 * collection are copied onto the ListBox selection, and setting SelectedParentItem from outside
 * replaces the ListBox selection with that parent. Preview handlers block Ctrl+click and
 * Shift+Up/Down on parent rows in set cases.
 */
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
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
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class TraceResultsMultiSelectListBoxBehaviour : Behavior<ListBox>
    {
        /// <summary>
        /// Set when OnSelectionChanged begins and cleared only at the end of the dispatched work;
        /// while set, further SelectionChanged events are dropped, including those raised by this
        /// behaviour's own edits to the ListBox selection, and SelectedParentItemChangedCallback
        /// leaves the ListBox selection alone.
        /// </summary>
        private bool _selectionChangedInProgress;

        /// <summary>
        /// Raised with empty args each time the dispatched selection work finishes, after the
        /// re-entry flag has been cleared.
        /// </summary>
        public event EventHandler SelectedItemsChanged;

        /// <summary>
        /// The metadata default is null; each behaviour creates its own collection in the
        /// constructor, so instances never share one.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(ObservableCollection<object>),
                typeof(TraceResultsMultiSelectListBoxBehaviour),
                new PropertyMetadata(null, SelectedItemsChangedCallback));

        public TraceResultsMultiSelectListBoxBehaviour()
        {
            // SetCurrentValue leaves any binding set on the property in place, and it still runs
            // SelectedItemsChangedCallback, so the new collection is subscribed to at once.
            SetCurrentValue(SelectedItemsProperty, new ObservableCollection<object>());
        }

        /// <summary>
        /// Non-null values are cast to TraceResultWrapper throughout the selection code, so only
        /// such parents should be assigned.
        /// </summary>
        public static readonly DependencyProperty SelectedParentItemProperty =
            DependencyProperty.Register("SelectedParentItem", typeof(object),
                typeof(TraceResultsMultiSelectListBoxBehaviour),
                new PropertyMetadata(null, SelectedParentItemChangedCallback));

        public ObservableCollection<object> SelectedItems
        {
            get { return (ObservableCollection<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public object SelectedParentItem
        {
            get { return GetValue(SelectedParentItemProperty); }
            set { SetValue(SelectedParentItemProperty, value); }
        }

        /// <summary>
        /// Runs the given change through the same handler as a real ListBox event, with the
        /// attached ListBox as sender, so the behaviour must be attached.
        /// </summary>
        public void SelectItems(SelectionChangedEventArgs args)
        {
            OnSelectionChanged(AssociatedObject, args);
        }

        /// <summary>
        /// OnDetaching removes these same three handlers.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += OnSelectionChanged;
            AssociatedObject.PreviewMouseDown += AssociatedObjectPreviewOnMouseDown;
            AssociatedObject.PreviewKeyDown += AssociatedObjectOnPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.SelectionChanged -= OnSelectionChanged;
            AssociatedObject.PreviewMouseDown -= AssociatedObjectPreviewOnMouseDown;
            AssociatedObject.PreviewKeyDown -= AssociatedObjectOnPreviewKeyDown;
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_selectionChangedInProgress)
            {
                return;
            }

            _selectionChangedInProgress = true;

            // InvokeAsync lets the ListBox finish its current selection update first; the
            // selection edits made inside the callback raise SelectionChanged again, and the flag
            // makes those calls return at once.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                if (sender is ListBox listBox)
                {
                    var unselectedParents = new List<TraceResultWrapper>();
                    var addedParents = new List<TraceResultWrapper>();
                    var unselectedChildren = new List<TraceResultContentItemWrapper>();
                    var selectedChildren = new List<TraceResultContentItemWrapper>();
                    // Items of neither wrapper type end up in none of the four lists and so are
                    // ignored by every case below.
                    SplitParentAndChildItems(e.RemovedItems, unselectedChildren, unselectedParents);
                    SplitParentAndChildItems(e.AddedItems, selectedChildren, addedParents);

                    // A removed child that was tracked leaves SelectedItems and the ListBox; a
                    // removed row equal to the focused parent only loses IsFocused, and
                    // SelectedParentItem keeps its value.
                    foreach (var item in e.RemovedItems)
                    {
                        if (SelectedItems.Contains(item))
                        {
                            SelectedItems.Remove(item);

                            if (listBox.SelectedItems.Contains(item))
                            {
                                listBox.SelectedItems.Remove(item);
                            }
                        }
                        else if (Equals(SelectedParentItem, item))
                        {
                            ((TraceResultWrapper)SelectedParentItem).IsFocused = false;
                        }
                    }

                    // One new parent, no child deselected, and a tracked child belonging to
                    // another parent: the tracked children are dropped so the new parent can be
                    // taken by the next case. Clear raises a Reset whose OldItems is null, so
                    // OnSelectedItemsChanged would not touch the ListBox; the loop removes them
                    // there first.
                    if (addedParents.Count == 1 && !unselectedChildren.Any() && SelectedItems?.OfType<TraceResultContentItemWrapper>()
                            .Any(x => x.Parent != addedParents.FirstOrDefault()) == true)
                    {
                        foreach (var item in SelectedItems.ToList())
                        {
                            listBox.SelectedItems.Remove(item);
                        }
                        SelectedItems.Clear();
                    }

                    // One parent added and no children involved. If the focused parent is no
                    // longer selected, the added one becomes SelectedParentItem; the callback does
                    // not reset the ListBox because the flag is set. If the focused parent is
                    // still selected, a different added parent is removed again, so the earlier
                    // focus is kept.
                    if (addedParents.Count == 1 && !selectedChildren.Any() && !SelectedItems.Any())
                    {
                        if (!listBox.SelectedItems.Contains(SelectedParentItem))
                        {
                            if (!Equals(SelectedParentItem, addedParents.FirstOrDefault()))
                            {
                                SelectedParentItem = addedParents.FirstOrDefault();
                            }
                        }
                        else
                        {
                            if (!Equals(SelectedParentItem, addedParents.FirstOrDefault()))
                            {
                                listBox.SelectedItems.Remove(addedParents.FirstOrDefault());
                            }
                        }

                        if (SelectedParentItem != null)
                        {
                            ((TraceResultWrapper)SelectedParentItem).IsFocused = true;
                        }
                    }
                    else if (!addedParents.Any() && Equals(SelectedParentItem, unselectedParents.FirstOrDefault()) && listBox.SelectedItems.Count == 0)
                    {
                        listBox.SelectedItems.Add(SelectedParentItem);
                    }
                    else if (selectedChildren.Any() && selectedChildren.All(x => Equals(SelectedParentItem, x.Parent)) && listBox.SelectedItems.Contains(SelectedParentItem))
                    {
                        listBox.SelectedItems.Remove(SelectedParentItem);
                        ((TraceResultWrapper)SelectedParentItem).IsFocused = false;
                        foreach (var item in selectedChildren)
                        {
                            if (!SelectedItems.Contains(item))
                            {
                                SelectedItems.Add(item);
                            }
                        }
                        if (addedParents.Count > 0)
                        {
                            foreach(var item in addedParents)
                            {
                                if(!Equals(SelectedParentItem, item))
                                {
                                    listBox.SelectedItems.Remove(item);
                                    item.IsFocused = false;
                                }
                            }
                        }
                    }
                    else if (selectedChildren.Any() && selectedChildren.All(x => !Equals(x.Parent, SelectedParentItem)) && addedParents.Count == 0 && !listBox.SelectedItems.Contains(SelectedParentItem))
                    {
                        if (SelectedItems.Any())
                        {
                            foreach (var child in selectedChildren)
                            {
                                listBox.SelectedItems.Remove(child);
                            }
                        }
                        else
                        {
                            var newParent = selectedChildren.FirstOrDefault()?.Parent;
                            if(selectedChildren.All(x => Equals(x.Parent, newParent)))
                            {
                                SelectedParentItem = newParent;
                                foreach (var child in selectedChildren)
                                {
                                    SelectedItems.Add(child);
                                }
                            }
                        }
                    }
                    else if (addedParents.Count < 1 && !listBox.SelectedItems.Contains(SelectedParentItem))
                    {
                        foreach (var item in selectedChildren)
                        {
                            if (!SelectedItems.Contains(item))
                            {
                                SelectedItems.Add(item);
                                if (!listBox.SelectedItems.Contains(item))
                                {
                                    listBox.SelectedItems.Add(item);
                                }
                            }
                        }
                    }
                    else if (selectedChildren.Any(x => !Equals(x.Parent, SelectedParentItem)))
                    {
                        var differentParentChildren = selectedChildren.Where(x => !Equals(x.Parent, SelectedParentItem));
                        var childsOfCurrentSelectedParent = selectedChildren.Where(x => Equals(x.Parent, SelectedParentItem));
                        var deselectedParents = addedParents.Where(x => !Equals(x, SelectedParentItem));
                        foreach (var child in differentParentChildren)
                        {
                            listBox.SelectedItems.Remove(child);
                        }

                        foreach (var parent in deselectedParents)
                        {
                            listBox.SelectedItems.Remove(parent);
                            parent.IsFocused = false;
                        }

                        if (Equals(SelectedParentItem, addedParents.FirstOrDefault()))
                        {
                            listBox.SelectedItems.Remove(SelectedParentItem);
                            ((TraceResultWrapper)SelectedParentItem).IsFocused = false;
                        }

                        foreach (var child in childsOfCurrentSelectedParent)
                        {
                            SelectedItems.Add(child);
                        }
                    }
                    else
                    {
                        foreach (var item in selectedChildren)
                        {
                            if (!SelectedItems.Contains(item))
                            {
                                SelectedItems.Add(item);
                                if (!listBox.SelectedItems.Contains(item))
                                {
                                    listBox.SelectedItems.Add(item);
                                }
                            }
                        }
                    }
                }

                _selectionChangedInProgress = false;
                SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Only Shift+Up or Shift+Down reaches the parent check; the Shift state is read from the
        /// keyboard at the time of the key press.
        /// </summary>
        private void AssociatedObjectOnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    HandleParentItemSelection(sender, e);
                }
            }
        }

        /// <summary>
        /// Any mouse button counts while either Ctrl key is down.
        /// </summary>
        private void AssociatedObjectPreviewOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                HandleParentItemSelection(sender, e);
            }
        }

        /// <summary>
        /// Looks at the DataContext of the element under the input and acts only on parent rows.
        /// Marking the preview event handled stops the ListBox from changing its selection for that
        /// gesture. A parent other than the focused one is blocked outright, and the focused parent
        /// is blocked when no children are tracked. Otherwise it is blocked and unfocused when all
        /// tracked children belong to it.
        /// </summary>
        private void HandleParentItemSelection(object sender, InputEventArgs e)
        {
            var listbox = sender as ListBox;
            var dataContext = (e.OriginalSource as FrameworkElement)?.DataContext;
            if (listbox != null && dataContext is TraceResultWrapper parent)
            {
                //First case: Click on other parent than current selected one
                if (!Equals(SelectedParentItem, parent))
                {
                    e.Handled = true;
                    return;
                }

                //Second case: Ctrl + click on selected parent(nothing in listbox selected)
                if (Equals(SelectedParentItem, parent) && SelectedItems.Count == 0)
                {
                    e.Handled = true;
                    return;
                }

                //Third case: Ctrl + click on selected parent(with selected items of this list)
                if (SelectedItems.ToList().Cast<TraceResultContentItemWrapper>().All(x => Equals(x.Parent, parent)))
                {
                    e.Handled = true;
                    ((TraceResultWrapper)SelectedParentItem).IsFocused = false;
                }
            }
        }

        /// <summary>
        /// Appends to the given lists without clearing them; the child type is tested before the
        /// parent type.
        /// </summary>
        private static void SplitParentAndChildItems(IList items, List<TraceResultContentItemWrapper> children, List<TraceResultWrapper> parents)
        {
            foreach (var newItem in items)
            {
                if (newItem is TraceResultContentItemWrapper wrapper)
                {
                    children.Add(wrapper);
                }
                else if (newItem is TraceResultWrapper parent)
                {
                    parents.Add(parent);
                }
            }
        }

        private static void SelectedItemsChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // The handler is bound to the behaviour instance, so the -= on the old collection
            // removes the handler added earlier.
            if (!(sender is TraceResultsMultiSelectListBoxBehaviour behaviour))
            {
                return;
            }
            // This runs for the constructor's collection as well, so the ListBox follows whichever
            // collection the property currently holds.
            NotifyCollectionChangedEventHandler handler = behaviour.OnBoundSelectedItemsChanged;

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
        /// Passes the behaviour rather than the collection as sender, because the static handler
        /// needs the behaviour to reach its ListBox.
        /// </summary>
        private void OnBoundSelectedItemsChanged(object s, NotifyCollectionChangedEventArgs e)
        {
            OnSelectedItemsChanged(this, e);
        }

        /// <summary>
        /// Copies adds and removes onto the ListBox selection, skipping items already present or
        /// absent, so no duplicates appear. A Reset from Clear carries no OldItems and leaves the
        /// ListBox as it is. AssociatedObject is used without a null check, so the behaviour must
        /// be attached.
        /// </summary>
        private static void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender is TraceResultsMultiSelectListBoxBehaviour obj)
            {
                var collection = obj.AssociatedObject.SelectedItems;

                // Remove any items removed from the ObservableCollection
                if (e.OldItems != null)
                {
                    foreach (var item in e.OldItems)
                    {
                        if (collection.Contains(item))
                        {
                            collection.Remove(item);
                        }
                    }
                }

                // Add any items added to the ObservableCollection
                if (e.NewItems != null)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (!collection.Contains(item))
                        {
                            collection.Add(item);
                        }
                    }
                }
            }
        }

        private static void SelectedParentItemChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is TraceResultsMultiSelectListBoxBehaviour behaviour)
            {
                var listbox = behaviour.AssociatedObject;

                //Update child selection if parent changes (but not triggered by clicking in the node list)
                if (!behaviour._selectionChangedInProgress && !Equals(e.OldValue, e.NewValue))
                {
                    // The ListBox ends up with the new parent as its only selected row, and the
                    // old parent loses its focus flag.
                    listbox.SelectedItems.Clear();
                    listbox.SelectedItems.Add(e.NewValue);

                    if (e.OldValue is TraceResultWrapper oldParent)
                    {
                        oldParent.IsFocused = false;
                    }
                }
            }
        }
    }
}
