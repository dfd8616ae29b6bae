namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
   partial class SafetyBaseDataS1Panel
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
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyBaseDataS1Panel));
          this.groupBoxModuleProperties = new global::Zallevia.EditorSDK.Forms.GroupBox(this.components);
          this.valuePanelRevision = new global::Zallevia.EditorSDK.Forms.ValuePanel();
          this.ledStateControlC1 = new global::Zallevia.EditorSDK.Forms.LEDStateControl();
          this.ledPictureBox2 = new global::Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
          this.ledPictureBox3 = new global::Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
          this.labelC1 = new global::Zallevia.EditorSDK.Forms.Label();
          this.ledStateControlSTOB = new global::Zallevia.EditorSDK.Forms.LEDStateControl();
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a = new global::Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
          this.ledPictureBox1 = new global::Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
          this.labelSTOB = new global::Zallevia.EditorSDK.Forms.Label();
          this.ledStateControlSTOA = new global::Zallevia.EditorSDK.Forms.LEDStateControl();
          this.ledIndexedPictureBox = new global::Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
          this.labelSTOA = new global::Zallevia.EditorSDK.Forms.Label();
          this.ledStateControlState = new global::Zallevia.EditorSDK.Forms.LEDStateControl();
          this.labelState = new global::Zallevia.EditorSDK.Forms.Label();
          this.valuePanelSerialNumber = new global::Zallevia.EditorSDK.Forms.ValuePanel();
          this.buttonConfirmModule = new global::Zallevia.EditorSDK.Forms.Button();
          this.valuePanelVersion = new global::Zallevia.EditorSDK.Forms.ValuePanel();
          this.groupBoxModuleProperties.SuspendLayout();
          this.ledStateControlC1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).BeginInit();
          this.ledStateControlSTOB.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
          this.ledStateControlSTOA.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
          this.SuspendLayout();
          // 
          // groupBoxModuleProperties
          // 
          this.groupBoxModuleProperties.ComponentsEnabled = true;
          this.groupBoxModuleProperties.Controls.Add(this.valuePanelVersion);
          this.groupBoxModuleProperties.Controls.Add(this.valuePanelRevision);
          this.groupBoxModuleProperties.Controls.Add(this.ledStateControlC1);
          this.groupBoxModuleProperties.Controls.Add(this.labelC1);
          this.groupBoxModuleProperties.Controls.Add(this.ledStateControlSTOB);
          this.groupBoxModuleProperties.Controls.Add(this.labelSTOB);
          this.groupBoxModuleProperties.Controls.Add(this.ledStateControlSTOA);
          this.groupBoxModuleProperties.Controls.Add(this.labelSTOA);
          this.groupBoxModuleProperties.Controls.Add(this.ledStateControlState);
          this.groupBoxModuleProperties.Controls.Add(this.labelState);
          this.groupBoxModuleProperties.Controls.Add(this.valuePanelSerialNumber);
          this.groupBoxModuleProperties.Location = new System.Drawing.Point(8, 89);
          this.groupBoxModuleProperties.Name = "groupBoxModuleProperties";
          this.groupBoxModuleProperties.Size = new System.Drawing.Size(408, 216);
          this.groupBoxModuleProperties.TabIndex = 83;
          this.groupBoxModuleProperties.TabStop = false;
          this.groupBoxModuleProperties.Text = "groupBoxModuleProperties";
          this.groupBoxModuleProperties.TranslationKey = null;
          // 
          // valuePanelRevision
          // 
          this.valuePanelRevision.Command = null;
          this.valuePanelRevision.DisplayFormat.ReadOnly = false;
          this.valuePanelRevision.Editable = false;
          this.valuePanelRevision.EditFormat.ReadOnly = false;
          this.valuePanelRevision.LabelText = "valuePanelRevision";
          this.valuePanelRevision.LabelWidth = 144;
          this.valuePanelRevision.LinkedVar = null;
          this.valuePanelRevision.Location = new System.Drawing.Point(6, 45);
          this.valuePanelRevision.MaxValue = 0D;
          this.valuePanelRevision.MinValue = 0D;
          this.valuePanelRevision.Name = "valuePanelRevision";
          this.valuePanelRevision.ShowUnit = false;
          this.valuePanelRevision.Size = new System.Drawing.Size(384, 24);
          this.valuePanelRevision.TabIndex = 9;
          this.valuePanelRevision.TabStop = false;
          this.valuePanelRevision.UnitWidth = 40;
          this.valuePanelRevision.ValueBackColor = System.Drawing.SystemColors.Control;
          this.valuePanelRevision.ValueText = "";
          this.valuePanelRevision.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
          this.valuePanelRevision.ValueTranslate = false;
          // 
          // ledStateControlC1
          // 
          this.ledStateControlC1.Command = null;
          this.ledStateControlC1.Controls.Add(this.ledPictureBox2);
          this.ledStateControlC1.Controls.Add(this.ledPictureBox3);
          this.ledStateControlC1.LabelText = "";
          this.ledStateControlC1.LabelTranslationKey = null;
          this.ledStateControlC1.LabelWidth = 200;
          this.ledStateControlC1.LEDLeftSide = true;
          this.ledStateControlC1.LEDOnOff = false;
          this.ledStateControlC1.LinkedVar = null;
          this.ledStateControlC1.Location = new System.Drawing.Point(156, 188);
          this.ledStateControlC1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
          this.ledStateControlC1.Name = "ledStateControlC1";
          this.ledStateControlC1.Size = new System.Drawing.Size(234, 20);
          this.ledStateControlC1.TabIndex = 8;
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
          // labelC1
          // 
          this.labelC1.DisplayFormat.ReadOnly = false;
          this.labelC1.Location = new System.Drawing.Point(6, 188);
          this.labelC1.Name = "labelC1";
          this.labelC1.Size = new System.Drawing.Size(144, 20);
          this.labelC1.TabIndex = 7;
          this.labelC1.Text = "labelC1";
          this.labelC1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.labelC1.TextVarLink = null;
          // 
          // ledStateControlSTOB
          // 
          this.ledStateControlSTOB.Command = null;
          this.ledStateControlSTOB.Controls.Add(this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a);
          this.ledStateControlSTOB.Controls.Add(this.ledPictureBox1);
          this.ledStateControlSTOB.LabelText = "";
          this.ledStateControlSTOB.LabelTranslationKey = null;
          this.ledStateControlSTOB.LabelWidth = 200;
          this.ledStateControlSTOB.LEDLeftSide = true;
          this.ledStateControlSTOB.LEDOnOff = false;
          this.ledStateControlSTOB.LinkedVar = null;
          this.ledStateControlSTOB.Location = new System.Drawing.Point(156, 158);
          this.ledStateControlSTOB.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
          this.ledStateControlSTOB.Name = "ledStateControlSTOB";
          this.ledStateControlSTOB.Size = new System.Drawing.Size(234, 20);
          this.ledStateControlSTOB.TabIndex = 6;
          // 
          // object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a
          // 
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.HelpInfo.Events.MouseDownEvent = true;
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Image = ((System.Drawing.Image)(resources.GetObject("object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Image")));
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Location = new System.Drawing.Point(0, 0);
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Name = "object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a";
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.Size = new System.Drawing.Size(16, 16);
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.TabIndex = 1;
          this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a.TabStop = false;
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
          // labelSTOB
          // 
          this.labelSTOB.DisplayFormat.ReadOnly = false;
          this.labelSTOB.Location = new System.Drawing.Point(6, 158);
          this.labelSTOB.Name = "labelSTOB";
          this.labelSTOB.Size = new System.Drawing.Size(144, 20);
          this.labelSTOB.TabIndex = 5;
          this.labelSTOB.Text = "labelSTOB";
          this.labelSTOB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.labelSTOB.TextVarLink = null;
          // 
          // ledStateControlSTOA
          // 
          this.ledStateControlSTOA.Command = null;
          this.ledStateControlSTOA.Controls.Add(this.ledIndexedPictureBox);
          this.ledStateControlSTOA.LabelText = "";
          this.ledStateControlSTOA.LabelTranslationKey = null;
          this.ledStateControlSTOA.LabelWidth = 200;
          this.ledStateControlSTOA.LEDLeftSide = true;
          this.ledStateControlSTOA.LEDOnOff = false;
          this.ledStateControlSTOA.LinkedVar = null;
          this.ledStateControlSTOA.Location = new System.Drawing.Point(156, 128);
          this.ledStateControlSTOA.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
          this.ledStateControlSTOA.Name = "ledStateControlSTOA";
          this.ledStateControlSTOA.Size = new System.Drawing.Size(234, 20);
          this.ledStateControlSTOA.TabIndex = 4;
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
          // labelSTOA
          // 
          this.labelSTOA.DisplayFormat.ReadOnly = false;
          this.labelSTOA.Location = new System.Drawing.Point(6, 128);
          this.labelSTOA.Name = "labelSTOA";
          this.labelSTOA.Size = new System.Drawing.Size(144, 20);
          this.labelSTOA.TabIndex = 3;
          this.labelSTOA.Text = "labelSTOA";
          this.labelSTOA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.labelSTOA.TextVarLink = null;
          // 
          // ledStateControlState
          // 
          this.ledStateControlState.Command = null;
          this.ledStateControlState.LabelText = "Undefiniert";
          this.ledStateControlState.LabelTranslationKey = null;
          this.ledStateControlState.LabelWidth = 200;
          this.ledStateControlState.LEDColor = global::Zallevia.EditorSDK.Forms.LedColorType.Undefined;
          this.ledStateControlState.LEDLeftSide = true;
          this.ledStateControlState.LEDOnOff = false;
          this.ledStateControlState.LinkedVar = null;
          this.ledStateControlState.Location = new System.Drawing.Point(156, 98);
          this.ledStateControlState.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
          this.ledStateControlState.Name = "ledStateControlState";
          this.ledStateControlState.Size = new System.Drawing.Size(234, 20);
          this.ledStateControlState.TabIndex = 2;
          // 
          // labelState
          // 
          this.labelState.DisplayFormat.ReadOnly = false;
          this.labelState.Location = new System.Drawing.Point(6, 98);
          this.labelState.Name = "labelState";
          this.labelState.Size = new System.Drawing.Size(145, 20);
          this.labelState.TabIndex = 1;
          this.labelState.Text = "labelState";
          this.labelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.labelState.TextVarLink = null;
          // 
          // valuePanelSerialNumber
          // 
          this.valuePanelSerialNumber.Command = null;
          this.valuePanelSerialNumber.DisplayFormat.ReadOnly = false;
          this.valuePanelSerialNumber.Editable = false;
          this.valuePanelSerialNumber.EditFormat.ReadOnly = false;
          this.valuePanelSerialNumber.LabelText = "valuePanelSerialNumber";
          this.valuePanelSerialNumber.LabelWidth = 144;
          this.valuePanelSerialNumber.LinkedVar = null;
          this.valuePanelSerialNumber.Location = new System.Drawing.Point(6, 19);
          this.valuePanelSerialNumber.MaxValue = 0D;
          this.valuePanelSerialNumber.MinValue = 0D;
          this.valuePanelSerialNumber.Name = "valuePanelSerialNumber";
          this.valuePanelSerialNumber.ShowUnit = false;
          this.valuePanelSerialNumber.Size = new System.Drawing.Size(384, 24);
          this.valuePanelSerialNumber.TabIndex = 0;
          this.valuePanelSerialNumber.TabStop = false;
          this.valuePanelSerialNumber.UnitWidth = 40;
          this.valuePanelSerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
          this.valuePanelSerialNumber.ValueText = "";
          this.valuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
          this.valuePanelSerialNumber.ValueTranslate = false;
          // 
          // buttonConfirmModule
          // 
          this.buttonConfirmModule.Command = null;
          this.buttonConfirmModule.Location = new System.Drawing.Point(17, 311);
          this.buttonConfirmModule.MouseDownCommand = null;
          this.buttonConfirmModule.MouseUpCommand = null;
          this.buttonConfirmModule.Name = "buttonConfirmModule";
          this.buttonConfirmModule.Size = new System.Drawing.Size(170, 27);
          this.buttonConfirmModule.TabIndex = 85;
          this.buttonConfirmModule.Text = "buttonConfirmModule";
          this.buttonConfirmModule.Click += new System.EventHandler(this.buttonConfirmModule_Click);
          // 
          // valuePanelVersion
          // 
          this.valuePanelVersion.Command = null;
          this.valuePanelVersion.DisplayFormat.ReadOnly = false;
          this.valuePanelVersion.Editable = false;
          this.valuePanelVersion.EditFormat.ReadOnly = false;
          this.valuePanelVersion.LabelText = "valuePanelVersion";
          this.valuePanelVersion.LabelWidth = 144;
          this.valuePanelVersion.LinkedVar = null;
          this.valuePanelVersion.Location = new System.Drawing.Point(6, 71);
          this.valuePanelVersion.MaxValue = 0D;
          this.valuePanelVersion.MinValue = 0D;
          this.valuePanelVersion.Name = "valuePanelVersion";
          this.valuePanelVersion.ShowUnit = false;
          this.valuePanelVersion.Size = new System.Drawing.Size(384, 24);
          this.valuePanelVersion.TabIndex = 10;
          this.valuePanelVersion.TabStop = false;
          this.valuePanelVersion.UnitWidth = 40;
          this.valuePanelVersion.ValueBackColor = System.Drawing.SystemColors.Control;
          this.valuePanelVersion.ValueText = "";
          this.valuePanelVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
          this.valuePanelVersion.ValueTranslate = false;
          // 
          // SafetyBaseDataS1Panel
          // 
          this.Controls.Add(this.buttonConfirmModule);
          this.Controls.Add(this.groupBoxModuleProperties);
          this.HelpInfo.Bookmark = "";
          this.HelpInfo.HelpFile = null;
          this.Name = "SafetyBaseDataS1Panel";
          this.Controls.SetChildIndex(this.groupBoxModuleProperties, 0);
          this.Controls.SetChildIndex(this.buttonConfirmModule, 0);
          this.groupBoxModuleProperties.ResumeLayout(false);
          this.ledStateControlC1.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox3)).EndInit();
          this.ledStateControlSTOB.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
          this.ledStateControlSTOA.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
          this.ResumeLayout(false);

      }

      #endregion

      private EditorSDK.Forms.GroupBox groupBoxModuleProperties;
      private EditorSDK.Forms.ValuePanel valuePanelSerialNumber;
      private EditorSDK.Forms.LEDStateControl ledStateControlState;
      private EditorSDK.Forms.Label labelState;
      private EditorSDK.Forms.LEDStateControl ledStateControlC1;
      private EditorSDK.Forms.LEDPictureBox ledPictureBox2;
      private EditorSDK.Forms.LEDPictureBox ledPictureBox3;
      private EditorSDK.Forms.Label labelC1;
      private EditorSDK.Forms.LEDStateControl ledStateControlSTOB;
      private EditorSDK.Forms.LEDPictureBox object_91793841_d0c4_4ca9_acc3_c76dc8d5ba3a;
      private EditorSDK.Forms.LEDPictureBox ledPictureBox1;
      private EditorSDK.Forms.Label labelSTOB;
      private EditorSDK.Forms.LEDStateControl ledStateControlSTOA;
      private EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
      private EditorSDK.Forms.Label labelSTOA;
      private EditorSDK.Forms.Button buttonConfirmModule;
      private EditorSDK.Forms.ValuePanel valuePanelRevision;
      private EditorSDK.Forms.ValuePanel valuePanelVersion;
   }
}
