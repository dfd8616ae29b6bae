/*
 * Configures the wizard step that shows the controller configuration panel: the caller supplies
 * the title translation key, while the panel type and the decision step that follows are fixed.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.WizardSteps;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// The first step of the drive configuration wizard
    /// </summary>
    internal class CmmpAsControllerConfigurationStep : ConfigurationStep
    {
        public CmmpAsControllerConfigurationStep(string titleTranslationKey) 
        {
            TitleTranslationKey = titleTranslationKey;
            WizardControlType = typeof(CmmpAsControllerConfigurationPanel);
            NextWizardStepType = typeof(DriveSystemDecisionStep);
        }
    }
}
