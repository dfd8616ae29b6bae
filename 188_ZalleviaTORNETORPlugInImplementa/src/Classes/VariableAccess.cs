/*
 * Fetches the plug-in's global variables as ICMXRC2VarsT, returning null for a null provider; a
 * provider that is not a PlugInServiceProvider throws InvalidCastException.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes
{
    public static class VariableAccess
    {
        public static ICMXRC2VarsT GetVariables(IEditorServiceProvider serviceProvider)
        {
            if (serviceProvider != null)
            {
                return (ICMXRC2VarsT)((PlugInServiceProvider)serviceProvider).GlobalVariables;
            }
            else return null;
        }

    }
}
