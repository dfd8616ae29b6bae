using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.WizardSteps;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    /// <summary>
    /// Step of the <see cref="StepWizard"/> regarding the controller configuration.
    /// </summary>
    internal class ControllerConfigurationStep : ConfigurationStep
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerConfigurationStep"/> class.
        /// </summary>
        /// <param name="titleTranslationKey">Translationkey for title of wizard step.</param>
        public ControllerConfigurationStep(string titleTranslationKey)
        {
            // The step shows ControllerConfigurationPanel and is always followed by
            // DriveSystemDecisionStep.
            this.TitleTranslationKey = titleTranslationKey;
            this.WizardControlType = typeof(ControllerConfigurationPanel);
            this.NextWizardStepType = typeof(DriveSystemDecisionStep);
        }
    }
}
