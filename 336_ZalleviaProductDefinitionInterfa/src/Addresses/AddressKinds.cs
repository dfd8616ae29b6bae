namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    // Declared nowhere in the checkout; written from the address classes of the parsers (APDD, IODD, ENGP XML, internal parameters),
    // which derive from BaseAddress and are told apart by these interfaces.

    public interface IParameterAddress : IAddress
    {
    }

    public interface IMethodAddress : IAddress
    {
    }

    public interface IMethodParameterAddress : IAddress
    {
    }

    public interface IDiagnosisAddress : IAddress
    {
    }

    public interface IVariantAddress : IAddress
    {
    }
}
