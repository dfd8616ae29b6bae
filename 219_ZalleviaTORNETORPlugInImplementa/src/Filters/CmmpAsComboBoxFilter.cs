/*
 * This is the base for the plug-in's combo box filters. Both getters cast ServiceProvider on every
 * access, so it must be a CmmpAsDataManager whose GlobalVariables implement ICMMPASVarsT.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public abstract class CmmpAsComboBoxFilter : ComboBoxFilter
    {
        #region Protected Properties

        protected ICMMPASVarsT Params
        {
            get { return (ICMMPASVarsT)ServiceProvider.GlobalVariables; }
        }

        protected RepositoryFactory RepositoryFactory
        {
            get { return ((CmmpAsDataManager)ServiceProvider).RepositoryFactory; }
        }

        # endregion
    }
}
