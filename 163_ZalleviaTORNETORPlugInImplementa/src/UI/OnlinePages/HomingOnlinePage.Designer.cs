using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
	partial class HomingOnlinePage : DeviceStatusOnlinePage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxHoming;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelHomingTarget;
		private Zallevia.EditorSDK.Forms.Label labelCurrentHomingTarget;
		private Zallevia.EditorSDK.Forms.Button buttonHoming;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelCurrentPositionY;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelCurrentPositionX;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledHomingValid;
		private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
		private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox1;
		private Zallevia.EditorSDK.Forms.Label labelCurrentHomingDirection;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelHomingDirection;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelExecutionOrder;
		private Zallevia.EditorSDK.Forms.Label labelExecutionOrder;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
		
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomingOnlinePage));
			Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
			this.groupBoxHoming = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.roValuePanelExecutionOrder = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.labelExecutionOrder = new Zallevia.EditorSDK.Forms.Label();
			this.labelCurrentHomingDirection = new Zallevia.EditorSDK.Forms.Label();
			this.roValuePanelHomingDirection = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.ledHomingValid = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.buttonHoming = new Zallevia.EditorSDK.Forms.Button();
			this.roValuePanelCurrentPositionX = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.roValuePanelCurrentPositionY = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.labelCurrentHomingTarget = new Zallevia.EditorSDK.Forms.Label();
			this.roValuePanelHomingTarget = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.groupBoxHoming.SuspendLayout();
			this.ledHomingValid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// deviceStateUserControl
			// 
			this.deviceStateUserControl.HelpInfo.Bookmark = "";
			this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
			// 
			// groupBoxHoming
			// 
			this.groupBoxHoming.ComponentsEnabled = true;
			this.groupBoxHoming.Controls.Add(this.roValuePanelExecutionOrder);
			this.groupBoxHoming.Controls.Add(this.labelExecutionOrder);
			this.groupBoxHoming.Controls.Add(this.labelCurrentHomingDirection);
			this.groupBoxHoming.Controls.Add(this.roValuePanelHomingDirection);
			this.groupBoxHoming.Controls.Add(this.ledHomingValid);
			this.groupBoxHoming.Controls.Add(this.buttonHoming);
			this.groupBoxHoming.Controls.Add(this.roValuePanelCurrentPositionX);
			this.groupBoxHoming.Controls.Add(this.roValuePanelCurrentPositionY);
			this.groupBoxHoming.Controls.Add(this.labelCurrentHomingTarget);
			this.groupBoxHoming.Controls.Add(this.roValuePanelHomingTarget);
			this.groupBoxHoming.Location = new System.Drawing.Point(385, 0);
			this.groupBoxHoming.Name = "groupBoxHoming";
			this.groupBoxHoming.Size = new System.Drawing.Size(306, 216);
			this.groupBoxHoming.TabIndex = 15;
			this.groupBoxHoming.TabStop = false;
			this.groupBoxHoming.Text = "Referenzfahrt";
			this.groupBoxHoming.TranslationKey = null;
			// 
			// roValuePanelExecutionOrder
			// 
			this.roValuePanelExecutionOrder.Command = null;
			this.roValuePanelExecutionOrder.LabelText = "Erst in Richtung X, danach Y";
			this.roValuePanelExecutionOrder.LabelWidth = 0F;
			this.roValuePanelExecutionOrder.LinkedVar = null;
			this.roValuePanelExecutionOrder.Location = new System.Drawing.Point(89, 63);
			this.roValuePanelExecutionOrder.Name = "roValuePanelExecutionOrder";
			this.roValuePanelExecutionOrder.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.roValuePanelExecutionOrder.Size = new System.Drawing.Size(185, 23);
			this.roValuePanelExecutionOrder.TabIndex = 26;
			this.roValuePanelExecutionOrder.UnitText = "";
			this.roValuePanelExecutionOrder.UnitWidth = 0F;
			variantFormat1.ReadOnly = false;
			this.roValuePanelExecutionOrder.ValueDisplayFormat = variantFormat1;
			this.roValuePanelExecutionOrder.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelExecutionOrder.ValueText = "Erst in Richtung X, danach Y";
			this.roValuePanelExecutionOrder.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// labelExecutionOrder
			// 
			this.labelExecutionOrder.AutoSize = true;
			this.labelExecutionOrder.DisplayFormat.ReadOnly = false;
			this.labelExecutionOrder.Location = new System.Drawing.Point(12, 68);
			this.labelExecutionOrder.Name = "labelExecutionOrder";
			this.labelExecutionOrder.Size = new System.Drawing.Size(61, 13);
			this.labelExecutionOrder.TabIndex = 25;
			this.labelExecutionOrder.Text = "Bewegung:";
			this.labelExecutionOrder.TextVarLink = null;
			// 
			// labelCurrentHomingDirection
			// 
			this.labelCurrentHomingDirection.AutoSize = true;
			this.labelCurrentHomingDirection.DisplayFormat.ReadOnly = false;
			this.labelCurrentHomingDirection.Location = new System.Drawing.Point(12, 46);
			this.labelCurrentHomingDirection.Name = "labelCurrentHomingDirection";
			this.labelCurrentHomingDirection.Size = new System.Drawing.Size(53, 13);
			this.labelCurrentHomingDirection.TabIndex = 24;
			this.labelCurrentHomingDirection.Text = "Richtung:";
			this.labelCurrentHomingDirection.TextVarLink = null;
			// 
			// roValuePanelHomingDirection
			// 
			this.roValuePanelHomingDirection.Command = null;
			this.roValuePanelHomingDirection.LabelText = "Eckpunkt 1:";
			this.roValuePanelHomingDirection.LabelWidth = 0F;
			this.roValuePanelHomingDirection.LinkedVar = null;
			this.roValuePanelHomingDirection.Location = new System.Drawing.Point(89, 41);
			this.roValuePanelHomingDirection.Name = "roValuePanelHomingDirection";
			this.roValuePanelHomingDirection.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.roValuePanelHomingDirection.Size = new System.Drawing.Size(133, 23);
			this.roValuePanelHomingDirection.TabIndex = 23;
			this.roValuePanelHomingDirection.UnitText = "";
			this.roValuePanelHomingDirection.UnitWidth = 0F;
			variantFormat2.ReadOnly = false;
			this.roValuePanelHomingDirection.ValueDisplayFormat = variantFormat2;
			this.roValuePanelHomingDirection.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelHomingDirection.ValueText = "Corner Point 1";
			this.roValuePanelHomingDirection.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// ledHomingValid
			// 
			this.ledHomingValid.Command = null;
			this.ledHomingValid.Controls.Add(this.ledIndexedPictureBox);
			this.ledHomingValid.Controls.Add(this.ledPictureBox1);
			this.ledHomingValid.LabelText = "Referenziert";
			this.ledHomingValid.LabelTranslationKey = null;
			this.ledHomingValid.LabelWidth = 120;
			this.ledHomingValid.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
			this.ledHomingValid.LEDOnOff = false;
			this.ledHomingValid.LinkedVar = null;
			this.ledHomingValid.Location = new System.Drawing.Point(12, 106);
			this.ledHomingValid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ledHomingValid.Name = "ledHomingValid";
			this.ledHomingValid.Size = new System.Drawing.Size(200, 20);
			this.ledHomingValid.TabIndex = 22;
			// 
			// ledIndexedPictureBox
			// 
			this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.ledIndexedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ledIndexedPictureBox.Image")));
			this.ledIndexedPictureBox.Location = new System.Drawing.Point(0, 0);
			this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
			this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 16);
			this.ledIndexedPictureBox.TabIndex = 1;
			this.ledIndexedPictureBox.TabStop = false;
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
			// buttonHoming
			// 
			this.buttonHoming.Command = null;
			this.buttonHoming.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonHoming.Location = new System.Drawing.Point(33, 180);
			this.buttonHoming.MouseDownCommand = null;
			this.buttonHoming.MouseUpCommand = null;
			this.buttonHoming.Name = "buttonHoming";
			this.buttonHoming.Size = new System.Drawing.Size(240, 23);
			this.buttonHoming.TabIndex = 13;
			this.buttonHoming.Text = "Referenzfahrt ausführen";
			this.buttonHoming.UseVisualStyleBackColor = true;
			// 
			// roValuePanelCurrentPositionX
			// 
			this.roValuePanelCurrentPositionX.Command = null;
			this.roValuePanelCurrentPositionX.LabelText = "Istposition X:";
			this.roValuePanelCurrentPositionX.LabelWidth = 140F;
			this.roValuePanelCurrentPositionX.LinkedVar = null;
			this.roValuePanelCurrentPositionX.Location = new System.Drawing.Point(12, 128);
			this.roValuePanelCurrentPositionX.Name = "roValuePanelCurrentPositionX";
			this.roValuePanelCurrentPositionX.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.roValuePanelCurrentPositionX.Size = new System.Drawing.Size(248, 21);
			this.roValuePanelCurrentPositionX.TabIndex = 19;
			this.roValuePanelCurrentPositionX.UnitText = "";
			this.roValuePanelCurrentPositionX.UnitWidth = 46F;
			variantFormat3.ReadOnly = false;
			this.roValuePanelCurrentPositionX.ValueDisplayFormat = variantFormat3;
			this.roValuePanelCurrentPositionX.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelCurrentPositionX.ValueText = "0,000";
			// 
			// roValuePanelCurrentPositionY
			// 
			this.roValuePanelCurrentPositionY.Command = null;
			this.roValuePanelCurrentPositionY.LabelText = "Istposition Y:";
			this.roValuePanelCurrentPositionY.LabelWidth = 124F;
			this.roValuePanelCurrentPositionY.LinkedVar = null;
			this.roValuePanelCurrentPositionY.Location = new System.Drawing.Point(12, 150);
			this.roValuePanelCurrentPositionY.Name = "roValuePanelCurrentPositionY";
			this.roValuePanelCurrentPositionY.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.roValuePanelCurrentPositionY.Size = new System.Drawing.Size(248, 21);
			this.roValuePanelCurrentPositionY.TabIndex = 21;
			this.roValuePanelCurrentPositionY.UnitText = "";
			this.roValuePanelCurrentPositionY.UnitWidth = 46F;
			variantFormat4.ReadOnly = false;
			this.roValuePanelCurrentPositionY.ValueDisplayFormat = variantFormat4;
			this.roValuePanelCurrentPositionY.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelCurrentPositionY.ValueText = "0,000";
			// 
			// labelCurrentHomingTarget
			// 
			this.labelCurrentHomingTarget.AutoSize = true;
			this.labelCurrentHomingTarget.DisplayFormat.ReadOnly = false;
			this.labelCurrentHomingTarget.Location = new System.Drawing.Point(12, 24);
			this.labelCurrentHomingTarget.Name = "labelCurrentHomingTarget";
			this.labelCurrentHomingTarget.Size = new System.Drawing.Size(27, 13);
			this.labelCurrentHomingTarget.TabIndex = 12;
			this.labelCurrentHomingTarget.Text = "Ziel:";
			this.labelCurrentHomingTarget.TextVarLink = null;
			// 
			// roValuePanelHomingTarget
			// 
			this.roValuePanelHomingTarget.Command = null;
			this.roValuePanelHomingTarget.LabelText = "Methodenbeschreibung:";
			this.roValuePanelHomingTarget.LabelWidth = 0F;
			this.roValuePanelHomingTarget.LinkedVar = null;
			this.roValuePanelHomingTarget.Location = new System.Drawing.Point(89, 19);
			this.roValuePanelHomingTarget.Name = "roValuePanelHomingTarget";
			this.roValuePanelHomingTarget.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.roValuePanelHomingTarget.Size = new System.Drawing.Size(133, 23);
			this.roValuePanelHomingTarget.TabIndex = 11;
			this.roValuePanelHomingTarget.UnitText = "";
			this.roValuePanelHomingTarget.UnitWidth = 0F;
			variantFormat5.ReadOnly = false;
			this.roValuePanelHomingTarget.ValueDisplayFormat = variantFormat5;
			this.roValuePanelHomingTarget.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.roValuePanelHomingTarget.ValueText = "Anschlag";
			this.roValuePanelHomingTarget.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// HomingOnlinePage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBoxHoming);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = "OnlinePageDeviceStatus";
			this.Name = "HomingOnlinePage";
			this.Size = new System.Drawing.Size(992, 216);
			this.Controls.SetChildIndex(this.deviceStateUserControl, 0);
			this.Controls.SetChildIndex(this.groupBoxHoming, 0);
			this.groupBoxHoming.ResumeLayout(false);
			this.groupBoxHoming.PerformLayout();
			this.ledHomingValid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
