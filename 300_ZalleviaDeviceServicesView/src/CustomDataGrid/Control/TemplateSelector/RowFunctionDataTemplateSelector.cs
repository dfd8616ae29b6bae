/*
 * Chooses a row template by item type, taking each template from the matching RowSelectorEntry
 * property.
 */
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace Zallevia.DeviceServices.View.CustomDataGrid.Control.TemplateSelector
{
    public class RowFunctionDataTemplateSelector : DataTemplateSelector
    {
        [Bindable(true)]
        public RowSelectorEntry NotHeaderSelectorEntry { get; set; }
        [Bindable(true)]
        public RowSelectorEntry MessageSelectorEntry { get; set; }
        [Bindable(true)]
        public RowSelectorEntry HeaderSelectorEntry { get; set; }

        /// <summary>
        /// Headers are checked before messages, and everything else, including null, gets the
        /// non-header template. Each entry used must be assigned, or its branch throws a
        /// NullReferenceException.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is DataGridHeaderData)
            {
                return HeaderSelectorEntry.DataTemplate;
            }

            if (item is ListItemMessageViewModel)
            {
                return MessageSelectorEntry.DataTemplate;
            }

            return NotHeaderSelectorEntry.DataTemplate;
        }
    }
}
