/*
 * Tab page that only lays out a device status control beside an empty group box. Its tab-selection
 * callbacks do nothing, it returns null for cyclic commands and intervals, and it always reports
 * itself as valid.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.TabPages
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Communication;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.EditorSDK.Forms.PlugIn;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Util;

    public class IOMonitorTabPage : Zallevia.EditorSDK.Forms.UserControl, ITabSelection
    {
        private CMXR.Controls.DeviceStatusUserControl deviceStatusUserControl1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxIoMonitor;

        private System.ComponentModel.IContainer components;

        public IOMonitorTabPage()
        {
            this.InitializeComponent();
        }

        protected override void InitSP()
        {
            base.InitSP();
        }

        protected override void CleanupSP()
        {
            base.CleanupSP();
        }

        #region Used empty functions from ITabSelection

        public void OnSelection()
        {
        }

        public void OnDeselection()
        {
        }

        #endregion


        /// <summary>
        /// Null here and in GetCyclicIntervals, so this page supplies no cyclic commands.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            return null;
        }

        public int[] GetCyclicIntervals()
        {
            return null;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxIoMonitor = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.deviceStatusUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.DeviceStatusUserControl();
            this.SuspendLayout();

            //
            // groupBoxIoMonitor
            //
              this.groupBoxIoMonitor.ComponentsEnabled = true;
            this.groupBoxIoMonitor.Location = new System.Drawing.Point(384, 0);
            this.groupBoxIoMonitor.Name = "groupBoxIoMonitor";
            this.groupBoxIoMonitor.Size = new System.Drawing.Size(400, 152);
            this.groupBoxIoMonitor.TabIndex = 1;
            this.groupBoxIoMonitor.TabStop = false;
            this.groupBoxIoMonitor.Text = "groupBoxIoMonitor";
            this.groupBoxIoMonitor.TransKey = null;
            // 
            // deviceStatusUserControl1
            // 
            this.deviceStatusUserControl1.LinkedVar = null;
            this.deviceStatusUserControl1.Location = new System.Drawing.Point(0, 0);
            this.deviceStatusUserControl1.Name = "deviceStatusUserControl1";
            this.deviceStatusUserControl1.Size = new System.Drawing.Size(376, 200);
            this.deviceStatusUserControl1.TabIndex = 2;
              this.Controls.Add(this.deviceStatusUserControl1);
            this.Controls.Add(this.groupBoxIoMonitor);
            this.Name = "IOMonitorTabPage";
            this.Size = new System.Drawing.Size(848, 200);
            this.ResumeLayout(false);
        }

		public bool IsValid()
		{
			return true;
		}
    }
}
