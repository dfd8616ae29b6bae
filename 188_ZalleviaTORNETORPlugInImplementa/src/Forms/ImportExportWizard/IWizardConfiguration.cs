using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    /// <summary>
    /// Describes an object that contains configuration settings for
    /// a wizard form.
    /// </summary>
    public interface IWizardConfiguration
    {
        /// <summary>
        /// Gets the type of this wizard.
        /// </summary>
        WizardType WizardType { get; }

        /// <summary>
        /// Gets the translations for this wizard form.
        /// </summary>
        IWizardTranslation Translations { get; }
    }
}
