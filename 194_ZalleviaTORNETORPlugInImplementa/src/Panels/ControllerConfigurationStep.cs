/*
 * Defines a configuration wizard step that shows the CMMS-ST configuration panel under a title key
 * from the caller. The step leads next to the drive system decision step.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Panels
{
    using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.WizardSteps;

    internal class ControllerConfigurationStep : ConfigurationStep
    {
        public ControllerConfigurationStep(string titleTranslationKey)
        {
            this.TitleTranslationKey = titleTranslationKey;
            this.WizardControlType = typeof (CmmsStConfigurationPanel);
            this.NextWizardStepType = typeof (DriveSystemDecisionStep);
        }
    }
}
