using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// Control for test mode in CMMX output page.
    /// </summary>
    public class TestModeControl : UndockableControl
    {
        private TestModeUserControl testModeUserControl;
        private Panel panelUndocked;
        private Zallevia.EditorSDK.Forms.Label labelUndocked;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TestModeControl"/> class.
        /// </summary>
        public TestModeControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();    
        }
        #endregion

        #region Methods
        /// <summary>
        /// Called when the owner page is selected.
        /// </summary>
        public void OnSelect()
        {
            UpdateControls();
        }
        /// <summary>
        /// Called when owner page is deselected.
        /// </summary>
        public void OnDeselect()
        {
            // While undocked, the test sequence keeps running across tab changes. It is stopped
            // only when the control is docked.
            if (!UndockedVar.Value)
            {
                // If in demo mode then stop (usefull for tab changes)
                if (Params.Runtime.Device.State.Mode.DemoMode.Value)
                    ServiceProvider.SendCommand("StopCommand");
            }
        }  
        /// <summary>
        /// Inits the service provider.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            labelUndocked.TranslationKey = Translations.TestModeControlLabelUndocked.ID;

            // Both the general stop and the jog stop end up aborting the test sequence.
            ServiceProvider.RegCommandHandler("StopCommand", StopCommand);
            ServiceProvider.RegCommandHandler("StopJog", StopCommand);
        }
        /// <summary>
        /// Cleans the service provider.
        /// </summary>
        protected override void CleanupSP()
        {
            base.CleanupSP();

            // Removes the same handler pairs that InitSP registered, so a later InitSP does not
            // add a second subscription.
            ServiceProvider.UnregCommandHandler("StopCommand", StopCommand);
            ServiceProvider.UnregCommandHandler("StopJog", StopCommand);
        }
        /// <summary>
        /// Links variables to current online axis index.
        /// </summary>
        protected override void LinkOnlineAxisIndex()
        {
            // Link test mode user control
            testModeUserControl.DataVar = Params.Cmmx.Axis.TestMode.Data;
            testModeUserControl.DelayTimeUnitType = "TimeSeconds";
            testModeUserControl.ButtonAddEnabledVar = Params.Cmmx.Axis.TestMode.AddPositionEnabled;
            testModeUserControl.ButtonSequenceEnabledVar = Params.Runtime.Device.State.PositioningAllowed;
            testModeUserControl.PositionSetFinishedVar = Params.Cmmx.Axis.TestMode.PositionSetFinished;

            // Link event handlers
            testModeUserControl.ButtonAddPositionSetClicked += new EventHandler(TestModeUserControlButtonAddPositionSetClicked);
            // Each link subscribes once. UnlinkOnlineAxisIndex must remove every handler added
            // here, otherwise switching axes fires handlers twice. Removal with a new delegate
            // works because delegates compare by target and method.
            testModeUserControl.PositionSetTriggered += new PositionSetTriggeredHandler(TestModeUserControlPositionSetTriggered);
            testModeUserControl.TestModeStarted += new TestModeStartedHandler(TestModeUserControlTestModeStarted);
            testModeUserControl.TestModeFinished += new TestModeFinishedHandler(TestModeUserControlTestModeFinished);

            // Link var events
            Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().ValueChanged += new EventHandler(PositionListValueChanged);
            Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetVar().ValueChanged += new EventHandler(ProfileListValueChanged);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged += new EventHandler(ProfilePositionModeUsedValueChanged);
            Params.Drives.MultiDevice[0].Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(TORNETORControlAndEnableOperationValueChanged);

            // Brings visibility in line with the current operation mode right after linking,
            // without waiting for a change event.
            UpdateControls();
        }
        /// <summary>
        /// Unlinks variables from current online axis index.
        /// </summary>
        protected override void UnlinkOnlineAxisIndex()
        {
            // Unlink event handlers
            testModeUserControl.ButtonAddPositionSetClicked -= new EventHandler(TestModeUserControlButtonAddPositionSetClicked);
            testModeUserControl.PositionSetTriggered -= new PositionSetTriggeredHandler(TestModeUserControlPositionSetTriggered);
            testModeUserControl.TestModeStarted -= new TestModeStartedHandler(TestModeUserControlTestModeStarted);
            testModeUserControl.TestModeFinished -= new TestModeFinishedHandler(TestModeUserControlTestModeFinished);

            // Unlink var events
            Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().ValueChanged -= new EventHandler(PositionListValueChanged);
            Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetVar().ValueChanged -= new EventHandler(ProfileListValueChanged);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged -= new EventHandler(ProfilePositionModeUsedValueChanged);
            Params.Drives.MultiDevice[0].Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TORNETORControlAndEnableOperationValueChanged);
        }
        /// <summary>
        /// Updates the docking indicator.
        /// </summary>
        protected override void OnUndockedVarValueChanged()
        {
            // Abort in case undocking state changes
            ServiceProvider.SendCommand("StopCommand");

            // Adjust text visibility
            panelUndocked.Visible = (Undockable && UndockedVar.Value);
        }
        #endregion

        #region Event Methods

        /// <summary>
        /// Handles the ButtonAddPositionSetClicked event of the TestModeUserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> argument.</param>
        void TestModeUserControlButtonAddPositionSetClicked(object sender, EventArgs e)
        {
            // The position table index is zero based and the test list is one based. For example,
            // a selected row 0 is stored as Index 1.
            int positionTableIndex = Params.Cmmx.Axis.Plugin.PositionListIndex.Value;
            Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.TestModeUserControlDataT.ListT.IItemT testModeListItem = (Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.TestModeUserControlDataT.ListT.IItemT)(object)((ArrayVar)Params.Cmmx.Axis.TestMode.Data.List.GetVar()).AddNew();

            testModeListItem.Index.Value = positionTableIndex + 1;
            testModeListItem.DelayTime.Value = Params.Cmmx.Axis.TestMode.Data.DelayTime.Value;
            // The comment is copied once, when the item is added. Later edits in the position
            // table do not update it.
            testModeListItem.Comment.Value = Params.Cmmx.Axis.Controller.PositionTable.PositionList[positionTableIndex].Comment.Value;
        }

        /// <summary>
        /// Handles the PositionSetTriggered event of the TestModeUserControl control.
        /// Position sets of the controller are indexed zero based, the test mode list is indexed one based.
        /// </summary>
        /// <param name="index">The one based index of the target position set.</param>
        void TestModeUserControlPositionSetTriggered(int index)
        {
            // Converts back to a zero-based position set. For example, test list index 3 sends
            // position set 2.
            ServiceProvider.SendCommand("PositioningTestMode", new CommandEventArgs(index - 1));
        }

        /// <summary>
        /// Handles the TestModeStarted event of the TestModeUserControl control.
        /// </summary>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        void TestModeUserControlTestModeStarted(CancelEventArgs e)
        {
            // Starts as OK, so when no warning dialog is shown the start proceeds.
            DialogResult dialogResult = DialogResult.OK;

            // Check preconditions in direct mode
            if (Params.Cmmx.Axis.Plugin.DirectPositioningMode.Value)
            {

                // Show warning in case table has been modified
                if (Params.Cmmx.Axis.Controller.PositionTable.PositionTableModified.Value)
                {
                    // Button2 (Cancel) is the default, so confirming with Enter does not run a
                    // modified table.
                    dialogResult = MessageBox.Show(this, ServiceProvider, Translations.MessageDialogPositionTableModified.ID, Translations.MessageDialogPositionTableModifiedTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                }
            }

            // In case user has not clicked cancel
            if (dialogResult == DialogResult.OK)
            {
                // Check first precondition
                bool profileListValid = Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetVar().Valid;

                // Check second precondition
                foreach (Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.TestModeUserControlDataT.ListT.IItemT testModeListItem in (ComplexVar)Params.Cmmx.Axis.TestMode.Data.List.GetVar())
                {
                    // Get position list item
                    CMMXBaseVarsT.IPositionListItemT positionListItem = Params.Cmmx.Axis.Controller.PositionTable.PositionList[testModeListItem.Index.Value - 1];

                    // Check database valid
                    bool recordListValid = positionListItem.GetVar().Valid;

                    // Check display enabled
                    bool displayEnabled = positionListItem.DisplayEnable.Value;

                    // Stop in case the position set is invalid
                    if (recordListValid == false || displayEnabled == false)
                    {
                        // The flag is reused to mean the whole start is refused. Checking stops at
                        // the first invalid or hidden row.
                        profileListValid = false;
                        break;
                    }
                }

                // DemoMode marks the sequence as running. OnDeselect and TestModeFinished read or
                // reset it.
                if (profileListValid == true)
                    Params.Runtime.Device.State.Mode.DemoMode.Value = true;
                else
                {
                    MessageBox.Show(ParentForm, ServiceProvider, Translations.MessageDialogDemoModeInvalidRowMessage.ID, Translations.MessageDialogDemoModeInvalidRowTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting Cancel keeps the user control from starting the sequence.
                    e.Cancel = true;
                }
            }
            else
            {
                // The user cancelled the modified-table warning, so the start is refused.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles the TestModeFinished event of the TestModeUserControl control.
        /// </summary>
        /// <param name="aborted">if set to <c>true</c> the test mode is aborted by the user or because of errors.</param>
        void TestModeUserControlTestModeFinished(bool aborted)
        {
            // Reset whether the sequence completed or was aborted.
            Params.Runtime.Device.State.Mode.DemoMode.Value = false;
        }

        /// <summary>
        /// Stops the motion or test mode.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e"></param>
        void StopCommand(string command, CommandEventArgs e)
        {
            // Registered for both "StopCommand" and "StopJog", so either command ends a running
            // sequence.
            testModeUserControl.AbortTestMode();
        }

        /// <summary>
        /// Handles the ValueChanged event of the TORNETORControlAndEnableOperation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> argument.</param>
        void TORNETORControlAndEnableOperationValueChanged(object sender, EventArgs e)
        {
            // Stop in case motor controller is disabled
            testModeUserControl.AbortTestMode();
        }

        /// <summary>
        /// Handles the ValueChanged event of the PositionList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> argument.</param>
        void PositionListValueChanged(object sender, EventArgs e)
        {
            testModeUserControl.AbortTestMode();
        }

        /// <summary>
        /// Handles the ValueChanged event of the ProfileList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> argument.</param>
        void ProfileListValueChanged(object sender, EventArgs e)
        {
            testModeUserControl.AbortTestMode();
        }

        /// <summary>
        /// Updates controls in case operating mode has been changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> argument.</param>
        void ProfilePositionModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
        private void UpdateControls()
        {
            bool used = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;


            // When profile position mode is not used, the control is forced back to docked before
            // it is hidden. This keeps a hidden control from remaining undocked.
            if (!used)
            {
                // Undock undockable control
                if (UndockedVar != null)
                    UndockedVar.Value = false;
            }

            // The control is shown only while profile position mode is used.
            Visible = used;
           
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.testModeUserControl = new TestModeUserControl();
            this.panelUndocked = new Panel();
            this.labelUndocked = new Zallevia.EditorSDK.Forms.Label();
            this.panelUndocked.SuspendLayout();
            this.SuspendLayout();
            // 
            // testModeUserControl
            // 
            this.testModeUserControl.Command = null;
            this.testModeUserControl.Dock = DockStyle.Fill;
            this.testModeUserControl.LinkedVar = null;
            this.testModeUserControl.Location = new System.Drawing.Point(0, 0);
            this.testModeUserControl.MinimumSize = new System.Drawing.Size(203, 216);
            this.testModeUserControl.Name = "testModeUserControl";
            this.testModeUserControl.Size = new System.Drawing.Size(203, 216);
            this.testModeUserControl.TabIndex = 0;
            // 
            // panelUndocked
            // 
            this.panelUndocked.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelUndocked.Controls.Add(this.labelUndocked);
            this.panelUndocked.Location = new System.Drawing.Point(4, 17);
            this.panelUndocked.Name = "panelUndocked";
            this.panelUndocked.Size = new System.Drawing.Size(195, 196);
            this.panelUndocked.TabIndex = 4;
            this.panelUndocked.Visible = false;
            // 
            // labelUndocked
            // 
            this.labelUndocked.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelUndocked.BackColor = System.Drawing.Color.Transparent;
            this.labelUndocked.Location = new System.Drawing.Point(8, 8);
            this.labelUndocked.Name = "labelUndocked";
            this.labelUndocked.Size = new System.Drawing.Size(179, 180);
            this.labelUndocked.TabIndex = 2;
            this.labelUndocked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUndocked.TextVarLink = null;
            this.labelUndocked.TextWrap = true;
            // 
            // TestModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelUndocked);
            this.Controls.Add(this.testModeUserControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "UndockableControl";
            this.Name = "TestModeControl";
            this.Size = new System.Drawing.Size(203, 216);
            this.Controls.SetChildIndex(this.testModeUserControl, 0);
            this.Controls.SetChildIndex(this.panelUndocked, 0);
            this.panelUndocked.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
