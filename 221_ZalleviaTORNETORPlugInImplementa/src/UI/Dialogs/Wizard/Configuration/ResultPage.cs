/*
 * Shows the wizard's final configuration summary. On activation it enables only Finish and Back,
 * sends the "ConfigurationStepResult" command, and copies the controller, axis and motor choices
 * from the shared wizard parameters into the configuration control before having that control load
 * them. Back returns to the gantry page, and Next does nothing.
 */
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Controller;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration
{
  public partial class ResultPage : CmxhPlugInConfigurationWizardPage
  {
    #region constructor

    public ResultPage()
    {
      InitializeComponent();
    }

    #endregion

    
    #region events

    private void ControllerPageSetActive(object sender, CancelEventArgs e)
    {
      // With no Next button offered, this page ends the wizard.
      SetWizardButtons(WizardButtons.Finish | WizardButtons.Back);
      ServiceProvider.SendCommand("ConfigurationStepResult", CommandEventArgs.Empty);
     
      excmConfigurationUserControl1.ControlInterface = Params.CmmoBase.Plugin.ConfigurationWizard.Controller.ControlInterface.Value;
      excmConfigurationUserControl1.LoadVoltage = Params.CmmoBase.Plugin.ConfigurationWizard.Controller.LoadVoltage.Value;
      excmConfigurationUserControl1.SizeAxisMotorUnit = Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value;
      // The workspace values are read as doubles and cast to int, which truncates them, so 350.9
      // becomes 350.
      excmConfigurationUserControl1.WorkspaceX = (int)((DoubleVar)Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceX).Value;
      excmConfigurationUserControl1.WorkspaceY = (int)((DoubleVar)Params.CmmoBase.Plugin.ConfigurationWizard.Axis.WorkspaceY).Value;
      excmConfigurationUserControl1.MotorPosition = Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value;
      excmConfigurationUserControl1.IsBrakeInstalled = Params.CmmoBase.Plugin.ConfigurationWizard.Motor.IsBrakeInstalled.Value;

      // This call comes last, so every property above is already set when the values are loaded.
      excmConfigurationUserControl1.LoadValues();
    }

    #endregion

    protected override void InitSP()
    {
      HelpInfo.HelpFile = "CmxhConfigurationWizardResult";
      base.InitSP();

      this.Text = ServiceProvider.TransTable.Translate(Translations.DialogFirmwareTitle.ID);
    }

    private void ResultPageWizardBack(object sender, WizardPageEventArgs e)
    {
        // The target page is named by its type name, which here is "GantryPage".
        e.NewPage = typeof(GantryPage).Name;
    }

    private void ResultPageWizardNext(object sender, WizardPageEventArgs e)
    {
    }

  }
}
