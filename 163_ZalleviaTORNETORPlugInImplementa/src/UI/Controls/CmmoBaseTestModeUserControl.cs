/*
 * Hosts a generic test mode control and binds it to the CmmoBase runtime parameters, laying a
 * message panel over it while the view is undocked. InitSP points the inner control at the shared
 * TestMode variables and subscribes to a stop command, parameter changes and the inner control's
 * events, and CleanupSP detaches them again. The enable state of the add and sequence buttons
 * lives in parameter variables: this class computes them and the inner control reads them. A start
 * is confirmed through the "StartTestMode" command, and each triggered position set is forwarded
 * as "StartTestModePositioning" with a zero-based row index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// Undocking comes from the base class, which calls OnUndockedVarChanged when the undocked flag
    /// changes.
    /// </summary>
    public class CmmoBaseTestModeUserControl : UndockableUserControl
    {
        #region Attributes and Properties

        /// <summary>
        /// The getter is private, so outside code can only push a help file, and both the getter
        /// and the setter go straight to the inner control.
        /// </summary>
        public string HelpFile
        {
            private get { return testModeUserControl.HelpFile; }
            set { testModeUserControl.HelpFile = value; }
        }

        #endregion Attributes and Properties

        #region Construction

        public CmmoBaseTestModeUserControl()
        {
            InitializeComponent();

            // Copies the inner control's help file into this control's HelpInfo and then back, so
            // both agree after construction.
            HelpInfo.HelpFile = HelpFile;
            testModeUserControl.HelpFile = HelpInfo.HelpFile;
        }

        #endregion Construction

        #region Methods

        protected override void SetupTranslations()
        {
            labelUndocked.TranslationKey = Translations.UserControlCmmoBaseTestModeUserControlUndockedMessage.ID;
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Passes the delay unit to the inner control as a type name string.
            testModeUserControl.DelayTimeUnitType = "TimeSeconds";
            testModeUserControl.DataVar = Params.CmmoBase.Runtime.TestMode.TestModeData;
            // The inner control reads these two enable flags, while RecordTable_RowChanged and
            // UpdateTestModeControls are what write them.
            testModeUserControl.ButtonAddEnabledVar = Params.CmmoBase.Runtime.TestMode.ButtonAddEnabled;
            testModeUserControl.ButtonSequenceEnabledVar = Params.CmmoBase.Runtime.TestMode.ButtonSequenceEnabled;
            testModeUserControl.PositionSetFinishedVar = Params.CmmoBase.Runtime.TestMode.PositionSetFinished;
            testModeUserControl.HelpFile = HelpFile;

            ServiceProvider.RegCommandHandler("StopCommand", Stop_Command);
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged += RecordTable_RowChanged;
            // ButtonAddPositionSetClicked is not re-wired here: it stays attached from
            // InitializeComponent and CleanupSP never detaches it.
            testModeUserControl.PositionSetTriggered -= testModeUserControl_PositionSetTriggered;
            testModeUserControl.TestModeStarted -= testModeUserControl_TestModeStarted;
            testModeUserControl.TestModeFinished -= testModeUserControl_TestModeFinished;
            testModeUserControl.PositionSetTriggered += testModeUserControl_PositionSetTriggered;
            testModeUserControl.TestModeStarted += testModeUserControl_TestModeStarted;
            testModeUserControl.TestModeFinished += testModeUserControl_TestModeFinished;
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged += TORNETORControlAndEnableOperation_AsyncValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.GetVar().ValueChanged += RecordTable_ValueChanged;
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged += HomingValid_ValueChanged;

            // Computes the button state once at setup, because the handlers above only update it
            // when something changes.
            UpdateTestModeControls();

            TooltipProvider.ServiceProvider = ServiceProvider;
        }

        protected override void CleanupSP()
        {
            // Reverses every subscription made in InitSP and calls the base method last, so
            // teardown runs in the opposite order to setup.
            ServiceProvider.UnregCommandHandler("StopCommand", Stop_Command);
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged -= RecordTable_RowChanged;
            testModeUserControl.PositionSetTriggered -= testModeUserControl_PositionSetTriggered;
            testModeUserControl.TestModeStarted -= testModeUserControl_TestModeStarted;
            testModeUserControl.TestModeFinished -= testModeUserControl_TestModeFinished;
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged -= TORNETORControlAndEnableOperation_AsyncValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.GetVar().ValueChanged -= RecordTable_ValueChanged;
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged -= HomingValid_ValueChanged;            

            base.CleanupSP();
        }

        protected override void OnUndockedVarChanged()
        {
            // panelUndocked is first in the child order and so covers the inner control while it
            // is visible.
            panelUndocked.Visible = UndockedVar.Value;
            UpdateTestModeControls();
        }
                
        private void Stop_Command(string command, CommandEventArgs e)
        {
            testModeUserControl.AbortTestMode();
        }

        /// <summary>
        /// Any change in control or enable operation stops a running test and recomputes the
        /// sequence button, which depends on that flag.
        /// </summary>
        private void TORNETORControlAndEnableOperation_AsyncValueChanged(object sender, EventArgs e)
        {
            testModeUserControl.AbortTestMode();
            UpdateTestModeControls();
        }

        /// <summary>
        /// Any edit to the controller record table aborts the test, because the queued position
        /// sets hold row numbers and comments copied from that table.
        /// </summary>
        private void RecordTable_ValueChanged(object sender, EventArgs e)
        {
            testModeUserControl.AbortTestMode();
        }

        private void HomingValid_ValueChanged(object sender, EventArgs e)
        {
            UpdateTestModeControls();
        }

        /// <summary>
        /// Adding requires no running test, a selected row and a valid record whose first field
        /// is non-zero.
        /// </summary>
        private void RecordTable_RowChanged(object sender, EventArgs e)
        {
            // A negative row means nothing is selected; the short-circuit && then stops before
            // List[activeRow] is indexed, so a row of -1 yields false, and so does a valid row
            // whose first field is 0.
            int activeRow = Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value;
            bool addEnabled = !Params.CmmoBase.Runtime.TestMode.TestModeStarted.Value && activeRow >= 0 &&
                              Params.CmmoBase.Data.Controller.RecordTable.List[activeRow].GetVar().Valid && 
                              Params.CmmoBase.Data.Controller.RecordTable.List[activeRow].GetVar()[0].Value.DecimalValue != 0;

            // bool.ToString writes "True" or "False" into the variable.
            Params.CmmoBase.Runtime.TestMode.ButtonAddEnabled.SetValue(addEnabled.ToString(), null);
        }

        /// <summary>
        /// Unlike RecordTable_RowChanged, the add button here depends only on the record's validity
        /// and not on its first field, so the two rules can disagree until the row changes.
        /// </summary>
        private void UpdateTestModeControls()
        {
            int activeRow = Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value;
            
            if (Params.CmmoBase.Runtime.TestMode.TestModeStarted.Value || activeRow < 0 )
            {
                Params.CmmoBase.Runtime.TestMode.ButtonAddEnabled.SetValue("false", null);
            }
            else
            {
                bool addEnabled = Params.CmmoBase.Data.Controller.RecordTable.List[activeRow].GetVar().Valid;
                Params.CmmoBase.Runtime.TestMode.ButtonAddEnabled.SetValue(addEnabled.ToString(), null);
            }

            bool tornetorControl = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
            bool homingValid = Params.CmmoBase.Device.Status.HomingValid.Value;
            bool controllerIsActive = (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active);
            // All three conditions must hold, so for example having control with homing not valid
            // leaves the sequence button disabled.
            Params.CmmoBase.Runtime.TestMode.ButtonSequenceEnabled.Value = tornetorControl && homingValid && controllerIsActive;
        }

        /// <summary>
        /// Appends a new position set built from the selected record; Index is one-based, so row 0
        /// becomes Index 1, and the delay comes from the control's current default delay.
        /// </summary>
        void testModeUserControl_ButtonAddPositionSetClicked(object sender, System.EventArgs e)
        {
            int activeRow = Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value;
            var positionSet = (DrivesVarsT.TestModeUserControlDataT.ListT.IItemT) 
                testModeUserControl.DataVar.List.GetVar().AddNew();
            positionSet.Index.Value = activeRow + 1;
            positionSet.DelayTime.Value = testModeUserControl.DataVar.DelayTime.Value;
            positionSet.Comment.Value = Params.CmmoBase.Data.Controller.RecordTable.List[activeRow].Comment.Value;
        }
        
        void testModeUserControl_TestModeStarted(CancelEventArgs e)
        {
            // The start is confirmed only if the command's handler sets ReturnValue to true; the
            // cast assumes it is a bool.
            CommandEventArgs startTestModeEventArgs = new CommandEventArgs(null);
            ServiceProvider.SendCommand("StartTestMode", startTestModeEventArgs);

            if ((bool)startTestModeEventArgs.ReturnValue 
                && ServiceProvider != null 
                && Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value)
            {
                // Marking the test as started and then refreshing disables the add button for the
                // rest of the run.
                Params.CmmoBase.Runtime.TestMode.TestModeStarted.Value = true;                
                UpdateTestModeControls();
            }
            else
            {
                // Setting Cancel tells the inner control not to start the sequence.
                e.Cancel = true;
            }
        }

        void testModeUserControl_TestModeFinished(bool aborted)
        {
            // Clears the started flag whether or not the run was aborted, so the add and sequence
            // rules apply again.
            if (ServiceProvider != null)
            {
                Params.CmmoBase.Runtime.TestMode.TestModeStarted.Value = false;                                
                UpdateTestModeControls();
            }
        }

        void testModeUserControl_PositionSetTriggered(int index)
        {
            // Converts back to a zero-based row, so set index 3 means row 2; it is stored as an
            // invariant-culture string and also sent as the command argument.
            Params.CmmoBase.Runtime.TestMode.CurrentPositionIndex.SetValue((index - 1).ToString(CultureInfo.InvariantCulture), null);
            ServiceProvider.SendCommand("StartTestModePositioning", new CommandEventArgs(index - 1));
        }

        #endregion Methods

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer fields; the handlers wired in InitializeComponent are detached and attached again
        /// in InitSP, so those events each reach their handler once.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TestModeUserControl testModeUserControl;
        private Zallevia.EditorSDK.Forms.Label labelUndocked;
        /// <summary>
        /// This panel holds labelUndocked and starts hidden.
        /// </summary>
        private System.Windows.Forms.Panel panelUndocked;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and the inner controls are released
            // through the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.testModeUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TestModeUserControl();
            this.labelUndocked = new Zallevia.EditorSDK.Forms.Label();
            this.panelUndocked = new System.Windows.Forms.Panel();
            this.panelUndocked.SuspendLayout();
            this.SuspendLayout();
            // 
            // testModeUserControl
            // 
            this.testModeUserControl.Command = null;
            this.testModeUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testModeUserControl.HelpInfo.HelpFile = "TestModeUserControl";
            this.testModeUserControl.LinkedVar = null;
            this.testModeUserControl.Location = new System.Drawing.Point(0, 0);
            this.testModeUserControl.Name = "testModeUserControl";
            this.testModeUserControl.Size = new System.Drawing.Size(200, 216);
            this.testModeUserControl.TabIndex = 0;
            this.testModeUserControl.ButtonAddPositionSetClicked += new System.EventHandler(this.testModeUserControl_ButtonAddPositionSetClicked);
            this.testModeUserControl.TestModeFinished += new Zallevia.TORNETOR.PlugInBase.Drives.UI.TestModeFinishedHandler(this.testModeUserControl_TestModeFinished);
            this.testModeUserControl.PositionSetTriggered += new Zallevia.TORNETOR.PlugInBase.Drives.UI.PositionSetTriggeredHandler(this.testModeUserControl_PositionSetTriggered);
            this.testModeUserControl.TestModeStarted += new Zallevia.TORNETOR.PlugInBase.Drives.UI.TestModeStartedHandler(this.testModeUserControl_TestModeStarted);
            // 
            // labelUndocked
            // 
            this.labelUndocked.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUndocked.BackColor = System.Drawing.Color.Transparent;
            this.labelUndocked.Location = new System.Drawing.Point(8, 8);
            this.labelUndocked.Name = "labelUndocked";
            this.labelUndocked.Size = new System.Drawing.Size(179, 167);
            this.labelUndocked.TabIndex = 2;
            this.labelUndocked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUndocked.TextVarLink = null;
            this.labelUndocked.TextWrap = true;
            // 
            // panelUndocked
            // 
            this.panelUndocked.Controls.Add(this.labelUndocked);
            this.panelUndocked.Location = new System.Drawing.Point(2, 14);
            this.panelUndocked.Name = "panelUndocked";
            this.panelUndocked.Size = new System.Drawing.Size(195, 199);
            this.panelUndocked.TabIndex = 2;
            this.panelUndocked.Visible = false;
            // 
            // CmmoBaseTestModeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.testModeUserControl);
            this.Controls.Add(this.panelUndocked);
            this.Name = "CmmoBaseTestModeUserControl";
            this.Size = new System.Drawing.Size(200, 216);
            this.Controls.SetChildIndex(this.testModeUserControl, 0);
            this.Controls.SetChildIndex(this.panelUndocked, 0);
            this.panelUndocked.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
