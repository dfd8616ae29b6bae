using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Interfaces
{
    // Declared nowhere in the checkout; written from its implementer (EngpXmlAssociationParameterAddress) and its
    // user (IAssociationParameterDefinition.Address), like the other address kinds of Zallevia.ProductDefinition.Interfaces.

    /// <summary>The address of a parameter of an association (record set, transition, trace signal list, ...).</summary>
    public interface IAssociationParameterAddress : IAddress
    {
    }
}
