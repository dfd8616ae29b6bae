/*
 * Wraps a ManualMoveUserControl so that its button events become named commands sent through the
 * ServiceProvider, and its enabled states follow axis and device variables. LinkOnlineAxisIndex
 * binds the inner control's variables and unit types, subscribes to change events and registers
 * focus commands. UnlinkOnlineAxisIndex removes each of those subscriptions and registrations.
 * Every subscribed state change funnels into UpdateControls, which recomputes the button and
 * editing enables on the UI thread. The inner control's TeachMode is the shared state: focus
 * commands and the position-table selection set it, and a teach request writes the actual position
 * into whichever parameter that mode names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class ManualMoveControl : OnlineAxisUserControl
    {
        #region Fields ...

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Child control that holds the buttons and fields; every request event it raises is wired
        /// to a handler in this class by InitializeComponent.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ManualMoveUserControl manualMoveUserControl;

        #endregion

        #region Constructors ...

        public ManualMoveControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Implementation ...
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// Help topic for this control. The setter copies the same value into the inner control so
        /// both open one topic, but the getter reads only this control's own HelpInfo.
        /// </summary>
        public string HelpFile
        {
            get
            {
                return HelpInfo.HelpFile;
            }
            set
            {
                HelpInfo.HelpFile = value;
                manualMoveUserControl.HelpFile = value;
            }
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.manualMoveUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ManualMoveUserControl();
            this.SuspendLayout();
            // 
            // manualMoveUserControl
            // 
            ((Zallevia.EditorSDK.Forms.UserControl)(this.manualMoveUserControl)).Command = null;
            ((Zallevia.EditorSDK.Forms.UserControl)(this.manualMoveUserControl)).HelpInfo.HelpFile = "ManualMoveUserControl";
            ((Zallevia.EditorSDK.Forms.UserControl)(this.manualMoveUserControl)).LinkedVar = null;
            this.manualMoveUserControl.Location = new System.Drawing.Point(0, 0);
            this.manualMoveUserControl.Name = "manualMoveUserControl";
            this.manualMoveUserControl.Size = new System.Drawing.Size(260, 216);
            this.manualMoveUserControl.TabIndex = 0;
            this.manualMoveUserControl.SingleStepRightRequested += new System.Windows.Forms.MethodInvoker(this.ManualMoveUserControlSingleStepRightRequested);
            this.manualMoveUserControl.StopRequested += new System.Windows.Forms.MethodInvoker(this.ManualMoveUserControlStopRequested);
            this.manualMoveUserControl.SingleStepLeftRequested += new System.Windows.Forms.MethodInvoker(this.ManualMoveUserControlSingleStepLeftRequested);
            this.manualMoveUserControl.JogRightRequested += new System.Windows.Forms.MethodInvoker(this.ManualMoveUserControlJogRightRequested);
            this.manualMoveUserControl.TeachPositionRequested += new System.Windows.Forms.MethodInvoker(this.ManualMoveUserControlTeachPositionRequested);
            this.manualMoveUserControl.JogLeftRequested += new System.Windows.Forms.MethodInvoker(this.ManualMoveUserControlJogLeftRequested);
            // 
            // ManualMoveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.manualMoveUserControl);
            this.HelpInfo.HelpFile = "ManualMoveControl";
            this.Name = "ManualMoveControl";
            this.Size = new System.Drawing.Size(260, 216);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Binds the inner control to the manual-move data, the actual position and the position
        /// list number, and ties the teach and stop buttons to the movement-allowed and moving
        /// flags. The increment and the actual position use the same position unit type lookup, so
        /// both show in one unit.
        /// </summary>
        protected override void LinkOnlineAxisIndex()
        {
            manualMoveUserControl.IncrementVar = Params.Cmmx.Axis.Plugin.ManualData.Position;
            manualMoveUserControl.IncrementUnitType = ServiceProvider.UnitTable[Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager.GetPositionUnitType(0)];
            manualMoveUserControl.VelocityVar = Params.Cmmx.Axis.Plugin.ManualData.Velocity;
            manualMoveUserControl.VelocityUnitType = ServiceProvider.UnitTable[Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager.GetVelocityUnitType(0)];
            manualMoveUserControl.PositionVar = Params.Cmmx.Axis.Device.ActualPosition;
            manualMoveUserControl.PositionUnitType = ServiceProvider.UnitTable[Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager.GetPositionUnitType(0)];
            manualMoveUserControl.PositionTableIndexVar = Params.Cmmx.Axis.Plugin.PositionListNumber;
            manualMoveUserControl.ButtonTeachEnabledVar = Params.Runtime.Device.State.MovementAllowed;
            manualMoveUserControl.ButtonStopEnabledVar = Params.Runtime.Device.State.Mode.Moving;

            // Each subscription here has a matching removal in UnlinkOnlineAxisIndex. A handler
            // left attached would keep the event source calling into this control after unlinking.
            Params.Runtime.Device.State.MovementAllowed.AsyncValueChanged += MovementAllowedAsyncValueChanged;
            Params.Cmmx.Axis.Plugin.PositionTableSelected.ValueChanged += PositionTableSelectedValueChanged;
            Params.Cmmx.Axis.Plugin.ManualData.GetVar().AsyncValidChanged += this.ManualDataAsyncValidChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.AsyncValueChanged += this.ProfilePositionModeUsedAsyncValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.AsyncValueChanged += this.SelectedModeAsyncValueChanged;
            Params.Cmmx.Axis.Device.State.HomingValid.AsyncValueChanged += HomingValidAsyncValueChanged;
            

            // Focus commands arrive by name and choose which parameter a teach request will
            // overwrite. UnlinkOnlineAxisIndex must pass the same names and delegates to
            // UnregCommandHandler.
            ServiceProvider.RegCommandHandler("AxisZeroPointGotFocus", this.AxisZeroPointGotFocusCommand);
            ServiceProvider.RegCommandHandler("ProjectZeroPointGotFocus", this.ProjectZeroPointGotFocusCommand);
            ServiceProvider.RegCommandHandler("SoftwareLimitPositiveGotFocus", this.SoftwareLimitPositiveGotFocusCommand);
            ServiceProvider.RegCommandHandler("SoftwareLimitNegativeGotFocus", this.SoftwareLimitNegativeGotFocusCommand);
            ServiceProvider.RegCommandHandler("TeachLostFocus", this.TeachLostFocusCommand);

            // update controls
            UpdateControls();
        }

        /// <summary>
        /// Calls the base first, then removes exactly the handlers and command registrations that
        /// LinkOnlineAxisIndex added.
        /// </summary>
        protected override void UnlinkOnlineAxisIndex()
        {
            base.UnlinkOnlineAxisIndex();

            Params.Runtime.Device.State.MovementAllowed.AsyncValueChanged -= MovementAllowedAsyncValueChanged;
            Params.Cmmx.Axis.Plugin.PositionTableSelected.ValueChanged -= PositionTableSelectedValueChanged;
            Params.Cmmx.Axis.Plugin.ManualData.GetVar().AsyncValidChanged -= this.ManualDataAsyncValidChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.AsyncValueChanged -= this.ProfilePositionModeUsedAsyncValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.AsyncValueChanged -= this.SelectedModeAsyncValueChanged;
            Params.Cmmx.Axis.Device.State.HomingValid.AsyncValueChanged -= HomingValidAsyncValueChanged;

            ServiceProvider.UnregCommandHandler("AxisZeroPointGotFocus", this.AxisZeroPointGotFocusCommand);
            ServiceProvider.UnregCommandHandler("ProjectZeroPointGotFocus", this.ProjectZeroPointGotFocusCommand);
            ServiceProvider.UnregCommandHandler("SoftwareLimitPositiveGotFocus", this.SoftwareLimitPositiveGotFocusCommand);
            ServiceProvider.UnregCommandHandler("SoftwareLimitNegativeGotFocus", this.SoftwareLimitNegativeGotFocusCommand);
            ServiceProvider.UnregCommandHandler("TeachLostFocus", this.TeachLostFocusCommand);
        }

        /// <summary>
        /// These asynchronous change handlers may run off the UI thread. Each one defers to
        /// UpdateControls, which does the marshalling itself.
        /// </summary>
        private void ProfilePositionModeUsedAsyncValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void ManualDataAsyncValidChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void MovementAllowedAsyncValueChanged(object sender, EventArgs e)
        {
            // update controls
            UpdateControls();
        }

        private void SelectedModeAsyncValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void HomingValidAsyncValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }        

        /// <summary>
        /// Teaching uses whatever TeachMode is current at the moment the button is pressed.
        /// </summary>
        private void ManualMoveUserControlTeachPositionRequested()
        {
            TeachPosition();
        }

        /// <summary>
        /// The movement and stop buttons only send named commands with no arguments; no axis
        /// variable is written here.
        /// </summary>
        private void ManualMoveUserControlSingleStepLeftRequested()
        {
            ServiceProvider.SendCommand("ManualMoveSingleLeft", null);
        }

        private void ManualMoveUserControlSingleStepRightRequested()
        {
            ServiceProvider.SendCommand("ManualMoveSingleRight", null);
        }

        private void ManualMoveUserControlJogLeftRequested()
        {
            ServiceProvider.SendCommand("ManualMoveContLeft", null);
        }

        private void ManualMoveUserControlJogRightRequested()
        {
            ServiceProvider.SendCommand("ManualMoveContRight", null);
        }

        private void ManualMoveUserControlStopRequested()
        {
            ServiceProvider.SendCommand("StopCommand", null);
        }

        /// <summary>
        /// Focus handlers overwrite TeachMode unconditionally, so the last focused field wins, even
        /// over PositionTable.
        /// </summary>
        private void AxisZeroPointGotFocusCommand(String command, CommandEventArgs e)
        {
            manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.AxisZeroPoint;
        }

        private void ProjectZeroPointGotFocusCommand(String command, CommandEventArgs e)
        {
            manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.ProjectZeroPoint;
        }

        private void SoftwareLimitNegativeGotFocusCommand(String command, CommandEventArgs e)
        {
            manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.SoftwareLimitNegative;
        }

        private void SoftwareLimitPositiveGotFocusCommand(String command, CommandEventArgs e)
        {
            manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.SoftwareLimitPositive;
        }       

        /// <summary>
        /// Reacts only to the tab selection flag. See UpdatePositionTableTeachMode for why it does
        /// not replace a mode chosen by focus.
        /// </summary>
        private void PositionTableSelectedValueChanged(object sender, EventArgs e)
        {
            UpdatePositionTableTeachMode();
        }

        /// <summary>
        /// Clearing to None makes a later teach request write nothing, because TeachPosition has no
        /// case for None.
        /// </summary>
        private void TeachLostFocusCommand(String command, CommandEventArgs e)
        {
            manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.None;
        }        


        /// <summary>
        /// Reads the actual position once and writes that single value to the target named by the
        /// current TeachMode. With None, or any mode not listed, no case matches and nothing
        /// changes.
        /// </summary>
        private void TeachPosition()
        {
            ManualMoveUserControl.TeachModes teachmode = manualMoveUserControl.TeachMode;
            double position = Params.Cmmx.Axis.Device.ActualPosition.Value;

            switch (teachmode)
            {
                case ManualMoveUserControl.TeachModes.AxisZeroPoint:
                    Params.Cmmx.Axis.Homing.AxisZeroPoint.Value = position;
                    break;

                case ManualMoveUserControl.TeachModes.ProjectZeroPoint:
                    Params.Cmmx.Axis.Measure.ProjectZeroPoint.Value = position;
                    break;

                case ManualMoveUserControl.TeachModes.SoftwareLimitNegative:
                    Params.Cmmx.Axis.Measure.SoftwareLimitNegative.Value = position;
                    break;

                case ManualMoveUserControl.TeachModes.SoftwareLimitPositive:
                    Params.Cmmx.Axis.Measure.SoftwareLimitPositive.Value = position;
                    break;

                case ManualMoveUserControl.TeachModes.PositionTable:

                    // The row comes from PositionListIndex, which is a different variable from the
                    // PositionListNumber bound to the control's display.
                    int index = Params.Cmmx.Axis.Plugin.PositionListIndex.Value;
                    // Sets the mode to absolute before storing the position, so the row holds the
                    // taught actual position as an absolute value.
                    Params.Cmmx.Axis.Controller.PositionTable.PositionList[index].Mode.Value = CMMXBaseVarsT.PositioningModeEnum.Absolute;
                    Params.Cmmx.Axis.Controller.PositionTable.PositionList[index].Position.Value = position;
                    // Then lets the helper fill in the row's other fields with defaults where it
                    // finds them needed, passing the teach source code.
                    AxisDataManager.SetDefaultsForRowIfRequired(ServiceProvider, 0, index, 2 /* Teach */);

                    break;
            }
        }

        ///<summary>
        ///Procedure updates all the controls depending on the state in which the device is in.
        ///It also updates the 'Sepsteps' and 'Jog' buttons
        ///</summary>
        private void UpdateControls()
        {
            // Asynchronous events can arrive on a worker thread. BeginInvoke re-queues this same
            // method on the form's UI thread, where the else branch then runs. With no parent
            // form, no marshalling is attempted and the update runs on the calling thread.
            if ((ParentForm != null) && ParentForm.InvokeRequired)
            {
                ParentForm.BeginInvoke(new MethodInvoker(UpdateControls));
            }
            else
            {
                // Skips the whole update while no service provider is attached.
                if (ServiceProvider != null)
                {
                    Boolean movementAllowed = Params.Runtime.Device.State.MovementAllowed.Value;
                    Boolean valid = Params.Cmmx.Axis.Plugin.ManualData.GetVar().Valid;
                    Boolean profilePositionModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;
                    Boolean homingValid = Params.Cmmx.Axis.Device.State.HomingValid.Value;

                    CMMXBaseVarsT.InterfaceDigitalModeEnum mode = Params.Cmmx.Axis.Controller.Interface.Digital.SelectedMode.Value;

                    
                    // Single steps need all four flags plus a mode other than JoggingTeaching. For
                    // example, with movement allowed, data valid and profile position used but
                    // homing not valid, single steps are off, jog is on and the data stays
                    // editable.
                    manualMoveUserControl.SingleStepButtonsEnabled = movementAllowed &&
                                                                     valid &&
                                                                     profilePositionModeUsed &&
                                                                     homingValid &&
                                                                     mode != CMMXBaseVarsT.InterfaceDigitalModeEnum.JoggingTeaching;

                    
                    // Jogging ignores homing, data validity and the profile-position flag. It
                    // stays available before homing as long as movement is allowed and the mode is
                    // not JoggingTeaching.
                    manualMoveUserControl.JogButtonsEnabled = movementAllowed && mode != CMMXBaseVarsT.InterfaceDigitalModeEnum.JoggingTeaching;
                    manualMoveUserControl.MovementDataEditable = movementAllowed && profilePositionModeUsed;
                }
            }
        }

        /// <summary>
        /// Updates the position table teach mode according to the current selected tab.
        /// If the position table tab is active, the teach mode is enabled.
        /// </summary>
        private void UpdatePositionTableTeachMode()
        {
            // Only toggles between None and PositionTable. Entering the tab claims an idle mode,
            // and leaving it clears the mode only if it was PositionTable, so a zero-point or
            // limit mode chosen by focus survives both transitions.
            bool positionTableTabActive = Params.Cmmx.Axis.Plugin.PositionTableSelected.Value;
            if (positionTableTabActive)
            {
                if (manualMoveUserControl.TeachMode == ManualMoveUserControl.TeachModes.None)
                {
                    manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.PositionTable;
                }
            }
            else
            {
                if (manualMoveUserControl.TeachMode == ManualMoveUserControl.TeachModes.PositionTable)
                {
                    manualMoveUserControl.TeachMode = ManualMoveUserControl.TeachModes.None;
                }
            }
        }


        #endregion

    }
}
