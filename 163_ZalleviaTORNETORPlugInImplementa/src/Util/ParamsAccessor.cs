using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// Static helper only; it holds no state.
    /// </summary>
    public class ParamsAccessor
    {
        /// <summary>
        /// convenience function to obtain a reference to the global device variables  
        /// </summary>
        /// <param name="serviceProvider">the service provider</param>
        /// <returns>the variable container</returns>
        /// <remarks></remarks>
        public static ICMMOBaseVarsT GetParams(IEditorServiceProvider serviceProvider)
        {
            // The cast through object skips compile-time type checks. If GlobalVariables is not an
            // ICMMOBaseVarsT, this throws InvalidCastException. A null serviceProvider throws
            // NullReferenceException.
            return (ICMMOBaseVarsT)(object)serviceProvider.GlobalVariables;
        }
    }
}
