namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// ActiveHidden marks an item that is active but not shown.
    /// </summary>
    public enum CatalogItemState
    {
        Active,
        Inactive,
        ActiveHidden,
        // Written for this build: values the suite core (171) uses.
        Deprecated,
        Valid,
    }
}
