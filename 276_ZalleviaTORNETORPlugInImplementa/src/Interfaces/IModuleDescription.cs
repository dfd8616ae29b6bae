/*
 * Read-only view of an option module's type and XML template.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces
{
    public interface IModuleDescription
    {
        string Type { get; }
        string XmlTemplate { get; }
    }
}
