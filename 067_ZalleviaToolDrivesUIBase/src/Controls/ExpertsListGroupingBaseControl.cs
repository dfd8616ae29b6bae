// The base of the drives UI's grouped lists (the issue correction list, the diagnosis management list, the
// parameters-not-present list, the trace result list and the parameter list of the pages): their code sorts through its
// list view and selects the first row; the pages refresh it after a filter change.
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    /// <summary>
    /// A list of rows grouped under their component (the rows' <c>ComponentPath</c>): it keeps the collection view of its
    /// items, to which the derived lists add their sortings.
    /// </summary>
    public class ExpertsListGroupingBaseControl : BaseControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(ExpertsListGroupingBaseControl),
            new PropertyMetadata(null, (d, e) => ((ExpertsListGroupingBaseControl)d).OnItemsSourceChanged((IEnumerable)e.NewValue)));

        /// <summary>Whether group header rows are shown above each component's rows.</summary>
        public bool CreateHeaders { get; set; } = true;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>The view of the items the list shows, sorted and filtered.</summary>
        protected ListCollectionView InternalListCollectionView { get; private set; }

        /// <summary>
        /// Takes the view of new items; derived lists add their sortings after calling the base.
        /// </summary>
        protected virtual void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            InternalListCollectionView = internalListCollectionView;
            BaseSortingApply();
        }

        /// <summary>
        /// Applies the grouping every sorting keeps: rows stay under their component.
        /// </summary>
        protected void BaseSortingApply()
        {
            var view = InternalListCollectionView;
            if (view == null || !CreateHeaders)
            {
                return;
            }

            if (view.GroupDescriptions.Count == 0)
            {
                view.GroupDescriptions.Add(new PropertyGroupDescription("ComponentPath.ComponentName"));
            }
        }

        /// <summary>
        /// Makes the first shown row the current one.
        /// </summary>
        protected void SelectFirstInVisual()
        {
            InternalListCollectionView?.MoveCurrentToFirst();
        }

        /// <summary>
        /// Shows the items again with the current filter and sorting.
        /// </summary>
        public virtual void RefreshView()
        {
            InternalListCollectionView?.Refresh();
        }

        private void OnItemsSourceChanged(IEnumerable items)
        {
            RegisterInternalListCollectionView(items as ListCollectionView ?? (items is IList list ? new ListCollectionView(list) : null));
        }
    }
}
