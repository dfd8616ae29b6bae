/*
 * Chooses between two data templates for combo box content, depending on whether the content sits
 * in the closed box's selection area or in the drop-down list.
 */
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    public class ComboBoxTemplateSelector : DataTemplateSelector
    {
        public System.Windows.DataTemplate ComboBoxSelectedItemTemplate { get; set; }
        public System.Windows.DataTemplate ComboBoxDropDownTemplate { get; set; }
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // The presenter in the closed box is templated by the ComboBox itself, so it gets the
            // selected-item template and anything else falls through to the drop-down one; the
            // cast throws if the container is not a ContentPresenter.
            if (((ContentPresenter)container).TemplatedParent is ComboBox)
            {
                return ComboBoxSelectedItemTemplate;
            }
            else
            {
                return ComboBoxDropDownTemplate;
            }
        }
    }
}
