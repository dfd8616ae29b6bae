namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    partial class ElgrParameterFileCreationDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxExportPath;
        private Zallevia.EditorSDK.Forms.Button buttonSearchFolder;
        private Zallevia.EditorSDK.Forms.TextBox textBoxExportFolderPath;
        private Zallevia.EditorSDK.Forms.Button buttonGenerateParameterFiles;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogParameterFiles;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Label labelComment;
        private Zallevia.EditorSDK.Forms.TextBox textBoxComment;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxGenerateOnlyReleased;
        private Zallevia.EditorSDK.Forms.Label labelCurrentConfiguration;
        private Zallevia.EditorSDK.Forms.TextBox textBoxCurrentConfiguration;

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
            this.folderBrowserDialogParameterFiles = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxExportPath = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonSearchFolder = new Zallevia.EditorSDK.Forms.Button();
            this.textBoxExportFolderPath = new Zallevia.EditorSDK.Forms.TextBox();
            this.buttonGenerateParameterFiles = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.labelComment = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxComment = new Zallevia.EditorSDK.Forms.TextBox();
            this.checkBoxGenerateOnlyReleased = new Zallevia.EditorSDK.Forms.CheckBox();
            this.labelCurrentConfiguration = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxCurrentConfiguration = new Zallevia.EditorSDK.Forms.TextBox();
            this.groupBoxExportPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExportPath
            // 
            this.groupBoxExportPath.ComponentsEnabled = true;
            this.groupBoxExportPath.Controls.Add(this.buttonSearchFolder);
            this.groupBoxExportPath.Controls.Add(this.textBoxExportFolderPath);
            this.groupBoxExportPath.Location = new System.Drawing.Point(12, 12);
            this.groupBoxExportPath.Name = "groupBoxExportPath";
            this.groupBoxExportPath.Size = new System.Drawing.Size(469, 68);
            this.groupBoxExportPath.TabIndex = 1;
            this.groupBoxExportPath.TabStop = false;
            this.groupBoxExportPath.Text = "Speicherort Parameter Dateien";
            this.groupBoxExportPath.TranslationKey = null;
            // 
            // buttonSearchFolder
            // 
            this.buttonSearchFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSearchFolder.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSearchFolder.Command = null;
            this.buttonSearchFolder.Location = new System.Drawing.Point(356, 29);
            this.buttonSearchFolder.MouseDownCommand = null;
            this.buttonSearchFolder.MouseUpCommand = null;
            this.buttonSearchFolder.Name = "buttonSearchFolder";
            this.buttonSearchFolder.Size = new System.Drawing.Size(104, 23);
            this.buttonSearchFolder.TabIndex = 7;
            this.buttonSearchFolder.Text = "Durchsuchen...";
            this.buttonSearchFolder.UseVisualStyleBackColor = false;
            this.buttonSearchFolder.Click += new System.EventHandler(this.ButtonSearchFolder_Click);
            // 
            // textBoxExportFolderPath
            // 
            this.textBoxExportFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExportFolderPath.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxExportFolderPath.DisplayFormat.ReadOnly = false;
            this.textBoxExportFolderPath.EditFormat.ReadOnly = false;
            this.textBoxExportFolderPath.Location = new System.Drawing.Point(8, 31);
            this.textBoxExportFolderPath.Name = "textBoxExportFolderPath";
            this.textBoxExportFolderPath.ReadOnly = true;
            this.textBoxExportFolderPath.Size = new System.Drawing.Size(342, 20);
            this.textBoxExportFolderPath.TabIndex = 6;
            this.textBoxExportFolderPath.TabStop = false;
            this.textBoxExportFolderPath.ValueVarLink = null;
            // 
            // buttonGenerateParameterFiles
            // 
            this.buttonGenerateParameterFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGenerateParameterFiles.Command = null;
            this.buttonGenerateParameterFiles.Enabled = false;
            this.buttonGenerateParameterFiles.Location = new System.Drawing.Point(192, 230);
            this.buttonGenerateParameterFiles.MouseDownCommand = null;
            this.buttonGenerateParameterFiles.MouseUpCommand = null;
            this.buttonGenerateParameterFiles.Name = "buttonGenerateParameterFiles";
            this.buttonGenerateParameterFiles.Size = new System.Drawing.Size(189, 23);
            this.buttonGenerateParameterFiles.TabIndex = 2;
            this.buttonGenerateParameterFiles.Text = "Generiere Parameterdateien...";
            this.buttonGenerateParameterFiles.UseVisualStyleBackColor = true;
            this.buttonGenerateParameterFiles.Click += new System.EventHandler(this.ButtonGenerateParameterFiles_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(387, 230);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.DisplayFormat.ReadOnly = false;
            this.labelComment.Location = new System.Drawing.Point(9, 119);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(157, 13);
            this.labelComment.TabIndex = 11;
            this.labelComment.Text = "Kommentar (max. 128 Zeichen):";
            this.labelComment.TextVarLink = null;
            // 
            // textBoxComment
            // 
            this.textBoxComment.DisplayFormat.ReadOnly = false;
            this.textBoxComment.EditFormat.ReadOnly = false;
            this.textBoxComment.Location = new System.Drawing.Point(12, 144);
            this.textBoxComment.MaxLength = 128;
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(469, 39);
            this.textBoxComment.TabIndex = 10;
            this.textBoxComment.ValueVarLink = null;
            // 
            // checkBoxGenerateOnlyReleased
            // 
            this.checkBoxGenerateOnlyReleased.CheckedVarLink = null;
            this.checkBoxGenerateOnlyReleased.Location = new System.Drawing.Point(12, 86);
            this.checkBoxGenerateOnlyReleased.Name = "checkBoxGenerateOnlyReleased";
            this.checkBoxGenerateOnlyReleased.Size = new System.Drawing.Size(350, 17);
            this.checkBoxGenerateOnlyReleased.TabIndex = 12;
            this.checkBoxGenerateOnlyReleased.Text = "Nur freigegebene Konfigurationen ausgeben";
            this.checkBoxGenerateOnlyReleased.UseVisualStyleBackColor = true;
            // 
            // labelCurrentConfiguration
            // 
            this.labelCurrentConfiguration.AutoSize = true;
            this.labelCurrentConfiguration.DisplayFormat.ReadOnly = false;
            this.labelCurrentConfiguration.Location = new System.Drawing.Point(9, 204);
            this.labelCurrentConfiguration.Name = "labelCurrentConfiguration";
            this.labelCurrentConfiguration.Size = new System.Drawing.Size(113, 13);
            this.labelCurrentConfiguration.TabIndex = 13;
            this.labelCurrentConfiguration.Text = "Aktuelle Konfiguration:";
            this.labelCurrentConfiguration.TextVarLink = null;
            // 
            // textBoxCurrentConfiguration
            // 
            this.textBoxCurrentConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCurrentConfiguration.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxCurrentConfiguration.DisplayFormat.ReadOnly = false;
            this.textBoxCurrentConfiguration.EditFormat.ReadOnly = false;
            this.textBoxCurrentConfiguration.Location = new System.Drawing.Point(157, 201);
            this.textBoxCurrentConfiguration.Name = "textBoxCurrentConfiguration";
            this.textBoxCurrentConfiguration.ReadOnly = true;
            this.textBoxCurrentConfiguration.Size = new System.Drawing.Size(324, 20);
            this.textBoxCurrentConfiguration.TabIndex = 8;
            this.textBoxCurrentConfiguration.TabStop = false;
            this.textBoxCurrentConfiguration.ValueVarLink = null;
            // 
            // ElgrParameterFileCreationDialog
            // 
            this.ClientSize = new System.Drawing.Size(497, 260);
            this.Controls.Add(this.textBoxCurrentConfiguration);
            this.Controls.Add(this.labelCurrentConfiguration);
            this.Controls.Add(this.checkBoxGenerateOnlyReleased);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonGenerateParameterFiles);
            this.Controls.Add(this.groupBoxExportPath);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElgrParameterFileCreationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ElgrParameterFileCreationDialog";
            this.groupBoxExportPath.ResumeLayout(false);
            this.groupBoxExportPath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
