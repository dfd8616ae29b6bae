using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    /// <summary>
    /// Tree view whose items are <see cref="ZalleviaTreeViewItem"/>s (with the animated expander).
    /// </summary>
    public class ZalleviaTreeView : TreeView
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Generated containers are flagged so GetItemFromContainer knows to return their
            // DataContext.
            return new ZalleviaTreeViewItem { IsHostingContainer = true };
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ZalleviaTreeViewItem;
        }
    }
}
