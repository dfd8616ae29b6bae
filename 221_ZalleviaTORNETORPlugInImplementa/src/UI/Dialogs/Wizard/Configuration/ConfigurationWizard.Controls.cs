namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration
{
    using Controls;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

    /// <summary>
    /// To have variables etc. for all pages.
    /// </summary>
    public partial class CmxhPlugInConfigurationWizardPage
    {
        /// <summary>
        /// Gets the typed translation table.
        /// </summary>
        /// <value>The translations.</value>
        protected CMMOBaseTranslationTable Translations
        {
            // The cast fails with InvalidCastException if the host supplies a translation table of
            // another type; every page relies on the CMMOBase table.
            get { return ((CMMOBaseTranslationTable) ServiceProvider.TransTable); }
        }

        /// <summary>
        /// Gets the convenient typed parameters.
        /// </summary>
        /// <value>The params.</value>
        protected ICMMOBaseVarsT Params
        {
            // Same rule for the variables: the host must supply an ICMMOBaseVarsT, or every Params
            // access throws.
            get { return ((ICMMOBaseVarsT) ServiceProvider.GlobalVariables); }
        }
    }

    public partial class ConfigurationWizard
    {
        /// <summary>
        /// Gets the typed translation table.
        /// </summary>
        /// <value>The translations.</value>
        protected CMMOBaseTranslationTable Translations
        {
            get { return ((CMMOBaseTranslationTable) ServiceProvider.TransTable); }
        }

        /// <summary>
        /// Gets the convenient typed parameters.
        /// </summary>
        /// <value>The params.</value>
        protected ICMMOBaseVarsT Params
        {
            get { return ((ICMMOBaseVarsT) ServiceProvider.GlobalVariables); }
        }
    }

    public partial class ControllerPage
    {
        /// <summary>
        /// Back is wired but does nothing on the first page, so no earlier page is selected.
        /// </summary>
        private void ControllerPageWizardBack(object sender, WizardPageEventArgs e)
        {
        }
    }
}
