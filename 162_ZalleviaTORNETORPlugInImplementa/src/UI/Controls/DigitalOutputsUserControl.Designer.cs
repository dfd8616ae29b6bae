namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    partial class DigitalOutputsUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledDOUT11 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT10 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT9 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT8 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT7 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT6 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.groupBoxOutputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.ComponentsEnabled = true;
            this.groupBoxOutputs.Controls.Add(this.ledDOUT11);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT10);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT9);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT8);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT7);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT6);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT5);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT4);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT3);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT2);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT1);
            this.groupBoxOutputs.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.Size = new System.Drawing.Size(304, 216);
            this.groupBoxOutputs.TabIndex = 2;
            this.groupBoxOutputs.TabStop = false;
            this.groupBoxOutputs.Text = "Digitale Ausgänge";
            this.groupBoxOutputs.TranslationKey = null;
            // 
            // ledDOUT11
            // 
            this.ledDOUT11.Command = null;
            this.ledDOUT11.LabelText = "Kraftlimit erreicht";
            this.ledDOUT11.LabelTranslationKey = null;
            this.ledDOUT11.LabelWidth = 120;
            this.ledDOUT11.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT11.LEDLeftSide = true;
            this.ledDOUT11.LEDOnOff = false;
            this.ledDOUT11.LinkedVar = null;
            this.ledDOUT11.Location = new System.Drawing.Point(155, 70);
            this.ledDOUT11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT11.Name = "ledDOUT11";
            this.ledDOUT11.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT11.TabIndex = 0;
            // 
            // ledDOUT10
            // 
            this.ledDOUT10.Command = null;
            this.ledDOUT10.LabelText = "Ready";
            this.ledDOUT10.LabelTranslationKey = null;
            this.ledDOUT10.LabelWidth = 120;
            this.ledDOUT10.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT10.LEDLeftSide = true;
            this.ledDOUT10.LEDOnOff = false;
            this.ledDOUT10.LinkedVar = null;
            this.ledDOUT10.Location = new System.Drawing.Point(155, 44);
            this.ledDOUT10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT10.Name = "ledDOUT10";
            this.ledDOUT10.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT10.TabIndex = 1;
            // 
            // ledDOUT9
            // 
            this.ledDOUT9.Command = null;
            this.ledDOUT9.LabelText = "Referenziert";
            this.ledDOUT9.LabelTranslationKey = null;
            this.ledDOUT9.LabelWidth = 120;
            this.ledDOUT9.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT9.LEDLeftSide = true;
            this.ledDOUT9.LEDOnOff = false;
            this.ledDOUT9.LinkedVar = null;
            this.ledDOUT9.Location = new System.Drawing.Point(155, 19);
            this.ledDOUT9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT9.Name = "ledDOUT9";
            this.ledDOUT9.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT9.TabIndex = 2;
            // 
            // ledDOUT8
            // 
            this.ledDOUT8.Command = null;
            this.ledDOUT8.LabelText = "In Zone";
            this.ledDOUT8.LabelTranslationKey = null;
            this.ledDOUT8.LabelWidth = 240;
            this.ledDOUT8.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT8.LEDLeftSide = true;
            this.ledDOUT8.LEDOnOff = false;
            this.ledDOUT8.LinkedVar = null;
            this.ledDOUT8.Location = new System.Drawing.Point(5, 194);
            this.ledDOUT8.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT8.Name = "ledDOUT8";
            this.ledDOUT8.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT8.TabIndex = 7;
            // 
            // ledDOUT7
            // 
            this.ledDOUT7.Command = null;
            this.ledDOUT7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDOUT7.LabelText = "";
            this.ledDOUT7.LabelTranslationKey = null;
            this.ledDOUT7.LabelWidth = 240;
            this.ledDOUT7.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT7.LEDLeftSide = true;
            this.ledDOUT7.LEDOnOff = false;
            this.ledDOUT7.LinkedVar = null;
            this.ledDOUT7.Location = new System.Drawing.Point(5, 169);
            this.ledDOUT7.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT7.Name = "ledDOUT7";
            this.ledDOUT7.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT7.TabIndex = 6;
            // 
            // ledDOUT6
            // 
            this.ledDOUT6.Command = null;
            this.ledDOUT6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDOUT6.LabelText = "";
            this.ledDOUT6.LabelTranslationKey = null;
            this.ledDOUT6.LabelWidth = 240;
            this.ledDOUT6.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT6.LEDLeftSide = true;
            this.ledDOUT6.LEDOnOff = false;
            this.ledDOUT6.LinkedVar = null;
            this.ledDOUT6.Location = new System.Drawing.Point(5, 144);
            this.ledDOUT6.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT6.Name = "ledDOUT6";
            this.ledDOUT6.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT6.TabIndex = 5;
            // 
            // ledDOUT5
            // 
            this.ledDOUT5.Command = null;
            this.ledDOUT5.LabelText = "Alarm";
            this.ledDOUT5.LabelTranslationKey = null;
            this.ledDOUT5.LabelWidth = 240;
            this.ledDOUT5.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT5.LEDLeftSide = true;
            this.ledDOUT5.LEDOnOff = false;
            this.ledDOUT5.LinkedVar = null;
            this.ledDOUT5.Location = new System.Drawing.Point(5, 119);
            this.ledDOUT5.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT5.Name = "ledDOUT5";
            this.ledDOUT5.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT5.TabIndex = 4;
            // 
            // ledDOUT4
            // 
            this.ledDOUT4.Command = null;
            this.ledDOUT4.LabelText = "In Bewegung";
            this.ledDOUT4.LabelTranslationKey = null;
            this.ledDOUT4.LabelWidth = 240;
            this.ledDOUT4.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT4.LEDLeftSide = true;
            this.ledDOUT4.LEDOnOff = false;
            this.ledDOUT4.LinkedVar = null;
            this.ledDOUT4.Location = new System.Drawing.Point(5, 94);
            this.ledDOUT4.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT4.Name = "ledDOUT4";
            this.ledDOUT4.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT4.TabIndex = 3;
            // 
            // ledDOUT3
            // 
            this.ledDOUT3.Command = null;
            this.ledDOUT3.LabelText = "Gestoppt";
            this.ledDOUT3.LabelTranslationKey = null;
            this.ledDOUT3.LabelWidth = 120;
            this.ledDOUT3.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT3.LEDLeftSide = true;
            this.ledDOUT3.LEDOnOff = false;
            this.ledDOUT3.LinkedVar = null;
            this.ledDOUT3.Location = new System.Drawing.Point(5, 69);
            this.ledDOUT3.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT3.Name = "ledDOUT3";
            this.ledDOUT3.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT3.TabIndex = 2;
            // 
            // ledDOUT2
            // 
            this.ledDOUT2.Command = null;
            this.ledDOUT2.LabelText = "Start Acknowledge";
            this.ledDOUT2.LabelTranslationKey = null;
            this.ledDOUT2.LabelWidth = 120;
            this.ledDOUT2.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT2.LEDLeftSide = true;
            this.ledDOUT2.LEDOnOff = false;
            this.ledDOUT2.LinkedVar = null;
            this.ledDOUT2.Location = new System.Drawing.Point(5, 44);
            this.ledDOUT2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT2.Name = "ledDOUT2";
            this.ledDOUT2.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT2.TabIndex = 1;
            // 
            // ledDOUT1
            // 
            this.ledDOUT1.Command = null;
            this.ledDOUT1.LabelText = "Motion Complete (MC)";
            this.ledDOUT1.LabelTranslationKey = null;
            this.ledDOUT1.LabelWidth = 120;
            this.ledDOUT1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
            this.ledDOUT1.LEDLeftSide = true;
            this.ledDOUT1.LEDOnOff = false;
            this.ledDOUT1.LinkedVar = null;
            this.ledDOUT1.Location = new System.Drawing.Point(5, 19);
            this.ledDOUT1.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT1.Name = "ledDOUT1";
            this.ledDOUT1.Size = new System.Drawing.Size(144, 20);
            this.ledDOUT1.TabIndex = 0;
            // 
            // UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxOutputs);
            this.Name = "DigitalOutputsUserControl";
            this.Size = new System.Drawing.Size(304, 216);
            this.Controls.SetChildIndex(this.groupBoxOutputs, 0);
            this.groupBoxOutputs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOutputs;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT11;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT10;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT9;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT8;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT7;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT6;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT5;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT4;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT3;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT2;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledDOUT1;
    }
}
