/*
 * Hosts a test-mode user control that runs sequences of position sets, inside a control that can
 * be docked or undocked. InitSP binds the user control to runtime test-mode variables and
 * subscribes to the drive's control/enable status, the position table, the selected position index
 * and the delay time. CleanupSP removes exactly those subscriptions, so any handler added in one
 * must be removed in the other. Status and position table changes call AbortTestMode, and several
 * changes recompute whether the add button is enabled. A triggered position set becomes a
 * StartPositioning command, and the start and finish events set and clear TestModeRunning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ProgramChart.Model;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ProgramChart.ProgramChartForms;
using Zallevia.TORNETOR.PlugInBase.Drives.WizardB;
using System.ComponentModel;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
	public class TestModeControl : UndockableControl
	{
		private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
		private TestModeUserControl testModeUserControl;
		private Zallevia.EditorSDK.Forms.Label labelUndocked;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel panelUndocked;
		private System.ComponentModel.IContainer components = null;

		public TestModeControl()
		{
			InitializeComponent();
		}

		#region Override base methods
		protected override void InitSP()
		{
			base.InitSP ();

			labelUndocked.TranslationKey = Translations.TestModeControlLabelUndocked.ID;

			testModeUserControl.DataVar = Params.Runtime.Plugin.TestMode.TestModeData;
			testModeUserControl.DelayTimeUnitType = "TimeSeconds";

			testModeUserControl.ButtonAddEnabledVar = Params.Runtime.Plugin.TestMode.ButtonAddEnabled;
			testModeUserControl.ButtonSequenceEnabledVar = Params.Runtime.Plugin.TestMode.ButtonSequenceEnabled;
			testModeUserControl.PositionSetFinishedVar = Params.Runtime.Plugin.TestMode.PositionSetFinished;

			// These three user-control events are the only path from a running test back to this
			// control, so they carry positioning and the TestModeRunning flag.
			testModeUserControl.PositionSetTriggered += new PositionSetTriggeredHandler(testModeUserControl_PositionSetTriggered);
			testModeUserControl.TestModeStarted += new TestModeStartedHandler(testModeUserControl_TestModeStarted);
			testModeUserControl.TestModeFinished += new TestModeFinishedHandler(testModeUserControl_TestModeFinished);

			// Registering StopCommand lets OnUndockedVarValueChanged and OnDeselection abort the
			// test by sending a command instead of touching the user control directly.
			ServiceProvider.RegCommandHandler("StopCommand", new CommandEventHandler(Stop_Command));

			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);

			Params.CmmpAs.Controller.PositionTable.GetVar().ValueChanged += new EventHandler(PositionTable_ValueChanged);
			Params.CmmpAs.Controller.PositionTable.GetVar().ValidChanged += new EventHandler(PositionTable_ValidChanged);
			Params.Runtime.Plugin.Configuration.PositionListIndex.ValueChanged +=new EventHandler(PositionListIndex_ValueChanged);
            Params.Runtime.Plugin.TestMode.TestModeData.DelayTime.ValidChanged += new EventHandler(DelayTime_ValidChanged);
            
			// The subscribed events fire only on change, so the add button's initial state is
			// computed once here.
			UpdateButtonAddEnabled();
		}
		#endregion

		#region Cleanup

		protected override void CleanupSP()
		{
			// Removing with new delegate instances works because delegates compare equal when
			// their target and method match.
			testModeUserControl.PositionSetTriggered -= new PositionSetTriggeredHandler(testModeUserControl_PositionSetTriggered);
			testModeUserControl.TestModeStarted -= new TestModeStartedHandler(testModeUserControl_TestModeStarted);
			testModeUserControl.TestModeFinished -= new TestModeFinishedHandler(testModeUserControl_TestModeFinished);

			ServiceProvider.UnregCommandHandler("StopCommand", new CommandEventHandler(Stop_Command));

			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);

			Params.CmmpAs.Controller.PositionTable.GetVar().ValueChanged -= new EventHandler(PositionTable_ValueChanged);
            Params.CmmpAs.Controller.PositionTable.GetVar().ValidChanged -= new EventHandler(PositionTable_ValidChanged);
            Params.Runtime.Plugin.Configuration.PositionListIndex.ValueChanged -= new EventHandler(PositionListIndex_ValueChanged);
			Params.Runtime.Plugin.TestMode.TestModeData.DelayTime.ValidChanged -= new EventHandler(DelayTime_ValidChanged);
			
            // Base cleanup runs last, the reverse of InitSP, which calls the base first.
            base.CleanupSP();
        }

		#endregion

		protected override void OnUndockedVarValueChanged()
		{
			// Any docking change stops the test first. The panel is shown only when the control is
			// undockable and currently undocked, and it covers the user control because it is
			// placed at the front of the z-order.
			ServiceProvider.SendCommand("StopCommand", null);
			panelUndocked.Visible = Undockable && UndockedVar.Value;
		}

		#region Command handler

		private void Stop_Command(string command, CommandEventArgs e)
		{
			testModeUserControl.AbortTestMode();
		}

		#endregion

		#region Event handler

		private void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
		{
            testModeUserControl.AbortTestMode();
		}

		private void PositionTable_ValueChanged(object sender, EventArgs e)
		{
			testModeUserControl.AbortTestMode();
            UpdateButtonAddEnabled();
		}

		private void PositionTable_ValidChanged(object sender, EventArgs e)
		{
			UpdateButtonAddEnabled();
		}

        private void testModeUserControl_ButtonAddPositionSetClicked(object sender, EventArgs e)
        {
            // PositionListIndex is zero-based. This handler assumes it is non-negative, which
            // UpdateButtonAddEnabled secures by disabling the add button otherwise.
            int index = Params.Runtime.Plugin.Configuration.PositionListIndex.Value;

            DrivesVarsT.TestModeUserControlDataT.ListT.IItemT item = 
                (DrivesVarsT.TestModeUserControlDataT.ListT.IItemT) testModeUserControl.DataVar.List.GetVar().AddNew();
            // The stored index is one-based. For example, list index 2 is saved as 3.
            item.Index.Value = index + 1;
            // The new item takes the delay time currently entered in the user control, not a
            // per-position value.
            item.DelayTime.Value = testModeUserControl.DataVar.DelayTime.Value;
            // The comment is copied from the selected position-table entry at the moment the item
            // is added.
            item.Comment.Value = Params.CmmpAs.Controller.PositionTable.PositionList[index].Comment.Value;
        }		

        #region Test Mode

		private void testModeUserControl_PositionSetTriggered(int index)
		{
            // Converts the one-based item index back to zero-based for the positioning command.
            // For example, 3 becomes 2.
            ServiceProvider.SendCommand(Zallevia.TORNETOR.PlugInBase.Drives.PositioningControl.Commands.StartPositioning, new CommandEventArgs(index - 1));
        }	
		
		private void testModeUserControl_TestModeStarted(System.ComponentModel.CancelEventArgs e)
		{
			Params.Runtime.Plugin.TestMode.TestModeRunning.Value = true;
		}

		private void testModeUserControl_TestModeFinished(bool aborted)
		{
			Params.Runtime.Plugin.TestMode.TestModeRunning.Value = false;
		}

        private void PositionListIndex_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonAddEnabled();
        }

        private void DelayTime_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtonAddEnabled();
        }

	#endregion

		#endregion

		public void OnDeselection()
		{
			// Despite its name, this local holds the TestModeControlUndocked value, so false means
			// the control is docked.
			bool docked = (bool) Params.Runtime.Plugin.Docking.TestModeControlUndocked.Value;

			// Only a docked control stops the test on deselection. An undocked window keeps
			// running.
			if (!docked) // if undocked then do nothing  (I/O mode can be activated)
			{
				ServiceProvider.SendCommand("StopCommand", null);
			}
		}

		#region Button
        		
		private void UpdateButtonAddEnabled()
		{
			int i = Params.Runtime.Plugin.Configuration.PositionListIndex.Value;

            // A negative index means no position is selected, so the button is disabled and the
            // position list is never indexed.
            if (i >= 0)
			{
                bool valid = Params.CmmpAs.Controller.PositionTable.PositionList[i].GetVar().Valid;
                bool displayEnable = Params.CmmpAs.Controller.PositionTable.PositionList[i].DisplayEnable.Value;
                bool delayTimeValid = Params.Runtime.Plugin.TestMode.TestModeData.DelayTime.Valid;

                // All three conditions must hold. For example, a valid, displayed position with an
                // invalid delay time still disables the button.
                Params.Runtime.Plugin.TestMode.ButtonAddEnabled.Value =
                        valid && displayEnable != false &&
                        delayTimeValid;
			}
			else
			{
				Params.Runtime.Plugin.TestMode.ButtonAddEnabled.Value = false;
			}
		}

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestModeControl));
			this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
			this.testModeUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TestModeUserControl();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.labelUndocked = new Zallevia.EditorSDK.Forms.Label();
			this.panelUndocked = new System.Windows.Forms.Panel();
			this.panelUndocked.SuspendLayout();
			this.SuspendLayout();
			// 
			// testModeUserControl
			// 
			this.testModeUserControl.Command = null;
			this.testModeUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.testModeUserControl.LinkedVar = null;
			this.testModeUserControl.Location = new System.Drawing.Point(0, 0);
			this.testModeUserControl.Name = "testModeUserControl";
			this.testModeUserControl.Size = new System.Drawing.Size(200, 200);
			this.testModeUserControl.TabIndex = 0;
			this.testModeUserControl.ButtonAddPositionSetClicked += new System.EventHandler(this.testModeUserControl_ButtonAddPositionSetClicked);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Icon.Undock.png");
			this.imageList.Images.SetKeyName(1, "Icon.Dock.png");
			// 
			// labelUndocked
			// 
			this.labelUndocked.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUndocked.BackColor = System.Drawing.Color.Transparent;
			this.labelUndocked.ImageList = this.imageList;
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
			this.panelUndocked.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelUndocked.Controls.Add(this.labelUndocked);
			this.panelUndocked.Location = new System.Drawing.Point(2, 14);
			this.panelUndocked.Name = "panelUndocked";
			this.panelUndocked.Size = new System.Drawing.Size(195, 183);
			this.panelUndocked.TabIndex = 3;
			this.panelUndocked.Visible = false;
			// 
			// TestModeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panelUndocked);
			this.Controls.Add(this.testModeUserControl);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = "DynamicDataUserControl";
			this.Name = "TestModeControl";
			this.Size = new System.Drawing.Size(200, 200);
			this.Controls.SetChildIndex(this.testModeUserControl, 0);
			this.Controls.SetChildIndex(this.panelUndocked, 0);
			this.panelUndocked.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
