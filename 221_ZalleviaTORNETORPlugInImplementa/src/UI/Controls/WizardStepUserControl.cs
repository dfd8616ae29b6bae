/*
 * Marks which of three wizard steps is current (controller, axis motor unit, configuration result)
 * by drawing that step's label in bold and the other two in regular type. InitSP registers one
 * command handler per step with the service provider, and CleanupSP removes them. The three
 * handlers share the same three labels, and each call sets all three fonts, so the last step
 * command received decides the highlight. Before any command arrives, the designer layout shows
 * the axis motor unit label in bold.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Serialize;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.DataModel.TypesGenerated;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls
{
    public partial class WizardStepUserControl : CmmoBaseUserControl
    {

        public WizardStepUserControl()
        {
            InitializeComponent();
        }

        #region Overrides

        protected override void InitSP()
        {
            base.InitSP();

            // Once these are registered, each step command from CmmoBaseCommands runs the matching
            // handler below, which moves the bold highlight.
            ServiceProvider.RegCommandHandler(CmmoBaseCommands.ConfigurationStepController, ConfigurationStepController);
            ServiceProvider.RegCommandHandler(CmmoBaseCommands.ConfigurationStepAxisMotorUnit, ConfigurationStepAxisMotorUnit);
            ServiceProvider.RegCommandHandler(CmmoBaseCommands.ConfigurationStepResult, ConfigurationStepResult);
        }

        protected override void CleanupSP()
        {
            // The handlers are removed in the reverse order of InitSP and before base.CleanupSP
            // runs, mirroring InitSP, which registers them only after base.InitSP.
            ServiceProvider.UnregCommandHandler(CmmoBaseCommands.ConfigurationStepResult, ConfigurationStepResult);
            ServiceProvider.UnregCommandHandler(CmmoBaseCommands.ConfigurationStepAxisMotorUnit, ConfigurationStepAxisMotorUnit);
            ServiceProvider.UnregCommandHandler(CmmoBaseCommands.ConfigurationStepController, ConfigurationStepController);
            base.CleanupSP();
        }

        protected override void SetupTranslations()
        {
            // Wizard #
            labelWizardStepController.TranslationKey                                = Translations.DialogConfigurationWizardControllerConfigurationTitle.ID;
            // The middle label's key is the planar surface gantry axis motor unit entry rather
            // than a generic step title.
            labelWizardStepAxisMotorUnit.TranslationKey                             = Translations.ConfigureAxisMotorUnitPlanarSurfaceGantry.ID;
            labelWizardStepConfigurationResult.TranslationKey                       = Translations.WizardStepsSummaryTitle.ID;
        }

        private void ConfigurationStepController(String command, CommandEventArgs e)
        {
            // All three fonts are set, not just the bold one, so whichever step was highlighted
            // before returns to regular. Only the style differs from the designer fonts; family
            // and size stay the same.
            labelWizardStepController.Font                                          = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelWizardStepAxisMotorUnit.Font                                       = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelWizardStepConfigurationResult.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        }

        private void ConfigurationStepAxisMotorUnit(String command, CommandEventArgs e)
        {
            labelWizardStepController.Font                                          = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelWizardStepAxisMotorUnit.Font                                       = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelWizardStepConfigurationResult.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        }

        private void ConfigurationStepResult(String command, CommandEventArgs e)
        {
            // This mirrors the other two handlers, with the summary label in bold and the first
            // two steps back to regular.
            labelWizardStepController.Font                                          = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelWizardStepAxisMotorUnit.Font                                       = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelWizardStepConfigurationResult.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        }

        #endregion
    }
}
