using Zallevia.EditorSDK.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls
{
    partial class DigitalInputsUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxInputs = new Zallevia.EditorSDK.Forms.GroupBox(components);
            this.ledDIN6 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(components);
            this.roValuePanelCurrentPosition = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.ledDIN9 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN8 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN7 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDIN1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.groupBoxInputs.SuspendLayout();
            this.ledDIN6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.ComponentsEnabled = true;
            this.groupBoxInputs.Controls.Add(this.ledDIN6);
            this.groupBoxInputs.Controls.Add(this.roValuePanelCurrentPosition);
            this.groupBoxInputs.Controls.Add(this.ledDIN9);
            this.groupBoxInputs.Controls.Add(this.ledDIN8);
            this.groupBoxInputs.Controls.Add(this.ledDIN7);
            this.groupBoxInputs.Controls.Add(this.ledDIN5);
            this.groupBoxInputs.Controls.Add(this.ledDIN4);
            this.groupBoxInputs.Controls.Add(this.ledDIN3);
            this.groupBoxInputs.Controls.Add(this.ledDIN2);
            this.groupBoxInputs.Controls.Add(this.ledDIN1);
            this.groupBoxInputs.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.Size = new System.Drawing.Size(320, 216);
            this.groupBoxInputs.TabIndex = 2;
            this.groupBoxInputs.TabStop = false;
            this.groupBoxInputs.Text = "Digitale Eingänge";
            this.groupBoxInputs.TranslationKey = null;
            // 
            // ledDIN6
            // 
            this.ledDIN6.Command = null;
            this.ledDIN6.Controls.Add(this.ledIndexedPictureBox);
            this.ledDIN6.LabelText = "reserviert";
            this.ledDIN6.LabelTranslationKey = null;
            this.ledDIN6.LabelWidth = 120;
            this.ledDIN6.LEDLeftSide = true;
            this.ledDIN6.LEDOnOff = false;
            this.ledDIN6.LinkedVar = null;
            this.ledDIN6.Location = new System.Drawing.Point(12, 148);
            this.ledDIN6.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN6.Name = "ledDIN6";
            this.ledDIN6.Size = new System.Drawing.Size(130, 20);
            this.ledDIN6.TabIndex = 21;
            // 
            // ledIndexedPictureBox
            // 
            this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
            this.ledIndexedPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
            this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ledIndexedPictureBox.TabIndex = 1;
            this.ledIndexedPictureBox.TabStop = false;
            // 
            // roValuePanelCurrentPosition
            // 
            this.roValuePanelCurrentPosition.Command = null;
            this.roValuePanelCurrentPosition.LabelText = "Record Number:";
            this.roValuePanelCurrentPosition.LabelWidth = 90F;
            this.roValuePanelCurrentPosition.LinkedVar = null;
            this.roValuePanelCurrentPosition.Location = new System.Drawing.Point(12, 175);
            this.roValuePanelCurrentPosition.Name = "roValuePanelCurrentPosition";
            this.roValuePanelCurrentPosition.Size = new System.Drawing.Size(120, 21);
            this.roValuePanelCurrentPosition.TabIndex = 20;
            this.roValuePanelCurrentPosition.UnitText = "";
            this.roValuePanelCurrentPosition.UnitTranslate = false;
            this.roValuePanelCurrentPosition.UnitWidth = 4F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelCurrentPosition.ValueDisplayFormat = variantFormat1;
            this.roValuePanelCurrentPosition.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelCurrentPosition.ValueText = "18";
            this.roValuePanelCurrentPosition.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // ledDIN9
            // 
            this.ledDIN9.Command = null;
            this.ledDIN9.LabelText = "Fehler-Reset";
            this.ledDIN9.LabelTranslationKey = null;
            this.ledDIN9.LabelWidth = 120;
            this.ledDIN9.LEDLeftSide = true;
            this.ledDIN9.LEDOnOff = false;
            this.ledDIN9.LinkedVar = null;
            this.ledDIN9.Location = new System.Drawing.Point(160, 76);
            this.ledDIN9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN9.Name = "ledDIN9";
            this.ledDIN9.Size = new System.Drawing.Size(144, 20);
            this.ledDIN9.TabIndex = 0;
            // 
            // ledDIN8
            // 
            this.ledDIN8.Command = null;
            this.ledDIN8.LabelText = "Freigabe";
            this.ledDIN8.LabelTranslationKey = null;
            this.ledDIN8.LabelWidth = 120;
            this.ledDIN8.LEDLeftSide = true;
            this.ledDIN8.LEDOnOff = false;
            this.ledDIN8.LinkedVar = null;
            this.ledDIN8.Location = new System.Drawing.Point(160, 52);
            this.ledDIN8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDIN8.Name = "ledDIN8";
            this.ledDIN8.Size = new System.Drawing.Size(144, 20);
            this.ledDIN8.TabIndex = 1;
            // 
            // ledDIN7
            // 
            this.ledDIN7.Command = null;
            this.ledDIN7.LabelText = "Start Satzausführung";
            this.ledDIN7.LabelTranslationKey = null;
            this.ledDIN7.LabelWidth = 120;
            this.ledDIN7.LEDLeftSide = true;
            this.ledDIN7.LEDOnOff = false;
            this.ledDIN7.LinkedVar = null;
            this.ledDIN7.Location = new System.Drawing.Point(160, 28);
            this.ledDIN7.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN7.Name = "ledDIN7";
            this.ledDIN7.Size = new System.Drawing.Size(144, 20);
            this.ledDIN7.TabIndex = 5;
            // 
            // ledDIN5
            // 
            this.ledDIN5.Command = null;
            this.ledDIN5.LabelText = "Satzselektion 5";
            this.ledDIN5.LabelTranslationKey = null;
            this.ledDIN5.LabelWidth = 120;
            this.ledDIN5.LEDLeftSide = true;
            this.ledDIN5.LEDOnOff = false;
            this.ledDIN5.LinkedVar = null;
            this.ledDIN5.Location = new System.Drawing.Point(12, 124);
            this.ledDIN5.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN5.Name = "ledDIN5";
            this.ledDIN5.Size = new System.Drawing.Size(130, 20);
            this.ledDIN5.TabIndex = 4;
            // 
            // ledDIN4
            // 
            this.ledDIN4.Command = null;
            this.ledDIN4.LabelText = "Satzselektion 4";
            this.ledDIN4.LabelTranslationKey = null;
            this.ledDIN4.LabelWidth = 120;
            this.ledDIN4.LEDLeftSide = true;
            this.ledDIN4.LEDOnOff = false;
            this.ledDIN4.LinkedVar = null;
            this.ledDIN4.Location = new System.Drawing.Point(12, 100);
            this.ledDIN4.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN4.Name = "ledDIN4";
            this.ledDIN4.Size = new System.Drawing.Size(130, 20);
            this.ledDIN4.TabIndex = 3;
            // 
            // ledDIN3
            // 
            this.ledDIN3.Command = null;
            this.ledDIN3.LabelText = "Satzselektion 3";
            this.ledDIN3.LabelTranslationKey = null;
            this.ledDIN3.LabelWidth = 120;
            this.ledDIN3.LEDLeftSide = true;
            this.ledDIN3.LEDOnOff = false;
            this.ledDIN3.LinkedVar = null;
            this.ledDIN3.Location = new System.Drawing.Point(12, 76);
            this.ledDIN3.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN3.Name = "ledDIN3";
            this.ledDIN3.Size = new System.Drawing.Size(130, 20);
            this.ledDIN3.TabIndex = 2;
            // 
            // ledDIN2
            // 
            this.ledDIN2.Command = null;
            this.ledDIN2.LabelText = "Satzselektion 2";
            this.ledDIN2.LabelTranslationKey = null;
            this.ledDIN2.LabelWidth = 120;
            this.ledDIN2.LEDLeftSide = true;
            this.ledDIN2.LEDOnOff = false;
            this.ledDIN2.LinkedVar = null;
            this.ledDIN2.Location = new System.Drawing.Point(12, 52);
            this.ledDIN2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN2.Name = "ledDIN2";
            this.ledDIN2.Size = new System.Drawing.Size(130, 20);
            this.ledDIN2.TabIndex = 1;
            // 
            // ledDIN1
            // 
            this.ledDIN1.Command = null;
            this.ledDIN1.LabelText = "Satzselektion 1";
            this.ledDIN1.LabelTranslationKey = null;
            this.ledDIN1.LabelWidth = 120;
            this.ledDIN1.LEDLeftSide = true;
            this.ledDIN1.LEDOnOff = false;
            this.ledDIN1.LinkedVar = null;
            this.ledDIN1.Location = new System.Drawing.Point(12, 28);
            this.ledDIN1.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDIN1.Name = "ledDIN1";
            this.ledDIN1.Size = new System.Drawing.Size(130, 20);
            this.ledDIN1.TabIndex = 0;
            // 
            // DigitalInputsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxInputs);
            this.Name = "DigitalInputsUserControl";
            this.Size = new System.Drawing.Size(323, 216);
            this.Controls.SetChildIndex(this.groupBoxInputs, 0);
            this.groupBoxInputs.ResumeLayout(false);
            this.ledDIN6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxInputs;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelCurrentPosition;
        private LEDStateControl ledDIN9;
        private LEDStateControl ledDIN8;
        private LEDStateControl ledDIN7;
        private LEDStateControl ledDIN5;
        private LEDStateControl ledDIN4;
        private LEDStateControl ledDIN3;
        private LEDStateControl ledDIN2;
        private LEDStateControl ledDIN1;
        private LEDStateControl ledDIN6;
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;

    }
}
