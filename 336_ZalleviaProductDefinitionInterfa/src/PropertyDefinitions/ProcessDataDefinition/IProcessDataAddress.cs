namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition
{
    using Addresses;

    // The type of IProcessDataDefinition.Address, implemented by IoddProcessDataAddress.

    public interface IProcessDataAddress : IAddress
    {
    }
}
