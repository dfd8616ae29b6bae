namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
	partial class DigitalInputs
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalInputs));
			this.groupBoxInputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.ledDIN12 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
			this.ledDIN11 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN10 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN9 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN8 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN7 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN6 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.ledDIN1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
			this.groupBoxInputs.SuspendLayout();
			this.ledDIN12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxInputs
			// 
			this.groupBoxInputs.ComponentsEnabled = true;
			this.groupBoxInputs.Controls.Add(this.ledDIN12);
			this.groupBoxInputs.Controls.Add(this.ledDIN11);
			this.groupBoxInputs.Controls.Add(this.ledDIN10);
			this.groupBoxInputs.Controls.Add(this.ledDIN9);
			this.groupBoxInputs.Controls.Add(this.ledDIN8);
			this.groupBoxInputs.Controls.Add(this.ledDIN7);
			this.groupBoxInputs.Controls.Add(this.ledDIN6);
			this.groupBoxInputs.Controls.Add(this.ledDIN5);
			this.groupBoxInputs.Controls.Add(this.ledDIN4);
			this.groupBoxInputs.Controls.Add(this.ledDIN3);
			this.groupBoxInputs.Controls.Add(this.ledDIN2);
			this.groupBoxInputs.Controls.Add(this.ledDIN1);
			this.groupBoxInputs.Location = new System.Drawing.Point(0, 0);
			this.groupBoxInputs.Name = "groupBoxInputs";
			this.groupBoxInputs.Size = new System.Drawing.Size(420, 216);
			this.groupBoxInputs.TabIndex = 2;
			this.groupBoxInputs.TabStop = false;
			this.groupBoxInputs.Text = "Digitale Eingänge";
			this.groupBoxInputs.TranslationKey = null;
			// 
			// ledDIN12
			// 
			this.ledDIN12.Command = null;
			this.ledDIN12.Controls.Add(this.ledIndexedPictureBox);
			this.ledDIN12.LabelText = "Referenz-Eingang";
			this.ledDIN12.LabelTranslationKey = null;
			this.ledDIN12.LabelWidth = 200;
			this.ledDIN12.LEDLeftSide = true;
			this.ledDIN12.LEDOnOff = false;
			this.ledDIN12.LinkedVar = null;
			this.ledDIN12.Location = new System.Drawing.Point(211, 94);
			this.ledDIN12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ledDIN12.Name = "ledDIN12";
			this.ledDIN12.Size = new System.Drawing.Size(200, 20);
			this.ledDIN12.TabIndex = 8;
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
			// ledDIN11
			// 
			this.ledDIN11.Command = null;
			this.ledDIN11.LabelText = "Fehler-Reset";
			this.ledDIN11.LabelTranslationKey = null;
			this.ledDIN11.LabelWidth = 200;
			this.ledDIN11.LEDLeftSide = true;
			this.ledDIN11.LEDOnOff = false;
			this.ledDIN11.LinkedVar = null;
			this.ledDIN11.Location = new System.Drawing.Point(211, 69);
			this.ledDIN11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ledDIN11.Name = "ledDIN11";
			this.ledDIN11.Size = new System.Drawing.Size(200, 20);
			this.ledDIN11.TabIndex = 0;
			// 
			// ledDIN10
			// 
			this.ledDIN10.Command = null;
			this.ledDIN10.LabelText = "Freigabe";
			this.ledDIN10.LabelTranslationKey = null;
			this.ledDIN10.LabelWidth = 200;
			this.ledDIN10.LEDLeftSide = true;
			this.ledDIN10.LEDOnOff = false;
			this.ledDIN10.LinkedVar = null;
			this.ledDIN10.Location = new System.Drawing.Point(211, 44);
			this.ledDIN10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ledDIN10.Name = "ledDIN10";
			this.ledDIN10.Size = new System.Drawing.Size(200, 20);
			this.ledDIN10.TabIndex = 1;
			// 
			// ledDIN9
			// 
			this.ledDIN9.Command = null;
			this.ledDIN9.LabelText = "Steuerung Bremse";
			this.ledDIN9.LabelTranslationKey = null;
			this.ledDIN9.LabelWidth = 200;
			this.ledDIN9.LEDLeftSide = true;
			this.ledDIN9.LEDOnOff = false;
			this.ledDIN9.LinkedVar = null;
			this.ledDIN9.Location = new System.Drawing.Point(211, 19);
			this.ledDIN9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ledDIN9.Name = "ledDIN9";
			this.ledDIN9.Size = new System.Drawing.Size(200, 20);
			this.ledDIN9.TabIndex = 2;
			// 
			// ledDIN8
			// 
			this.ledDIN8.Command = null;
			this.ledDIN8.LabelText = "Steuerung Mode 0 / 1";
			this.ledDIN8.LabelTranslationKey = null;
			this.ledDIN8.LabelWidth = 250;
			this.ledDIN8.LEDLeftSide = true;
			this.ledDIN8.LEDOnOff = false;
			this.ledDIN8.LinkedVar = null;
			this.ledDIN8.Location = new System.Drawing.Point(5, 194);
			this.ledDIN8.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN8.Name = "ledDIN8";
			this.ledDIN8.Size = new System.Drawing.Size(242, 20);
			this.ledDIN8.TabIndex = 7;
			// 
			// ledDIN7
			// 
			this.ledDIN7.Command = null;
			this.ledDIN7.LabelText = "Stopp / Pause";
			this.ledDIN7.LabelTranslationKey = null;
			this.ledDIN7.LabelWidth = 250;
			this.ledDIN7.LEDLeftSide = true;
			this.ledDIN7.LEDOnOff = false;
			this.ledDIN7.LinkedVar = null;
			this.ledDIN7.Location = new System.Drawing.Point(5, 169);
			this.ledDIN7.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN7.Name = "ledDIN7";
			this.ledDIN7.Size = new System.Drawing.Size(242, 20);
			this.ledDIN7.TabIndex = 6;
			// 
			// ledDIN6
			// 
			this.ledDIN6.Command = null;
			this.ledDIN6.LabelText = "Start Satzausführung";
			this.ledDIN6.LabelTranslationKey = null;
			this.ledDIN6.LabelWidth = 250;
			this.ledDIN6.LEDLeftSide = true;
			this.ledDIN6.LEDOnOff = false;
			this.ledDIN6.LinkedVar = null;
			this.ledDIN6.Location = new System.Drawing.Point(5, 144);
			this.ledDIN6.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN6.Name = "ledDIN6";
			this.ledDIN6.Size = new System.Drawing.Size(242, 20);
			this.ledDIN6.TabIndex = 5;
			// 
			// ledDIN5
			// 
			this.ledDIN5.Command = null;
			this.ledDIN5.LabelText = "Satzselektion 5";
			this.ledDIN5.LabelTranslationKey = null;
			this.ledDIN5.LabelWidth = 250;
			this.ledDIN5.LEDLeftSide = true;
			this.ledDIN5.LEDOnOff = false;
			this.ledDIN5.LinkedVar = null;
			this.ledDIN5.Location = new System.Drawing.Point(5, 119);
			this.ledDIN5.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN5.Name = "ledDIN5";
			this.ledDIN5.Size = new System.Drawing.Size(242, 20);
			this.ledDIN5.TabIndex = 4;
			// 
			// ledDIN4
			// 
			this.ledDIN4.Command = null;
			this.ledDIN4.LabelText = "Satzselektion 4";
			this.ledDIN4.LabelTranslationKey = null;
			this.ledDIN4.LabelWidth = 200;
			this.ledDIN4.LEDLeftSide = true;
			this.ledDIN4.LEDOnOff = false;
			this.ledDIN4.LinkedVar = null;
			this.ledDIN4.Location = new System.Drawing.Point(5, 94);
			this.ledDIN4.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN4.Name = "ledDIN4";
			this.ledDIN4.Size = new System.Drawing.Size(200, 20);
			this.ledDIN4.TabIndex = 3;
			// 
			// ledDIN3
			// 
			this.ledDIN3.Command = null;
			this.ledDIN3.LabelText = "Satzselektion 3";
			this.ledDIN3.LabelTranslationKey = null;
			this.ledDIN3.LabelWidth = 200;
			this.ledDIN3.LEDLeftSide = true;
			this.ledDIN3.LEDOnOff = false;
			this.ledDIN3.LinkedVar = null;
			this.ledDIN3.Location = new System.Drawing.Point(5, 69);
			this.ledDIN3.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN3.Name = "ledDIN3";
			this.ledDIN3.Size = new System.Drawing.Size(200, 20);
			this.ledDIN3.TabIndex = 2;
			// 
			// ledDIN2
			// 
			this.ledDIN2.Command = null;
			this.ledDIN2.LabelText = "Satzselektion 2";
			this.ledDIN2.LabelTranslationKey = null;
			this.ledDIN2.LabelWidth = 200;
			this.ledDIN2.LEDLeftSide = true;
			this.ledDIN2.LEDOnOff = false;
			this.ledDIN2.LinkedVar = null;
			this.ledDIN2.Location = new System.Drawing.Point(5, 44);
			this.ledDIN2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN2.Name = "ledDIN2";
			this.ledDIN2.Size = new System.Drawing.Size(200, 20);
			this.ledDIN2.TabIndex = 1;
			// 
			// ledDIN1
			// 
			this.ledDIN1.Command = null;
			this.ledDIN1.LabelText = "Satzselektion 1";
			this.ledDIN1.LabelTranslationKey = null;
			this.ledDIN1.LabelWidth = 200;
			this.ledDIN1.LEDLeftSide = true;
			this.ledDIN1.LEDOnOff = false;
			this.ledDIN1.LinkedVar = null;
			this.ledDIN1.Location = new System.Drawing.Point(5, 19);
			this.ledDIN1.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
			this.ledDIN1.Name = "ledDIN1";
			this.ledDIN1.Size = new System.Drawing.Size(200, 20);
			this.ledDIN1.TabIndex = 0;
			// 
			// DigitalInputs
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBoxInputs);
			this.Name = "DigitalInputs";
			this.Size = new System.Drawing.Size(420, 216);
			this.Controls.SetChildIndex(this.groupBoxInputs, 0);
			this.groupBoxInputs.ResumeLayout(false);
			this.ledDIN12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxInputs;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN11;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN10;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN9;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN8;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN7;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN6;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN5;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN4;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN3;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN2;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN1;
		private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN12;
		private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
	}
}
