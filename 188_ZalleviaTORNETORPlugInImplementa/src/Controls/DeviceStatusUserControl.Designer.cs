using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using SourceLibrary.Storage;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
	public class DeviceStatusUserControl : CmxrUserControl
	{
		#region Designer variables

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxDeviceStatus;

		private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox1;
		private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox2;
		private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox3;
        private Zallevia.EditorSDK.Forms.LEDStateControl errorLed;

		private Zallevia.EditorSDK.Forms.TextBox textBoxError;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRobotName;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelProject;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelProgram;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOperatingMode;
        private Zallevia.EditorSDK.Forms.LEDStateControl projectState;
        private Zallevia.EditorSDK.Forms.LEDStateControl robotState;

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxDeviceControl;
        private Zallevia.EditorSDK.Forms.Button buttonAcknowledge;

		private System.ComponentModel.IContainer components;

		#endregion
		#region Ctor / Dtor / Init

		public DeviceStatusUserControl()
		{
			InitializeComponent();
		}

        protected override void InitSP()
		{
			base.InitSP();

			groupBoxDeviceStatus.TranslationKey = Translations.DeviceStatusGroupBox.ID;
			groupBoxDeviceControl.TranslationKey = Translations.DeviceControlGroupBox.ID;

			buttonAcknowledge.TranslationKey = Translations.ErrorAcknowledgeButton.ID;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#endregion
		#region Designer generated code
		#pragma warning disable 162
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceStatusUserControl));
			this.groupBoxDeviceStatus = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.errorLed = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledPictureBox2 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.ledPictureBox3 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.textBoxError = new Zallevia.EditorSDK.Forms.TextBox();
			this.valuePanelOperatingMode = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelProgram = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelProject = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelRobotName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.projectState = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.robotState = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.groupBoxDeviceControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.buttonAcknowledge = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxDeviceStatus.SuspendLayout();
			this.errorLed.SuspendLayout();
			this.projectState.SuspendLayout();
			this.groupBoxDeviceControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDeviceStatus
			// 
			this.groupBoxDeviceStatus.ComponentsEnabled = true;
			this.groupBoxDeviceStatus.Controls.Add(this.errorLed);
			this.groupBoxDeviceStatus.Controls.Add(this.textBoxError);
			this.groupBoxDeviceStatus.Controls.Add(this.valuePanelOperatingMode);
			this.groupBoxDeviceStatus.Controls.Add(this.valuePanelProgram);
			this.groupBoxDeviceStatus.Controls.Add(this.valuePanelProject);
			this.groupBoxDeviceStatus.Controls.Add(this.valuePanelRobotName);
			this.groupBoxDeviceStatus.Controls.Add(this.projectState);
			this.groupBoxDeviceStatus.Controls.Add(this.robotState);
			this.groupBoxDeviceStatus.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDeviceStatus.Name = "groupBoxDeviceStatus";
			this.groupBoxDeviceStatus.Size = new System.Drawing.Size(376, 152);
			this.groupBoxDeviceStatus.TabIndex = 0;
			this.groupBoxDeviceStatus.TabStop = false;
			this.groupBoxDeviceStatus.Text = "groupBoxDeviceStatus";
			this.groupBoxDeviceStatus.TranslationKey = null;
			// 
			// errorLed
			// 
			this.errorLed.Controls.Add(this.ledPictureBox2);
			this.errorLed.Controls.Add(this.ledPictureBox3);
			this.errorLed.LabelText = "errorLed";
			this.errorLed.LabelWidth = 64;
			this.errorLed.LEDLeftSide = true;
			this.errorLed.LEDOnOff = false;
            this.errorLed.LinkedVar = null;
			this.errorLed.Location = new System.Drawing.Point(11, 122);
			this.errorLed.Name = "errorLed";
			this.errorLed.Size = new System.Drawing.Size(104, 16);
			this.errorLed.TabIndex = 7;
			this.errorLed.Translate = false;
			// 
			// ledPictureBox2
			// 
			this.ledPictureBox2.HelpInfo.Events.MouseDownEvent = true;
			this.ledPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox2.Image")));
			this.ledPictureBox2.Location = new System.Drawing.Point(0, 0);
			this.ledPictureBox2.Name = "ledPictureBox2";
			this.ledPictureBox2.Size = new System.Drawing.Size(16, 16);
			this.ledPictureBox2.TabIndex = 1;
			this.ledPictureBox2.TabStop = false;
			// 
			// ledPictureBox3
			// 
			this.ledPictureBox3.HelpInfo.Events.MouseDownEvent = true;
			this.ledPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox3.Image")));
			this.ledPictureBox3.Location = new System.Drawing.Point(0, 0);
			this.ledPictureBox3.Name = "ledPictureBox3";
			this.ledPictureBox3.Size = new System.Drawing.Size(16, 16);
			this.ledPictureBox3.TabIndex = 1;
			this.ledPictureBox3.TabStop = false;
			// 
			// textBoxError
			// 
			this.textBoxError.Location = new System.Drawing.Point(120, 122);
			this.textBoxError.Name = "textBoxError";
			this.textBoxError.ReadOnly = true;
			this.textBoxError.Size = new System.Drawing.Size(248, 20);
			this.textBoxError.TabIndex = 6;
			this.textBoxError.TabStop = false;
			// 
			// valuePanelOperatingMode
			// 
            this.valuePanelOperatingMode.Editable = false;
			this.valuePanelOperatingMode.LabelText = "valuePanelOperatingMode";
			this.valuePanelOperatingMode.LabelWidth = 96;
            this.valuePanelOperatingMode.LinkedVar = null;
			this.valuePanelOperatingMode.Location = new System.Drawing.Point(120, 40);
			this.valuePanelOperatingMode.Name = "valuePanelOperatingMode";
			this.valuePanelOperatingMode.ShowUnit = false;
			this.valuePanelOperatingMode.Size = new System.Drawing.Size(248, 24);
			this.valuePanelOperatingMode.TabIndex = 5;
			this.valuePanelOperatingMode.TabStop = false;
			this.valuePanelOperatingMode.UnitWidth = 40;
			this.valuePanelOperatingMode.ValueText = "";
			// 
			// valuePanelProgram
			// 
            this.valuePanelProgram.Editable = false;
			this.valuePanelProgram.LabelText = "valuePanelProgram";
			this.valuePanelProgram.LabelWidth = 96;
            this.valuePanelProgram.LinkedVar = null;
			this.valuePanelProgram.Location = new System.Drawing.Point(120, 88);
			this.valuePanelProgram.Name = "valuePanelProgram";
			this.valuePanelProgram.ShowUnit = false;
			this.valuePanelProgram.Size = new System.Drawing.Size(248, 24);
			this.valuePanelProgram.TabIndex = 4;
			this.valuePanelProgram.TabStop = false;
			this.valuePanelProgram.UnitWidth = 40;
			this.valuePanelProgram.ValueText = "";
			// 
			// valuePanelProject
			// 
            this.valuePanelProject.Editable = false;
			this.valuePanelProject.LabelText = "valuePanelProject";
			this.valuePanelProject.LabelWidth = 96;
            this.valuePanelProject.LinkedVar = null;
			this.valuePanelProject.Location = new System.Drawing.Point(120, 64);
			this.valuePanelProject.Name = "valuePanelProject";
			this.valuePanelProject.ShowUnit = false;
			this.valuePanelProject.Size = new System.Drawing.Size(248, 24);
			this.valuePanelProject.TabIndex = 3;
			this.valuePanelProject.TabStop = false;
			this.valuePanelProject.UnitWidth = 40;
			this.valuePanelProject.ValueText = "";
			// 
			// valuePanelRobotName
			// 
            this.valuePanelRobotName.Editable = false;
			this.valuePanelRobotName.LabelText = "valuePanelRobotName";
			this.valuePanelRobotName.LabelWidth = 96;
            this.valuePanelRobotName.LinkedVar = null;
			this.valuePanelRobotName.Location = new System.Drawing.Point(120, 16);
			this.valuePanelRobotName.Name = "valuePanelRobotName";
			this.valuePanelRobotName.ShowUnit = false;
			this.valuePanelRobotName.Size = new System.Drawing.Size(248, 24);
			this.valuePanelRobotName.TabIndex = 2;
			this.valuePanelRobotName.TabStop = false;
			this.valuePanelRobotName.UnitWidth = 40;
			this.valuePanelRobotName.ValueText = "";
			// 
			// projectState
			// 
			this.projectState.Controls.Add(this.ledPictureBox1);
			this.projectState.LabelText = "projectState";
			this.projectState.LabelWidth = 64;
			this.projectState.LEDLeftSide = true;
			this.projectState.LEDOnOff = false;
            this.projectState.LinkedVar = null;
			this.projectState.Location = new System.Drawing.Point(11, 64);
			this.projectState.Name = "projectState";
			this.projectState.Size = new System.Drawing.Size(104, 16);
			this.projectState.TabIndex = 1;
			this.projectState.Translate = false;
			// 
			// ledPictureBox1
			// 
			this.ledPictureBox1.HelpInfo.Events.MouseDownEvent = true;
			this.ledPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox1.Image")));
			this.ledPictureBox1.Location = new System.Drawing.Point(0, 0);
			this.ledPictureBox1.Name = "ledPictureBox1";
			this.ledPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.ledPictureBox1.TabIndex = 1;
			this.ledPictureBox1.TabStop = false;
			// 
			// robotState
			// 
			this.robotState.LabelText = "robotState";
			this.robotState.LabelWidth = 64;
			this.robotState.LEDLeftSide = true;
			this.robotState.LEDOnOff = false;
            this.robotState.LinkedVar = null;
			this.robotState.Location = new System.Drawing.Point(11, 16);
			this.robotState.Name = "robotState";
			this.robotState.Size = new System.Drawing.Size(104, 16);
			this.robotState.TabIndex = 0;
			this.robotState.Translate = false;
			// 
			// groupBoxDeviceControl
			// 
			this.groupBoxDeviceControl.ComponentsEnabled = true;
			this.groupBoxDeviceControl.Controls.Add(this.buttonAcknowledge);
			this.groupBoxDeviceControl.Location = new System.Drawing.Point(0, 152);
			this.groupBoxDeviceControl.Name = "groupBoxDeviceControl";
			this.groupBoxDeviceControl.Size = new System.Drawing.Size(376, 48);
			this.groupBoxDeviceControl.TabIndex = 1;
			this.groupBoxDeviceControl.TabStop = false;
			this.groupBoxDeviceControl.Text = "groupBoxDeviceControl";
			this.groupBoxDeviceControl.TranslationKey = null;
			// 
			// buttonAcknowledge
			// 
			this.buttonAcknowledge.Enabled = false;
            this.buttonAcknowledge.ExtendParentCmd = true;
			this.buttonAcknowledge.HelpInfo.Bookmark = "AcknowledgeErrorButton";
			this.buttonAcknowledge.Location = new System.Drawing.Point(219, 16);
			this.buttonAcknowledge.MouseDownCommand = "AcknowledgeErrorDownCommand";
			this.buttonAcknowledge.MouseUpCommand = "AcknowledgeErrorUpCommand";
			this.buttonAcknowledge.Name = "buttonAcknowledge";
			this.buttonAcknowledge.Size = new System.Drawing.Size(149, 24);
			this.buttonAcknowledge.TabIndex = 3;
			this.buttonAcknowledge.Text = "buttonAcknowledge";
			// 
			// DeviceStatusUserControl
			// 
			this.Controls.Add(this.groupBoxDeviceControl);
			this.Controls.Add(this.groupBoxDeviceStatus);
			this.Name = "DeviceStatusUserControl";
			this.Size = new System.Drawing.Size(376, 200);
			this.groupBoxDeviceStatus.ResumeLayout(false);
			this.errorLed.ResumeLayout(false);
			this.projectState.ResumeLayout(false);
			this.groupBoxDeviceControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#pragma warning restore 162
		#endregion
	}
}
