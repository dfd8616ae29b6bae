/*
 * Picks the item container style in a topology ItemsControl. Component view models get
 * "topologyItemStyle" and connection view models get "connectionItemStyle", both found as
 * resources from the owning ItemsControl. Any other item gets null, and all callers share one
 * instance through Instance.
 */
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.TopologyEditor.StyleSelectors
{
    public class TopologyItemsControlItemStyleSelector : StyleSelector
    {
        public static TopologyItemsControlItemStyleSelector Instance { get; private set; }

        static TopologyItemsControlItemStyleSelector() => Instance = new TopologyItemsControlItemStyleSelector();

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // This throws when the container was not produced by an ItemsControl, because the
            // resources are looked up from that control.
            ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(container);
            if (itemsControl == null)
            {
                throw new InvalidOperationException($"{nameof(TopologyItemsControlItemStyleSelector)} : Could not find ItemsControl");
            }

            if (item is TopologyComponentViewModelBase topologyComponentViewModelBase)
            {
                // FindResource searches up the element tree and throws if the key is not found.
                return (Style)itemsControl.FindResource("topologyItemStyle");
            }

            if (item is TopologyConnectionViewModelBase topologyConnectionViewModelBase)
            {
                return (Style)itemsControl.FindResource("connectionItemStyle");
            }

            return null;
        }
    }
}
