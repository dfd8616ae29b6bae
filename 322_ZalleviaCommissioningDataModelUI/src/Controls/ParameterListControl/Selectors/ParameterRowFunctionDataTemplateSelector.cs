/*
 * Picks the row template for parameter list rows: array wrappers get the template from
 * ArraySelectorEntry, and every other item falls through to the base row-function selection.
 */
using System.ComponentModel;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Selectors;

public class ParameterRowFunctionDataTemplateSelector : RowFunctionDataTemplateSelector
{
    #region General

    [Bindable(true)]
    public SelectorEntry? ArraySelectorEntry { get; set; }

    #endregion

    #region Methods

    public override DataTemplate? SelectTemplate(object item, DependencyObject container)
    {
        if (item is not ParameterArrayWrapper)
        {
            return base.SelectTemplate(item, container);
        }

        // ArraySelectorEntry must be set before any array wrapper is templated, because the
        // null-forgiving access gives no fallback here.
        return ArraySelectorEntry!.DataTemplate;
    }

    #endregion
}
