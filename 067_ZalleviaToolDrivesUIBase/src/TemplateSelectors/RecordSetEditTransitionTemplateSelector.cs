/*
 * Chooses a transition-editor template from a string item: "Time" maps to TimeSelectorEntry,
 * "Position" to PositionSelectorEntry, and any other string, non-string or null item to
 * UnselectedSelectorEntry. The three entries are DependencyObjects, so their templates can be set
 * or bound in XAML, and each must be assigned before an item that routes to it arrives.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class RecordSetEditTransitionTemplateSelector : DataTemplateSelector
    {
        private EditTransitionSelectorEntry _timeSelectorEntry;
        private EditTransitionSelectorEntry _positionSelectorEntry;
        private EditTransitionSelectorEntry _unselectedSelectorEntry;

        [Bindable(true)]
        public EditTransitionSelectorEntry TimeSelectorEntry
        {
            get { return _timeSelectorEntry; }
            set { _timeSelectorEntry = value; }
        }

        [Bindable(true)]
        public EditTransitionSelectorEntry PositionSelectorEntry
        {
            get { return _positionSelectorEntry; }
            set { _positionSelectorEntry = value; }
        }

        [Bindable(true)]
        public EditTransitionSelectorEntry UnselectedSelectorEntry
        {
            get { return _unselectedSelectorEntry; }
            set { _unselectedSelectorEntry = value; }
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is string)
            {

                // object.Equals on a string compares ordinally and case-sensitively, so "time" or
                // "Time " falls to the unselected template.
                if (item.Equals("Time"))
                {
                    return TimeSelectorEntry.EditTransitionDataTemplate;
                }
                else if (item.Equals("Position"))
                {
                    return PositionSelectorEntry.EditTransitionDataTemplate;
                }
                else
                {
                    return UnselectedSelectorEntry.EditTransitionDataTemplate;
                }
            }
            else
            {
                // Covers null too, since null is not a string.
                return UnselectedSelectorEntry.EditTransitionDataTemplate;
            }
        }
    }
}
