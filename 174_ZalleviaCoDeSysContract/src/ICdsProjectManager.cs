/*
 * Exposes whether a project is open, along with its handle and structure.
 */
namespace Zallevia.CoDeSys.Contract
{
    public interface ICdsProjectManager
    {
        bool IsProjectOpen { get; }

        int ProjectHandle { get; }

        ICdsProjectStructure ProjectStructure { get; }
    }
}
