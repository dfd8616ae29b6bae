namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    /// <summary>
    /// Describes the mapping of a parameter to a field bus.
    /// </summary>
    public interface ITechnologyTypeSpecificParameterMappingDefinition
    {
        /// <summary>
        /// Gets the key of the field bus to which the parameter is mapped.
        /// </summary>
        string TechnologyKey { get; }
    }
}
