/*
 * Hosts a device status control beside an empty status group box, both created and placed at fixed
 * positions by InitializeComponent. The tab hooks, the cyclic polling queries and the validity
 * check do no work of their own.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;

using SourceGrid2;
using SourceGrid2.Cells;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Core;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Diagnosis;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.TabPages
{
	/// <summary>
	/// Summary description for StatusTabPage.
	/// </summary>
	public class StatusTabPage : Zallevia.EditorSDK.Forms.UserControl, ITabSelection
	{
        private Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.DeviceStatusUserControl deviceStatusUserControl1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStatus;
        /// <summary>
        /// Owns the group box, which receives this container when it is created.
        /// </summary>
        private System.ComponentModel.IContainer components;

		public StatusTabPage()
		{
			// Builds both child controls; the status control starts with no linked variable.
			InitializeComponent();
		}

        /// <see cref="Zallevia.EditorSDK.Forms.UserControl.InitSP"/>
        protected override void InitSP()
        {
            // Only forwards to the base class.
            base.InitSP();
        }
        /// <see cref="Zallevia.EditorSDK.Forms.UserControl.CleanupSP"/>
        protected override void CleanupSP()
        {
            base.CleanupSP();
        }

		#region ITabSelection implementation
		/// <summary>
		/// Selecting or deselecting this tab changes nothing.
		/// </summary>
		public void OnSelection() {
		}

		public void OnDeselection() {
		}

		public string[] GetCyclicCommands()
		{
			// Returns null, not an empty array, so no cyclic commands are requested.
			return null;
		}
		public int[] GetCyclicIntervals()
		{
			// Null here matches the null command list.
			return null;
		}
		#endregion


		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBoxStatus = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.deviceStatusUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.DeviceStatusUserControl();
            this.SuspendLayout();
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.ComponentsEnabled = true;
            this.groupBoxStatus.Location = new System.Drawing.Point(384, 0);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(400, 152);
            this.groupBoxStatus.TabIndex = 1;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "groupBoxStatus";
            this.groupBoxStatus.TransKey = null;
            // 
            // deviceStatusUserControl1
            // 
            this.deviceStatusUserControl1.LinkedVar = null;
            this.deviceStatusUserControl1.Location = new System.Drawing.Point(0, 0);
            this.deviceStatusUserControl1.Name = "deviceStatusUserControl1";
            this.deviceStatusUserControl1.Size = new System.Drawing.Size(376, 200);
            this.deviceStatusUserControl1.TabIndex = 2;
            // 
            // StatusTabPage
            // 
            this.Controls.Add(this.deviceStatusUserControl1);
            this.Controls.Add(this.groupBoxStatus);
            this.Name = "StatusTabPage";
            this.Size = new System.Drawing.Size(848, 200);
            this.ResumeLayout(false);

		}
        public bool IsValid()
        {
            // Always valid, since the page has no input to check.
            return true;
        }
		#endregion
	}
}
