/*
 * Shows a flat list in which source items are grouped under generated header rows that can be
 * expanded and collapsed, and the list can also be filtered and sorted. Setting ItemsSource copies
 * the items and builds one header view model per header key. It then rebuilds
 * InternalListCollectionView over the items, any extra markers and the header rows. Collapsing is
 * done by the view's filter, which hides content rows, while sorting puts each header row before
 * its content. Derived classes hook in through virtual methods for extra markers, filter
 * conditions, header creation and view registration. Rebuilds requested by the expand and collapse
 * commands and by ShowHeaders are queued onto the dispatcher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl
{
    [ExcludeFromCodeCoverage]
    public class ListGroupingBaseControl : BaseControl
    {
        /// <summary>
        /// A search refresh waits MaximumRefreshDelayCounter steps of
        /// RefreshDelayStepMillisecondsTimeout, so 8 × 100 ms gives about 800 ms after the last
        /// call.
        /// </summary>
        private const int RefreshDelayStepMillisecondsTimeout = 100;
        private const int MaximumRefreshDelayCounter = 8;

        /// <summary>
        /// Remaining wait steps; each RefreshViewWithDelay call resets it to the maximum, and the
        /// delay thread counts it down.
        /// </summary>
        private int _currentRefreshDelayCounter;

        /// <summary>
        /// The running delay thread, or null when none runs; a new thread starts only while this is
        /// null.
        /// </summary>
        private Thread _refreshDelayThread;

        /// <summary>
        /// Copy of ItemsSource made by BuildObserver, kept so the PropertyChanged handlers on its
        /// items can be removed again later.
        /// </summary>
        private ObservableCollection<object> _parametersObserver;

        public ListGroupingBaseControl()
        {
            // The commands are created here so they exist before bindings read them; both ignore
            // their parameter.
            this.ExpandAllCommand = new RelayCommand(this.ExpandAllCommandExecute);
            this.CollapseAllCommand = new RelayCommand(this.CollapseAllCommandExecute);
        }

        /// <summary>
        /// Changing ShowHeaders rebuilds the view through the queued PropertyChangedCallback.
        /// </summary>
        public static readonly DependencyProperty ShowHeadersProperty =
            DependencyProperty.Register(
                "ShowHeaders",
                typeof(bool),
                typeof(ListGroupingBaseControl),
                new PropertyMetadata(false, PropertyChangedCallback));

        /// <summary>
        /// A change re-creates the headers and the item copy and rebuilds the view.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource",
            typeof(IEnumerable),
            typeof(ListGroupingBaseControl),
            new PropertyMetadata(null, ItemsSourcePropertyChangedCallback));

        /// <summary>
        /// Has no change callback: the control assigns this on every rebuild and sets it to null
        /// while rebuilding.
        /// </summary>
        public static readonly DependencyProperty InternalListCollectionViewProperty = DependencyProperty.Register(
            "InternalListCollectionView",
            typeof(ListCollectionView),
            typeof(ListGroupingBaseControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Sets the direction of the Header sort only, and has no callback, so a change applies at
        /// the next rebuild.
        /// </summary>
        public static readonly DependencyProperty GroupListSortDirectionProperty =
            DependencyProperty.Register(
                "GroupListSortDirection",
                typeof(ListSortDirection),
                typeof(ListGroupingBaseControl),
                new PropertyMetadata(ListSortDirection.Ascending));

        public static readonly DependencyProperty HeadersProperty = DependencyProperty.Register(
            "Headers",
            typeof(IEnumerable<IsHeaderMarker>),
            typeof(ListGroupingBaseControl),
            new PropertyMetadata(null, HeadersPropertyChangedCallback));

        /// <summary>
        /// Read only in UpdateHeaders, and only for header keys that were not in the previous
        /// Headers.
        /// </summary>
        public static readonly DependencyProperty HeadersExpandedOnCreateProperty = DependencyProperty.Register(
            "HeadersExpandedOnCreate",
            typeof(bool),
            typeof(ListGroupingBaseControl),
            new PropertyMetadata(true));

        /// <summary>
        /// Each change restarts the delayed refresh, so fast typing gives one refresh once typing
        /// pauses.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(
            "SearchText",
            typeof(string),
            typeof(ListGroupingBaseControl),
            new PropertyMetadata(null, SearchTextPropertyChangedCallback));

        public event EventHandler AllExpanded;

        public event EventHandler AllCollapsed;

        /// <summary>
        /// Second sort key, added after the Header key: sorting IsHeader in descending order puts a
        /// row whose IsHeader is true before the rows with false that have the same Header value.
        /// </summary>
        private readonly SortDescription _sortDescriptionHeader =
            new SortDescription("IsHeader", ListSortDirection.Descending);

        /// <summary>
        /// Gets or sets weather this list should create headers by markers in the context
        /// </summary>
        public bool CreateHeaders { get; set; } = true;

        /// <summary>
        /// Styles and text the group views of a derived list take from its resources (set by the trace record list of 326).
        /// </summary>
        public Style PropertyGroupMultiValueDisplayStyle { get; set; }

        public Style PropertyGroupHeaderContentStyle { get; set; }

        public Style PropertyGroupHeaderExpandButtonStyle { get; set; }

        public string GroupViewDataReadOnlyString { get; set; }

        /// <summary>
        /// Gets or sets the list with the source items
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)this.GetValue(ItemsSourceProperty);
            set => this.SetValue(ItemsSourceProperty, value);
        }


        /// <summary>
        /// Gets or sets weather headers could be displayed or not
        /// </summary>
        public bool ShowHeaders
        {
            get => (bool)this.GetValue(ShowHeadersProperty);
            set => this.SetValue(ShowHeadersProperty, value);
        }

        /// <summary>
        /// Gets or sets the internal list collection view that is used for the list representation
        /// </summary>
        public ListCollectionView InternalListCollectionView
        {
            get => (ListCollectionView)this.GetValue(InternalListCollectionViewProperty);
            set => this.SetValue(InternalListCollectionViewProperty, value);
        }

        /// <summary>
        /// Gets or sets the sorting of the list
        /// </summary>
        public ListSortDirection GroupListSortDirection
        {
            get => (ListSortDirection)this.GetValue(GroupListSortDirectionProperty);
            set => this.SetValue(GroupListSortDirectionProperty, value);
        }

        /// <summary>
        /// Gets or sets weather the headers should be expanded on creation or not
        /// </summary>
        public bool HeadersExpandedOnCreate
        {
            get => (bool)this.GetValue(HeadersExpandedOnCreateProperty);
            set => this.SetValue(HeadersExpandedOnCreateProperty, value);
        }

        /// <summary>
        /// Gets or sets the list of head markers that indicates wheater a header needs to be created
        /// for the associated items or not
        /// </summary>
        public IEnumerable<IsHeaderMarker> Headers
        {
            get => (IEnumerable<IsHeaderMarker>)this.GetValue(HeadersProperty);
            set => this.SetValue(HeadersProperty, value);
        }

        /// <summary>
        /// Gets or sets the search text that is used to filter the items list
        /// </summary>
        public string SearchText
        {
            get => (string)this.GetValue(SearchTextProperty);
            set => this.SetValue(SearchTextProperty, value);
        }

        /// <summary>
        /// Gets the command for collapsion
        /// </summary>
        public RelayCommand CollapseAllCommand { get; }

        /// <summary>
        /// Gets the command for expasion
        /// </summary>
        public RelayCommand ExpandAllCommand { get; }

        /// <summary>
        /// Name of the property used for the group order in BaseSortingApply.
        /// </summary>
        private static string HeaderName => "Header";

        /// <summary>
        /// Queues the rebuild: Task.Run leaves the current call, and InvokeAsync brings the rebuild
        /// back to the control's UI thread, so it runs after the property change has finished. A
        /// null Dispatcher skips it.
        /// </summary>
        private static void PropertyChangedCallback(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            Task.Run(() =>
                dependencyObject.Dispatcher?.InvokeAsync(() =>
                    ((ListGroupingBaseControl)dependencyObject).BuildNewInternalListCollectionView()));
        }

        /// <summary>
        /// Expands all headers
        /// </summary>
        /// <returns>Returns if it was possible to expand the headers</returns>
        public bool ExpandAll()
        {
            // Headers is read now, so the queued work uses this list even if Headers is replaced
            // before it runs.
            var headers = this.Headers;
            // Returns false when headers are hidden or absent; true only means the work was
            // queued, not that it finished.
            if (!this.ShowHeaders || headers == null)
            {
                return false;
            }

            Task.Run(() =>
                this.Dispatcher?.InvokeAsync(() =>
                {
                    // The view is detached and cleared before the flags change, and one full
                    // rebuild follows instead of a refresh for each header.
                    this.DeregisterInternalListCollectionView(this.InternalListCollectionView);
                    this.InternalListCollectionView = null;

                    headers.ToList().ForEach(
                        x =>
                        {
                            x.SetIsExpandedWithoutUpdate(true);
                        });

                    this.BuildNewInternalListCollectionView();
                    // Raised on the UI thread after the rebuild.
                    this.AllExpanded?.Invoke(this, EventArgs.Empty);
                }));

            return true;
        }

        /// <summary>
        /// Collapses all headers
        /// </summary>
        /// <returns>Returns if it was possible to collapse the headers</returns>
        public bool CollapseAll()
        {
            // Works like ExpandAll, but sets the flags to false and raises AllCollapsed after the
            // rebuild.
            var headers = this.Headers;
            if (!this.ShowHeaders || headers == null)
            {
                return false;
            }

            Task.Run(() =>
                this.Dispatcher?.InvokeAsync(() =>
                {
                    this.DeregisterInternalListCollectionView(this.InternalListCollectionView);
                    this.InternalListCollectionView = null;

                    headers.ToList().ForEach(
                        x =>
                        {
                            x.SetIsExpandedWithoutUpdate(false);
                        });

                    this.BuildNewInternalListCollectionView();
                    this.AllCollapsed?.Invoke(this, EventArgs.Empty);
                }));

            return true;
        }

        private void CollapseAllCommandExecute(object o)
        {
            this.CollapseAll();
        }

        private void ExpandAllCommandExecute(object o)
        {
            this.ExpandAll();
        }

        /// <summary>
        /// Moves two kinds of subscription from the old Headers value to the new one:
        /// CollectionChanged of the list, if it is observable, and ExpandedChanged of each header
        /// present at this moment.
        /// </summary>
        private static void HeadersPropertyChangedCallback(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (!(dependencyObject is ListGroupingBaseControl listGroupingBaseControl))
            {
                return;
            }

            if (dependencyPropertyChangedEventArgs.OldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= listGroupingBaseControl.HeaderCollectionChangedOnCollectionChanged;
            }

            if (dependencyPropertyChangedEventArgs.OldValue is IEnumerable<IsHeaderMarker> oldList)
            {
                foreach (var item in oldList)
                {
                    item.ExpandedChanged -= listGroupingBaseControl.OnHeaderExpandedChanged;
                }
            }

            if (dependencyPropertyChangedEventArgs.NewValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += listGroupingBaseControl.HeaderCollectionChangedOnCollectionChanged;
            }

            if (dependencyPropertyChangedEventArgs.NewValue is IEnumerable<IsHeaderMarker> newList)
            {
                foreach (var item in newList)
                {
                    item.ExpandedChanged += listGroupingBaseControl.OnHeaderExpandedChanged;
                }
            }

            // With CreateHeaders true, the control sets Headers itself inside UpdateHeaders during
            // a rebuild, so rebuilding here would re-enter it. Only externally supplied headers
            // trigger a rebuild.
            if (!listGroupingBaseControl.CreateHeaders)
            {
                listGroupingBaseControl.BuildObserver();
                listGroupingBaseControl.BuildNewInternalListCollectionView();
            }
        }

        /// <summary>
        /// A single header toggling only re-runs the filter, which hides or shows rows; no rebuild
        /// takes place.
        /// </summary>
        private void OnHeaderExpandedChanged(object sender, EventArgs eventArgs)
        {
            this.RefreshView();
        }

        /// <summary>
        /// Handles changes of both the Headers list and an observable ItemsSource. Old items lose
        /// their ExpandedChanged handler, the item copy and view are rebuilt, and then new items
        /// get the handler. Items that are not header markers are skipped, and on a reset OldItems
        /// is null, so no handler is removed.
        /// </summary>
        private void HeaderCollectionChangedOnCollectionChanged(
            object o,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs?.OldItems != null)
            {
                foreach (var item in notifyCollectionChangedEventArgs.OldItems)
                {
                    if (item is IsHeaderMarker header)
                    {
                        header.ExpandedChanged -= this.OnHeaderExpandedChanged;
                    }
                }
            }

            this.BuildObserver();
            this.BuildNewInternalListCollectionView();

            if (notifyCollectionChangedEventArgs?.NewItems != null)
            {
                foreach (var item in notifyCollectionChangedEventArgs.NewItems)
                {
                    if (item is IsHeaderMarker header)
                    {
                        header.ExpandedChanged += this.OnHeaderExpandedChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Invokes the refresh view with a certain delay
        /// </summary>
        protected void RefreshViewWithDelay()
        {
            // This method will set the delay every time it is called to MaximumRefreshDelayCounter
            this._currentRefreshDelayCounter = MaximumRefreshDelayCounter;

            // Only the first call starts a thread; later calls while it runs just reset the
            // counter. Example: calls at 0 ms and 300 ms give one refresh about 1100 ms after the
            // first call.
            if (this._refreshDelayThread == null)
            {
                this._refreshDelayThread = new Thread(() =>
                {
                    while (this._currentRefreshDelayCounter > 0)
                    {
                        this._currentRefreshDelayCounter--;
                        Thread.Sleep(RefreshDelayStepMillisecondsTimeout);
                    }

                    // The refresh is posted to the UI thread, which owns the view.
                    this.Dispatcher?.InvokeAsync(this.RefreshViewAndResetFlags);

                    this._refreshDelayThread = null;
                });
                this._refreshDelayThread.Start();
            }
        }

        /// <summary>
        /// Search text changes only refresh the existing view after the delay; they never rebuild
        /// it.
        /// </summary>
        private static void SearchTextPropertyChangedCallback(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((ListGroupingBaseControl)dependencyObject).RefreshViewWithDelay();
        }

        /// <summary>
        /// Called by the delayed refresh; derived classes can override it to do more than the base
        /// refresh.
        /// </summary>
        protected virtual void RefreshViewAndResetFlags()
        {
            this.RefreshView();
        }

        /// <summary>
        /// Refreshes the visual in the control
        /// </summary>
        public void RefreshView()
        {
            // Refresh re-runs FilterHandler and the sorting over the existing entries; new source
            // items are not in the view until a rebuild.
            this.InternalListCollectionView?.Refresh();
        }

        /// <summary>
        /// Requires InternalListCollectionView to be set, so it is called right after the view is
        /// created.
        /// </summary>
        protected void BaseSortingApply()
        {
            if (this.ShowHeaders)
            {
                // The Header sort is added only while headers show; otherwise rows are ordered by
                // IsHeader alone.
                this.InternalListCollectionView.SortDescriptions.Add(new SortDescription(
                    HeaderName,
                    this.GroupListSortDirection));
            }

            this.InternalListCollectionView.SortDescriptions.Add(this._sortDescriptionHeader);
        }

        /// <summary>
        /// Filter of the view. A header row stays visible while any of its content items passes
        /// CheckFilterConditions, even when it is collapsed. A content row must first pass
        /// CheckHeaderFilterConditions and then CheckFilterConditions.
        /// </summary>
        private bool FilterHandler(object item)
        {
            if (item is IsHeaderMarker header)
            {
                return header.ContentList.Any(this.CheckFilterConditions);
            }

            if (!this.CheckHeaderFilterConditions(item))
            {
                return false;
            }

            return this.CheckFilterConditions(item);
        }

        /// <summary>
        /// A content item whose IsExpanded is false is hidden; every other item passes.
        /// </summary>
        protected virtual bool CheckHeaderFilterConditions(object item)
        {
            if (item is IsHeaderContentMarker headerContent)
            {
                if (headerContent.IsExpanded == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if the given item will be filtered or not
        /// The item will be filtered in the visual if the result of this call results "false"
        /// </summary>
        /// <param name="item">The item to be checked</param>
        /// <returns>Returns "true when filter conditions are equal, otherwise "false"</returns>
        public virtual bool CheckFilterConditions(object item)
        {
            // The base accepts every item; overrides narrow the list.
            return true;
        }

        protected void SelectFirstInVisual()
        {
            ListCollectionView collectionView = this.InternalListCollectionView;
            if (collectionView == null)
            {
                return;
            }

            // Takes the first entry in the view's sorted and filtered order that is not a header
            // row and makes it current; if none is found, null is passed to MoveCurrentTo.
            object toBeSelected = null;
            for (var i = 0; toBeSelected == null && collectionView.Count > i; i++)
            {
                var item = collectionView.GetItemAt(i);
                if (!(item is ListGroupingControlHeaderRowViewModel))
                {
                    toBeSelected = item;
                }
            }

            collectionView.MoveCurrentTo(toBeSelected);
        }

        /// <summary>
        /// Called with each new view once it is built. Its counterpart Deregister runs before a
        /// view is dropped, and receives null when there is no view.
        /// </summary>
        protected virtual void RegisterInternalListCollectionView(
            ListCollectionView internalListCollectionView)
        {
        }

        protected virtual void DeregisterInternalListCollectionView(
            ListCollectionView internalListCollectionView)
        {
        }

        /// <summary>
        /// Besides the view rebuild, an observable source is wired to
        /// HeaderCollectionChangedOnCollectionChanged, so adding or removing source items rebuilds
        /// everything.
        /// </summary>
        private static void ItemsSourcePropertyChangedCallback(
            DependencyObject o,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (!(o is ListGroupingBaseControl control))
            {
                return;
            }

            if (dependencyPropertyChangedEventArgs.OldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= control.HeaderCollectionChangedOnCollectionChanged;
            }

            if (dependencyPropertyChangedEventArgs.NewValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += control.HeaderCollectionChangedOnCollectionChanged;
            }

            ICollectionView collectionView = control.InternalListCollectionView;
            if (collectionView != null)
            {
                try
                {
                    // The old view's filter is cleared before the view is replaced, and any
                    // exception from this is ignored.
                    collectionView.Filter = null;
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }

            // The items are copied once, so UpdateHeaders works on a snapshot; a null value stays
            // null and leads to Headers being cleared.
            var newValueDuplicated = (dependencyPropertyChangedEventArgs.NewValue as IEnumerable)?.Cast<object>()
                .ToList();
            control.UpdateHeaders(newValueDuplicated);

            control.BuildObserver();
            control.BuildNewInternalListCollectionView();
        }

        private void UpdateHeaders(IEnumerable<object> newItems)
        {
            // The previous headers are deregistered from a DataContext that implements
            // IRegisterHeaders, while Headers still holds them for the expansion lookup below.
            var oldHeaders = this.Headers?.ToList();

            // remove / deregister old headers
            if (this.DataContext is IRegisterHeaders dataContext && oldHeaders != null)
            {
                foreach (var item in oldHeaders)
                {
                    dataContext.DeregisterHeader(item);
                }
            }

            // Headers becomes null when the control does not create headers or there are no items.
            if (!this.CreateHeaders || newItems == null)
            {
                this.Headers = null;
                return;
            }

            // Only items that carry a header key become content, and one header view model is made
            // per distinct key, null included. Example: A and B with key H1, C with H2 and D with
            // null give three headers: H1 over A and B, H2 over C, and a null-key header over D.
            var list = newItems.Where(x => x is IsHeaderContentMarker).Cast<IsHeaderContentMarker>().ToList();
            var newHeaders = new List<IsHeaderMarker>();
            foreach (var item in list)
            {
                var header = item?.Header;
                // A key already handled is skipped, so later items of a group create no second
                // header; keys are compared with Equals.
                if (newHeaders.Any(x => Equals(x?.Header, header)))
                {
                    //duplicate
                    continue;
                }

                var relatedList = new List<IsHeaderContentMarker>(list.Where(x => Equals(x?.Header, header)));
                var listGroupingControlHeaderData =
                    this.CreateListGroupingControlHeaderData(header, relatedList);

                // Expansion survives rebuilds because the key is matched against the previous
                // Headers. A new key starts expanded when it is null, when headers are hidden, or
                // when HeadersExpandedOnCreate is set.
                var oldHeaderWithSameKey = this.Headers?.FirstOrDefault(x => Equals(((IsHeaderContentMarker)x).Header, header));
                if (oldHeaderWithSameKey != null)
                {
                    listGroupingControlHeaderData.IsExpanded = ((IsHeaderContentMarker)oldHeaderWithSameKey).IsExpanded;
                }
                else
                {
                    listGroupingControlHeaderData.IsExpanded =
                        header == null || this.ShowHeaders == false || this.HeadersExpandedOnCreate;
                }

                newHeaders.Add(listGroupingControlHeaderData);
            }

            // add / register new headers
            if (this.DataContext is IRegisterHeaders registerHeaders)
            {
                foreach (var item in newHeaders)
                {
                    registerHeaders.RegisterHeader(item);
                }
            }

            // Assigning Headers moves the event subscriptions through
            // HeadersPropertyChangedCallback.
            this.Headers = newHeaders;
        }

        /// <summary>
        /// Creates a header for an item as the viewmodel
        /// </summary>
        /// <param name="header">the value object were the header is created</param>
        /// <param name="list">the list of items that belongs to this header</param>
        protected virtual ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(
            IListGroupingControlHeader header,
            IEnumerable<IsHeaderContentMarker> list)
        {
            // Override this to return a derived header row view model; the default wraps the key
            // and its content items.
            return new ListGroupingControlHeaderRowViewModel(header, list);
        }

        /// <summary>
        /// Removes the handlers on the previous copy, copies ItemsSource into a new
        /// ObservableCollection, and subscribes to PropertyChanged of each item that raises it. The
        /// copy is taken at call time, so it must be rebuilt after the source changes, as the
        /// change handlers do.
        /// </summary>
        private void BuildObserver()
        {
            if (this._parametersObserver != null)
            {
                this._parametersObserver.CollectionChanged -= this.CollectionChanged;

                foreach (var item in this._parametersObserver)
                {
                    if (item is INotifyPropertyChanged propertyChanged)
                    {
                        propertyChanged.PropertyChanged -= this.ItemInListChanged;
                    }
                }
            }

            this._parametersObserver = null;

            if (this.ItemsSource == null)
            {
                return;
            }

            this._parametersObserver = new ObservableCollection<object>(this.ItemsSource.Cast<object>());

            this._parametersObserver.CollectionChanged += this.CollectionChanged;

            foreach (var item in this._parametersObserver)
            {
                if (item is INotifyPropertyChanged propertyChanged)
                {
                    propertyChanged.PropertyChanged += this.ItemInListChanged;
                }
            }
        }

        protected virtual void ItemInListChanged(object item, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        /// <summary>
        /// Raised by changes of the item copy; the base refreshes the view.
        /// </summary>
        protected virtual void CollectionChanged(object collection, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            this.RefreshView();
        }

        /// <summary>
        /// Rebuilds the view from scratch: the old one is deregistered and cleared, and a null or
        /// empty source clears the headers and leaves no view.
        /// </summary>
        protected virtual void BuildNewInternalListCollectionView()
        {
            this.DeregisterInternalListCollectionView(this.InternalListCollectionView);
            this.InternalListCollectionView = null;

            if (this.ItemsSource == null || !this.ItemsSource.Cast<object>().Any())
            {
                this.CleanupHeaders();
                return;
            }

            // The entries are the source items, then extra markers from CreateAdditionalMarkers,
            // then the header rows while ShowHeaders is on. Example: three items in two groups
            // give a view over five entries.
            var allItems = new List<object>(this.ItemsSource.Cast<object>());

            var additionalItems = this.CreateAdditionalMarkers(allItems);
            if (additionalItems != null)
            {
                allItems.AddRange(additionalItems);
            }

            if (this.ShowHeaders)
            {
                // When headers are created here, UpdateHeaders runs again over all items, including
                // the extra markers, so the headers match the current contents before they are added.
                if (this.CreateHeaders)
                {
                    this.UpdateHeaders(allItems);
                }

                if (this.Headers != null)
                {
                    allItems.AddRange(this.Headers);
                }
            }

            // The view wraps this new list, not ItemsSource, so later source changes reach it only
            // through a rebuild.
            this.InternalListCollectionView = new ListCollectionView(allItems) { Filter = this.FilterHandler };
            this.BaseSortingApply();

            this.RegisterInternalListCollectionView(this.InternalListCollectionView);
        }

        protected virtual void CleanupHeaders()
        {
            // Setting Headers to null detaches the handlers on the previous headers through the
            // property callback.
            this.Headers = null;
        }

        /// <summary>
        /// Creates an additional marker associated to the items
        /// </summary>
        /// <param name="items">the list of items</param>
        /// <returns>Additional markers</returns>
        protected virtual IEnumerable<object> CreateAdditionalMarkers(
            IReadOnlyCollection<object> items)
        {
            // The base adds nothing; the markers returned are added to the view before header
            // creation and so take part in it.
            return null;
        }

        /// <summary>
        /// Handles a double click on a item / visual
        /// </summary>
        /// <param name="item">Item that was clicked</param>
        /// <param name="e">the event args</param>
        protected virtual void HandleDoubleClick(object item, MouseButtonEventArgs e)
        {
            // Only a row whose content is a header marker toggles; with a null event argument the
            // lifted comparison is false and nothing happens.
            if ((item as ListViewItem)?.Content is IsHeaderMarker header && e?.ClickCount < 2)
            {
                header.IsExpanded = !header.IsExpanded;
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Clearing Headers detaches the header handlers through the property callback; the
            // source and item subscriptions are removed after it.
            this.Headers = null;

            if (this.ItemsSource is INotifyCollectionChanged itemsCollection)
            {
                itemsCollection.CollectionChanged -= this.HeaderCollectionChangedOnCollectionChanged;
            }

            if (this._parametersObserver != null)
            {
                this._parametersObserver.CollectionChanged -= this.CollectionChanged;
                foreach (var item in this._parametersObserver.OfType<INotifyPropertyChanged>())
                {
                    item.PropertyChanged -= this.ItemInListChanged;
                }
            }
        }
    }
}
