/*
 * Makes a ListView follow its items: each change of an observable ItemsSource selects the last
 * item and scrolls it into view. The collection currently subscribed is kept in
 * _registeresCollection, and a TypeDescriptor value-changed hook on ItemsSource moves the
 * subscription when the source is replaced. That hook is removed on Unloaded and restored on
 * Loaded, which also catches up with the source set by then.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Zallevia.Tool.Drives.UIBase.Behaviors
{
    public class ScrollToEndForListView : Behavior<ListView>
    {
        /// <summary>
        /// The collection that OnCollectionChanged is currently subscribed to, kept so it can be
        /// unsubscribed when ItemsSource changes.
        /// </summary>
        private object _registeresCollection;

        protected override void OnAttached()
        {
            base.OnAttached ();

            //register collection item added
            if (AssociatedObject.ItemsSource is INotifyCollectionChanged)
            {
                ((INotifyCollectionChanged)AssociatedObject.ItemsSource).CollectionChanged += OnCollectionChanged;
                _registeresCollection = AssociatedObject.ItemsSource as INotifyCollectionChanged;
            }

            //register itemssource changed
            TypeDescriptor.GetProperties (AssociatedObject)["ItemsSource"].AddValueChanged (AssociatedObject, ListView_ItemsSourceChanged);

            AssociatedObject.Loaded += ListView_Loaded;
            AssociatedObject.Unloaded += ListView_Unloaded;
        }

        private void ListView_Loaded (object sender, RoutedEventArgs e)
        {
            // Removing before adding leaves one registration when Loaded follows OnAttached with
            // no Unloaded in between.
            var descriptor = TypeDescriptor.GetProperties (AssociatedObject)["ItemsSource"];
            descriptor.RemoveValueChanged (AssociatedObject, ListView_ItemsSourceChanged);
            descriptor.AddValueChanged (AssociatedObject, ListView_ItemsSourceChanged);
            // Catches a source change made while unloaded. Unsubscribing _registeresCollection
            // first keeps an unchanged source from being subscribed twice.
            ListView_ItemsSourceChanged (AssociatedObject, EventArgs.Empty);
        }

        private void ListView_Unloaded (object sender, RoutedEventArgs e)
        {
            TypeDescriptor.GetProperties (AssociatedObject)["ItemsSource"].RemoveValueChanged (AssociatedObject, ListView_ItemsSourceChanged);
        }

        private void ListView_ItemsSourceChanged (object sender, System.EventArgs e)
        {
            //remove collectionchanged from old collection
            if (_registeresCollection is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnCollectionChanged;

            //add for new collection
            if (AssociatedObject.ItemsSource is INotifyCollectionChanged)
            {
                ((INotifyCollectionChanged)AssociatedObject.ItemsSource).CollectionChanged += OnCollectionChanged;
                _registeresCollection = AssociatedObject.ItemsSource as INotifyCollectionChanged;
            }
        }

        private void OnCollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change, including removals and Reset, moves the selection to the last item. An
            // empty source sets it to null and nothing is scrolled. The work is deferred so layout
            // includes the new items.
            var associatedObject = AssociatedObject;

            associatedObject?.Dispatcher.BeginInvoke
            (
                new Action (() =>
                {
                    associatedObject.UpdateLayout();

                    associatedObject.SelectedItem = associatedObject.ItemsSource?.Cast<object>().LastOrDefault();

                    if (associatedObject.SelectedItem != null)
                        associatedObject.ScrollIntoView (associatedObject.SelectedItem);
                })
            );
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            if (AssociatedObject.ItemsSource is INotifyCollectionChanged)
                ((INotifyCollectionChanged)AssociatedObject.ItemsSource).CollectionChanged -= OnCollectionChanged;

            TypeDescriptor.GetProperties(AssociatedObject)["ItemsSource"].RemoveValueChanged(AssociatedObject, ListView_ItemsSourceChanged);

            AssociatedObject.Loaded -= ListView_Loaded;
            AssociatedObject.Unloaded -= ListView_Unloaded;
        }
    }
}
