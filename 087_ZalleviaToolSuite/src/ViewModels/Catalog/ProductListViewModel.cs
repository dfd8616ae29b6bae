/*
 * Lists products sorted by a comparer that puts non-remote items before remote ones and then
 * compares the items' catalog sort keys. The list also serves as a drag source for the
 * GongSolutions drag-drop library. A drag starts only when IsDragDropEnabled is set and the
 * pointer lies within the item's height plus a theme margin. The drop and finish callbacks do
 * nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;
using GongSolutions.Wpf.DragDrop;
using System.Windows;

using Zallevia.ToolSuite.Controllers.Catalog;
using System.Runtime.InteropServices;
using Zallevia.ComponentData.Contract.Repository;
using Zallevia.ToolSuite.CatalogCommandExtension;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core;

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class ProductListViewModel : CatalogListViewModel<ProductViewModel>, IDragSource
    {
        private bool _isDragDropEnabled;
        /// <summary>
        /// This is added to an item's Height in CanStartDrag. For example, an item with Height 40
        /// can start a drag from any point with Y up to 54.
        /// </summary>
        const double ListBoxItemThemeMargin = 14;

        public ProductListViewModel(IEnumerable<ProductViewModel> productItems, Action<ProductViewModel> selectionAction) : base(productItems, selectionAction, ProductItemComparer.Default)
        {

        }

        public ProductListViewModel(ObservableCollection<ProductViewModel> productItems, Action<ProductViewModel> selectionAction) : base(productItems, selectionAction, ProductItemComparer.Default)
        {
        }

        public bool IsDragDropEnabled
        {
            get { return _isDragDropEnabled; }
            set { SetProperty(ref _isDragDropEnabled, value); }
        }

        #region DragDrop Members

        public void StartDrag(IDragInfo dragInfo)
        {
            // The payload is the dragged ProductViewModel itself. A new CustomDragHandler is
            // created for each drag and carries out the rest of the start.
            dragInfo.Data = dragInfo.SourceItem;

            var dragHandler = new CustomDragHandler();
            dragHandler.StartDrag(dragInfo);
        }

        public bool CanStartDrag(IDragInfo dragInfo)
        {
            if (!_isDragDropEnabled)
            {
                return false;
            }

            var source = dragInfo.SourceItem as ProductViewModel;

            // A source that is not a ProductViewModel never drags. Y is measured inside the
            // dragged item, so a press below its content plus margin does not start a drag.
            return source != null && dragInfo.PositionInDraggedItem.Y <= source.Height + ListBoxItemThemeMargin;
        }

        public void Dropped(IDropInfo dropInfo)
        {
            
        }

        public void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo)
        {
            
        }

        public void DragCancelled()
        {
            
        }

        public bool TryCatchOccurredException(Exception exception)
        {
            // Only one level is unwrapped: the first inner exception of an AggregateException is
            // used.
            if (exception is AggregateException)
            {
                exception = exception.InnerException;
            }

            // Cancellations and COM exceptions are reported back to the drag-drop library as
            // handled. Any other exception is not.
            return exception is OperationCanceledException || exception is COMException;
        }
        #endregion DragDrop Members

        private class ProductItemComparer : IComparer
        {
            public static readonly ProductItemComparer Default = new ProductItemComparer();

            public int Compare(object x, object y)
            {
                if (x == null)
                {
                    return y == null ? 0 : -1;
                }
                else if (y == null)
                {
                    return 1;
                }

                var xItem = x as ProductViewModel;
                var yItem = y as ProductViewModel;

                // When exactly one item is remote, it sorts after the other, whatever its sort
                // keys are.
                if (xItem.IsRemote != yItem.IsRemote)
                {
                    return xItem.IsRemote ? 1 : -1;
                }

                // The count is at least 1, so sort key 0 is compared even when both items report
                // no sort keys.
                var count = Math.Max(Math.Max(xItem.CatalogItem.GetSortKeyCount(), yItem.CatalogItem.GetSortKeyCount()), 1);

                for (int i = 0; i < count; i++)
                {
                    // Keys are compared ordinally, and the first difference decides. For example,
                    // keys ["A","B"] against ["A","C"] match at index 0 and give a negative result
                    // at index 1.
                    var result = String.CompareOrdinal(xItem.CatalogItem.GetSortKey(i), yItem.CatalogItem.GetSortKey(i));

                    if (result != 0)
                    {
                        return result;
                    }
                }

                return 0;
            }
        }
    }
}
