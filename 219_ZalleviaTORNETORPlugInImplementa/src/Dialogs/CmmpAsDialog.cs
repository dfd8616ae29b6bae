/*
 * Base dialog for this drive that gives typed access to the translation table and the parameter
 * tree, and runs four overridable setup hooks in a fixed order when the service provider is
 * assigned.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    public class CmmpAsDialog : BaseDialog
    {
        private CMMPASTranslationTable translationTable;

        protected CMMPASTranslationTable Translations
        {
            // The explicit casts throw InvalidCastException if the service provider's objects are
            // not of these types.
            get { return (CMMPASTranslationTable)this.ServiceProvider.TransTable; }
        }

        protected ICMMPASVarsT Params
        {
            get { return (ICMMPASVarsT)this.ServiceProvider.GlobalVariables; }
        }

        #region Setup steps

        /// <summary>Runs the setup steps of a derived control when the service provider is set.</summary>
        protected override void InitSP()
        {
            // SetupHelp runs before base.InitSP, while data binding, unit types and translations
            // run after it, so only help setup happens before the base initialisation.
            SetupHelp();
            base.InitSP();

            SetupDataBinding();
            SetupUnitTypes();
            SetupTranslations();
        }

        protected virtual void SetupHelp() { }
        protected virtual void SetupDataBinding() { }
        protected virtual void SetupUnitTypes() { }
        protected virtual void SetupTranslations() { }

        #endregion

        public CmmpAsDialog()
        {
        }
    }
}
