namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload
{
    partial class StartPage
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.buttonLoadFirmwareFile = new Zallevia.EditorSDK.Forms.Button();
            this.textBoxFilePath = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFilePath = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxFileInformation = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.readOnlyValuePanelFirmwareFileCreationDate = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelFirmwareFileVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.openFileDialogFirmwareFile = new System.Windows.Forms.OpenFileDialog();
            this.iconboxWarningTornetorVersion = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.textBoxWarningTornetorVersion = new System.Windows.Forms.TextBox();
            this.groupBoxFileInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLoadFirmwareFile
            // 
            this.buttonLoadFirmwareFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadFirmwareFile.Command = null;
            this.buttonLoadFirmwareFile.Location = new System.Drawing.Point(403, 49);
            this.buttonLoadFirmwareFile.MouseDownCommand = null;
            this.buttonLoadFirmwareFile.MouseUpCommand = null;
            this.buttonLoadFirmwareFile.Name = "buttonLoadFirmwareFile";
            this.buttonLoadFirmwareFile.Size = new System.Drawing.Size(89, 23);
            this.buttonLoadFirmwareFile.TabIndex = 1;
            this.buttonLoadFirmwareFile.Text = "Importieren";
            this.buttonLoadFirmwareFile.UseVisualStyleBackColor = true;
            this.buttonLoadFirmwareFile.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxFilePath.DisplayFormat.ReadOnly = false;
            this.textBoxFilePath.EditFormat.ReadOnly = false;
            this.textBoxFilePath.Location = new System.Drawing.Point(6, 51);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.ReadOnly = true;
            this.textBoxFilePath.Size = new System.Drawing.Size(391, 20);
            this.textBoxFilePath.TabIndex = 2;
            this.textBoxFilePath.TabStop = false;
            this.textBoxFilePath.ValueVarLink = null;
            // 
            // labelFilePath
            // 
            this.labelFilePath.AutoSize = true;
            this.labelFilePath.DisplayFormat.ReadOnly = false;
            this.labelFilePath.Location = new System.Drawing.Point(6, 26);
            this.labelFilePath.Name = "labelFilePath";
            this.labelFilePath.Size = new System.Drawing.Size(374, 13);
            this.labelFilePath.TabIndex = 3;
            this.labelFilePath.Text = "Wählen Sie zunächst die Firmwaredatei aus, die sie in das Gerät laden wollen:";
            this.labelFilePath.TextVarLink = null;
            // 
            // groupBoxFileInformation
            // 
            this.groupBoxFileInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFileInformation.ComponentsEnabled = true;
            this.groupBoxFileInformation.Controls.Add(this.readOnlyValuePanelFirmwareFileCreationDate);
            this.groupBoxFileInformation.Controls.Add(this.readOnlyValuePanelFirmwareFileVersion);
            this.groupBoxFileInformation.Controls.Add(this.buttonLoadFirmwareFile);
            this.groupBoxFileInformation.Controls.Add(this.textBoxFilePath);
            this.groupBoxFileInformation.Controls.Add(this.labelFilePath);
            this.groupBoxFileInformation.Location = new System.Drawing.Point(12, 74);
            this.groupBoxFileInformation.Name = "groupBoxFileInformation";
            this.groupBoxFileInformation.Size = new System.Drawing.Size(498, 120);
            this.groupBoxFileInformation.TabIndex = 4;
            this.groupBoxFileInformation.TabStop = false;
            this.groupBoxFileInformation.Text = "Datei-Informationen";
            this.groupBoxFileInformation.TranslationKey = null;
            // 
            // readOnlyValuePanelFirmwareFileCreationDate
            // 
            this.readOnlyValuePanelFirmwareFileCreationDate.Command = null;
            this.readOnlyValuePanelFirmwareFileCreationDate.LabelText = "Erstellungsdatum:";
            this.readOnlyValuePanelFirmwareFileCreationDate.LabelWidth = 100F;
            this.readOnlyValuePanelFirmwareFileCreationDate.LinkedVar = null;
            this.readOnlyValuePanelFirmwareFileCreationDate.Location = new System.Drawing.Point(221, 88);
            this.readOnlyValuePanelFirmwareFileCreationDate.Name = "readOnlyValuePanelFirmwareFileCreationDate";
            this.readOnlyValuePanelFirmwareFileCreationDate.Size = new System.Drawing.Size(176, 24);
            this.readOnlyValuePanelFirmwareFileCreationDate.TabIndex = 26;
            this.readOnlyValuePanelFirmwareFileCreationDate.UnitText = "";
            this.readOnlyValuePanelFirmwareFileCreationDate.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.readOnlyValuePanelFirmwareFileCreationDate.ValueDisplayFormat = variantFormat1;
            this.readOnlyValuePanelFirmwareFileCreationDate.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelFirmwareFileCreationDate.ValueText = "0,000";
            // 
            // readOnlyValuePanelFirmwareFileVersion
            // 
            this.readOnlyValuePanelFirmwareFileVersion.Command = null;
            this.readOnlyValuePanelFirmwareFileVersion.LabelText = "Firmware-Version:";
            this.readOnlyValuePanelFirmwareFileVersion.LabelWidth = 100F;
            this.readOnlyValuePanelFirmwareFileVersion.LinkedVar = null;
            this.readOnlyValuePanelFirmwareFileVersion.Location = new System.Drawing.Point(6, 88);
            this.readOnlyValuePanelFirmwareFileVersion.Name = "readOnlyValuePanelFirmwareFileVersion";
            this.readOnlyValuePanelFirmwareFileVersion.Size = new System.Drawing.Size(176, 24);
            this.readOnlyValuePanelFirmwareFileVersion.TabIndex = 22;
            this.readOnlyValuePanelFirmwareFileVersion.UnitText = "";
            this.readOnlyValuePanelFirmwareFileVersion.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.readOnlyValuePanelFirmwareFileVersion.ValueDisplayFormat = variantFormat2;
            this.readOnlyValuePanelFirmwareFileVersion.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelFirmwareFileVersion.ValueText = "0,000";
            // 
            // openFileDialogFirmwareFile
            // 
            this.openFileDialogFirmwareFile.Filter = "Zallevia Firmware File (*.fff)|*.fff";
            this.openFileDialogFirmwareFile.RestoreDirectory = true;
            // 
            // iconboxWarningTornetorVersion
            // 
            this.iconboxWarningTornetorVersion.Command = null;
            this.iconboxWarningTornetorVersion.Icon = null;
            this.iconboxWarningTornetorVersion.LinkedVar = null;
            this.iconboxWarningTornetorVersion.Location = new System.Drawing.Point(12, 211);
            this.iconboxWarningTornetorVersion.Name = "iconboxWarningTornetorVersion";
            this.iconboxWarningTornetorVersion.Size = new System.Drawing.Size(40, 40);
            this.iconboxWarningTornetorVersion.TabIndex = 8;
            this.iconboxWarningTornetorVersion.Visible = false;
            // 
            // textBoxWarningTornetorVersion
            // 
            this.textBoxWarningTornetorVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWarningTornetorVersion.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxWarningTornetorVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxWarningTornetorVersion.Location = new System.Drawing.Point(58, 211);
            this.textBoxWarningTornetorVersion.Multiline = true;
            this.textBoxWarningTornetorVersion.Name = "textBoxWarningTornetorVersion";
            this.textBoxWarningTornetorVersion.ReadOnly = true;
            this.textBoxWarningTornetorVersion.Size = new System.Drawing.Size(452, 40);
            this.textBoxWarningTornetorVersion.TabIndex = 9;
            this.textBoxWarningTornetorVersion.TabStop = false;
            this.textBoxWarningTornetorVersion.Visible = false;
            // 
            // StartPage
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.textBoxWarningTornetorVersion);
            this.Controls.Add(this.iconboxWarningTornetorVersion);
            this.Controls.Add(this.groupBoxFileInformation);
            this.Name = "StartPage";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.StartPage_SetActive);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.StartPage_WizardNext);
            this.Controls.SetChildIndex(this.groupBoxFileInformation, 0);
            this.Controls.SetChildIndex(this.iconboxWarningTornetorVersion, 0);
            this.Controls.SetChildIndex(this.textBoxWarningTornetorVersion, 0);
            this.groupBoxFileInformation.ResumeLayout(false);
            this.groupBoxFileInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zallevia.EditorSDK.Forms.Button buttonLoadFirmwareFile;
        private Zallevia.EditorSDK.Forms.TextBox textBoxFilePath;
        private Zallevia.EditorSDK.Forms.Label labelFilePath;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFileInformation;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelFirmwareFileVersion;
        private System.Windows.Forms.OpenFileDialog openFileDialogFirmwareFile;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel readOnlyValuePanelFirmwareFileCreationDate;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconboxWarningTornetorVersion;
        private System.Windows.Forms.TextBox textBoxWarningTornetorVersion;
    }
}
