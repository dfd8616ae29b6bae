/*
 * Breadth-first traversal over the visual tree, built on the generic BreadthFirstIterator with
 * children supplied by the GetChildren extension.
 */
using System.Collections.Generic;
using System.Windows;
using Zallevia.ToolSuite.SDK.Enumerable;

namespace Zallevia.Suite.Design.Extensions
{
    public class VisualTreeBreadthFirstIterator : BreadthFirstIterator<DependencyObject>
    {
        public VisualTreeBreadthFirstIterator(DependencyObject rootItem) : base(new[] { rootItem })
        {
        }

        public VisualTreeBreadthFirstIterator(IEnumerable<DependencyObject> rootItems) : base(rootItems)
        {
        }

        /// <summary>
        /// Builds a fresh iterator over the same root items.
        /// </summary>
        protected override Iterator<DependencyObject> Clone()
        {
            return new VisualTreeBreadthFirstIterator(GetRootItems());
        }

        protected override IEnumerable<DependencyObject> GetChildren(DependencyObject item)
        {
            // Children come from VisualTreeHelper, so only visual children are visited.
            return item.GetChildren();
        }
    }
}
