/*
 * A WPF signal-selection list built on ListGroupingBaseControl, whose internal ListCollectionView
 * holds SignalWrapper items. Selection flows both ways: setting SelectedSignal makes the matching
 * wrapper the view's current item and scrolls to it, and a change of current item in the view
 * writes back to SelectedSignal. A bound SelectedItems collection is translated into the
 * SelectedSignals list, and both paths raise SelectedSignalChanged. Rows are filtered by the
 * safety flag, search text and the Id and Name filter view models. Column header clicks toggle
 * between ascending and descending sorting by address or by name. OldSelectedSignal keeps the last
 * non-null selection so that it can be restored when the view is rebuilt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.Views;
using Zallevia.Theme;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard.Controls
{
    /// <summary>
    /// Interaction logic for SignalsGroupingControl.xaml
    /// </summary>
    public partial class SignalsGroupingControl : ListGroupingBaseControl
    {
        #region Fields        
        /// <summary>
        /// Property path through the wrapper's Signal, used by the address column sort. The name
        /// sort uses the wrapper's own Name path.
        /// </summary>
        private const string ParameterIdentifierText = "Signal.Address";
        private const string NameText = "Name";
        /// <summary>
        /// SortDescription compares by property name and direction, so the click handlers can use
        /// Contains on these stored values to tell which sort is active.
        /// </summary>
        private readonly SortDescription _sortDescriptionName = new SortDescription(NameText, ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionNameDescending =
            new SortDescription(NameText, ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionParameterIdentifier =
            new SortDescription(ParameterIdentifierText, ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionParameterIdentifierDescending =
            new SortDescription(ParameterIdentifierText, ListSortDirection.Descending);
        #endregion

        #region Constructor         
        public SignalsGroupingControl()
        {
            // Resources are loaded before InitializeComponent so the XAML can resolve them while
            // it is parsed.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
            // Setting SelectedItems runs its changed callback. That callback subscribes to the new
            // collection, publishes an empty SelectedSignals list and raises
            // SelectedSignalChanged.
            SelectedItems = new ObservableCollection<object>();
        }
        #endregion

        #region Internal Properties
        /// <summary>
        /// Written only by the SelectedSignal callback, and only with non-null values, so
        /// deselecting keeps the last selection. BuildNewInternalListCollectionView reads it.
        /// </summary>
        private ISignal OldSelectedSignal { get; set; }
        #endregion

        #region Properties        
        /// <summary>
        /// When set before the view is registered, it replaces the default ascending address sort.
        /// </summary>
        public IComparer CustomSortComparer
        {
            get { return (IComparer) GetValue(CustomSortComparerProperty); }
            set { SetValue(CustomSortComparerProperty, value); }
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get { return (IdFilterViewModel)GetValue(IdFilterViewModelProperty); }
            set { SetValue(IdFilterViewModelProperty, value); }
        }

        /// <summary>
        /// Cleared together with NameRefreshNeeded by RefreshViewAndResetFlags.
        /// </summary>
        public bool IdentifierRefreshNeeded
        {
            get { return (bool)GetValue(IdentifierRefreshNeededProperty); }
            set { SetValue(IdentifierRefreshNeededProperty, value); }
        }

        public NameFilterViewModel NameFilterViewModel
        {
            get { return (NameFilterViewModel)GetValue(NameFilterViewModelProperty); }
            set { SetValue(NameFilterViewModelProperty, value); }
        }

        public bool NameRefreshNeeded
        {
            get { return (bool)GetValue(NameRefreshNeededProperty); }
            set { SetValue(NameRefreshNeededProperty, value); }
        }

        public ISignal SelectedSignal
        {
            get { return (ISignal)GetValue(SelectedSignalProperty); }
            set { SetValue(SelectedSignalProperty, value); }
        }

        public IEnumerable<ISignal> SelectedSignals
        {
            get { return (IEnumerable<ISignal>)GetValue(SelectedSignalsProperty); }
            set { SetValue(SelectedSignalsProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public IEnumerable SelectedItems
        {
            get { return (IEnumerable)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public bool ShowColumnTitles
        {
            get { return (bool)GetValue(ShowColumnTitlesProperty); }
            set { SetValue(ShowColumnTitlesProperty, value); }
        }

        public bool AllowSafetySignals
        {
            get { return (bool)GetValue(AllowSafetySignalsProperty); }
            set { SetValue(AllowSafetySignalsProperty, value); }
        }

        #endregion   

        #region Events                

        /// <summary>
        /// Raised after every SelectedSignalUpdate and after each re-read of SelectedItems.
        /// </summary>
        public event EventHandler SelectedSignalChanged;
        /// <summary>
        /// Raised on mouse down on a row whose content is a SignalWrapper.
        /// </summary>
        public event EventHandler SignalRowClickedChanged;
        #endregion

        #region Dependency Properties
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(SignalsGroupingControl), new PropertyMetadata(false));

        public static readonly DependencyProperty IdFilterViewModelProperty =
            DependencyProperty.Register("IdFilterViewModel", typeof(IdFilterViewModel), typeof(SignalsGroupingControl), new PropertyMetadata(null));

        public static readonly DependencyProperty NameFilterViewModelProperty =
            DependencyProperty.Register("NameFilterViewModel", typeof(NameFilterViewModel), typeof(SignalsGroupingControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ShowColumnTitlesProperty = DependencyProperty.Register(
            "ShowColumnTitles", typeof(bool), typeof(SignalsGroupingControl),
            new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty CustomSortComparerProperty = DependencyProperty.Register(
            "CustomSortComparer", typeof(IComparer), typeof(SignalsGroupingControl), new PropertyMetadata(default(IComparer)));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(SignalsGroupingControl), new PropertyMetadata(default(object)));

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            "SelectedItems", typeof(IEnumerable), typeof(SignalsGroupingControl), new PropertyMetadata(null, SelectedItemsPropertyChangedCallback));

        public static readonly DependencyProperty SelectedSignalProperty = DependencyProperty.Register(
            "SelectedSignal", typeof(ISignal), typeof(SignalsGroupingControl),
            new PropertyMetadata(default(ISignal), SelectedDeviceParameterPropertyChangedCallback));

        public static readonly DependencyProperty SelectedSignalsProperty = DependencyProperty.Register(
            "SelectedSignals", typeof(IEnumerable<ISignal>), typeof(SignalsGroupingControl),
            new PropertyMetadata(default(ISignal)));

        public static readonly DependencyProperty NameRefreshNeededProperty = DependencyProperty.Register(
            "NameRefreshNeeded", typeof(bool), typeof(SignalsGroupingControl),
            new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty IdentifierRefreshNeededProperty = DependencyProperty.Register(
            "IdentifierRefreshNeeded", typeof(bool), typeof(SignalsGroupingControl),
            new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            "SelectionMode", typeof(SelectionMode), typeof(SignalsGroupingControl), new PropertyMetadata(SelectionMode.Single));

        public static readonly DependencyProperty AllowSafetySignalsProperty = DependencyProperty.Register(
            "AllowSafetySignals", typeof(bool), typeof(SignalsGroupingControl),
            new PropertyMetadata(default(bool), AllowSafetySignalsPropertyChangedCallback));

        /// <summary>
        /// Any change of the flag refreshes the view, so CheckFilterConditions hides or shows
        /// safety wrappers again. It also clears both refresh flags.
        /// </summary>
        private static void AllowSafetySignalsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var d1 = (SignalsGroupingControl)d;
            d1.RefreshViewAndResetFlags();
        }
        #endregion

        #region Dependency Properties Callbacks        

        /// <summary>
        /// The update runs even for a null new value, in which case it only raises
        /// SelectedSignalChanged. OldSelectedSignal is overwritten only by non-null values.
        /// </summary>
        private static void SelectedDeviceParameterPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var signalsMetaModelGroupingControl = dependencyObject as SignalsGroupingControl;
            signalsMetaModelGroupingControl?.SelectedSignalUpdate(dependencyPropertyChangedEventArgs.NewValue as ISignal);

            if (dependencyPropertyChangedEventArgs.NewValue != null && signalsMetaModelGroupingControl != null)
            {
                signalsMetaModelGroupingControl.OldSelectedSignal = dependencyPropertyChangedEventArgs.NewValue as ISignal;
            }            
        }

        /// <summary>
        /// Makes each wrapper whose Signal equals the given signal the current item. The loop does
        /// not stop at the first match, so with several matches the last one ends up current.
        /// Moving the current item raises CurrentChanged, which assigns the same instance back to
        /// SelectedSignal, and that assignment does not raise its callback again.
        /// </summary>
        private void SelectedSignalUpdate(ISignal signal)
        {
            IEnumerable<SignalWrapper> underlyingDeviceParameterViewModels =
                InternalListCollectionView?.SourceCollection?.Cast<object>().OfType<SignalWrapper>();

            if (underlyingDeviceParameterViewModels != null && signal != null)
            {
                foreach (SignalWrapper underlyingDeviceParameterViewModel in underlyingDeviceParameterViewModels)
                {
                    if (!Equals(underlyingDeviceParameterViewModel.Signal, signal))
                    {
                        continue;
                    }

                    InternalListCollectionView.MoveCurrentTo(underlyingDeviceParameterViewModel);

                    // A hidden list is scrolled once it becomes visible, through a handler that
                    // detaches itself after it runs.
                    if (!ListView.IsVisible)
                    {
                        ListView.IsVisibleChanged += ScrollIntoViewOnVisible;
                    }
                    ListView.ScrollIntoView(underlyingDeviceParameterViewModel);
                }
            }
            // Raised even when the signal is null or no wrapper matched.
            SelectedSignalChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Polls on a worker thread every 10 ms, reading InternalListCollectionView on the
        /// dispatcher until the view exists. It then scrolls to the view's current item on the UI
        /// thread and detaches itself from IsVisibleChanged.
        /// </summary>
        private void ScrollIntoViewOnVisible(object sender, DependencyPropertyChangedEventArgs e)
        {
            // sometimes InternalListCollectionView is still not updated, so we wait until it is not null
            bool viewIsNull = InternalListCollectionView == null;
            Task.Run(() =>
            {
                while (viewIsNull)
                {
                    Task.Delay(10).Wait();
                    Dispatcher?.Invoke(() => viewIsNull = InternalListCollectionView == null);
                }
                Dispatcher?.Invoke(() =>
                {
                    if (ListView != null)
                    {
                        ListView.ScrollIntoView(InternalListCollectionView.CurrentItem);
                        ListView.IsVisibleChanged -= ScrollIntoViewOnVisible;
                    }
                });
            });
        }

        /// <summary>
        /// Moves the CollectionChanged subscription from the old collection to the new one, then
        /// handles the new collection as a Reset so SelectedSignals is rebuilt at once.
        /// </summary>
        private static void SelectedItemsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // ReSharper disable once PossibleNullReferenceException
            var signalsGroupingControl = d as SignalsGroupingControl;

            if (signalsGroupingControl == null)
            {
                return;
            }

            if (e.OldValue is INotifyCollectionChanged oldList)
            {
                oldList.CollectionChanged -= signalsGroupingControl.OnSelectedItemsCollectionChanged;
            }
            if (e.NewValue is INotifyCollectionChanged newList)
            {
                newList.CollectionChanged += signalsGroupingControl.OnSelectedItemsCollectionChanged;
            }
            signalsGroupingControl.OnSelectedItemsCollectionChanged(e.NewValue, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        
        /// <summary>
        /// The sender is the collection itself, both from CollectionChanged and from the property
        /// callback, so the whole collection is re-read instead of using the added and removed
        /// items. Example: two wrappers and one string give a SelectedSignals list of two signals.
        /// A null collection publishes nothing.
        /// </summary>
        private void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            List<ISignal> deviceParameters = new List<ISignal>();

            IEnumerable<object> items = (sender as IEnumerable)?.Cast<object>();
            if(items != null)
            { 
                foreach (object selectedItem in items)
                {
                    if (selectedItem is SignalWrapper tsSelectedItem)
                    {
                        deviceParameters.Add(tsSelectedItem.Signal);
                    }
                }

                // ReSharper disable once PossibleMultipleEnumeration
                SelectedSignals = deviceParameters;
                SelectedSignalChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion


        #region EventHandlers              

        /// <summary>
        /// If the ascending address sort is not active, including when descending is active, this
        /// click sorts ascending; otherwise it sorts descending, so repeated clicks alternate.
        /// BaseSortingApply runs between Clear and Add, so any sort descriptions it adds come
        /// before the column's sort and take priority.
        /// </summary>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            ICollectionView cv = InternalListCollectionView;
            if (cv == null)
            {
                return;
            }
            if (!cv.SortDescriptions.Contains(_sortDescriptionParameterIdentifier))
            {
                cv.SortDescriptions.Clear();
                BaseSortingApply();                
                cv.SortDescriptions.Add(_sortDescriptionParameterIdentifier);
            }
            else
            {
                cv.SortDescriptions.Clear();
                BaseSortingApply();
                cv.SortDescriptions.Add(_sortDescriptionParameterIdentifierDescending);
            }            
        }

        /// <summary>
        /// Same alternation as the address column, using the Name path.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            ICollectionView cv = InternalListCollectionView;
            if (cv == null)
            {
                return;
            }
            if (!cv.SortDescriptions.Contains(_sortDescriptionName))
            {
                cv.SortDescriptions.Clear();
                BaseSortingApply();                
                cv.SortDescriptions.Add(_sortDescriptionName);
            }
            else
            {
                cv.SortDescriptions.Clear();
                BaseSortingApply();                
                cv.SortDescriptions.Add(_sortDescriptionNameDescending);
            }            
        }

        /// <summary>
        /// A set CustomSortComparer becomes the view's CustomSort; otherwise the view sorts
        /// ascending by address. The CurrentChanged handler attached afterwards keeps
        /// SelectedSignal in step with the view.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            if (internalListCollectionView != null)
            {
                if (CustomSortComparer != null)
                {
                    internalListCollectionView.CustomSort = CustomSortComparer;
                }
                else
                {
                    internalListCollectionView.SortDescriptions.Add(_sortDescriptionParameterIdentifier);
                }
            }
            SelectFirstInVisual();

            // attach event handler for ListCollectionView
            if (InternalListCollectionView != null)
            {
                InternalListCollectionView.CurrentChanged += InternalListCollectionViewOnCurrentChanged;
            }
        }

        /// <summary>
        /// Detaching keeps a replaced view from writing to SelectedSignal.
        /// </summary>
        protected override void DeregisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.DeregisterInternalListCollectionView(internalListCollectionView);

            // deattach event handler for ListCollectionView
            if (internalListCollectionView != null)
            {
                internalListCollectionView.CurrentChanged -= InternalListCollectionViewOnCurrentChanged;
            }
        }

        /// <summary>
        /// After a rebuild, OldSelectedSignal is restored if a wrapper among the filtered items
        /// still carries it. Otherwise the view's current item is adopted, or null when there is
        /// none. Example: if the old selection was filtered out, the selection moves to the current
        /// item's signal.
        /// </summary>
        protected override void BuildNewInternalListCollectionView()
        {
            base.BuildNewInternalListCollectionView();
            if (InternalListCollectionView != null)
            {
                if (OldSelectedSignal == null || !InternalListCollectionView.Cast<object>().OfType<SignalWrapper>().Any(x => Equals(x.Signal, OldSelectedSignal)))
                {
                    SelectedSignal = (InternalListCollectionView.CurrentItem as SignalWrapper)?.Signal;
                }
                else
                {
                    SelectedSignalUpdate(OldSelectedSignal);
                }
            }
        }

        /// <summary>
        /// A current item that is not a SignalWrapper sets SelectedSignal to null.
        /// </summary>
        private void InternalListCollectionViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            SelectedSignal = (InternalListCollectionView.CurrentItem as SignalWrapper)?.Signal;
        }

        /// <summary>
        /// The flags are cleared only after the base refresh has run.
        /// </summary>
        protected override void RefreshViewAndResetFlags()
        {
            base.RefreshViewAndResetFlags();
            IdentifierRefreshNeeded = false;
            NameRefreshNeeded = false;
        }

        /// <summary>
        /// Unchecking the toggle button closes the popup, and the view is then refreshed to apply
        /// the filter. OnCloseIdFilterPopup only closes it.
        /// </summary>
        private void OnCloseIdFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs baseFilterViewModelEventArgs)
        {
            IdFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        private void OnCloseIdFilterPopup(object sender, EventArgs e)
        {
            IdFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Same as the Id variant for the name filter popup.
        /// </summary>
        private void OnCloseNameFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        private void OnCloseNameFilterPopup(object sender, EventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Checks if the given item accepts all the filters applied.
        /// </summary>
        public override bool CheckFilterConditions(object item)
        {
            // Items that are not SignalWrapper pass every filter. Checks run in the order safety,
            // search text, Id filter, Name filter, and the first one that fails rejects the item.
            // Example: a safety wrapper with AllowSafetySignals false is rejected whatever the
            // search text.
            var signalWrapper = item as SignalWrapper;
            if (signalWrapper != null)
            {
                if (signalWrapper.IsSafety && !AllowSafetySignals)
                {
                    return false;
                }

                // Searching for some text
                if (!string.IsNullOrWhiteSpace(SearchText))
                {
                    if (signalWrapper.Signal == null || !signalWrapper.Signal.ContainsText(SearchText))
                    {
                        return false;
                    }
                }


                if (IdFilterViewModel != null)
                {
                    if (!IdFilterViewModel.FilterApply(signalWrapper))
                    {
                        return false;
                    }
                }

                if (NameFilterViewModel != null)
                {
                    if (!NameFilterViewModel.FilterApply(signalWrapper))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public void FullSelectSignal(ISignal newSelectedSignal)
        {
            // When the signal is already selected, assigning it would not raise the property
            // callback. SelectedSignalUpdate is therefore called directly to set the current item
            // again, scroll to it and raise SelectedSignalChanged.
            if (SelectedSignal != newSelectedSignal)
            {
                SelectedSignal = newSelectedSignal;
            }
            else
            {
                SelectedSignalUpdate(newSelectedSignal);
            }
        }

        private void SignalWrapperTemplateMouseDown(object sender, MouseButtonEventArgs e)
        {
            var listViewItem = sender as ListViewItem;
            // Only rows holding a SignalWrapper report a click. The selection itself is not
            // changed here.
            if ((listViewItem!=null)&&(listViewItem.Content is SignalWrapper))
            {
                SignalRowClickedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
