/*
 * Provides the device's defaults manager, which adds nothing to CmmoBaseDefaultsManager and only
 * passes the plug-in on to the base constructor.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Managers
{
    using Zallevia.EditorSDK.Factory;
    using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

    class ExcmDefaultsManager : CmmoBaseDefaultsManager
    {
        public ExcmDefaultsManager(CmmoBasePlugIn plugin)
            : base(plugin)
        {
        }
    }
}
