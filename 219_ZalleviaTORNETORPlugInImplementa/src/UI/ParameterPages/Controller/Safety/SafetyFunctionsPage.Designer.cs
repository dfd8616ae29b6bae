namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
	partial class SafetyFunctionsPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyFunctionsPage));
            this.groupBoxSafetyFunctions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledStateControlStateSLI = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox5 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelStateSLI = new Zallevia.EditorSDK.Forms.Label();
            this.ledStateControlStateSTM = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox4 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelStateSTM = new Zallevia.EditorSDK.Forms.Label();
            this.ledStateControlStateSSR = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox3 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelStateSSR = new Zallevia.EditorSDK.Forms.Label();
            this.ledStateControlStateSOS = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox2 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelStateSOS = new Zallevia.EditorSDK.Forms.Label();
            this.ledStateControlStateSS2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelStateSS2 = new Zallevia.EditorSDK.Forms.Label();
            this.ledStateControlStateSS1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelStateSS1 = new Zallevia.EditorSDK.Forms.Label();
            this.ledStateControlStateSTO = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelStateSTO = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxSafetyFunctions.SuspendLayout();
            this.ledStateControlStateSLI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox5)).BeginInit();
            this.ledStateControlStateSTM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).BeginInit();
            this.ledStateControlStateSSR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).BeginInit();
            this.ledStateControlStateSOS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).BeginInit();
            this.ledStateControlStateSS2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
            this.ledStateControlStateSS1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b)).BeginInit();
            this.ledStateControlStateSTO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSafetyFunctions
            // 
            this.groupBoxSafetyFunctions.ComponentsEnabled = true;
            this.groupBoxSafetyFunctions.Controls.Add(this.ledStateControlStateSLI);
            this.groupBoxSafetyFunctions.Controls.Add(this.labelStateSLI);
            this.groupBoxSafetyFunctions.Controls.Add(this.ledStateControlStateSTM);
            this.groupBoxSafetyFunctions.Controls.Add(this.labelStateSTM);
            this.groupBoxSafetyFunctions.Controls.Add(this.ledStateControlStateSSR);
            this.groupBoxSafetyFunctions.Controls.Add(this.labelStateSSR);
            this.groupBoxSafetyFunctions.Controls.Add(this.ledStateControlStateSOS);
            this.groupBoxSafetyFunctions.Controls.Add(this.labelStateSOS);
            this.groupBoxSafetyFunctions.Controls.Add(this.ledStateControlStateSS2);
            this.groupBoxSafetyFunctions.Controls.Add(this.labelStateSS2);
            this.groupBoxSafetyFunctions.Controls.Add(this.ledStateControlStateSS1);
            this.groupBoxSafetyFunctions.Controls.Add(this.labelStateSS1);
            this.groupBoxSafetyFunctions.Controls.Add(this.ledStateControlStateSTO);
            this.groupBoxSafetyFunctions.Controls.Add(this.labelStateSTO);
            this.groupBoxSafetyFunctions.Location = new System.Drawing.Point(10, 105);
            this.groupBoxSafetyFunctions.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBoxSafetyFunctions.Name = "groupBoxSafetyFunctions";
            this.groupBoxSafetyFunctions.Size = new System.Drawing.Size(408, 226);
            this.groupBoxSafetyFunctions.TabIndex = 83;
            this.groupBoxSafetyFunctions.TabStop = false;
            this.groupBoxSafetyFunctions.Text = "groupBoxSafetyFunctions";
            this.groupBoxSafetyFunctions.TranslationKey = null;
            // 
            // ledStateControlStateSLI
            // 
            this.ledStateControlStateSLI.Command = null;
            this.ledStateControlStateSLI.Controls.Add(this.ledPictureBox5);
            this.ledStateControlStateSLI.LabelText = "ledStateControlStateSLI";
            this.ledStateControlStateSLI.LabelTranslationKey = null;
            this.ledStateControlStateSLI.LabelWidth = 200;
            this.ledStateControlStateSLI.LEDLeftSide = true;
            this.ledStateControlStateSLI.LEDOnOff = false;
            this.ledStateControlStateSLI.LinkedVar = null;
            this.ledStateControlStateSLI.Location = new System.Drawing.Point(214, 196);
            this.ledStateControlStateSLI.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlStateSLI.Name = "ledStateControlStateSLI";
            this.ledStateControlStateSLI.Size = new System.Drawing.Size(176, 20);
            this.ledStateControlStateSLI.TabIndex = 16;
            // 
            // ledPictureBox5
            // 
            this.ledPictureBox5.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox5.Image")));
            this.ledPictureBox5.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox5.Name = "ledPictureBox5";
            this.ledPictureBox5.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox5.TabIndex = 1;
            this.ledPictureBox5.TabStop = false;
            // 
            // labelStateSLI
            // 
            this.labelStateSLI.DisplayFormat.ReadOnly = false;
            this.labelStateSLI.Location = new System.Drawing.Point(6, 196);
            this.labelStateSLI.Name = "labelStateSLI";
            this.labelStateSLI.Size = new System.Drawing.Size(190, 20);
            this.labelStateSLI.TabIndex = 15;
            this.labelStateSLI.Text = "labelStateSLI";
            this.labelStateSLI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStateSLI.TextVarLink = null;
            // 
            // ledStateControlStateSTM
            // 
            this.ledStateControlStateSTM.Command = null;
            this.ledStateControlStateSTM.Controls.Add(this.ledPictureBox4);
            this.ledStateControlStateSTM.LabelText = "ledStateControlStateSTM";
            this.ledStateControlStateSTM.LabelTranslationKey = null;
            this.ledStateControlStateSTM.LabelWidth = 200;
            this.ledStateControlStateSTM.LEDLeftSide = true;
            this.ledStateControlStateSTM.LEDOnOff = false;
            this.ledStateControlStateSTM.LinkedVar = null;
            this.ledStateControlStateSTM.Location = new System.Drawing.Point(214, 166);
            this.ledStateControlStateSTM.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlStateSTM.Name = "ledStateControlStateSTM";
            this.ledStateControlStateSTM.Size = new System.Drawing.Size(176, 20);
            this.ledStateControlStateSTM.TabIndex = 14;
            // 
            // ledPictureBox4
            // 
            this.ledPictureBox4.HelpInfo.Events.MouseDownEvent = true;
            this.ledPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("ledPictureBox4.Image")));
            this.ledPictureBox4.Location = new System.Drawing.Point(0, 0);
            this.ledPictureBox4.Name = "ledPictureBox4";
            this.ledPictureBox4.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox4.TabIndex = 1;
            this.ledPictureBox4.TabStop = false;
            // 
            // labelStateSTM
            // 
            this.labelStateSTM.DisplayFormat.ReadOnly = false;
            this.labelStateSTM.Location = new System.Drawing.Point(6, 166);
            this.labelStateSTM.Name = "labelStateSTM";
            this.labelStateSTM.Size = new System.Drawing.Size(190, 20);
            this.labelStateSTM.TabIndex = 13;
            this.labelStateSTM.Text = "labelStateSTM";
            this.labelStateSTM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStateSTM.TextVarLink = null;
            // 
            // ledStateControlStateSSR
            // 
            this.ledStateControlStateSSR.Command = null;
            this.ledStateControlStateSSR.Controls.Add(this.ledPictureBox3);
            this.ledStateControlStateSSR.LabelText = "ledStateControlStateSSR";
            this.ledStateControlStateSSR.LabelTranslationKey = null;
            this.ledStateControlStateSSR.LabelWidth = 200;
            this.ledStateControlStateSSR.LEDLeftSide = true;
            this.ledStateControlStateSSR.LEDOnOff = false;
            this.ledStateControlStateSSR.LinkedVar = null;
            this.ledStateControlStateSSR.Location = new System.Drawing.Point(214, 136);
            this.ledStateControlStateSSR.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlStateSSR.Name = "ledStateControlStateSSR";
            this.ledStateControlStateSSR.Size = new System.Drawing.Size(176, 20);
            this.ledStateControlStateSSR.TabIndex = 12;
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
            // labelStateSSR
            // 
            this.labelStateSSR.DisplayFormat.ReadOnly = false;
            this.labelStateSSR.Location = new System.Drawing.Point(6, 136);
            this.labelStateSSR.Name = "labelStateSSR";
            this.labelStateSSR.Size = new System.Drawing.Size(190, 20);
            this.labelStateSSR.TabIndex = 11;
            this.labelStateSSR.Text = "labelStateSSR";
            this.labelStateSSR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStateSSR.TextVarLink = null;
            // 
            // ledStateControlStateSOS
            // 
            this.ledStateControlStateSOS.Command = null;
            this.ledStateControlStateSOS.Controls.Add(this.ledPictureBox2);
            this.ledStateControlStateSOS.LabelText = "ledStateControlStateSOS";
            this.ledStateControlStateSOS.LabelTranslationKey = null;
            this.ledStateControlStateSOS.LabelWidth = 200;
            this.ledStateControlStateSOS.LEDLeftSide = true;
            this.ledStateControlStateSOS.LEDOnOff = false;
            this.ledStateControlStateSOS.LinkedVar = null;
            this.ledStateControlStateSOS.Location = new System.Drawing.Point(214, 106);
            this.ledStateControlStateSOS.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlStateSOS.Name = "ledStateControlStateSOS";
            this.ledStateControlStateSOS.Size = new System.Drawing.Size(176, 20);
            this.ledStateControlStateSOS.TabIndex = 10;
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
            // labelStateSOS
            // 
            this.labelStateSOS.DisplayFormat.ReadOnly = false;
            this.labelStateSOS.Location = new System.Drawing.Point(6, 106);
            this.labelStateSOS.Name = "labelStateSOS";
            this.labelStateSOS.Size = new System.Drawing.Size(190, 20);
            this.labelStateSOS.TabIndex = 9;
            this.labelStateSOS.Text = "labelStateSOS";
            this.labelStateSOS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStateSOS.TextVarLink = null;
            // 
            // ledStateControlStateSS2
            // 
            this.ledStateControlStateSS2.Command = null;
            this.ledStateControlStateSS2.Controls.Add(this.ledPictureBox1);
            this.ledStateControlStateSS2.LabelText = "ledStateControlStateSS2";
            this.ledStateControlStateSS2.LabelTranslationKey = null;
            this.ledStateControlStateSS2.LabelWidth = 200;
            this.ledStateControlStateSS2.LEDLeftSide = true;
            this.ledStateControlStateSS2.LEDOnOff = false;
            this.ledStateControlStateSS2.LinkedVar = null;
            this.ledStateControlStateSS2.Location = new System.Drawing.Point(214, 76);
            this.ledStateControlStateSS2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlStateSS2.Name = "ledStateControlStateSS2";
            this.ledStateControlStateSS2.Size = new System.Drawing.Size(176, 20);
            this.ledStateControlStateSS2.TabIndex = 8;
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
            // labelStateSS2
            // 
            this.labelStateSS2.DisplayFormat.ReadOnly = false;
            this.labelStateSS2.Location = new System.Drawing.Point(6, 76);
            this.labelStateSS2.Name = "labelStateSS2";
            this.labelStateSS2.Size = new System.Drawing.Size(190, 20);
            this.labelStateSS2.TabIndex = 7;
            this.labelStateSS2.Text = "labelStateSS2";
            this.labelStateSS2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStateSS2.TextVarLink = null;
            // 
            // ledStateControlStateSS1
            // 
            this.ledStateControlStateSS1.Command = null;
            this.ledStateControlStateSS1.Controls.Add(this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b);
            this.ledStateControlStateSS1.LabelText = "ledStateControlStateSS1";
            this.ledStateControlStateSS1.LabelTranslationKey = null;
            this.ledStateControlStateSS1.LabelWidth = 200;
            this.ledStateControlStateSS1.LEDLeftSide = true;
            this.ledStateControlStateSS1.LEDOnOff = false;
            this.ledStateControlStateSS1.LinkedVar = null;
            this.ledStateControlStateSS1.Location = new System.Drawing.Point(214, 45);
            this.ledStateControlStateSS1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlStateSS1.Name = "ledStateControlStateSS1";
            this.ledStateControlStateSS1.Size = new System.Drawing.Size(176, 20);
            this.ledStateControlStateSS1.TabIndex = 6;
            // 
            // object_05f7038d_fc56_456d_ad62_a78d1a2a520b
            // 
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b.HelpInfo.Events.MouseDownEvent = true;
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b.Image = ((System.Drawing.Image)(resources.GetObject("object_05f7038d_fc56_456d_ad62_a78d1a2a520b.Image")));
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b.Location = new System.Drawing.Point(0, 0);
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b.Name = "object_05f7038d_fc56_456d_ad62_a78d1a2a520b";
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b.Size = new System.Drawing.Size(16, 16);
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b.TabIndex = 1;
            this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b.TabStop = false;
            // 
            // labelStateSS1
            // 
            this.labelStateSS1.DisplayFormat.ReadOnly = false;
            this.labelStateSS1.Location = new System.Drawing.Point(6, 45);
            this.labelStateSS1.Name = "labelStateSS1";
            this.labelStateSS1.Size = new System.Drawing.Size(190, 20);
            this.labelStateSS1.TabIndex = 5;
            this.labelStateSS1.Text = "labelStateSS1";
            this.labelStateSS1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStateSS1.TextVarLink = null;
            // 
            // ledStateControlStateSTO
            // 
            this.ledStateControlStateSTO.Command = null;
            this.ledStateControlStateSTO.Controls.Add(this.ledIndexedPictureBox);
            this.ledStateControlStateSTO.LabelText = "ledStateControlStateSTO";
            this.ledStateControlStateSTO.LabelTranslationKey = null;
            this.ledStateControlStateSTO.LabelWidth = 200;
            this.ledStateControlStateSTO.LEDLeftSide = true;
            this.ledStateControlStateSTO.LEDOnOff = false;
            this.ledStateControlStateSTO.LinkedVar = null;
            this.ledStateControlStateSTO.Location = new System.Drawing.Point(214, 16);
            this.ledStateControlStateSTO.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlStateSTO.Name = "ledStateControlStateSTO";
            this.ledStateControlStateSTO.Size = new System.Drawing.Size(176, 20);
            this.ledStateControlStateSTO.TabIndex = 4;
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
            // labelStateSTO
            // 
            this.labelStateSTO.DisplayFormat.ReadOnly = false;
            this.labelStateSTO.Location = new System.Drawing.Point(6, 16);
            this.labelStateSTO.Name = "labelStateSTO";
            this.labelStateSTO.Size = new System.Drawing.Size(190, 20);
            this.labelStateSTO.TabIndex = 3;
            this.labelStateSTO.Text = "labelStateSTO";
            this.labelStateSTO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStateSTO.TextVarLink = null;
            // 
            // SafetyFunctionsPage
            // 
            this.Controls.Add(this.groupBoxSafetyFunctions);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "SafetyFunctionPage";
            this.Name = "SafetyFunctionsPage";
            this.Size = new System.Drawing.Size(1315, 1028);
            this.Controls.SetChildIndex(this.groupBoxSafetyFunctions, 0);
            this.groupBoxSafetyFunctions.ResumeLayout(false);
            this.ledStateControlStateSLI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox5)).EndInit();
            this.ledStateControlStateSTM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox4)).EndInit();
            this.ledStateControlStateSSR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).EndInit();
            this.ledStateControlStateSOS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).EndInit();
            this.ledStateControlStateSS2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
            this.ledStateControlStateSS1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_05f7038d_fc56_456d_ad62_a78d1a2a520b)).EndInit();
            this.ledStateControlStateSTO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSafetyFunctions;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlStateSLI;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox5;
        private Zallevia.EditorSDK.Forms.Label labelStateSLI;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlStateSTM;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox4;
        private Zallevia.EditorSDK.Forms.Label labelStateSTM;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlStateSSR;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox3;
        private Zallevia.EditorSDK.Forms.Label labelStateSSR;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlStateSOS;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox2;
        private Zallevia.EditorSDK.Forms.Label labelStateSOS;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlStateSS2;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox1;
        private Zallevia.EditorSDK.Forms.Label labelStateSS2;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlStateSS1;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_05f7038d_fc56_456d_ad62_a78d1a2a520b;
        private Zallevia.EditorSDK.Forms.Label labelStateSS1;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlStateSTO;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
        private Zallevia.EditorSDK.Forms.Label labelStateSTO;
        private System.Timers.Timer ledStateControlTimer;
	}
}
