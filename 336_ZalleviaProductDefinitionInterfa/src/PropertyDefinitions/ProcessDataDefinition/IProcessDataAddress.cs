namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition
{
    using Addresses;

    // Declared nowhere in the checkout; written from IProcessDataDefinition.Address and IoddProcessDataAddress.

    public interface IProcessDataAddress : IAddress
    {
    }
}
