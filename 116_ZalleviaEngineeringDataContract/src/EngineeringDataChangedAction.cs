namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// The reason the <see cref="IEngineeringDataService.EngineeringDataChanged"/>-event was
    /// triggered.
    /// </summary>
    public enum EngineeringDataChangedAction
    {
        /// <summary>
        /// Values are implicit, starting at 0. Reordering these members would change what already
        /// serialized numbers mean.
        /// </summary>
        ComponentAdded,
        ComponentDeleted,
        ComponentModified,
        // The drives logic (066) names the modification of a component Update
        Update = ComponentModified,
    }
}
