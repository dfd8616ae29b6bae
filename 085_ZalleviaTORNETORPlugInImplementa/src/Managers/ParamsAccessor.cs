/*
 * Casts the service provider's global variables to ICMMXBaseVarsT for callers that have no manager
 * Params property.
 */
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class ParamsAccessor
    {
        public static ICMMXBaseVarsT GetParams(IEditorServiceProvider serviceProvider)
        {
            return (ICMMXBaseVarsT)serviceProvider.GlobalVariables;
        }
    }
}
