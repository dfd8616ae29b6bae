/*
 * Validates file text and returns a bool, alongside a string property named Exception.
 */
namespace Zallevia.ProductDefinition.InternalParametersHandling
{
    public interface IInternalSchemaValidator
    {
        string Exception { get; }

        bool Validate(string fileText);
    }
}
