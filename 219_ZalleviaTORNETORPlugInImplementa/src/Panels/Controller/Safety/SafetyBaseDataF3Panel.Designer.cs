namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
    partial class SafetyBaseDataF3Panel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety.SafetyBaseDataF3Panel));
            this.groupBoxProperties = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRevision = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSerialNumber = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelFwVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonStartSafetyTool = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxState = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledStateControlState = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.labelState = new Zallevia.EditorSDK.Forms.Label();
            this.buttonConfirmModule = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxProperties.SuspendLayout();
            this.groupBoxState.SuspendLayout();
            this.ledStateControlState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.ComponentsEnabled = true;
            this.groupBoxProperties.Controls.Add(this.valuePanelVersion);
            this.groupBoxProperties.Controls.Add(this.valuePanelRevision);
            this.groupBoxProperties.Controls.Add(this.valuePanelSerialNumber);
            this.groupBoxProperties.Controls.Add(this.valuePanelFwVersion);
            this.groupBoxProperties.Location = new System.Drawing.Point(8, 89);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.Size = new System.Drawing.Size(408, 125);
            this.groupBoxProperties.TabIndex = 0;
            this.groupBoxProperties.TabStop = false;
            this.groupBoxProperties.Text = "groupBoxProperties";
            this.groupBoxProperties.TranslationKey = null;
            // 
            // valuePanelVersion
            // 
            this.valuePanelVersion.AutoHeight = true;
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
            this.valuePanelVersion.Size = new System.Drawing.Size(384, 20);
            this.valuePanelVersion.TabIndex = 6;
            this.valuePanelVersion.TabStop = false;
            this.valuePanelVersion.UnitTranslate = false;
            this.valuePanelVersion.UnitWidth = 0;
            this.valuePanelVersion.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelVersion.ValueText = "";
            this.valuePanelVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelVersion.ValueTranslate = false;
            // 
            // valuePanelRevision
            // 
            this.valuePanelRevision.AutoHeight = true;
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
            this.valuePanelRevision.Size = new System.Drawing.Size(384, 20);
            this.valuePanelRevision.TabIndex = 5;
            this.valuePanelRevision.TabStop = false;
            this.valuePanelRevision.UnitTranslate = false;
            this.valuePanelRevision.UnitWidth = 0;
            this.valuePanelRevision.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelRevision.ValueText = "";
            this.valuePanelRevision.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelRevision.ValueTranslate = false;
            // 
            // valuePanelSerialNumber
            // 
            this.valuePanelSerialNumber.AutoHeight = true;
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
            this.valuePanelSerialNumber.Size = new System.Drawing.Size(384, 20);
            this.valuePanelSerialNumber.TabIndex = 4;
            this.valuePanelSerialNumber.TabStop = false;
            this.valuePanelSerialNumber.UnitTranslate = false;
            this.valuePanelSerialNumber.UnitWidth = 0;
            this.valuePanelSerialNumber.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSerialNumber.ValueText = "";
            this.valuePanelSerialNumber.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSerialNumber.ValueTranslate = false;
            // 
            // valuePanelFwVersion
            // 
            this.valuePanelFwVersion.AutoHeight = true;
            this.valuePanelFwVersion.Command = null;
            this.valuePanelFwVersion.DisplayFormat.ReadOnly = false;
            this.valuePanelFwVersion.Editable = false;
            this.valuePanelFwVersion.EditFormat.ReadOnly = false;
            this.valuePanelFwVersion.LabelText = "valuePanelFwVersion";
            this.valuePanelFwVersion.LabelWidth = 144;
            this.valuePanelFwVersion.LinkedVar = null;
            this.valuePanelFwVersion.Location = new System.Drawing.Point(6, 97);
            this.valuePanelFwVersion.MaxValue = 0D;
            this.valuePanelFwVersion.MinValue = 0D;
            this.valuePanelFwVersion.Name = "valuePanelFwVersion";
            this.valuePanelFwVersion.Size = new System.Drawing.Size(384, 20);
            this.valuePanelFwVersion.TabIndex = 3;
            this.valuePanelFwVersion.TabStop = false;
            this.valuePanelFwVersion.UnitTranslate = false;
            this.valuePanelFwVersion.UnitWidth = 0;
            this.valuePanelFwVersion.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelFwVersion.ValueText = "";
            this.valuePanelFwVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelFwVersion.ValueTranslate = false;
            // 
            // buttonStartSafetyTool
            // 
            this.buttonStartSafetyTool.BackColor = System.Drawing.SystemColors.Control;
            this.buttonStartSafetyTool.Command = null;
            this.buttonStartSafetyTool.Location = new System.Drawing.Point(17, 272);
            this.buttonStartSafetyTool.MouseDownCommand = null;
            this.buttonStartSafetyTool.MouseUpCommand = null;
            this.buttonStartSafetyTool.Name = "buttonStartSafetyTool";
            this.buttonStartSafetyTool.Size = new System.Drawing.Size(170, 27);
            this.buttonStartSafetyTool.TabIndex = 1;
            this.buttonStartSafetyTool.Text = "buttonStartSafetyTool";
            this.buttonStartSafetyTool.UseVisualStyleBackColor = false;
            this.buttonStartSafetyTool.Click += new System.EventHandler(this.buttonStartSafetyTool_Click);
            // 
            // groupBoxState
            // 
            this.groupBoxState.ComponentsEnabled = true;
            this.groupBoxState.Controls.Add(this.ledStateControlState);
            this.groupBoxState.Controls.Add(this.labelState);
            this.groupBoxState.Location = new System.Drawing.Point(8, 220);
            this.groupBoxState.Name = "groupBoxState";
            this.groupBoxState.Size = new System.Drawing.Size(408, 46);
            this.groupBoxState.TabIndex = 1;
            this.groupBoxState.TabStop = false;
            this.groupBoxState.Text = "groupBoxState";
            this.groupBoxState.TranslationKey = null;
            // 
            // ledStateControlState
            // 
            this.ledStateControlState.Command = null;
            this.ledStateControlState.Controls.Add(this.ledIndexedPictureBox);
            this.ledStateControlState.LabelText = "Normalbetrieb";
            this.ledStateControlState.LabelTranslationKey = null;
            this.ledStateControlState.LabelWidth = 200;
            this.ledStateControlState.LEDLeftSide = true;
            this.ledStateControlState.LEDOnOff = false;
            this.ledStateControlState.LinkedVar = null;
            this.ledStateControlState.Location = new System.Drawing.Point(156, 19);
            this.ledStateControlState.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.ledStateControlState.Name = "ledStateControlState";
            this.ledStateControlState.Size = new System.Drawing.Size(234, 20);
            this.ledStateControlState.TabIndex = 4;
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
            // labelState
            // 
            this.labelState.DisplayFormat.ReadOnly = false;
            this.labelState.Location = new System.Drawing.Point(6, 19);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(144, 20);
            this.labelState.TabIndex = 3;
            this.labelState.Text = "labelState";
            this.labelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelState.TextVarLink = null;
            // 
            // buttonConfirmModule
            // 
            this.buttonConfirmModule.Command = null;
            this.buttonConfirmModule.Location = new System.Drawing.Point(246, 272);
            this.buttonConfirmModule.MouseDownCommand = null;
            this.buttonConfirmModule.MouseUpCommand = null;
            this.buttonConfirmModule.Name = "buttonConfirmModule";
            this.buttonConfirmModule.Size = new System.Drawing.Size(170, 27);
            this.buttonConfirmModule.TabIndex = 85;
            this.buttonConfirmModule.Text = "buttonConfirmModule";
            // 
            // SafetyBaseDataF3Panel
            // 
            this.Controls.Add(this.buttonConfirmModule);
            this.Controls.Add(this.groupBoxState);
            this.Controls.Add(this.buttonStartSafetyTool);
            this.Controls.Add(this.groupBoxProperties);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "SafetyBaseDataF3Panel";
            this.Controls.SetChildIndex(this.groupBoxProperties, 0);
            this.Controls.SetChildIndex(this.buttonStartSafetyTool, 0);
            this.Controls.SetChildIndex(this.groupBoxState, 0);
            this.Controls.SetChildIndex(this.buttonConfirmModule, 0);
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxState.ResumeLayout(false);
            this.ledStateControlState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProperties;
        private Zallevia.EditorSDK.Forms.Button buttonStartSafetyTool;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxState;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSerialNumber;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelFwVersion;
        private Zallevia.EditorSDK.Forms.Button buttonConfirmModule;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledStateControlState;
        private System.Timers.Timer ledStateControlTimer;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
        private Zallevia.EditorSDK.Forms.Label labelState;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRevision;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVersion;
    }
}
