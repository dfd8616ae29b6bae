// Written for this build from its callers (the CMMX dialogs derive from it and read Translations and Params): the first
// commit holds no declaration.
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>
    /// Dialog base giving typed access to the plug-in's translation table and variables; both casts throw if the
    /// service provider holds other types.
    /// </summary>
    public class CmmxBaseDialog : BaseDialog
    {
        public CmmxBaseDialog()
        {
        }

        /// <summary>The provider is set at once (the derived dialogs read Params and Translations while they build their
        /// controls); the controls built after it get it when the dialog loads.</summary>
        public CmmxBaseDialog(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (ServiceProvider != null)
            {
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, ServiceProvider);
            }
            base.OnLoad(e);
        }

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
