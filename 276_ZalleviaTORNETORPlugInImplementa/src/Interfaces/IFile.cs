/*
 * Contract for reading stored file contents and tripod size configurations by name.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces
{
    public interface IFile
    {
        string GetFileContent(string fileName);
        string GetTripodSizeConfig(string type);
    }
}
