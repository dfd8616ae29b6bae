// The CMMX dialogs derive from it and read Translations and Params.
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
        private IEditorServiceProvider providerToSet;

        public CmmxBaseDialog()
        {
        }

        /// <summary>
        /// The provider is the dialog's from the start for Params and Translations (the derived dialogs read them while
        /// they build their controls); it is set as the dialog's ServiceProvider (InitSP, the controls get it) when the
        /// dialog loads, after the derived constructor has built the controls.
        /// </summary>
        public CmmxBaseDialog(IEditorServiceProvider serviceProvider)
        {
            providerToSet = serviceProvider;
        }

        private IEditorServiceProvider Provider
        {
            get { return ServiceProvider ?? providerToSet; }
        }

        protected CMMXBaseTranslationTable Translations
        {
            get { return (CMMXBaseTranslationTable)Provider.TransTable; }
        }

        protected ICMMXBaseVarsT Params
        {
            get { return (ICMMXBaseVarsT)Provider.GlobalVariables; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (ServiceProvider == null && providerToSet != null)
            {
                ServiceProvider = providerToSet;
            }
            else if (ServiceProvider != null)
            {
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, ServiceProvider);
            }
            base.OnLoad(e);
        }
    }
}
