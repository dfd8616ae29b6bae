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
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Deprecated,
        Valid,
    }
}
