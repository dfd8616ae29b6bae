/*
 * Manual move tab page with a device state panel, a manual move panel and a test mode panel. The
 * test mode panel is visible only while the profile position mode is marked used. Selecting the
 * tab subscribes to changes of that flag and applies it at once, and deselecting passes
 * deselection to the state and test mode panels and unsubscribes. The page asks for one cyclic
 * command at an interval of 500.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    public class OutputPageManualMove : CmmpAsOutputPage, ITabSelection
    {
        private DeviceStateControl 	 deviceStateControl;
        private TestModeControl 	 testModeControl;
        private ManualMoveControl manualMoveControl;
        private System.ComponentModel.IContainer components;
        #region Constructor
        public OutputPageManualMove(DrivesPlugin plugin)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region interface ITabSelection
        public void OnSelection()
        {
            // OnSelection and OnDeselection must alternate, because each selection adds one
            // handler and each deselection removes one.
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged += ProfilePositionModeUsed_ValueChanged;
            // The flag is applied now because the event reports only later changes.
            this.UpdateControls();
        }

        public void OnDeselection()
        {
            // Only these two panels are told of deselection; the manual move panel gets no call.
            this.deviceStateControl.OnDeselection();
            this.testModeControl.OnDeselection();
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged -= ProfilePositionModeUsed_ValueChanged;
        }

        public string[] GetCyclicCommands()
        {
            // The single command pairs with the single 500 interval at the same index.
            return new string[] { "UploadManualMovementData" };
        }

        public int[] GetCyclicIntervals()  
        {
            return new int[] { 500 };
        }

        public bool IsValid()
        {
            return true;
        }
        #endregion

        #region Implementing specific functionality methods
        protected override void InitSP()
        {
            // The page's help file is copied from the manual move panel before base.InitSP runs.
            this.HelpInfo.HelpFile = this.manualMoveControl.HelpInfo.HelpFile;
            base.InitSP();
            // The test mode panel's UndockedVar, which the designer sets to null, is bound to the
            // runtime docking setting after the base init.
            this.testModeControl.UndockedVar = Params.Runtime.Plugin.Docking.TestModeControlUndocked;
        }

        private void ProfilePositionModeUsed_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void UpdateControls()
        {
            bool pos = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;
            // True shows the test mode panel and false hides it; no other control on the page
            // reads this flag.
            this.testModeControl.Visible = pos;
        }
        #endregion

        #region Dispose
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
        #endregion

        #region Designer generated stuff
        /// <summary>
        /// The state panel is at x 8, the manual move panel at x 390 and ends at 726 (width 336),
        /// and the test mode panel at x 732 ends at 932 (width 200), all within the 1010-wide page.
        /// </summary>
        private void InitializeComponent()
        {
			this.deviceStateControl = new DeviceStateControl();
			this.testModeControl = new TestModeControl();
			this.manualMoveControl = new ManualMoveControl();
			this.SuspendLayout();
			// 
			// deviceStateControl
			// 
			this.deviceStateControl.Command = null;
			this.deviceStateControl.HelpInfo.HelpFile = "DeviceStateControl";
			this.deviceStateControl.LinkedVar = null;
			this.deviceStateControl.Location = new System.Drawing.Point(8, 0);
			this.deviceStateControl.Name = "deviceStateControl";
			this.deviceStateControl.Size = new System.Drawing.Size(376, 216);
			this.deviceStateControl.TabIndex = 1;
			// 
			// testModeControl
			// 
			this.testModeControl.Command = null;
			this.testModeControl.HelpInfo.HelpFile = "DynamicDataUserControl";
			this.testModeControl.LinkedVar = null;
			this.testModeControl.Location = new System.Drawing.Point(732, 0);
			this.testModeControl.Name = "testModeControl";
			this.testModeControl.Size = new System.Drawing.Size(200, 216);
			this.testModeControl.TabIndex = 3;
			this.testModeControl.UndockedVar = null;
			// 
			// manualMoveControl
			// 
			this.manualMoveControl.Command = null;
			this.manualMoveControl.HelpInfo.HelpFile = "ManualMoveControl";
			this.manualMoveControl.LinkedVar = null;
			this.manualMoveControl.Location = new System.Drawing.Point(390, 0);
			this.manualMoveControl.Name = "manualMoveControl";
			this.manualMoveControl.Size = new System.Drawing.Size(336, 216);
			this.manualMoveControl.TabIndex = 4;
			// 
			// OutputPageManualMove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.Controls.Add(this.testModeControl);
			this.Controls.Add(this.deviceStateControl);
			this.Controls.Add(this.manualMoveControl);
			this.Name = "OutputPageManualMove";
			this.Size = new System.Drawing.Size(1010, 220);
			this.ResumeLayout(false);

		}

        #endregion
    }
}
