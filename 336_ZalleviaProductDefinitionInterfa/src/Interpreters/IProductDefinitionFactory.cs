/*
 * Builds a product definition from a data container; an overload also receives an associated
 * product definition.
 */
using Zallevia.Commissioning.Common.DataContainers;

namespace Zallevia.ProductDefinition.Interfaces.Interpreters
{
    public interface IProductDefinitionFactory
    {
        IProductDefinition Create(DataContainer dataContainer);

        IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition);
    }
}
