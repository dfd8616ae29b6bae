/*
 * Supplies the module number that the workflow uses to address cancel and status commands.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    public interface ICIParameter
    {
        int ModuleNumber { get; }
    }
}
