namespace Zallevia.Plugin.Contract.Services
{
    /// <summary>
    /// Provides methods to validate objects that were created by the CodeGenerator.
    /// </summary>
    public interface IGeneratedTypesBase
    {
        /// <summary>
        /// Performs a validation check if the Object was created with valid parameters. Objects that were created by
        /// dependency injection always return true, objects that were created by the code generator might return false
        /// if the controller object behind was stopped.
        /// </summary>
        /// <returns>True if the object is valid, false if it is not.</returns>
        bool IsGeneratedPipeElementValid();
    }
}
