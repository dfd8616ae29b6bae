// Written for this build from its callers (the CMMX dialogs derive from it and read Translations and Params): the first
// commit holds no declaration.
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>
    /// Dialog base giving typed access to the plug-in's translation table and variables; both casts throw if the
    /// service provider holds other types.
    /// </summary>
    public class CmmxBaseDialog : BaseDialog
    {
        protected CMMXBaseTranslationTable Translations
        {
            get { return (CMMXBaseTranslationTable)ServiceProvider.TransTable; }
        }

        protected ICMMXBaseVarsT Params
        {
            get { return (ICMMXBaseVarsT)ServiceProvider.GlobalVariables; }
        }
    }
}
