/*
 * Shows drive state LEDs inside a group box and sets their help bookmarks, translation keys and
 * variable bindings. InitSP subscribes to changes of the online status, the controller description
 * and the safety module status, then runs the three update methods once, so the display reflects
 * current values before any change event fires. CleanupSP removes the same three handlers. A
 * controller description change shows or hides the safe-halt and external-resistor LEDs, while an
 * online or safety status change recomputes the SafeTorqueOff state value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
  internal partial class AdditionalStatesControl : CmmpAsUserControl
  {
    public AdditionalStatesControl()
    {
      InitializeComponent();
    }

    protected override void InitSP()
    {
      base.InitSP();

      ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += OnlineStatus_ValueChanged;
      Params.CmmpAs.Configuration.Controller.Description.ValueChanged += ControllerType_ValueChanged;
      Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged += SafetyStatus_ValueChanged;

      UpdateLedSafeHalt();
      UpdateLedExternalResistor();
      UpdateSafeTorqueOff();
    }

    /// <summary>
    /// Detaches exactly the handlers added in InitSP before the base cleanup, so the shared Params
    /// variables stop calling into this control after it is cleaned up.
    /// </summary>
    protected override void CleanupSP()
    {
      ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= OnlineStatus_ValueChanged;
      Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= ControllerType_ValueChanged;
      Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged -= SafetyStatus_ValueChanged;

      base.CleanupSP();
    }

    protected override void SetupHelp()
    {
      base.SetupHelp();

      this.ledPowerStageActive.HelpInfo.Bookmark = "PowerStageLED";
      this.ledSwitchLow.HelpInfo.Bookmark = "LimitSwitchLowLED";
      this.ledSwitchHigh.HelpInfo.Bookmark = "LimitSwitchHighLED";
      this.ledHomingValid.HelpInfo.Bookmark = "HomingValidLED";
      this.ledSafeHalt.HelpInfo.Bookmark = "SafeHaltLED";
      this.ledExternalResistor.HelpInfo.Bookmark = "ExternalResistorLED";
    }

    protected override void SetupTranslations()
    {
      base.SetupTranslations();

      this.groupBoxAdditionalStates.TranslationKey = "CmmpAs.UI.Controls.AdditionalStatesControl.Title";
      this.ledPowerStageActive.LabelTranslationKey = "CmmpAs.UI.Controls.AdditionalStatesControl.Text.PowerStageActive";
      this.ledSwitchLow.LabelTranslationKey = "CmmpAs.UI.Controls.AdditionalStatesControl.Text.LimitSwitchLow";
      this.ledSwitchHigh.LabelTranslationKey = "CmmpAs.UI.Controls.AdditionalStatesControl.Text.LimitSwitchHigh";
      this.ledHomingValid.LabelTranslationKey = "CmmpAs.UI.Controls.AdditionalStatesControl.Text.HomingValid";
      this.ledSafeHalt.LabelTranslationKey = "CmmpAs.UI.Controls.AdditionalStatesControl.Text.SafeHalt";
      this.ledExternalResistor.LabelTranslationKey = "CmmpAs.UI.Controls.AdditionalStatesControl.Text.ExternalResistor";
    }

    /// <summary>
    /// Each LED is bound by the variable's full name, so its on/off state follows that runtime
    /// state variable without any handler in this class.
    /// </summary>
    protected override void SetupDataBinding()
    {
      base.SetupDataBinding();

      this.ledPowerStageActive.LEDOnOffVarName = Params.Runtime.Device.State.PowerStageActive.FullName;
      this.ledSwitchLow.LEDOnOffVarName = Params.Runtime.Device.State.SwitchLow.FullName;
      this.ledSwitchHigh.LEDOnOffVarName = Params.Runtime.Device.State.SwitchHigh.FullName;
      this.ledHomingValid.LEDOnOffVarName = Params.Runtime.Device.State.HomingValid.FullName;
      this.ledSafeHalt.LEDOnOffVarName = Params.Runtime.Device.State.SafeHalt.FullName;
      this.ledExternalResistor.LEDOnOffVarName = Params.Runtime.Device.State.ExternalResistor.FullName;
    }

    /// <summary>
    /// Both LED visibilities depend only on the controller description, so both are recomputed
    /// whenever it changes.
    /// </summary>
    private void ControllerType_ValueChanged(object sender, EventArgs e)
    {
      UpdateLedSafeHalt();
      UpdateLedExternalResistor();
    }

    private void SafetyStatus_ValueChanged(object sender, EventArgs e)
    {
      UpdateSafeTorqueOff();
    }

    /// <summary>
    /// Online status and safety status both feed SafeTorqueOff, so a change to either runs the same
    /// recompute.
    /// </summary>
    private void OnlineStatus_ValueChanged(object sender, EventArgs e)
    {
      UpdateSafeTorqueOff();
    }

    private void UpdateLedSafeHalt()
    {
      ledSafeHalt.Visible = CmmpAsLogic.IsClassicController(Params.CmmpAs.Configuration.Controller.Description.Value);
    }

    private void UpdateLedExternalResistor()
    {
      ledExternalResistor.Visible = CmmpAsLogic.IsM3OrM0Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
    }

    /// <summary>
    /// When online with SafetyStateReached true, SafeTorqueOff becomes true, and when online with
    /// it false, it becomes false. When offline, SafeTorqueOff is forced to false whatever the
    /// safety module reports.
    /// </summary>
    private void UpdateSafeTorqueOff()
    {
      if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
      {
        Params.Runtime.Device.State.SafeTorqueOff.Value = Params.Runtime.Device.Safety.FSM.ModuleStatus.SafetyStateReached.Value;
      }
      else
      {
        Params.Runtime.Device.State.SafeTorqueOff.Value = false;
      }
    }
  }
}
