/*
 * Read-only contract exposing four named text templates as string properties.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces
{
    public interface IXmlTemplates
    {
        string UpdateOutputsProgram { get; }
        string UpdateOutputsVariables { get; }
        string CommunicationDefaultEntry { get; }
        string CodesysPlcContent { get; }
    }
}
