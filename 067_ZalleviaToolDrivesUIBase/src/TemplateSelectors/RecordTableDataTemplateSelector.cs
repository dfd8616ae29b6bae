/*
 * Chooses the record-table row template: RecordTableAddRowData items get
 * AddRowSelectorSelectorEntry's template, and every other item, including null, gets
 * RowSelectorEntry's.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class RecordTableDataTemplateSelector : DataTemplateSelector
    {
        private RowSelectorEntry _addRowSelectorEntry;
        private RowSelectorEntry _rowSelectorEntry;

        [Bindable(true)]
        public RowSelectorEntry RowSelectorEntry
        {
            get { return _rowSelectorEntry; }
            set { _rowSelectorEntry = value; }
        }

        [Bindable(true)]
        public RowSelectorEntry AddRowSelectorSelectorEntry
        {
            get { return _addRowSelectorEntry; }
            set { _addRowSelectorEntry = value; }
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The type test alone decides, so the item's contents are never read; both entries
            // must be assigned because neither is null-checked before its DataTemplate is read.
            if ((item is RecordTableAddRowData))
            {
                return AddRowSelectorSelectorEntry.DataTemplate;
            }
            else
            {
                return RowSelectorEntry.DataTemplate;
            }
        }
    }
}
