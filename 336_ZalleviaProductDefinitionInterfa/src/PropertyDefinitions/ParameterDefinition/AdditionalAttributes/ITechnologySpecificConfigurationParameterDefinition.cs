namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    /// <summary>
    /// Marks the parameter as a configuration parameter of a field bus.
    /// </summary>
    public interface ITechnologySpecificConfigurationParameterDefinition
    {
        /// <summary>
        /// Gets the key of the field bus that configures module hardware via a configuration parameter.
        /// </summary>
        string TechnologyKey { get; }
    }
}
