namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    public partial class RecordDefaultsDialog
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.comboPanelSetType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.labelSeparatorBottom = new Zallevia.EditorSDK.Forms.Label();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.buttonReset = new Zallevia.EditorSDK.Forms.Button();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.valuePanelJerk = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.SuspendLayout();
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 144F;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(12, 42);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelAcceleration.TabIndex = 1;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "Geschwindigkeit:";
            this.valuePanelVelocity.LabelWidth = 144F;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(12, 12);
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(264, 24);
            this.valuePanelVelocity.TabIndex = 0;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
            // 
            // comboPanelSetType
            // 
            this.comboPanelSetType.ComboBoxFilter = null;
            this.comboPanelSetType.Command = null;
            this.comboPanelSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSetType.LabelText = "";
            this.comboPanelSetType.LabelWidth = 144;
            this.comboPanelSetType.LinkedVar = null;
            this.comboPanelSetType.Location = new System.Drawing.Point(6, 19);
            this.comboPanelSetType.Name = "comboPanelSetType";
            this.comboPanelSetType.SelectedIndex = -1;
            this.comboPanelSetType.SelectedItem = null;
            this.comboPanelSetType.SelectedValue = null;
            this.comboPanelSetType.Size = new System.Drawing.Size(247, 24);
            this.comboPanelSetType.TabIndex = 1;
            // 
            // labelSeparatorBottom
            // 
            this.labelSeparatorBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparatorBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorBottom.DisplayFormat.ReadOnly = false;
            this.labelSeparatorBottom.Location = new System.Drawing.Point(0, 152);
            this.labelSeparatorBottom.Name = "labelSeparatorBottom";
            this.labelSeparatorBottom.Size = new System.Drawing.Size(308, 2);
            this.labelSeparatorBottom.TabIndex = 7;
            this.labelSeparatorBottom.TextVarLink = null;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(205, 164);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Command = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(109, 164);
            this.buttonOK.MouseDownCommand = null;
            this.buttonOK.MouseUpCommand = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReset.Command = null;
            this.buttonReset.Location = new System.Drawing.Point(205, 122);
            this.buttonReset.MouseDownCommand = null;
            this.buttonReset.MouseUpCommand = null;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(90, 23);
            this.buttonReset.TabIndex = 3;
            this.buttonReset.Text = "Zurücksetzen";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(12, 164);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(90, 23);
            this.buttonHelp.TabIndex = 4;
            this.buttonHelp.Text = "Hilfe";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // valuePanelJerk
            // 
            this.valuePanelJerk.Command = null;
            this.valuePanelJerk.LabelText = "Ruck:";
            this.valuePanelJerk.LabelWidth = 144F;
            this.valuePanelJerk.LinkedVar = null;
            this.valuePanelJerk.Location = new System.Drawing.Point(12, 72);
            this.valuePanelJerk.Name = "valuePanelJerk";
            this.valuePanelJerk.Size = new System.Drawing.Size(264, 24);
            this.valuePanelJerk.TabIndex = 2;
            this.valuePanelJerk.UnitText = "";
            this.valuePanelJerk.UnitWidth = 56F;
            this.valuePanelJerk.ValueText = "";
            // 
            // RecordDefaultsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(307, 199);
            this.Controls.Add(this.valuePanelJerk);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelSeparatorBottom);
            this.Controls.Add(this.valuePanelAcceleration);
            this.Controls.Add(this.valuePanelVelocity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordDefaultsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Standardwerte bearbeiten";
            this.ResumeLayout(false);

        }

        #endregion
        private Controls.CmmoBaseValuePanel valuePanelVelocity;
        private Controls.CmmoBaseValuePanel valuePanelAcceleration;
        private EditorSDK.Forms.ComboPanel comboPanelSetType;
        private EditorSDK.Forms.Label labelSeparatorBottom;
        private EditorSDK.Forms.Button buttonCancel;
        private EditorSDK.Forms.Button buttonOK;
        private EditorSDK.Forms.Button buttonReset;
        private EditorSDK.Forms.Button buttonHelp;
        private Controls.CmmoBaseValuePanel valuePanelJerk;




    }
}
