namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    partial class UploadDownloadDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadDownloadDialog));
            this.groupBoxActions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxCodesys = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxProjectDelete = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxProjects = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxConfiguration = new Zallevia.EditorSDK.Forms.CheckBox();
            this.labelTitle = new Zallevia.EditorSDK.Forms.Label();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.iconboxWarning = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.Iconbox();
            this.panel1 = new Zallevia.EditorSDK.Forms.Panel();
            this.etchedLine1 = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.EtchedLine();
            this.groupBoxDirectorySelection = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxSelectedFolder = new Zallevia.EditorSDK.Forms.TextBox();
            this.buttonSelectFolder = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxActions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxDirectorySelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxActions
            // 
            this.groupBoxActions.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxActions.ComponentsEnabled = true;
            this.groupBoxActions.Controls.Add(this.checkBoxCodesys);
            this.groupBoxActions.Controls.Add(this.checkBoxProjectDelete);
            this.groupBoxActions.Controls.Add(this.checkBoxProjects);
            this.groupBoxActions.Controls.Add(this.checkBoxConfiguration);
            this.groupBoxActions.Location = new System.Drawing.Point(50, 73);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(373, 123);
            this.groupBoxActions.TabIndex = 0;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "groupBoxActions";
            this.groupBoxActions.TranslationKey = null;
            // 
            // checkBoxCodesys
            // 
            this.checkBoxCodesys.AutoSize = true;
            this.checkBoxCodesys.CheckedVarLink = null;
            this.checkBoxCodesys.Location = new System.Drawing.Point(6, 92);
            this.checkBoxCodesys.Name = "checkBoxCodesys";
            this.checkBoxCodesys.Size = new System.Drawing.Size(116, 19);
            this.checkBoxCodesys.TabIndex = 3;
            this.checkBoxCodesys.Text = "checkBoxCodesys";
            this.checkBoxCodesys.UseVisualStyleBackColor = true;
            // 
            // checkBoxProjectDelete
            // 
            this.checkBoxProjectDelete.AutoSize = true;
            this.checkBoxProjectDelete.CheckedVarLink = null;
            this.checkBoxProjectDelete.Enabled = false;
            this.checkBoxProjectDelete.Location = new System.Drawing.Point(26, 67);
            this.checkBoxProjectDelete.Name = "checkBoxProjectDelete";
            this.checkBoxProjectDelete.Size = new System.Drawing.Size(140, 19);
            this.checkBoxProjectDelete.TabIndex = 2;
            this.checkBoxProjectDelete.Text = "checkBoxProjectDelete";
            this.checkBoxProjectDelete.UseVisualStyleBackColor = true;
            // 
            // checkBoxProjects
            // 
            this.checkBoxProjects.AutoSize = true;
            this.checkBoxProjects.CheckedVarLink = null;
            this.checkBoxProjects.Location = new System.Drawing.Point(6, 44);
            this.checkBoxProjects.Name = "checkBoxProjects";
            this.checkBoxProjects.Size = new System.Drawing.Size(113, 19);
            this.checkBoxProjects.TabIndex = 1;
            this.checkBoxProjects.Text = "checkBoxProjects";
            this.checkBoxProjects.UseVisualStyleBackColor = true;
            this.checkBoxProjects.CheckedChanged += new System.EventHandler(this.checkBoxProjects_CheckedChanged);
            // 
            // checkBoxConfiguration
            // 
            this.checkBoxConfiguration.AutoSize = true;
            this.checkBoxConfiguration.CheckedVarLink = null;
            this.checkBoxConfiguration.Location = new System.Drawing.Point(6, 19);
            this.checkBoxConfiguration.Name = "checkBoxConfiguration";
            this.checkBoxConfiguration.Size = new System.Drawing.Size(140, 19);
            this.checkBoxConfiguration.TabIndex = 0;
            this.checkBoxConfiguration.Text = "checkBoxConfiguration";
            this.checkBoxConfiguration.UseVisualStyleBackColor = true;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelTitle.ForeColor = System.Drawing.Color.Red;
            this.labelTitle.Location = new System.Drawing.Point(50, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(373, 32);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "labelTitle";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TextVarLink = null;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Command = null;
            this.buttonOk.Location = new System.Drawing.Point(237, 261);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(90, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(333, 261);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // iconboxWarning
            // 
            this.iconboxWarning.Command = null;
            this.iconboxWarning.Icon = ((System.Drawing.Icon) (resources.GetObject("iconboxWarning.Icon")));
            this.iconboxWarning.LinkedVar = null;
            this.iconboxWarning.Location = new System.Drawing.Point(12, 12);
            this.iconboxWarning.Name = "iconboxWarning";
            this.iconboxWarning.Size = new System.Drawing.Size(32, 32);
            this.iconboxWarning.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.etchedLine1);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.iconboxWarning);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 64);
            this.panel1.TabIndex = 5;
            // 
            // etchedLine1
            // 
            this.etchedLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.etchedLine1.Edge = Zallevia.TORNETOR.PlugInBase.Drives.Forms.EtchEdge.Bottom;
            this.etchedLine1.Location = new System.Drawing.Point(0, 56);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(435, 8);
            this.etchedLine1.TabIndex = 6;
            // 
            // groupBoxDirectorySelection
            // 
            this.groupBoxDirectorySelection.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDirectorySelection.ComponentsEnabled = true;
            this.groupBoxDirectorySelection.Controls.Add(this.textBoxSelectedFolder);
            this.groupBoxDirectorySelection.Controls.Add(this.buttonSelectFolder);
            this.groupBoxDirectorySelection.Location = new System.Drawing.Point(50, 202);
            this.groupBoxDirectorySelection.Name = "groupBoxDirectorySelection";
            this.groupBoxDirectorySelection.Size = new System.Drawing.Size(373, 52);
            this.groupBoxDirectorySelection.TabIndex = 6;
            this.groupBoxDirectorySelection.TabStop = false;
            this.groupBoxDirectorySelection.Text = "groupBoxDirectorySelection";
            this.groupBoxDirectorySelection.TranslationKey = null;
            // 
            // textBoxSelectedFolder
            // 
            this.textBoxSelectedFolder.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSelectedFolder.ImmediateVarUpdate = true;
            this.textBoxSelectedFolder.Location = new System.Drawing.Point(6, 19);
            this.textBoxSelectedFolder.Name = "textBoxSelectedFolder";
            this.textBoxSelectedFolder.Size = new System.Drawing.Size(322, 20);
            this.textBoxSelectedFolder.TabIndex = 2;
            this.textBoxSelectedFolder.ValueVarLink = null;
            // 
            // buttonSelectFolder
            // 
            this.buttonSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectFolder.Command = null;
            this.buttonSelectFolder.Location = new System.Drawing.Point(335, 17);
            this.buttonSelectFolder.MouseDownCommand = null;
            this.buttonSelectFolder.MouseUpCommand = null;
            this.buttonSelectFolder.Name = "buttonSelectFolder";
            this.buttonSelectFolder.Size = new System.Drawing.Size(32, 23);
            this.buttonSelectFolder.TabIndex = 1;
            this.buttonSelectFolder.Text = "buttonSelectFolder";
            this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
            // 
            // UploadDownloadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(435, 296);
            this.Controls.Add(this.groupBoxDirectorySelection);
            this.Controls.Add(this.groupBoxActions);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadDownloadDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UploadDownloadDialog";
            this.groupBoxActions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBoxDirectorySelection.ResumeLayout(false);
            this.groupBoxDirectorySelection.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxActions;
        private Zallevia.EditorSDK.Forms.Label labelTitle;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxCodesys;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxProjectDelete;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxProjects;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxConfiguration;
        private Zallevia.EditorSDK.Forms.Button buttonOk;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.Iconbox iconboxWarning;
        private Zallevia.EditorSDK.Forms.Panel panel1;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.EtchedLine etchedLine1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDirectorySelection;
        private Zallevia.EditorSDK.Forms.Button buttonSelectFolder;
        private Zallevia.EditorSDK.Forms.TextBox textBoxSelectedFolder;
    }
}
