namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Interfaces
{
    // Used by the add row and trace channel row view models, as the same-named interface of the drives UI (067).

    /// <summary>
    /// Exposes a key by which items can be ordered in views.
    /// </summary>
    public interface ISortIndex
    {
        long SortIndex { get; }
    }
}
