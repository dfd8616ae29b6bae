namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    partial class DigitalIoIoLink
    {
        #region Vom Komponenten-Designer generierter Code

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalIoIoLink));
            this.groupBoxInputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledDIN10 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.groupBoxOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledDOUT5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDOUT3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledPictureBox1 = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDOUT4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.groupBoxInputs.SuspendLayout();
            this.groupBoxOutputs.SuspendLayout();
            this.ledDOUT5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd)).BeginInit();
            this.ledDOUT3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
            this.ledDOUT4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.ComponentsEnabled = true;
            this.groupBoxInputs.Controls.Add(this.ledDIN10);
            this.groupBoxInputs.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.Size = new System.Drawing.Size(260, 108);
            this.groupBoxInputs.TabIndex = 2;
            this.groupBoxInputs.TabStop = false;
            this.groupBoxInputs.Text = "Digitale Eingänge";
            this.groupBoxInputs.TranslationKey = null;
            // 
            // ledDIN10
            // 
            this.ledDIN10.Command = null;
            this.ledDIN10.LabelText = "Freigabe";
            this.ledDIN10.LabelTranslationKey = null;
            this.ledDIN10.LabelWidth = 245;
            this.ledDIN10.LEDLeftSide = true;
            this.ledDIN10.LEDOnOff = false;
            this.ledDIN10.LinkedVar = null;
            this.ledDIN10.Location = new System.Drawing.Point(5, 19);
            this.ledDIN10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN10.Name = "ledDIN10";
            this.ledDIN10.Size = new System.Drawing.Size(245, 20);
            this.ledDIN10.TabIndex = 1;
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.ComponentsEnabled = true;
            this.groupBoxOutputs.Controls.Add(this.ledDOUT5);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT3);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT4);
            this.groupBoxOutputs.Location = new System.Drawing.Point(0, 108);
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.Size = new System.Drawing.Size(260, 108);
            this.groupBoxOutputs.TabIndex = 3;
            this.groupBoxOutputs.TabStop = false;
            this.groupBoxOutputs.Text = "Digitale Ausgänge";
            this.groupBoxOutputs.TranslationKey = null;
            // 
            // ledDOUT5
            // 
            this.ledDOUT5.Command = null;
            this.ledDOUT5.Controls.Add(this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd);
            this.ledDOUT5.LabelText = "Bereit";
            this.ledDOUT5.LabelTranslationKey = null;
            this.ledDOUT5.LabelWidth = 120;
            this.ledDOUT5.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Amber;
            this.ledDOUT5.LEDLeftSide = true;
            this.ledDOUT5.LEDOnOff = false;
            this.ledDOUT5.LinkedVar = null;
            this.ledDOUT5.Location = new System.Drawing.Point(5, 19);
            this.ledDOUT5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT5.Name = "ledDOUT5";
            this.ledDOUT5.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT5.TabIndex = 3;
            // 
            // object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd
            // 
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.HelpInfo.Events.MouseDownEvent = true;
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.Image = ((System.Drawing.Image)(resources.GetObject("object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.Image")));
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.Location = new System.Drawing.Point(0, 0);
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.Name = "object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd";
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.Size = new System.Drawing.Size(16, 16);
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.TabIndex = 1;
            this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd.TabStop = false;
            // 
            // ledDOUT3
            // 
            this.ledDOUT3.Command = null;
            this.ledDOUT3.Controls.Add(this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8);
            this.ledDOUT3.Controls.Add(this.ledPictureBox1);
            this.ledDOUT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDOUT3.LabelText = "";
            this.ledDOUT3.LabelTranslationKey = null;
            this.ledDOUT3.LabelWidth = 245;
            this.ledDOUT3.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Amber;
            this.ledDOUT3.LEDLeftSide = true;
            this.ledDOUT3.LEDOnOff = false;
            this.ledDOUT3.LinkedVar = null;
            this.ledDOUT3.Location = new System.Drawing.Point(5, 69);
            this.ledDOUT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT3.Name = "ledDOUT3";
            this.ledDOUT3.Size = new System.Drawing.Size(245, 20);
            this.ledDOUT3.TabIndex = 2;
            this.ledDOUT3.Translate = false;
            // 
            // object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8
            // 
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.HelpInfo.Events.MouseDownEvent = true;
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.Image = ((System.Drawing.Image)(resources.GetObject("object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.Image")));
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.Location = new System.Drawing.Point(0, 0);
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.Name = "object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8";
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.Size = new System.Drawing.Size(16, 16);
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.TabIndex = 1;
            this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8.TabStop = false;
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
            // ledDOUT4
            // 
            this.ledDOUT4.Command = null;
            this.ledDOUT4.Controls.Add(this.ledIndexedPictureBox);
            this.ledDOUT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDOUT4.LabelText = "";
            this.ledDOUT4.LabelTranslationKey = null;
            this.ledDOUT4.LabelWidth = 245;
            this.ledDOUT4.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Amber;
            this.ledDOUT4.LEDLeftSide = true;
            this.ledDOUT4.LEDOnOff = false;
            this.ledDOUT4.LinkedVar = null;
            this.ledDOUT4.Location = new System.Drawing.Point(5, 44);
            this.ledDOUT4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT4.Name = "ledDOUT4";
            this.ledDOUT4.Size = new System.Drawing.Size(245, 20);
            this.ledDOUT4.TabIndex = 1;
            this.ledDOUT4.Translate = false;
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
            // DigitalIoIoLink
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxOutputs);
            this.Controls.Add(this.groupBoxInputs);
            this.Name = "DigitalIoIoLink";
            this.Size = new System.Drawing.Size(260, 216);
            this.Controls.SetChildIndex(this.groupBoxInputs, 0);
            this.Controls.SetChildIndex(this.groupBoxOutputs, 0);
            this.groupBoxInputs.ResumeLayout(false);
            this.groupBoxOutputs.ResumeLayout(false);
            this.ledDOUT5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd)).EndInit();
            this.ledDOUT3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
            this.ledDOUT4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Control's variables

        #region Internal
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxInputs;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDIN10;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOutputs;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT4;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT5;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_b71e2b79_8ac0_46d7_be00_d8c3ba5c49dd;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT3;
        private Zallevia.EditorSDK.Forms.LEDPictureBox object_6ec646ed_23ca_4c9e_8a67_0ff9cbde8ef8;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledPictureBox1;
        #endregion ControlsDeclaration
        #endregion
    }
}
