using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Zallevia.ToolSuite.ViewModels.Backstage;

using GongSolutions.Wpf.DragDrop;
using System.Windows;
using Zallevia.ComponentData;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Helpers;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// Provides a view model for a product list view.
    /// </summary>
    public class ProductListViewModel : CatalogListViewModel<ProductViewModel>, IDragSource
    {
        /// <summary>
        /// Added to the item height to allow for the item margin when deciding where a drag may
        /// start.
        /// </summary>
        private const double ListBoxItemThemeMargin = 14d; //items in list have default item theme margin of 14px

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductListViewModel"/> class.
        /// </summary>
        /// <param name="productItems">The initial items.</param>
        /// <param name="selectionAction">The action called on selection changed.</param>
        public ProductListViewModel(IEnumerable<ProductViewModel> productItems, System.Action<ProductViewModel> selectionAction)
            : base(productItems, selectionAction, ProductItemComparer.Default)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductListViewModel"/> class.
        /// </summary>
        /// <param name="productItems">The initial items.</param>
        /// <param name="selectionAction">The action called on selection changed.</param>
        public ProductListViewModel(ObservableCollection<ProductViewModel> productItems, System.Action<ProductViewModel> selectionAction)
            : base(productItems, selectionAction, ProductItemComparer.Default)
        {
        }

        #region IDragSource Methods

        /// <inheritdoc />
        public void StartDrag(IDragInfo dragInfo)
        {
            // The dragged payload is the product view model itself.
            dragInfo.Data = dragInfo.SourceItem;

            var customDragHanlder = new CustomDragHandler();
            customDragHanlder.StartDrag(dragInfo);
        }

        /// <inheritdoc />
        public bool CanStartDrag(IDragInfo dragInfo)
        {
            if (dragInfo.SourceItem is ProductViewModel product)
            {
                // Drags may only start within the item height plus margin, measured from the top
                // of the dragged item. Presses below that area do not start a drag.
                var relativeDragOffsetY = dragInfo.PositionInDraggedItem.Y;
                var maxDragOffsetY = product.Height + ListBoxItemThemeMargin;
                return relativeDragOffsetY <= maxDragOffsetY;
            }
            // Items that are not ProductViewModel never start a drag.
            return false;
        }

        /// <inheritdoc />
        public void Dropped(IDropInfo dropInfo)
        {
        }

        /// <inheritdoc />
        public void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo)
        {
        }

        public void DragCancelled()
        {
        }

        /// <inheritdoc />
        public bool TryCatchOccurredException(Exception exception) => exception is OperationCanceledException || (exception is AggregateException && (exception as AggregateException)?.InnerException is OperationCanceledException);

        #endregion IDragSource Methods

        /// <summary>
        /// Comparer used to sort the product items list.
        /// </summary>
        private class ProductItemComparer : IComparer
        {
            /// <summary>
            /// Default instance of the ProductItemComparer class.
            /// </summary>
            public static readonly ProductItemComparer Default = new ProductItemComparer();

            /// <inheritdoc />
            public int Compare(object x, object y)
            {
                // Nulls sort first, matching the category comparer.
                if (x == null && y != null)
                {
                    return -1;
                }

                else if (x != null && y == null)
                {
                    return 1;
                }
                else if (x == null && y == null)
                {
                    return 0;
                }

                // Both items are assumed to be ProductViewModel. Any other type gives null here
                // and throws on CatalogItem.
                ProductViewModel xPm = x as ProductViewModel;
                ProductViewModel yPm = y as ProductViewModel;


                // Compares at least one key even when both items report zero sort keys. For
                // example, with counts 2 and 3, keys 0 to 2 are compared, and GetSortKey is called
                // for an index past the count of the shorter item.
                int sortKeyCount = Math.Max(Math.Max(xPm.CatalogItem.GetSortKeyCount(), yPm.CatalogItem.GetSortKeyCount()), 1);
                for (int i = 0; i < sortKeyCount; ++i)
                {
                    // The first differing key decides the order, using ordinal comparison. An item
                    // whose keys all match sorts as equal.
                    int compareResult = string.CompareOrdinal(xPm.CatalogItem.GetSortKey(i), yPm.CatalogItem.GetSortKey(i));
                    if (compareResult != 0)
                    {
                        return compareResult;
                    }
                }

                return 0;
            }
        }
    }
}
