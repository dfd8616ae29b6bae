/*
 * ManualMoveControl hosts a manual-move panel and ties it to the drive's runtime, configuration
 * and axis parameters. InitSP binds the panel's value and enable inputs, subscribes to the values
 * that drive teach mode, editability and manual-data reset, and registers the focus command
 * handlers; CleanupSP removes the same subscriptions and handlers before base cleanup. Jog,
 * single-step and stop buttons only send commands through ServiceProvider, while teach writes the
 * current actual position into whichever parameter the teach mode selects. Teach mode is set both
 * by focus commands from other pages and by the position-table selection, and editability needs
 * two flags to be true at once.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Properties;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls {
  public partial class ManualMoveControl : CmmpAsUserControl {
    public ManualMoveControl () {
      // Creates the inner panel and wires its six button events to the handlers below.
      InitializeComponent ();
    }

    protected override void InitSP () {

      // The help file is copied from the inner panel, so this control shows the same help entry.
      this.HelpInfo.HelpFile = this.manualMoveUserControl.HelpInfo.HelpFile;
      base.InitSP ();

      // The increment and velocity come from the configuration's manual data, not from the device.
      // The increment is shown in the "Position" unit, the same unit used for the actual position.
      this.manualMoveUserControl.IncrementVar = this.Params.Runtime.Plugin.Configuration.ManualData.Position;
      this.manualMoveUserControl.IncrementUnitType = ServiceProvider.UnitTable["Position"];
      this.manualMoveUserControl.VelocityVar = this.Params.Runtime.Plugin.Configuration.ManualData.Velocity;
      this.manualMoveUserControl.VelocityUnitType = ServiceProvider.UnitTable["Velocity"];

      this.manualMoveUserControl.PositionVar = this.Params.Runtime.Device.Data.ActualPosition;
      this.manualMoveUserControl.PositionUnitType = ServiceProvider.UnitTable["Position"];
      // The panel receives PositionListNumber here, while TeachPosition writes to the row given by
      // PositionListIndex.
      this.manualMoveUserControl.PositionTableIndexVar = this.Params.Runtime.Plugin.Configuration.PositionListNumber;

      // Each enable input is a live variable, so the panel's buttons follow these values without
      // further code here.
      this.manualMoveUserControl.ButtonTeachEnabledVar = this.Params.Runtime.Device.State.TornetorControlAndOperationEnabled;
      this.manualMoveUserControl.SingleStepButtonsEnabledVar = this.Params.Runtime.Plugin.Configuration.ManualData.SingleStepMovementEnabled;
      this.manualMoveUserControl.JogButtonsEnabledVar = this.Params.Runtime.Plugin.Configuration.ManualData.JogMovementEnabled;
      this.manualMoveUserControl.ButtonStopEnabledVar = this.Params.Runtime.Device.State.Mode.StopButtonEnabled;

      // The update methods are run once below, so teach mode and editability start from the
      // current values and then follow later changes.
      this.Params.Runtime.Plugin.Configuration.PositionTableSelected.ValueChanged += this.PositionTableSelected_ValueChanged;
      this.Params.Runtime.Device.State.TornetorControlAndOperationEnabled.ValueChanged += this.TornetorControlAndOperationEnabled_ValueChanged;
      // This subscription uses AsyncValueChanged, so its handler may run off the UI thread and
      // therefore marshals its work.
      this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.AsyncValueChanged += this.ProfilePositionModeUsed_ValueChanged;
      this.UpdatePositionTableTeachMode ();
      this.UpdateMovementDataEditable ();
      // These are subscribed after the initial updates. A change to either velocity limit triggers
      // a reset of manual data.
      this.Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.ValueChanged += this.AxisVelocity_ValueChanged;
      this.Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.ValueChanged += this.AxisVelocity_ValueChanged;


      // Other pages send these commands when a teachable field gains or loses focus, and that sets
      // which target the teach button writes.
      ServiceProvider.RegCommandHandler ( Commands.AxisZeroPointGotFocus, this.AxisZeroPointGotFocusCommand );
      ServiceProvider.RegCommandHandler ( Commands.ProjectZeroPointGotFocus, this.ProjectZeroPointGotFocusCommand );
      ServiceProvider.RegCommandHandler ( Commands.SoftwareLimitPositiveGotFocus, this.SoftwareLimitPositiveGotFocusCommand );
      ServiceProvider.RegCommandHandler ( Commands.SoftwareLimitNegativeGotFocus, this.SoftwareLimitNegativeGotFocusCommand );
      ServiceProvider.RegCommandHandler ( Commands.TeachLostFocus, this.TeachLostFocusCommand );
    }

    /// <summary>
    /// Every subscription and registration made in InitSP is undone here, so later value changes
    /// and focus commands no longer reach a cleaned-up control.
    /// </summary>
    protected override void CleanupSP () {
      this.Params.Runtime.Plugin.Configuration.PositionTableSelected.ValueChanged -= this.PositionTableSelected_ValueChanged;
      this.Params.Runtime.Device.State.TornetorControlAndOperationEnabled.ValueChanged -= this.TornetorControlAndOperationEnabled_ValueChanged;
      this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.AsyncValueChanged -= this.ProfilePositionModeUsed_ValueChanged;
      this.Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.ValueChanged -= this.AxisVelocity_ValueChanged;
      this.Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.ValueChanged -= this.AxisVelocity_ValueChanged;
      
      ServiceProvider.UnregCommandHandler ( Commands.AxisZeroPointGotFocus, this.AxisZeroPointGotFocusCommand );
      ServiceProvider.UnregCommandHandler ( Commands.ProjectZeroPointGotFocus, this.ProjectZeroPointGotFocusCommand );
      ServiceProvider.UnregCommandHandler ( Commands.SoftwareLimitPositiveGotFocus, this.SoftwareLimitPositiveGotFocusCommand );
      ServiceProvider.UnregCommandHandler ( Commands.SoftwareLimitNegativeGotFocus, this.SoftwareLimitNegativeGotFocusCommand );
      ServiceProvider.UnregCommandHandler ( Commands.TeachLostFocus, this.TeachLostFocusCommand );

      base.CleanupSP ();
    }




    /// <summary>
    /// Only the teach button is handled locally; all other buttons just forward a command.
    /// </summary>
    private void manualMoveUserControl_TeachPositionRequested () {
      this.TeachPosition ();
    }

    private void manualMoveUserControl_SingleStepLeftRequested () {
      ServiceProvider.SendCommand ( Commands.ManualMoveSingleLeft );
    }

    private void manualMoveUserControl_SingleStepRightRequested () {
      ServiceProvider.SendCommand ( Commands.ManualMoveSingleRight );
    }

    private void manualMoveUserControl_JogLeftRequested () {
      ServiceProvider.SendCommand ( Commands.ManualMoveContLeft );
    }

    private void manualMoveUserControl_JogRightRequested () {
      ServiceProvider.SendCommand ( Commands.ManualMoveContRight );
    }

    private void manualMoveUserControl_StopRequested () {
      // Stop is sent by its literal command name rather than through a Commands member.
      ServiceProvider.SendCommand ( "StopCommand" );
    }



    /// <summary>
    /// Focus handlers overwrite any current mode, including PositionTable, so a focused field takes
    /// precedence over the table selection.
    /// </summary>
    private void AxisZeroPointGotFocusCommand ( string command, CommandEventArgs e ) {
      this.manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.AxisZeroPoint;
    }

    private void ProjectZeroPointGotFocusCommand ( string command, CommandEventArgs e ) {
      this.manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.ProjectZeroPoint;
    }

    private void SoftwareLimitNegativeGotFocusCommand ( string command, CommandEventArgs e ) {
      this.manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.SoftwareLimitNegative;
    }

    private void SoftwareLimitPositiveGotFocusCommand ( string command, CommandEventArgs e ) {
      this.manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.SoftwareLimitPositive;
    }

    private void PositionTableSelected_ValueChanged ( object sender, EventArgs e ) {
      this.UpdatePositionTableTeachMode ();
    }

    /// <summary>
    /// Resets to None without re-checking the table selection, so PositionTable mode returns only
    /// on the next change of PositionTableSelected.
    /// </summary>
    private void TeachLostFocusCommand ( string command, CommandEventArgs e ) {
      this.manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.None;
    }

    private void TornetorControlAndOperationEnabled_ValueChanged ( object sender, EventArgs e ) {
      this.UpdateMovementDataEditable ();
    }

    private void ProfilePositionModeUsed_ValueChanged ( object sender, EventArgs e ) {
      // BeginInvoke queues the update on the UI thread without blocking the thread that raised the
      // change.
      if (this.InvokeRequired) {
        this.BeginInvoke ( new MethodInvoker ( this.UpdateMovementDataEditable ) );
        return;
      }
      this.UpdateMovementDataEditable ();
    }

    private void AxisVelocity_ValueChanged ( object sender, EventArgs e ) {
      ServiceProvider.SendCommand ( Commands.ResetManualData );
    }




    /// <summary>
    /// The actual position is read once and written unchanged into the parameter chosen by the
    /// current mode; with mode None nothing is written.
    /// </summary>
    private void TeachPosition () {
      ManualMoveUserControl.TeachModes teachMode = this.manualMoveUserControl.TeachMode;
      double actPosition = this.Params.Runtime.Device.Data.ActualPosition.Value;
      switch (teachMode) {
        case ManualMoveUserControl.TeachModes.AxisZeroPoint:
          this.Params.CmmpAs.Axis.Homing.Method.AxisZeroPoint.Value = actPosition;
          break;
        case ManualMoveUserControl.TeachModes.ProjectZeroPoint:
          this.Params.CmmpAs.Axis.Measure.ProjectZeroPoint.Value = actPosition;
          break;
        case ManualMoveUserControl.TeachModes.SoftwareLimitNegative:
          this.Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value = actPosition;
          break;
        case ManualMoveUserControl.TeachModes.SoftwareLimitPositive:
          this.Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value = actPosition;
          break;
        // The row index comes from the runtime PositionListIndex. The row is taught as an absolute
        // target, and the data manager may then fill the row's other fields with defaults.
        case ManualMoveUserControl.TeachModes.PositionTable: {
            int teachIndex = this.Params.Runtime.Plugin.Configuration.PositionListIndex.Value;
            this.Params.CmmpAs.Controller.PositionTable.PositionList[teachIndex].Position.Value = actPosition;
            this.Params.CmmpAs.Controller.PositionTable.PositionList[teachIndex].Mode.Value = CMMPASVarsT.PositioningModeEnum.Absolute;
            CmmpAsDataManager.SetDefaultsForRowIfRequired ( this.Params, teachIndex, this.Params.CmmpAs.Controller.PositionTable.PositionList[teachIndex] );
            break;
          }
        default:
          //Nothing to do
          break;
      }
    }

    /// <summary>
    /// Only PositionTable and None are switched here, and other modes stay untouched. For example,
    /// if the table is selected and the mode is None, it becomes PositionTable; if the mode is
    /// AxisZeroPoint, it stays. If the table is deselected and the mode is PositionTable, it
    /// becomes None.
    /// </summary>
    private void UpdatePositionTableTeachMode () {
      bool isPositionTableSelected = this.Params.Runtime.Plugin.Configuration.PositionTableSelected.Value;
      if (isPositionTableSelected) {
        if (this.manualMoveUserControl.TeachMode == ManualMoveUserControl.TeachModes.None) {
          this.manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.PositionTable;
        }
      } 
      else {
        if (this.manualMoveUserControl.TeachMode == ManualMoveUserControl.TeachModes.PositionTable) {
          this.manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.None;
        }
      }
    }

    /// <summary>
    /// Movement data is editable only when both flags are true. For example, control enabled true
    /// with profile position mode false gives false.
    /// </summary>
    private void UpdateMovementDataEditable () {
      bool tornetorControlAndOperationEnabled = this.Params.Runtime.Device.State.TornetorControlAndOperationEnabled.Value;
      bool isProfilePositionModeUsed = this.Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;
      this.manualMoveUserControl.MovementDataEditable = tornetorControlAndOperationEnabled && isProfilePositionModeUsed;
    }
  }
}
