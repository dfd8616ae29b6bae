/*
 * Defaults manager for the Cmxh plugin that adds nothing of its own, so all default handling comes
 * from CmmoBaseDefaultsManager.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Managers
{
    /// <summary>
    /// Implements functionalities for handling plugin variable defaults
    /// </summary>
    internal class CmxhDefaultsManager : CmmoBaseDefaultsManager
    {
        /// <summary>
        /// Passes the plugin straight to the base constructor.
        /// </summary>
        public CmxhDefaultsManager(CmmoBasePlugIn plugin)
            : base(plugin)
        {
        }
    }
}
