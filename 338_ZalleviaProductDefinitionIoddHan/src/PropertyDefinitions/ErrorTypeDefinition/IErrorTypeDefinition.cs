using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition
{
    // Implemented by ErrorTypeDefinition and IoddErrorTypeAddress; the IODD factories build the error types of a device
    // (code and additional code, with name and description).

    public interface IErrorTypeAddress : IAddress
    {
    }

    public interface IErrorTypeDefinition : IPropertyDefinition
    {
        IErrorTypeAddress Address { get; }

        LocalizedString Name { get; }

        LocalizedString Description { get; }
    }
}
