/*
 * Chooses the row template for a process-channel list: items that are ProcessChannelRowWrapper get
 * ValueSelectorEntry's template, and everything else, including null, gets AddSelectorEntry's, so
 * the list's add row needs no wrapper type of its own.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class ProcessChannelRowTemplateSelector : DataTemplateSelector
    {
        private TemplateSelectorEntry _addSelectorEntry;
        private TemplateSelectorEntry _valueTeSelectorEntry;

        [Bindable(true)]
        public TemplateSelectorEntry ValueSelectorEntry
        {
            get { return _valueTeSelectorEntry; }
            set { _valueTeSelectorEntry = value; }
        }

        [Bindable(true)]
        public TemplateSelectorEntry AddSelectorEntry
        {
            get { return _addSelectorEntry; }
            set { _addSelectorEntry = value; }
        }

        /// <summary>
        /// Both entries must be assigned before the first call, since each is dereferenced without
        /// a null check.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is Helpers.ProcessChannelRowWrapper)
            {
                return ValueSelectorEntry.DataTemplate;
            }
            else
            {
                return AddSelectorEntry.DataTemplate; 
            }
        }
    }
}
