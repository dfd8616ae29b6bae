namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// The reason a <see cref="IEngineeringComponentSubscription.ComponentChanged"/>-event was
    /// triggered.
    /// </summary>
    public enum EngineeringComponentChangedAction
    {
        /// <summary>
        /// Values are implicit, starting at 0 in declaration order. Add new members only at the end
        /// so that existing numeric values keep their meaning across serialization.
        /// </summary>
        NameChanged,
        ProductChanged,
        AttributesChanged,
        ChildAdded,
        ChildDeleted,
        LinkAdded,
        LinkDeleted
    }
}
