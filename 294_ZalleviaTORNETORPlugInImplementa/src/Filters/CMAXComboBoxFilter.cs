/*
 * Gives the CMAX combo-box filters typed access to the parameter tree by casting the service
 * provider's global variables to ICMAXVarsT.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public abstract class CMAXComboBoxFilter : ComboBoxFilter
    {
        #region Params
        /// <summary>
        /// Gets the current CMAX parameters.
        /// </summary>
        /// <value>The params.</value>
        protected ICMAXVarsT Params
        {
            get
            {
                // The explicit cast throws InvalidCastException when the global variables are some
                // other type; a null value passes through unchanged.
                return (ICMAXVarsT) ServiceProvider.GlobalVariables;
            }
        }
        #endregion
    }
}
