using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions
{
    // Implemented by the IODD product properties beside this file (identification, error types); the IODD pages of the
    // product definition viewer pick them.

    public interface IProductPropertyIdentificationDefinitions : IProductProperty
    {
        IdentificationDefinition IdentificationDefinition { get; }
    }

    public interface IProductPropertyErrorTypeDefinitions : IProductProperty
    {
        IReadOnlyList<IErrorTypeDefinition> GetErrorTypeDefinitions();
    }
}
