namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Axis
{
    using System.Drawing;

    using Zallevia.Common;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    
    partial class AxisOptionsPage
    {
        /// <summary>
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBoxHomingSwitchType;
        private RadioButton radioButtonOff;
        private RadioButton radioButtonNormallyOpen;
        private RadioButton radioButtonNormallyClosed;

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
        /// Required method to support the designer. Do not
        /// change the contents of this method in the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxHomingSwitchType = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioButtonOff = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNormallyOpen = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNormallyClosed = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.groupBoxHomingSwitchType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxHomingSwitchType
            // 
            this.groupBoxHomingSwitchType.ComponentsEnabled = true;
            this.groupBoxHomingSwitchType.Controls.Add(this.radioButtonOff);
            this.groupBoxHomingSwitchType.Controls.Add(this.radioButtonNormallyOpen);
            this.groupBoxHomingSwitchType.Controls.Add(this.radioButtonNormallyClosed);
            this.groupBoxHomingSwitchType.Location = new System.Drawing.Point(10, 63);
            this.groupBoxHomingSwitchType.Name = "groupBoxHomingSwitchType";
            this.groupBoxHomingSwitchType.Size = new System.Drawing.Size(400, 49);
            this.groupBoxHomingSwitchType.TabIndex = 15;
            this.groupBoxHomingSwitchType.TabStop = false;
            this.groupBoxHomingSwitchType.Text = "Referenzschaltertyp";
            this.groupBoxHomingSwitchType.TranslationKey = null;
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.AutoCheck = false;
            this.radioButtonOff.Location = new System.Drawing.Point(292, 16);
            this.radioButtonOff.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(102, 24);
            this.radioButtonOff.TabIndex = 25;
            this.radioButtonOff.TabStop = true;
            this.radioButtonOff.Text = "Aus";
            this.radioButtonOff.TranslationKey = null;
            this.radioButtonOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonNormallyOpen
            // 
            this.radioButtonNormallyOpen.AutoCheck = false;
            this.radioButtonNormallyOpen.Location = new System.Drawing.Point(150, 16);
            this.radioButtonNormallyOpen.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonNormallyOpen.Name = "radioButtonNormallyOpen";
            this.radioButtonNormallyOpen.Size = new System.Drawing.Size(144, 24);
            this.radioButtonNormallyOpen.TabIndex = 24;
            this.radioButtonNormallyOpen.TabStop = true;
            this.radioButtonNormallyOpen.Text = "NO - Schließer";
            this.radioButtonNormallyOpen.TranslationKey = null;
            this.radioButtonNormallyOpen.UseVisualStyleBackColor = true;
            // 
            // radioButtonNormallyClosed
            // 
            this.radioButtonNormallyClosed.AutoCheck = false;
            this.radioButtonNormallyClosed.Location = new System.Drawing.Point(6, 16);
            this.radioButtonNormallyClosed.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonNormallyClosed.Name = "radioButtonNormallyClosed";
            this.radioButtonNormallyClosed.Size = new System.Drawing.Size(144, 24);
            this.radioButtonNormallyClosed.TabIndex = 23;
            this.radioButtonNormallyClosed.TabStop = true;
            this.radioButtonNormallyClosed.Text = "NC- Öffner";
            this.radioButtonNormallyClosed.TranslationKey = null;
            this.radioButtonNormallyClosed.UseVisualStyleBackColor = true;
            this.Controls.Add(this.groupBoxHomingSwitchType);
            // 
            // AxisOptionsPage
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AxisOptionsPage";
            this.Size = new System.Drawing.Size(1500, 741);
            this.Controls.SetChildIndex(this.groupBoxHomingSwitchType, 0);
            this.groupBoxHomingSwitchType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
