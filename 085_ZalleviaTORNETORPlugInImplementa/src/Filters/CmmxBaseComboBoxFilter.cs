/*
 * Base for combo box filters that reads the global variables as ICMMXBaseVarsT, giving null when
 * no service provider is set.
 */
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public abstract class CmmxBaseComboBoxFilter : ComboBoxFilter
    {
        protected CmmxBaseComboBoxFilter()
        {
        }

        protected ICMMXBaseVarsT Params => (ICMMXBaseVarsT) ServiceProvider?.GlobalVariables;
    }
}
