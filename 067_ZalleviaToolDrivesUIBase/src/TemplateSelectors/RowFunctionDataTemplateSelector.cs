/*
 * Chooses a row-function template by a marker type: items that are IsHeaderMarker get
 * HeaderSelectorEntry's template, and all others, including null, get NotHeaderSelectorEntry's.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class RowFunctionDataTemplateSelector : DataTemplateSelector
    {
        private RowSelectorEntry _headerSelectorEntry;
        private RowSelectorEntry _notHeaderTeSelectorEntry;

        [Bindable(true)]
        public RowSelectorEntry NotHeaderSelectorEntry
        {
            get { return _notHeaderTeSelectorEntry; }
            set { _notHeaderTeSelectorEntry = value; }
        }

        [Bindable(true)]
        public RowSelectorEntry HeaderSelectorEntry
        {
            get { return _headerSelectorEntry; }
            set { _headerSelectorEntry = value; }
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only the runtime type is tested, so any type deriving from or implementing
            // IsHeaderMarker also counts as a header; both entries must be assigned, since neither
            // is null-checked.
            if (item is IsHeaderMarker)
            {
                return HeaderSelectorEntry.DataTemplate;
            }
            else
            {
                return NotHeaderSelectorEntry.DataTemplate;
            }
        }
    }
}
