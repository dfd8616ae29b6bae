/*
 * Chooses a movement-parameter editor template from a string item: "Position Control" gives
 * MovementPositionSelectorEntry's template, "Torque Control" gives MovementTorqueSelectorEntry's,
 * and anything else, including non-strings and null, gives MovementUnselectedSelectorEntry's. Each
 * entry holds its template in a dependency property that the selector reads only when
 * SelectTemplate runs, so a template changed later takes effect on the next call.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class RecordsetEditParamTemplateSelector : DataTemplateSelector
    {
        private EditParamSelectorEntry _movementPositionSelectorEntry;
        private EditParamSelectorEntry _movementTorqueSelectorEntry;
        private EditParamSelectorEntry _movementUnselectedSelectorEntry;

        [Bindable(true)]
        public EditParamSelectorEntry MovementPositionSelectorEntry
        {
            get { return _movementPositionSelectorEntry; }
            set { _movementPositionSelectorEntry = value; }
        }

        [Bindable(true)]
        public EditParamSelectorEntry MovementTorqueSelectorEntry
        {
            get { return _movementTorqueSelectorEntry; }
            set { _movementTorqueSelectorEntry = value; }
        }

        [Bindable(true)]
        public EditParamSelectorEntry MovementUnselectedSelectorEntry
        {
            get { return _movementUnselectedSelectorEntry; }
            set { _movementUnselectedSelectorEntry = value; }
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is string myItem)
            {

                // The match is exact and case-sensitive, so "position control" or a trailing space
                // selects the unselected template.
                if (myItem.Equals("Position Control"))
                {
                    return MovementPositionSelectorEntry.EditParamDataTemplate;
                }
                else if (myItem.Equals("Torque Control"))
                {
                    return MovementTorqueSelectorEntry.EditParamDataTemplate;
                }
                else
                {
                    return MovementUnselectedSelectorEntry.EditParamDataTemplate;
                }
            }
            else
            {
                // Reached for null as well, since the pattern match fails on null.
                return MovementUnselectedSelectorEntry.EditParamDataTemplate;
            }
        }
    }
}
