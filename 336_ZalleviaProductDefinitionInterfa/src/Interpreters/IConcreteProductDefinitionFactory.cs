/*
 * Adds a check, before creating, whether a given data container is supported.
 */
using Zallevia.Commissioning.Common.DataContainers;

namespace Zallevia.ProductDefinition.Interfaces.Interpreters
{
    public interface IConcreteProductDefinitionFactory : IProductDefinitionFactory
    {
        bool Supports(DataContainer dataContainer);
    }
}
