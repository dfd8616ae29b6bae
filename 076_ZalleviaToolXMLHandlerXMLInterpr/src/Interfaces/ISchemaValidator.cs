/*
 * A validator for one schema Version checks file text and returns a ValidationResult, with
 * Exception given as a string.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces
{
    public enum ValidationResult
    {
        Valid,
        VersionMismatch,
        NotParable
    }

    public interface ISchemaValidator
    {
        string Version { get; }
        string Exception { get; }
        ValidationResult Validate(string fileText);
    }
}
