namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels
{
    // Declared nowhere in the checkout; written from BaseFilterViewModel.ConfigureFilterSetup and the filtered-item interfaces of the
    // product definition viewer that derive from it: a marker for items a filter control works on.

    public interface IFilteredItem
    {
    }
}
