using System.Windows.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls
{
    partial class DigitalOutputsUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalOutputsUserControl));
            this.groupBoxOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledDOUT5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledDOUT1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.groupBoxOutputs.SuspendLayout();
            this.ledDOUT5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.ComponentsEnabled = true;
            this.groupBoxOutputs.Controls.Add(this.ledDOUT5);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT1);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT2);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT3);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT4);
            this.groupBoxOutputs.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.Size = new System.Drawing.Size(180, 216);
            this.groupBoxOutputs.TabIndex = 2;
            this.groupBoxOutputs.TabStop = false;
            this.groupBoxOutputs.Text = "Digitale Ausgänge";
            this.groupBoxOutputs.TranslationKey = null;
            // 
            // ledDOUT5
            // 
            this.ledDOUT5.Command = null;
            this.ledDOUT5.Controls.Add(this.ledIndexedPictureBox);
            this.ledDOUT5.LabelText = "24 V Load";
            this.ledDOUT5.LabelTranslationKey = null;
            this.ledDOUT5.LabelWidth = 120;
            this.ledDOUT5.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT5.LEDLeftSide = true;
            this.ledDOUT5.LEDOnOff = false;
            this.ledDOUT5.LinkedVar = null;
            this.ledDOUT5.Location = new System.Drawing.Point(12, 124);
            this.ledDOUT5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT5.Name = "ledDOUT5";
            this.ledDOUT5.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT5.TabIndex = 3;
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
            // ledDOUT1
            // 
            this.ledDOUT1.Command = null;
            this.ledDOUT1.LabelText = "Ready";
            this.ledDOUT1.LabelTranslationKey = null;
            this.ledDOUT1.LabelWidth = 120;
            this.ledDOUT1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT1.LEDLeftSide = true;
            this.ledDOUT1.LEDOnOff = false;
            this.ledDOUT1.LinkedVar = null;
            this.ledDOUT1.Location = new System.Drawing.Point(12, 28);
            this.ledDOUT1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT1.Name = "ledDOUT1";
            this.ledDOUT1.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT1.TabIndex = 1;
            // 
            // ledDOUT2
            // 
            this.ledDOUT2.Command = null;
            this.ledDOUT2.LabelText = "Fault";
            this.ledDOUT2.LabelTranslationKey = null;
            this.ledDOUT2.LabelWidth = 120;
            this.ledDOUT2.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT2.LEDLeftSide = true;
            this.ledDOUT2.LEDOnOff = false;
            this.ledDOUT2.LinkedVar = null;
            this.ledDOUT2.Location = new System.Drawing.Point(12, 52);
            this.ledDOUT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT2.Name = "ledDOUT2";
            this.ledDOUT2.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT2.TabIndex = 2;
            // 
            // ledDOUT3
            // 
            this.ledDOUT3.Command = null;
            this.ledDOUT3.LabelText = "Start Acknowledge";
            this.ledDOUT3.LabelTranslationKey = null;
            this.ledDOUT3.LabelWidth = 120;
            this.ledDOUT3.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT3.LEDLeftSide = true;
            this.ledDOUT3.LEDOnOff = false;
            this.ledDOUT3.LinkedVar = null;
            this.ledDOUT3.Location = new System.Drawing.Point(12, 76);
            this.ledDOUT3.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT3.Name = "ledDOUT3";
            this.ledDOUT3.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT3.TabIndex = 1;
            // 
            // ledDOUT4
            // 
            this.ledDOUT4.Command = null;
            this.ledDOUT4.LabelText = "Motion Complete (MC)";
            this.ledDOUT4.LabelTranslationKey = null;
            this.ledDOUT4.LabelWidth = 120;
            this.ledDOUT4.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT4.LEDLeftSide = true;
            this.ledDOUT4.LEDOnOff = false;
            this.ledDOUT4.LinkedVar = null;
            this.ledDOUT4.Location = new System.Drawing.Point(12, 100);
            this.ledDOUT4.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT4.Name = "ledDOUT4";
            this.ledDOUT4.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT4.TabIndex = 0;
            // 
            // DigitalOutputsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxOutputs);
            this.Name = "DigitalOutputsUserControl";
            this.Size = new System.Drawing.Size(183, 216);
            this.Controls.SetChildIndex(this.groupBoxOutputs, 0);
            this.groupBoxOutputs.ResumeLayout(false);
            this.ledDOUT5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOutputs;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT1;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT2;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT3;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT4;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT5;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
    }
}
