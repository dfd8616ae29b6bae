/*
 * Depth-first traversal over the visual tree, built on the generic DepthFirstIterator with
 * children from the GetChildren extension; the finders in FrameworkElementExtensions search
 * through it.
 */
using System.Collections.Generic;
using System.Windows;
using Zallevia.ToolSuite.SDK.Enumerable;

namespace Zallevia.Suite.Design.Extensions
{
    public class VisualTreeDepthFirstIterator : DepthFirstIterator<DependencyObject>
    {
        public VisualTreeDepthFirstIterator(DependencyObject rootItem) : base(new[] { rootItem })
        {
        }

        public VisualTreeDepthFirstIterator(IEnumerable<DependencyObject> rootItems) : base(rootItems)
        {
        }

        protected override Iterator<DependencyObject> Clone()
        {
            // Builds a fresh iterator over the same root items.
            return new VisualTreeDepthFirstIterator(GetRootItems());
        }

        protected override IEnumerable<DependencyObject> GetChildren(DependencyObject item)
        {
            // Children come from VisualTreeHelper, so only visual children are visited.
            return item.GetChildren();
        }
    }
}
