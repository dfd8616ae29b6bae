/*
 * Additional property definition attribute that carries one boolean DoNotPersist flag, fixed at
 * construction.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public class DoNotPersistAttribute : IPropertyDefinitionAttribute
    {
        public DoNotPersistAttribute(bool doNotPersist)
        {
            DoNotPersist = doNotPersist;
        }

        public bool DoNotPersist { get; }
    }
}
