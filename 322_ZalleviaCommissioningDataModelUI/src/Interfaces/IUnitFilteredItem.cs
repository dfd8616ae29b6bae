using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    /// Used for filtering values at units 
    /// </summary>
    /// <seealso cref="Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels.IFilteredItem" />
    public interface IUnitFilteredItem : IFilteredItem
    {
        /// <summary>
        /// Unit specifier, e.g. "°C", "s" or "mm".
        /// </summary>
        string Unit { get; }
    }
}
