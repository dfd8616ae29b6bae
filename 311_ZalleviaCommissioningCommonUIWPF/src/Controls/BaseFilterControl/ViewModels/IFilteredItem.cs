namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels
{
    // A marker for items a filter control works on (BaseFilterViewModel.ConfigureFilterSetup; the filtered-item interfaces
    // of the product definition viewer derive from it).

    public interface IFilteredItem
    {
    }
}
