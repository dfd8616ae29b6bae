namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    // The address classes of the parsers (APDD, IODD, ENGP XML, internal parameters) derive from BaseAddress and are
    // told apart by these interfaces.

    public interface IParameterAddress : IAddress
    {
    }

    public interface IMethodAddress : IAddress
    {
    }

    // The commissioning data model shows a method parameter under its address like a parameter (display addresses,
    // appendix parameter addresses), so a method parameter address is a parameter address too.
    public interface IMethodParameterAddress : IParameterAddress
    {
    }

    public interface IDiagnosisAddress : IAddress
    {
    }

    public interface IVariantAddress : IAddress
    {
    }
}
