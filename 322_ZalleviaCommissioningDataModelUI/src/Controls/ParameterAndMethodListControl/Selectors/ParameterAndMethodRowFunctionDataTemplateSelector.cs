/*
 * Chooses row data templates for a list that mixes methods and parameters: MethodWrapper items get
 * one configured template, and every other item goes to the parameter selector's logic.
 */
namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterAndMethodListControl.Selectors
{
    using System.ComponentModel;
    using System.Windows;
    using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
    using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Selectors;
    using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;

    public class ParameterAndMethodRowFunctionDataTemplateSelector : ParameterRowFunctionDataTemplateSelector
    {
        [Bindable(true)]
        public SelectorEntry MethodWrapperSelectorEntry { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (!(item is MethodWrapper))
            {
                return base.SelectTemplate(item, container);
            }

            // MethodWrapperSelectorEntry must be set before a method row appears, or this line
            // dereferences null.
            return this.MethodWrapperSelectorEntry.DataTemplate;
        }
    }
}
