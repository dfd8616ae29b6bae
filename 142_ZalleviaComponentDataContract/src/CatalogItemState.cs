namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// ActiveHidden marks an item that is active but not shown.
    /// </summary>
    public enum CatalogItemState
    {
        Active,
        Inactive,
        ActiveHidden
    }
}
