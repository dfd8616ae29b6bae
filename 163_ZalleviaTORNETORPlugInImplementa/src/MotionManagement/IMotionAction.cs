/*
 * A unit of motion work that is run against a Motion instance.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement
{
    public interface IMotionAction
    {
        void Run(Motion motion);
    }
}
