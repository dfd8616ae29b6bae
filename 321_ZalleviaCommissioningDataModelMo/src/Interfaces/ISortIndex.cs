namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Interfaces
{
    // Declared nowhere in the checkout for this namespace; written from its users (the add row and trace channel row view
    // models) after the same-named interface of the drives UI (067).

    /// <summary>
    /// Exposes a key by which items can be ordered in views.
    /// </summary>
    public interface ISortIndex
    {
        long SortIndex { get; }
    }
}
