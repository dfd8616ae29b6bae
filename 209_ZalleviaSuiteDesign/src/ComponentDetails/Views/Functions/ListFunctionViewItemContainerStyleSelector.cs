/*
 * Chooses the container style for items of a list function: ToggleButtonFunctionViewModel items
 * get ToggleButtonListItemStyle, any other item, null included, gets NormalListItemStyle. Both
 * styles are plain properties set where the selector is declared.
 */
using System.Windows;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using System.Windows.Controls;

namespace Zallevia.Suite.Design.ComponentDetails.Views.Functions
{
    public class ListFunctionViewItemContainerStyleSelector : StyleSelector
    {
        public Style NormalListItemStyle { get; set; }
        public Style ToggleButtonListItemStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is ToggleButtonFunctionViewModel)
            {
                return ToggleButtonListItemStyle;
            }
            else
            {
                return NormalListItemStyle;
            }            
        }
    }
}
