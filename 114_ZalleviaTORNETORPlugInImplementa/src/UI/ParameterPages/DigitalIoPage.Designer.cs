namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages
{
    partial class DigitalIoPage
    {
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalOutputs;
        private Zallevia.EditorSDK.Forms.Label labelDOUT2;
        private Zallevia.EditorSDK.Forms.Label labelDOUTFunction;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox comboBoxDOUT2;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAutoSaveAfterTeach;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxAutomaticSave;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSampleInput;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSampleInput;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOptions;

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
            this.groupBoxDigitalOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboBoxDOUT2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDOUTFunction = new Zallevia.EditorSDK.Forms.Label();
            this.labelDOUT2 = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxAutoSaveAfterTeach = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxAutomaticSave = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxSampleInput = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelSampleInput = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.flowLayoutPanelOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxDigitalOutputs.SuspendLayout();
            this.groupBoxAutoSaveAfterTeach.SuspendLayout();
            this.groupBoxSampleInput.SuspendLayout();
            this.flowLayoutPanelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDigitalOutputs
            // 
            this.groupBoxDigitalOutputs.ComponentsEnabled = true;
            this.groupBoxDigitalOutputs.Controls.Add(this.comboBoxDOUT2);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDOUTFunction);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDOUT2);
            this.groupBoxDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxDigitalOutputs.Location = new System.Drawing.Point(10, 63);
            this.groupBoxDigitalOutputs.Name = "groupBoxDigitalOutputs";
            this.groupBoxDigitalOutputs.Size = new System.Drawing.Size(404, 77);
            this.groupBoxDigitalOutputs.TabIndex = 2;
            this.groupBoxDigitalOutputs.TabStop = false;
            this.groupBoxDigitalOutputs.Text = "Konfigurierbarer digitaler Ausgang";
            this.groupBoxDigitalOutputs.TranslationKey = null;
            // 
            // comboBoxDOUT2
            // 
            this.comboBoxDOUT2.AutosizeHeight = 24;
            this.comboBoxDOUT2.AutosizeWidth = 0;
            this.comboBoxDOUT2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDOUT2.Deactivated = false;
            this.comboBoxDOUT2.Location = new System.Drawing.Point(86, 46);
            this.comboBoxDOUT2.Name = "comboBoxDOUT2";
            this.comboBoxDOUT2.Size = new System.Drawing.Size(295, 21);
            this.comboBoxDOUT2.TabIndex = 1;
            this.comboBoxDOUT2.TreeComboBoxFilter = null;
            this.comboBoxDOUT2.ValueVarLink = null;
            // 
            // labelDOUTFunction
            // 
            this.labelDOUTFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDOUTFunction.DisplayFormat.ReadOnly = false;
            this.labelDOUTFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelDOUTFunction.Location = new System.Drawing.Point(83, 19);
            this.labelDOUTFunction.Name = "labelDOUTFunction";
            this.labelDOUTFunction.Size = new System.Drawing.Size(246, 24);
            this.labelDOUTFunction.TabIndex = 1;
            this.labelDOUTFunction.Text = "Funktion";
            this.labelDOUTFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDOUTFunction.TextVarLink = null;
            // 
            // labelDOUT2
            // 
            this.labelDOUT2.DisplayFormat.ReadOnly = false;
            this.labelDOUT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelDOUT2.Location = new System.Drawing.Point(6, 46);
            this.labelDOUT2.Name = "labelDOUT2";
            this.labelDOUT2.Size = new System.Drawing.Size(68, 21);
            this.labelDOUT2.TabIndex = 20;
            this.labelDOUT2.Text = "2";
            this.labelDOUT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDOUT2.TextVarLink = null;
            this.labelDOUT2.Translate = false;
            // 
            // groupBoxAutoSaveAfterTeach
            // 
            this.groupBoxAutoSaveAfterTeach.ComponentsEnabled = true;
            this.groupBoxAutoSaveAfterTeach.Controls.Add(this.checkBoxAutomaticSave);
            this.groupBoxAutoSaveAfterTeach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxAutoSaveAfterTeach.Location = new System.Drawing.Point(3, 61);
            this.groupBoxAutoSaveAfterTeach.Name = "groupBoxAutoSaveAfterTeach";
            this.groupBoxAutoSaveAfterTeach.Size = new System.Drawing.Size(404, 52);
            this.groupBoxAutoSaveAfterTeach.TabIndex = 15;
            this.groupBoxAutoSaveAfterTeach.TabStop = false;
            this.groupBoxAutoSaveAfterTeach.Text = "Automatische Sicherung nach Teachen";
            this.groupBoxAutoSaveAfterTeach.TranslationKey = null;
            // 
            // checkBoxAutomaticSave
            // 
            this.checkBoxAutomaticSave.Checked = true;
            this.checkBoxAutomaticSave.CheckedVarLink = null;
            this.checkBoxAutomaticSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutomaticSave.Location = new System.Drawing.Point(11, 23);
            this.checkBoxAutomaticSave.Name = "checkBoxAutomaticSave";
            this.checkBoxAutomaticSave.Size = new System.Drawing.Size(370, 17);
            this.checkBoxAutomaticSave.TabIndex = 0;
            this.checkBoxAutomaticSave.Text = "aktivieren";
            this.checkBoxAutomaticSave.UseVisualStyleBackColor = true;
            // 
            // groupBoxSampleInput
            // 
            this.groupBoxSampleInput.ComponentsEnabled = true;
            this.groupBoxSampleInput.Controls.Add(this.comboPanelSampleInput);
            this.groupBoxSampleInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxSampleInput.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSampleInput.Name = "groupBoxSampleInput";
            this.groupBoxSampleInput.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.groupBoxSampleInput.Size = new System.Drawing.Size(404, 52);
            this.groupBoxSampleInput.TabIndex = 16;
            this.groupBoxSampleInput.TabStop = false;
            this.groupBoxSampleInput.Text = "Sample-Eingang";
            this.groupBoxSampleInput.TranslationKey = null;
            // 
            // comboPanelSampleInput
            // 
            this.comboPanelSampleInput.ComboBoxFilter = null;
            this.comboPanelSampleInput.Command = null;
            this.comboPanelSampleInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSampleInput.LabelText = "Modus:";
            this.comboPanelSampleInput.LabelWidth = 75;
            this.comboPanelSampleInput.LinkedVar = null;
            this.comboPanelSampleInput.Location = new System.Drawing.Point(11, 19);
            this.comboPanelSampleInput.Name = "comboPanelSampleInput";
            this.comboPanelSampleInput.SelectedIndex = -1;
            this.comboPanelSampleInput.SelectedItem = null;
            this.comboPanelSampleInput.SelectedValue = null;
            this.comboPanelSampleInput.Size = new System.Drawing.Size(387, 24);
            this.comboPanelSampleInput.TabIndex = 17;
            // 
            // flowLayoutPanelOptions
            // 
            this.flowLayoutPanelOptions.Controls.Add(this.groupBoxSampleInput);
            this.flowLayoutPanelOptions.Controls.Add(this.groupBoxAutoSaveAfterTeach);
            this.flowLayoutPanelOptions.Location = new System.Drawing.Point(7, 148);
            this.flowLayoutPanelOptions.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flowLayoutPanelOptions.Name = "flowLayoutPanelOptions";
            this.flowLayoutPanelOptions.Size = new System.Drawing.Size(410, 122);
            this.flowLayoutPanelOptions.TabIndex = 17;
            // 
            // DigitalIoPage
            // 
            this.Controls.Add(this.flowLayoutPanelOptions);
            this.Controls.Add(this.groupBoxDigitalOutputs);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "DigitalIoPage";
            this.Size = new System.Drawing.Size(1500, 706);
            this.Controls.SetChildIndex(this.groupBoxDigitalOutputs, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanelOptions, 0);
            this.groupBoxDigitalOutputs.ResumeLayout(false);
            this.groupBoxAutoSaveAfterTeach.ResumeLayout(false);
            this.groupBoxSampleInput.ResumeLayout(false);
            this.flowLayoutPanelOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
