/*
 * Contract for listing option module types and fetching each type's template text by name.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces
{
    public interface IOptionModules
    {
        string[] AvailableModules { get; }
        IModuleDescription GetModuleDescription(string moduleType);
        string GetProfibusDescription(string typeName);
    }
}
