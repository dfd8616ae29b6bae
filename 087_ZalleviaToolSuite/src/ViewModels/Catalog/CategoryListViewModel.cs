/*
 * Keeps a list of category items in catalog-path order: the constructor passes the items and
 * selection callback to the generic catalog list base, together with a comparer that walks two
 * paths element by element and compares their Ids ordinally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;


namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class CategoryListViewModel : CatalogListViewModel<CategoryViewModel>
    {
        public CategoryListViewModel(IEnumerable<CategoryViewModel> items, Action<CategoryViewModel> selectionAction) : base(items, selectionAction, CategoryItemComparer.Default)
        {

        }

        private class CategoryItemComparer : IComparer
        {
            public static readonly CategoryItemComparer Default = new CategoryItemComparer();

            /// <summary>
            /// Null sorts before any item, and two nulls are equal. A path that is a prefix of a
            /// longer one sorts first. For example, [A] against [A, B] matches at index 0, then
            /// reaches the end of x at index 1 and returns -1.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (x == null)
                {
                    return y == null ? 0 : -1;
                }
                else if(y == null)
                {
                    return 1;
                }

                var xItem = x as CategoryViewModel;
                var yItem = y as CategoryViewModel;
                var xIdentifies = xItem.CatalogPath.Elements;
                var yIdentifies = yItem.CatalogPath.Elements;
                // The loop runs to the longer length, so the checks on the two lengths below stop
                // it before either array is read past its end.
                var count = Math.Max(xIdentifies.Length, yIdentifies.Length);

                for (int i = 0; i < count; i++)
                {
                    if (i == xIdentifies.Length)
                    {
                        return -1;
                    }
                    else if (i == yIdentifies.Length)
                    {
                        return 1;
                    }

                    // The first element pair with differing Ids decides the order. For example, Id
                    // "B" against Id "C" gives a negative result.
                    var result = String.CompareOrdinal(xIdentifies[i].Id, yIdentifies[i].Id);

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
