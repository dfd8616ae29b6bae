using System;
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.TabPages
{
    /// <summary>
    /// Represents the communication tabpage.
    /// </summary>
    public class CommunicationTabPage : CmxrUserControl, ITabSelection
	{
        #region Variables

        private Zallevia.EditorSDK.Forms.GroupBox groupBox2;
        private Zallevia.EditorSDK.Forms.Button buttonReadVariable;
        private Zallevia.EditorSDK.Forms.ValuePanel valueValuePanel;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVariable;
        private Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.DeviceStatusUserControl deviceStatusUserControl1;
        private System.ComponentModel.IContainer components;

        #endregion

		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationTabPage"/> class.
        /// </summary>
        public CommunicationTabPage()
        {
            // Needed for Windows Form Designer support
            InitializeComponent();
        }

		#endregion

        /// <summary>
        /// Override for the alternative initialization.
        /// Used to lighten the instantiation workload.
        /// </summary>
        protected override void InitSP()
		{
			// Super call
			base.InitSP();

            // Enable read output data button, if device is online
            this.buttonReadVariable.EnabledVarLink = Params.Drives.Device.Status.Online;

			// Catch device status updates
            Params.Drives.Device.Status.Online.ValueChanged +=
                OnlineStatus_ValueChanged;
		}

		/// <summary>
		/// Override for the cleanup.
		/// Used to enable better memory management.
		/// </summary>
		protected override void CleanupSP()
		{
			// Disable update
            Params.Drives.Device.Status.Online.ValueChanged -=
                OnlineStatus_ValueChanged;

			// Super call
			base.CleanupSP();
		}

		///<summary>
		/// Called when this tab is displayed to the user.
		///</summary>
		public void OnSelection()
		{
			// nothing to do here
		}

        /// <summary>
		/// Called when the user deselects this tab.
		/// </summary>
		public void OnDeselection()
		{
			// nothing to do here
		}

		/// <summary>
		/// Return list of cyclic comands
		/// </summary>
		public string[] GetCyclicCommands()
		{
            return null;
		}

		/// <summary>
		/// Returns a list of poll intervals for cyclic commands.
		/// </summary>
		public int[] GetCyclicIntervals()
		{
            return null;
		}

        #region Winform Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox2 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valueValuePanel = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonReadVariable = new Zallevia.EditorSDK.Forms.Button();
            this.valuePanelVariable = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.deviceStatusUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.DeviceStatusUserControl();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.ComponentsEnabled = true;
            this.groupBox2.Controls.Add(this.valueValuePanel);
            this.groupBox2.Controls.Add(this.buttonReadVariable);
            this.groupBox2.Controls.Add(this.valuePanelVariable);
            this.groupBox2.Location = new System.Drawing.Point(384, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 152);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            this.groupBox2.TransKey = null;
            // 
            // valueValuePanel
            // 
            this.valueValuePanel.Editable = false;
            this.valueValuePanel.LabelText = "valueValuePanel";
            this.valueValuePanel.LabelTranslate = false;
            this.valueValuePanel.LabelWidth = 96;
            this.valueValuePanel.LinkedVar = null;
            this.valueValuePanel.Location = new System.Drawing.Point(8, 48);
            this.valueValuePanel.Name = "valueValuePanel";
            this.valueValuePanel.ShowUnit = false;
            this.valueValuePanel.Size = new System.Drawing.Size(384, 24);
            this.valueValuePanel.TabIndex = 2;
            this.valueValuePanel.TabStop = false;
            this.valueValuePanel.UnitWidth = 40;
            this.valueValuePanel.ValueText = "";
            this.valueValuePanel.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valueValuePanel.ValueTranslate = false;
            // 
            // buttonReadVariable
            // 
            this.buttonReadVariable.Location = new System.Drawing.Point(104, 80);
            this.buttonReadVariable.MouseDownCommand = null;
            this.buttonReadVariable.MouseUpCommand = null;
            this.buttonReadVariable.Name = "buttonReadVariable";
            this.buttonReadVariable.Size = new System.Drawing.Size(128, 23);
            this.buttonReadVariable.TabIndex = 1;
            this.buttonReadVariable.Text = "buttonReadVariable";
            this.buttonReadVariable.Translate = false;
            this.buttonReadVariable.Click += new System.EventHandler(this.readVariableButton_Click);
            // 
            // valuePanelVariable
            // 
            this.valuePanelVariable.LabelText = "valuePanelVariable";
            this.valuePanelVariable.LabelTranslate = false;
            this.valuePanelVariable.LabelWidth = 96;
            this.valuePanelVariable.LinkedVar = null;
            this.valuePanelVariable.Location = new System.Drawing.Point(8, 24);
            this.valuePanelVariable.Name = "valuePanelVariable";
            this.valuePanelVariable.ShowUnit = false;
            this.valuePanelVariable.Size = new System.Drawing.Size(384, 24);
            this.valuePanelVariable.TabIndex = 0;
            this.valuePanelVariable.UnitWidth = 40;
            this.valuePanelVariable.ValueText = "_system.gRcFullMcpPlc.mcp1.sovr";
            this.valuePanelVariable.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelVariable.ValueTranslate = false;
            // 
            // deviceStatusUserControl1
            // 
            this.deviceStatusUserControl1.LinkedVar = null;
            this.deviceStatusUserControl1.Location = new System.Drawing.Point(0, 0);
            this.deviceStatusUserControl1.Name = "deviceStatusUserControl1";
            this.deviceStatusUserControl1.Size = new System.Drawing.Size(376, 200);
            this.deviceStatusUserControl1.TabIndex = 2;
            // 
            // CommunicationTabPage
            // 
            this.Controls.Add(this.deviceStatusUserControl1);
            this.Controls.Add(this.groupBox2);
            this.Name = "CommunicationTabPage";
            this.Size = new System.Drawing.Size(848, 200);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        #region ITabSelection Members

        /// <summary>
        /// Determines if all input has an acceptable format.
        /// </summary>
        /// <returns>true if everything is ok, false otherwise.</returns>
        public bool IsValid()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Handles the button click.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void readVariableButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the updates from the device status events.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnlineStatus_ValueChanged(object sender, EventArgs e)
        {
            // Clear the value when the device is offline
            if (!Params.Drives.Device.Status.Online.Value)
            {
                valueValuePanel.ValueText = String.Empty;
            }
        }
	}
}
