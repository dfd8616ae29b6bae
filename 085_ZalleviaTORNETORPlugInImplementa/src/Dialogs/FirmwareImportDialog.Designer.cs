namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs {
	partial class FirmwareImportDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.firmwareHeaderList = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload.CmmxFirmwareDownloadHeaderListControl();
			this.buttonClose = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxFirmwareFiles = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.buttonRemove = new Zallevia.EditorSDK.Forms.Button();
			this.buttonImport = new Zallevia.EditorSDK.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxFirmwareFiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// firmwareHeaderList
			// 
			this.firmwareHeaderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.firmwareHeaderList.Command = null;
			this.firmwareHeaderList.LinkedVar = null;
			this.firmwareHeaderList.Location = new System.Drawing.Point(4, 16);
			this.firmwareHeaderList.Name = "firmwareHeaderList";
			this.firmwareHeaderList.Size = new System.Drawing.Size(488, 132);
			this.firmwareHeaderList.TabIndex = 0;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Command = null;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(536, 168);
			this.buttonClose.MouseDownCommand = null;
			this.buttonClose.MouseUpCommand = null;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Schließen";
			this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
			// 
			// groupBoxFirmwareFiles
			// 
			this.groupBoxFirmwareFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxFirmwareFiles.ComponentsEnabled = true;
			this.groupBoxFirmwareFiles.Controls.Add(this.buttonRemove);
			this.groupBoxFirmwareFiles.Controls.Add(this.buttonImport);
			this.groupBoxFirmwareFiles.Controls.Add(this.firmwareHeaderList);
			this.groupBoxFirmwareFiles.Location = new System.Drawing.Point(8, 8);
			this.groupBoxFirmwareFiles.Name = "groupBoxFirmwareFiles";
			this.groupBoxFirmwareFiles.Size = new System.Drawing.Size(608, 152);
			this.groupBoxFirmwareFiles.TabIndex = 5;
			this.groupBoxFirmwareFiles.TabStop = false;
			this.groupBoxFirmwareFiles.Text = "Firmware-Dateien";
			this.groupBoxFirmwareFiles.TranslationKey = null;
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemove.Command = null;
			this.buttonRemove.Location = new System.Drawing.Point(500, 48);
			this.buttonRemove.MouseDownCommand = null;
			this.buttonRemove.MouseUpCommand = null;
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(100, 23);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "Entfernen";
			this.buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
			// 
			// buttonImport
			// 
			this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonImport.Command = null;
			this.buttonImport.Location = new System.Drawing.Point(500, 20);
			this.buttonImport.MouseDownCommand = null;
			this.buttonImport.MouseUpCommand = null;
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(100, 23);
			this.buttonImport.TabIndex = 1;
			this.buttonImport.Text = "Importieren...";
			this.buttonImport.Click += new System.EventHandler(this.ButtonImportClick);
			// 
			// FirmwareImportDialog
			// 
			this.ClientSize = new System.Drawing.Size(618, 200);
			this.Controls.Add(this.groupBoxFirmwareFiles);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(624, 212);
			this.Name = "FirmwareImportDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Firmware-Dateien verwalten";
			this.Load += new System.EventHandler(FirmwareImportDialogLoad);
            this.Closed += new System.EventHandler(FirmwareImportDialogClosed);
            this.groupBoxFirmwareFiles.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload.CmmxFirmwareDownloadHeaderListControl firmwareHeaderList;
        private EditorSDK.Forms.Button buttonClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private EditorSDK.Forms.GroupBox groupBoxFirmwareFiles;
        private EditorSDK.Forms.Button buttonImport;
        private EditorSDK.Forms.Button buttonRemove;

	}
}
