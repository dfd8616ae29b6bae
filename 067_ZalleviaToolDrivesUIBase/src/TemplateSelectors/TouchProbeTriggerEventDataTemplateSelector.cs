/*
 * Maps TouchProbeTriggerEvent values to templates. TouchProbeTriggerEventEntry adds a Value to
 * SelectorEntry, and the selector returns the template of the first entry whose Value equals the
 * item, or DefaultTemplate when the item is another type, is null, or matches no entry.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class TouchProbeTriggerEventEntry :SelectorEntry
    {
        public TouchProbeTriggerEvent Value { get; set; }
    }

    public class TouchProbeTriggerEventTemplateSelector : DataTemplateSelector
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<TouchProbeTriggerEventEntry> SelectorEntries
        {
            get;
        } = new List<TouchProbeTriggerEventEntry>();

        public DataTemplate DefaultTemplate { get; set; }


        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is TouchProbeTriggerEvent)
            {
                foreach (TouchProbeTriggerEventEntry selectorEntry in SelectorEntries)
                {
                    // Static object.Equals is true for the same reference or when the item's own
                    // Equals accepts the entry's Value; duplicate Values resolve to the earliest
                    // entry.
                    if (Equals((TouchProbeTriggerEvent)item, selectorEntry.Value))
                    {
                        return selectorEntry.DataTemplate;
                    }
                }
            }

            return DefaultTemplate;
        }
    }
}
