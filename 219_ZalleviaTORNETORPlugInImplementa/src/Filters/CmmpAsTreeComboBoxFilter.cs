/*
 * This is the tree combo box counterpart of CmmpAsComboBoxFilter. It gives subclasses the same
 * typed Params and RepositoryFactory, cast from ServiceProvider on each access, which requires a
 * CmmpAsDataManager.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public abstract class CmmpAsTreeComboBoxFilter : TreeComboBoxFilter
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
