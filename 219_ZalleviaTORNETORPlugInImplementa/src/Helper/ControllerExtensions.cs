using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>What the plug-in asks of a controller of the drives database.</summary>
    public static class ControllerExtensions
    {
        /// <summary>Whether the controller is one of the M3 family (by its name).</summary>
        public static bool IsM3Controller(this Controller controller)
        {
            return controller != null && CmmpAsLogic.IsM3Controller(controller.Name);
        }
    }
}
