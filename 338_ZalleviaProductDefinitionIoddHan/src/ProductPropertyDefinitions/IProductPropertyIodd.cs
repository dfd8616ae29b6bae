using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions
{
    // Declared nowhere in the checkout; written from the IODD product properties beside this file (identification, error types) and
    // the IODD pages of the product definition viewer that pick them.

    public interface IProductPropertyIdentificationDefinitions : IProductProperty
    {
        IdentificationDefinition IdentificationDefinition { get; }
    }

    public interface IProductPropertyErrorTypeDefinitions : IProductProperty
    {
        IReadOnlyList<IErrorTypeDefinition> GetErrorTypeDefinitions();
    }
}
