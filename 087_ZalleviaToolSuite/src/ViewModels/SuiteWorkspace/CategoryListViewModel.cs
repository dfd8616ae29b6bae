using System.Collections;
using System.Collections.Generic;

using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// Provides a view model for a category list view.
    /// </summary>
    public class CategoryListViewModel : CatalogListViewModel<CatalogPath>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryListViewModel"/> class.
        /// </summary>
        /// <param name="items">The initial items.</param>
        /// <param name="selectionAction">The action called on selection changed.</param>
        public CategoryListViewModel(IEnumerable<CatalogPath> items, System.Action<CatalogPath> selectionAction)
            : base(items, selectionAction, CategoryItemComparer.Default)
        {
        }

        /// <summary>
        /// Comparer used to sort the category items list.
        /// </summary>
        private class CategoryItemComparer : IComparer
        {
            /// <summary>
            /// Default instance of the CategoryItemComparer class.
            /// </summary>
            public static readonly CategoryItemComparer Default = new CategoryItemComparer();

            /// <inheritdoc />
            public int Compare(object x, object y)
            {
                if (x == null)
                {
                    // Nulls sort before every non-null item. Two nulls are equal.
                    return y == null ? 0 : -1;
                }

                if (y == null)
                {
                    return 1;
                }

                // Ordinal comparison of ToString values is case-sensitive and ignores culture, so
                // "Z" sorts before "a".
                return (string.CompareOrdinal(x.ToString(), y.ToString()));
            }
        }
    }
}
