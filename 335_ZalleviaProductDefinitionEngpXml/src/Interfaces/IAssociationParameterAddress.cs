using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Interfaces
{
    // Implemented by EngpXmlAssociationParameterAddress, the type of IAssociationParameterDefinition.Address, like the
    // other address kinds of Zallevia.ProductDefinition.Interfaces.

    /// <summary>The address of a parameter of an association (record set, transition, trace signal list, ...).</summary>
    // The commissioning data model shows an association parameter under its address like a parameter (display
    // addresses), so it is a parameter address too.
    public interface IAssociationParameterAddress : IParameterAddress
    {
    }
}
