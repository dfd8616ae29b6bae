using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition
{
    // Declared nowhere in the checkout; written from ErrorTypeDefinition and IoddErrorTypeAddress and the IODD factories that build
    // the error types of a device (code and additional code, with name and description).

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
