/*
 * Keeps a bound IList and the ListBox's own SelectedItems in step in both directions whenever the
 * ListBox's SelectionMode is not Single. Changes from the bound side reach the ListBox in two
 * ways: assigning a new list to the property, or raising CollectionChanged on an observable list.
 * The ListBox's SelectionChanged event rewrites the bound list from the control's selection. Three
 * flags, one per direction of update, let each handler ignore the events raised by another
 * handler's own writes, so the two sides do not feed back into each other. A SelectionMode change
 * reruns the setup, which copies the bound list into the control and decides whether the ListBox
 * handler is wired.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Commissioning.Common.UI.WPF.Behaviors {
    public class SelectedItemsBindingListBoxBehaviour : Behavior<ListBox> {
        /// <summary>
        /// When false, selections made in the ListBox are not copied back to the bound list, while
        /// updates from the bound list still reach the control; it defaults to true.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register(nameof(IsActive),
                                        typeof(bool),
                                        typeof(SelectedItemsBindingListBoxBehaviour),
                                        new PropertyMetadata(true));

        /// <summary>
        /// The bound list; on each new value, SelectedItemsChanged moves the CollectionChanged
        /// subscription from the old list to the new one.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register(nameof(SelectedItems), typeof(IList),
                                        typeof(SelectedItemsBindingListBoxBehaviour),
                                        new UIPropertyMetadata(null,
                                                               SelectedItemsChanged));

        /// <summary>
        /// Set while SelectedItemsChanged copies a newly assigned list into the ListBox; the next
        /// two flags mark SourceCollectionChanged and ListBoxSelectionChanged in the same way.
        /// </summary>
        private bool _isUpdating1 = false;
        private bool _isUpdating2 = false;
        private bool _isUpdating3 = false;
        /// <summary>
        /// Kept so OnDetaching can remove the very same delegate from the SelectionMode descriptor.
        /// </summary>
        private EventHandler _selectionModeChangedHandler;

        public bool IsActive {
            get { return (bool)GetValue(IsActiveProperty); }

            set { SetValue(IsActiveProperty, value); }
        }

        public IList SelectedItems {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();
            this._selectionModeChangedHandler = (s, e) => {
                                                    this.SelectionModeSetup();
                                                };
            DependencyPropertyDescriptor.FromProperty(ListBox.SelectionModeProperty,
                                                      typeof(ListBox))
                                        .AddValueChanged(this.AssociatedObject, this._selectionModeChangedHandler);
            // A list assigned before attaching was skipped by SelectedItemsChanged, which returns
            // while AssociatedObject is null, so it is hooked here; removing first prevents a
            // double subscription.
            if (this.SelectedItems is INotifyCollectionChanged collection) {
                collection.CollectionChanged -= this.SourceCollectionChanged;
                collection.CollectionChanged += this.SourceCollectionChanged;
            }
            this.SelectionModeSetup();
        }

        private void SelectionModeSetup() {
            // Unhooking first keeps the Clear and Add calls below from writing back into the bound
            // list, and stops the handler being added twice; in Single mode it stays unhooked.
            this.AssociatedObject.SelectionChanged -= this.ListBoxSelectionChanged;

            if (this.AssociatedObject.SelectionMode != SelectionMode.Single) {
                this.AssociatedObject.SelectedItems.Clear();

                if (this.SelectedItems != null) {
                    foreach (var item in this.SelectedItems) {
                        this.AssociatedObject.SelectedItems.Add(item);
                    }
                }

                this.AssociatedObject.SelectionChanged += this.ListBoxSelectionChanged;
            }
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            // Removes the SelectionChanged, SelectionMode and current list subscriptions made
            // while attached.
            this.AssociatedObject.SelectionChanged -= this.ListBoxSelectionChanged;
            if (this._selectionModeChangedHandler != null) {
                DependencyPropertyDescriptor.FromProperty(ListBox.SelectionModeProperty,
                                                          typeof(ListBox))
                                            .RemoveValueChanged(this.AssociatedObject, this._selectionModeChangedHandler);
                this._selectionModeChangedHandler = null;
            }
            if (this.SelectedItems is INotifyCollectionChanged collection) {
                collection.CollectionChanged -= this.SourceCollectionChanged;
            }
        }

        private static void SelectedItemsChanged(DependencyObject o, DependencyPropertyChangedEventArgs e) {
            if (!(o is SelectedItemsBindingListBoxBehaviour behavior) || behavior.AssociatedObject == null) {
                return;
            }

            if (behavior._isUpdating1 || behavior._isUpdating2 || behavior._isUpdating3) {
                return;
            }

            if (e.OldValue is INotifyCollectionChanged oldCollectionType) {
                oldCollectionType.CollectionChanged -= behavior.SourceCollectionChanged;
            }

            var collectionType = e.NewValue as INotifyCollectionChanged;

            // Stops ListBoxSelectionChanged from copying the control's interim selection back into
            // the new list during the Clear and Add calls.
            behavior._isUpdating1 = true;
            if (behavior.AssociatedObject.SelectionMode != SelectionMode.Single) {
                behavior.AssociatedObject.SelectedItems.Clear();
                var itemsEnumerable = e.NewValue as IEnumerable;
                // The new list is copied before iterating, so items are added from a snapshot.
                var items = itemsEnumerable?.Cast<object>().ToList();

                if (items != null) {
                    foreach (var item in items) {
                        behavior.AssociatedObject.SelectedItems.Add(item);
                    }
                }
            }

            if (collectionType != null) {
                collectionType.CollectionChanged += behavior.SourceCollectionChanged;
            }

            behavior._isUpdating1 = false;
        }

        private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if (this._isUpdating1 || this._isUpdating2 || this._isUpdating3) {
                return;
            }

            try {
                this._isUpdating2 = true;

                if (this.AssociatedObject.SelectionMode != SelectionMode.Single) {
                    // Removals run before additions, so a Replace of A by B leaves B selected and
                    // A not.
                    if (e.OldItems != null) {
                        foreach (var item in e.OldItems) {
                            this.AssociatedObject.SelectedItems.Remove(item);
                        }
                    }

                    if (e.NewItems != null) {
                        foreach (var item in e.NewItems) {
                            this.AssociatedObject.SelectedItems.Add(item);
                        }
                    }
                }

                // A Reset carries no item lists, so the selection is rebuilt from the whole bound
                // list.
                if (e.Action == NotifyCollectionChangedAction.Reset &&
                    this.AssociatedObject.SelectionMode != SelectionMode.Single &&
                    this.AssociatedObject.SelectionMode != SelectionMode.Single) {
                    this.AssociatedObject.SelectedItems.Clear();

                    foreach (var item in this.SelectedItems) {
                        this.AssociatedObject.SelectedItems.Add(item);
                    }
                }
            } finally {
                this._isUpdating2 = false;
            }
        }

        private void ListBoxSelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (this._isUpdating1 || this._isUpdating2 || this._isUpdating3 || !this.IsActive) {
                return;
            }

            if (this.SelectedItems == null) {
                return;
            }

            try {
                this._isUpdating3 = true;
                // The bound list is rebuilt rather than patched: with the control showing A and B,
                // it is cleared and then receives A and then B, and any CollectionChanged these
                // raise is ignored by SourceCollectionChanged because _isUpdating3 is set.
                this.SelectedItems.Clear();

                if (this.AssociatedObject.SelectionMode != SelectionMode.Single) {
                    foreach (var item in this.AssociatedObject.SelectedItems) {
                        this.SelectedItems.Add(item);
                    }
                }
            } finally {
                this._isUpdating3 = false;
            }
        }
    }
}
