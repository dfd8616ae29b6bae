namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard {
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
    
    /// <summary>
    /// Basisklasse fuer alle ExternalWizardPages im CMAX-Projekt, damit alle Seiten die sich auf CMAX
    /// beziehen die in dieser Klasse definierten Methoden erben.
    /// </summary>
    public class CMAXExternalWizardPage : ExternalWizardPage {    
        /// <summary>
        /// APICategory(Communication.PropertyGroup, Button.Behavior.General).
        /// </summary>
        protected ICMAXVarsT Params {
            // The cast throws if the provider's global variables do not implement ICMAXVarsT, so
            // these pages only work inside a CMAX project.
            get {
                return (ICMAXVarsT)this.ServiceProvider.GlobalVariables;
            }
        }
        /// <summary>
        /// APICategory(Communication.PropertyGroup, Button.Behavior.General).
        /// </summary>
        protected CMAXTranslationTable Translations {
            // A cast failure here shows the translation table is not the CMAX one; every
            // translation key used by the pages depends on it.
            get {
                return (CMAXTranslationTable)this.ServiceProvider.TransTable;
            }
        }
    }

    /// <summary>
    /// Basisklasse fuer alle InternalWizardPages im CMAX-Projekt, damit alle Seiten die sich auf CMAX
    /// beziehen die in dieser Klasse definierten Methoden erben.
    /// </summary>
    public class CMAXInternalWizardPage : InternalWizardPage {    
        /// <summary>
        /// APICategory(Communication.PropertyGroup, Button.Behavior.General).
        /// </summary>
        protected ICMAXVarsT Params {
            // This has the same cast as the external page, so internal pages carry the same
            // CMAX-only rule.
            get {
                return (ICMAXVarsT)this.ServiceProvider.GlobalVariables;
            }
        }
        /// <summary>
        /// APICategory(Communication.PropertyGroup, Button.Behavior.General).
        /// </summary>
        protected CMAXTranslationTable Translations {
            // This has the same translation table cast and failure case as the external wizard
            // page.
            get {
                return (CMAXTranslationTable)this.ServiceProvider.TransTable;
            }
        }
    }
}
