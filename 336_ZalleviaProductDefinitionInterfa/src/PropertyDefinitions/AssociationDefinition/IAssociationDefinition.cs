namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition
{
    /// <summary>
    ///     An IAssociationDefinition describes an association which consists defined channels.
    ///     It can be used to check whether all channels are set and whether no data inconsistencies occur.
    /// </summary>
    public interface IAssociationDefinition : IPropertyDefinition
    {
        /// <summary>
        ///     Gets the name of the association definition.
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     Gets the ID of the association definition.
        /// </summary>
        uint Id { get; }
    }
}
