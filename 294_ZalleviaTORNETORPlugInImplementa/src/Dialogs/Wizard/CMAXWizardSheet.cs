namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard {
    using Zallevia.Common;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

    /// <summary>
    /// Basisklasse fuer alle WizardSheets im CMAX-Projekt, damit alle Sheets die sich auf CMAX
    /// beziehen die in dieser Klasse definierten Methoden erben.
    /// </summary>
    public class CMAXWizardSheet : WizardSheet {
        /// <summary>
        /// APICategory(Communication.PropertyGroup, Button.Behavior.General).
        /// </summary>
        protected ICMAXVarsT Params {
            // The sheet reads the same global variables as its pages, so the sheet and its pages
            // always see one parameter set.
            get {
                return (ICMAXVarsT)this.ServiceProvider.GlobalVariables;
            }
        }
        /// <summary>
        /// APICategory(Communication.PropertyGroup, Button.Behavior.General).
        /// </summary>
        protected CMAXTranslationTable Translations {
            // The cast throws if the service provider holds a translation table other than the
            // CMAX one.
            get {
                return (CMAXTranslationTable)this.ServiceProvider.TransTable;
            }
        }
    }
}
