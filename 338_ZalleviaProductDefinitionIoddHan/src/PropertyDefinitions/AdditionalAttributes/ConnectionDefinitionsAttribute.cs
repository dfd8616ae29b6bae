/*
 * Attaches a sequence of connection definitions to a property definition as one of its additional
 * attributes, exposing it through a get-only property.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;


namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    public class ConnectionDefinitionsAttribute : IPropertyDefinitionAttribute
    {
        public ConnectionDefinitionsAttribute(IEnumerable<ConnectionDefinition.ConnectionDefinition> connectionDefinitions)
        {
            // The sequence is kept by reference, without enumerating or copying it, so a lazy
            // sequence runs again on each enumeration of ConnectionDefinitions.
            ConnectionDefinitions = connectionDefinitions;
        }

        public IEnumerable<ConnectionDefinition.ConnectionDefinition> ConnectionDefinitions { get; }
    }
}
