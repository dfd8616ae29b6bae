/*
 * Picks a list item style by exact runtime type: a plain ButtonViewModel gets
 * NormalListViewItemStyle, and anything else, including the ToggleButtonViewModel subclass, gets
 * ToggleListViewItemStyle.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;

namespace Zallevia.DeviceServices.View
{
    public class ActionItemStyleSelector : StyleSelector
    {
        public Style NormalListViewItemStyle { get; set; }
        public Style ToggleListViewItemStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            return item.GetType() == typeof (ButtonViewModel)
                ? NormalListViewItemStyle
                : ToggleListViewItemStyle;
        }
    }
}
