/*
 * Builds the manual-move tab from a device status display, a ManualMoveControl and a test-mode
 * control placed side by side in one panel. While shown, the tab asks for one cyclic command, the
 * manual movement data upload, paired with the interval 500. Selection changes are passed on to
 * the test-mode control, and leaving the tab also stops a manual movement still in progress.
 */
using System.Windows.Forms;

using Zallevia.EditorSDK;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class OutputPageManualMove : OnlineAxisOutputPage, ITabSelection
    {
        #region Fields ...

        private DeviceStatusControl deviceStatusUserControl;
        private ManualMoveControl manualMoveControl1;
        private Zallevia.EditorSDK.Forms.Panel panelContent;
        private TestModeControl testModeControl;

        #endregion

        #region Implementation ...

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        
        private void InitializeComponent()
        {
            this.deviceStatusUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages.DeviceStatusControl();
            this.manualMoveControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages.ManualMoveControl();
            this.panelContent = new Zallevia.EditorSDK.Forms.Panel();
            this.testModeControl = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages.TestModeControl();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceStatusUserControl
            // 
            this.deviceStatusUserControl.Command = null;
            this.deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
            this.deviceStatusUserControl.LinkedVar = null;
            this.deviceStatusUserControl.Location = new System.Drawing.Point(0, 0);
            this.deviceStatusUserControl.Name = "deviceStatusUserControl";
            this.deviceStatusUserControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStatusUserControl.TabIndex = 1;
            // 
            // manualMoveControl1
            // 
            this.manualMoveControl1.Command = null;
            this.manualMoveControl1.HelpInfo.HelpFile = "ManualMoveControl";
            this.manualMoveControl1.LinkedVar = null;
            this.manualMoveControl1.Location = new System.Drawing.Point(382, 0);
            this.manualMoveControl1.Name = "manualMoveControl1";
            this.manualMoveControl1.Size = new System.Drawing.Size(262, 216);
            this.manualMoveControl1.TabIndex = 2;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.testModeControl);
            this.panelContent.Controls.Add(this.manualMoveControl1);
            this.panelContent.Controls.Add(this.deviceStatusUserControl);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelContent.Location = new System.Drawing.Point(30, 0);
            this.panelContent.MinimumSize = new System.Drawing.Size(856, 216);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(856, 226);
            this.panelContent.TabIndex = 5;
            // 
            // testModeControl
            // 
            this.testModeControl.Command = null;
            this.testModeControl.HelpInfo.HelpFile = "UndockableControl";
            this.testModeControl.LinkedVar = null;
            this.testModeControl.Location = new System.Drawing.Point(648, 0);
            this.testModeControl.Name = "testModeControl";
            this.testModeControl.Size = new System.Drawing.Size(203, 216);
            this.testModeControl.TabIndex = 3;
            this.testModeControl.UndockedVar = null;
            // 
            // OutputPageManualMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.panelContent);
            this.Name = "OutputPageManualMove";
            this.Size = new System.Drawing.Size(1164, 226);
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public OutputPageManualMove(AxisOutputTabPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            ResetPanelDocking(panelContent);
            // The page's type name becomes the help topic. It is pushed into manualMoveControl1,
            // whose setter passes it on to the inner manual-move control.
            HelpInfo.HelpFile = GetType().Name;
            manualMoveControl1.HelpFile = HelpInfo.HelpFile;
        }

        
        #endregion

        #region Private Methods ...

        protected override void InitSP()
        {
            base.InitSP();
            testModeControl.UndockedVar = Params.Runtime.Plugin.Docking.TestModeControlUndocked;
        }

        public void OnSelection()
        {
            testModeControl.OnSelect();
        }

        public void OnDeselection()
        {
            testModeControl.OnDeselect();
            // A stop is sent only while the manual-moving flag is set.
            if (Params.Runtime.Device.State.Mode.MovingManual.Value)
            {
                ServiceProvider.SendCommand("StopCommand", null);
            }
        }

        /// <summary>
        /// Paired by index with GetCyclicIntervals: one command, one interval.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            return new string[] { CommunicationMethodsManager.GetMethodUploadManualMovementData(0) };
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
    }
}
