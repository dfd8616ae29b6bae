/*
 * A two-tab dialog that either saves the device data to a .fpf file or restores it from one. Each
 * action is sent as a named command ("BackupDeviceData" or "RestoreDeviceData") through
 * ServiceProvider.SendCommand, with the file path as its argument. InitSP subscribes to tab
 * changes, path edits and the Online and WriteAccess parameter events, and CleanupSP removes those
 * subscriptions. All four subscribed handlers call UpdateSaveRecoverButton, which sets the main
 * button's caption key to match the selected tab. Texts and help bookmarks are set in overrides of
 * the base dialog's setup methods.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
	/// <summary>
	/// This dialog allows to save controller settings on the personal computer or to
	/// restore a backup of a controller.
	/// </summary>
	public class BackupRecoveryDialog : CmmoBaseDialog
	{
		private TabControl tabControlSaveRecovery;
		private TabPage tabPageSave;
		private TabPage tabPageRecovery;
		private Zallevia.EditorSDK.Forms.Button buttonSearchFile;
		private Zallevia.EditorSDK.Forms.TextBox textBoxRecoveryPath;
		private Zallevia.EditorSDK.Forms.Button buttonSaveRecover;
		private Zallevia.EditorSDK.Forms.TextBox textBoxInfoSave;
		private Zallevia.EditorSDK.Forms.TextBox textBoxInfoRecovery;
		private Zallevia.EditorSDK.Forms.TextBox textBoxInfo2Recovery;
		private Zallevia.EditorSDK.Forms.Button buttonHelp;
		private Zallevia.EditorSDK.Forms.Panel panelTop;
		private Label labelHeaderDivider;
		private Zallevia.EditorSDK.Forms.Label labelComponent;
		private Zallevia.EditorSDK.Forms.Button buttonCancel;

		/// <summary>
		/// Required by the Designer
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Used to create new instance of dialog.
		/// </summary>
		public BackupRecoveryDialog():base()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Setting the texts from translation in the GUI controls</summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // The header label and the buttons receive a translation ID through TranslationKey,
            // while the tab pages, info boxes and window title receive text that is already
            // translated.
            labelComponent.TranslationKey = Translations.DialogBackupRecoverySubTitle.ID;
            tabPageSave.Text = Translations.DialogBackupRecoveryTabPageSave.TranslatedMsg;
            tabPageRecovery.Text = Translations.DialogBackupRecoveryTabPageRecovery.TranslatedMsg;
            textBoxInfoSave.Text = Translations.DialogBackupRecoverySaveInfo.TranslatedMsg;
            textBoxInfoRecovery.Text = Translations.DialogBackupRecoveryRecoveryInfo.TranslatedMsg;
            textBoxInfo2Recovery.Text = Translations.DialogBackupRecoveryRecoveryInfo2.TranslatedMsg;
            // This is the starting caption; UpdateSaveRecoverButton replaces it with the save or
            // recovery key whenever it runs.
            buttonSaveRecover.TranslationKey = Translations.DialogBackupRecoveryButtonSave.ID;
            buttonSearchFile.Text = Translations.DialogBackupRecoveryButtonSearchFile.TranslatedMsg;
            buttonHelp.TranslationKey = Translations.DialogBackupRecoveryButtonHelp.ID;
            buttonCancel.TranslationKey = Translations.DialogBackupRecoveryButtonCancel.ID;
            Text = Translations.DialogBackupRecoveryTitle.TranslatedMsg;
        }

      /// <summary>
      /// Setting the id's for the help files</summary>
      protected override void SetupHelp()
      {
         base.SetupHelp();
         // Every control's bookmark points into this one help file, which
         // buttonHelpSaveRecover_Click opens through ServiceProvider.Help.
         this.HelpInfo.HelpFile = "BackupRecoveryDialog";
         buttonSaveRecover.HelpInfo.Bookmark = "SaveRecover";
         buttonSearchFile.HelpInfo.Bookmark = "SearchFile";
         buttonCancel.HelpInfo.Bookmark = "Cancel";
			textBoxRecoveryPath.HelpInfo.Bookmark = "RecoveryPath";
		}

   	/// <summary>
		/// Initializes the service provider depending settings.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			tabControlSaveRecovery.SelectedIndexChanged += new EventHandler(tabControlSaveRecovery_SelectedIndexChanged);
			textBoxRecoveryPath.TextChanged += new EventHandler(textBoxRecoveryPath_TextChanged);

			// Changes to the device's Online status and to the plugin's WriteAccess status also
			// rerun UpdateSaveRecoverButton.
			Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
			Params.Drives.Plugin.Status.WriteAccess.ValueChanged += new EventHandler(WriteAccess_ValueChanged);

			// This runs once before any event fires, so the caption matches the tab selected at
			// start, which is index 0, the save tab.
			UpdateSaveRecoverButton();
		}

		/// <summary>
		/// Cleanup all references to objects.
		/// </summary>
		protected override void CleanupSP()
		{
			// Removing a handler through a new delegate instance works because C# matches
			// delegates by target and method. Without these removals, the parameter objects'
			// ValueChanged lists would keep referring to this dialog.
			tabControlSaveRecovery.SelectedIndexChanged -= new EventHandler(tabControlSaveRecovery_SelectedIndexChanged);
			textBoxRecoveryPath.TextChanged -= new EventHandler(textBoxRecoveryPath_TextChanged);

			Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
			Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= new EventHandler(WriteAccess_ValueChanged);
			
			// Base cleanup runs last, in the reverse order of InitSP, which calls the base first.
			base.CleanupSP();
		}
		#region EventHandler
		private void tabControlSaveRecovery_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateSaveRecoverButton();
		}

		private void textBoxRecoveryPath_TextChanged(object sender, EventArgs e)
		{
			UpdateSaveRecoverButton();
		}

		private void Online_ValueChanged(object sender, EventArgs e)
		{
			UpdateSaveRecoverButton();
		}

		private void WriteAccess_ValueChanged(object sender, EventArgs e)
		{
			UpdateSaveRecoverButton();
		}

		private void buttonSearchFile_Click(object sender, EventArgs e)
		{
			// This only picks an existing file; the path text box is read-only, so this dialog is
			// the only way the user can set the restore path. Cancelling keeps the previous path.
			using (OpenFileDialog saveDlg = new OpenFileDialog())
			{
				saveDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
				saveDlg.Filter = "Zallevia Parameter File (*.fpf)|*.fpf";
				saveDlg.RestoreDirectory = true;
				if (saveDlg.ShowDialog() == DialogResult.OK)
				{
					// Setting Text raises TextChanged, which reruns UpdateSaveRecoverButton.
					textBoxRecoveryPath.Text = saveDlg.FileName;
				}
			}
		}

		private void buttonSaveRecover_Click(object sender, EventArgs e)
		{
			// The action depends only on the selected tab; if neither known tab is selected, the
			// click does nothing.
			if (tabControlSaveRecovery.SelectedTab == tabPageSave)
			{
				using (SaveFileDialog saveDlg = new SaveFileDialog())
				{
					saveDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
					saveDlg.Filter = "Zallevia Parameter File (*.fpf)|*.fpf";
					saveDlg.FileName = "Backup.fpf";
					saveDlg.RestoreDirectory = true;
					if (saveDlg.ShowDialog() == DialogResult.OK)
					{
						// Only an OK result sends the command, and the chosen file name becomes
						// its argument.
						ServiceProvider.SendCommand("BackupDeviceData", new Zallevia.EditorSDK.CommandEventArgs(saveDlg.FileName));
					}
				}
			}
			else if (tabControlSaveRecovery.SelectedTab == tabPageRecovery)
			{
				// An empty path means no file has been chosen yet, so no restore command is sent.
				if (!string.IsNullOrEmpty(textBoxRecoveryPath.Text))
				{
					ServiceProvider.SendCommand("RestoreDeviceData", new Zallevia.EditorSDK.CommandEventArgs(textBoxRecoveryPath.Text));
				}
			}
		}

		private void buttonHelpSaveRecover_Click(object sender, EventArgs e)
		{
			ServiceProvider.Help.ShowHelp(this);
		}
		#endregion

		/// <summary>
		/// If neither the save nor the recovery tab is selected, the current caption key is left
		/// unchanged.
		/// </summary>
		private void UpdateSaveRecoverButton()
		{
			if (tabControlSaveRecovery.SelectedTab == tabPageSave)
			{
				buttonSaveRecover.TranslationKey = Translations.DialogBackupRecoveryButtonSave.ID;

			}
			else
				if (tabControlSaveRecovery.SelectedTab == tabPageRecovery)
			{
				buttonSaveRecover.TranslationKey = Translations.DialogBackupRecoveryButtonRecovery.ID;
			}
		}

		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose; the base call runs in
			// both cases.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The German texts set here are defaults that SetupTranslations replaces. buttonCancel
		/// closes the dialog through its DialogResult of Cancel rather than a click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlSaveRecovery = new System.Windows.Forms.TabControl();
			this.tabPageSave = new System.Windows.Forms.TabPage();
			this.textBoxInfoSave = new Zallevia.EditorSDK.Forms.TextBox();
			this.tabPageRecovery = new System.Windows.Forms.TabPage();
			this.textBoxInfo2Recovery = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxInfoRecovery = new Zallevia.EditorSDK.Forms.TextBox();
			this.buttonSearchFile = new Zallevia.EditorSDK.Forms.Button();
			this.textBoxRecoveryPath = new Zallevia.EditorSDK.Forms.TextBox();
			this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
			this.buttonSaveRecover = new Zallevia.EditorSDK.Forms.Button();
			this.panelTop = new Zallevia.EditorSDK.Forms.Panel();
			this.labelHeaderDivider = new System.Windows.Forms.Label();
			this.labelComponent = new Zallevia.EditorSDK.Forms.Label();
			this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			this.tabControlSaveRecovery.SuspendLayout();
			this.tabPageSave.SuspendLayout();
			this.tabPageRecovery.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			//
			// tabControlSaveRecovery
			//
			this.tabControlSaveRecovery.Controls.Add(this.tabPageSave);
			this.tabControlSaveRecovery.Controls.Add(this.tabPageRecovery);
			this.tabControlSaveRecovery.Location = new System.Drawing.Point(12, 66);
			this.tabControlSaveRecovery.Name = "tabControlSaveRecovery";
			this.tabControlSaveRecovery.SelectedIndex = 0;
			this.tabControlSaveRecovery.Size = new System.Drawing.Size(468, 170);
			this.tabControlSaveRecovery.TabIndex = 3;
			//
			// tabPageSave
			//
			this.tabPageSave.Controls.Add(this.textBoxInfoSave);
			this.tabPageSave.Location = new System.Drawing.Point(4, 22);
			this.tabPageSave.Name = "tabPageSave";
			this.tabPageSave.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSave.Size = new System.Drawing.Size(460, 144);
			this.tabPageSave.TabIndex = 0;
			this.tabPageSave.Text = "Sichern";
			this.tabPageSave.UseVisualStyleBackColor = true;
			//
			// textBoxInfoSave
			//
			this.textBoxInfoSave.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxInfoSave.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxInfoSave.DisplayFormat.ReadOnly = false;
			this.textBoxInfoSave.EditFormat.ReadOnly = false;
			this.textBoxInfoSave.Location = new System.Drawing.Point(10, 15);
			this.textBoxInfoSave.Multiline = true;
			this.textBoxInfoSave.Name = "textBoxInfoSave";
			this.textBoxInfoSave.ReadOnly = true;
			this.textBoxInfoSave.Size = new System.Drawing.Size(439, 48);
			this.textBoxInfoSave.TabIndex = 9;
			this.textBoxInfoSave.TabStop = false;
			this.textBoxInfoSave.Text = "Der Computer kann alle Gerätedaten in einer Datei sichern. Sie haben im Anschluss" +
				" die Möglichkeit, diese Gerätedaten zu einem späteren Zeitpunkt wiederherzustell" +
				"en.";
			this.textBoxInfoSave.Translate = true;
			this.textBoxInfoSave.ValueVarLink = null;
			//
			// tabPageRecovery
			//
			this.tabPageRecovery.Controls.Add(this.textBoxInfo2Recovery);
			this.tabPageRecovery.Controls.Add(this.textBoxInfoRecovery);
			this.tabPageRecovery.Controls.Add(this.buttonSearchFile);
			this.tabPageRecovery.Controls.Add(this.textBoxRecoveryPath);
			this.tabPageRecovery.Location = new System.Drawing.Point(4, 22);
			this.tabPageRecovery.Name = "tabPageRecovery";
			this.tabPageRecovery.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRecovery.Size = new System.Drawing.Size(460, 144);
			this.tabPageRecovery.TabIndex = 1;
			this.tabPageRecovery.Text = "Wiederherstellen";
			this.tabPageRecovery.UseVisualStyleBackColor = true;
			//
			// textBoxInfo2Recovery
			//
			this.textBoxInfo2Recovery.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxInfo2Recovery.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxInfo2Recovery.DisplayFormat.ReadOnly = false;
			this.textBoxInfo2Recovery.EditFormat.ReadOnly = false;
			this.textBoxInfo2Recovery.Location = new System.Drawing.Point(10, 108);
			this.textBoxInfo2Recovery.Multiline = true;
			this.textBoxInfo2Recovery.Name = "textBoxInfo2Recovery";
			this.textBoxInfo2Recovery.ReadOnly = true;
			this.textBoxInfo2Recovery.Size = new System.Drawing.Size(439, 31);
			this.textBoxInfo2Recovery.TabIndex = 11;
			this.textBoxInfo2Recovery.TabStop = false;
			this.textBoxInfo2Recovery.Text = "Nach dem Wiederherstellen der Gerätedaten startet sich der Controller neu.";
			this.textBoxInfo2Recovery.Translate = true;
			this.textBoxInfo2Recovery.ValueVarLink = null;
			//
			// textBoxInfoRecovery
			//
			this.textBoxInfoRecovery.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxInfoRecovery.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxInfoRecovery.DisplayFormat.ReadOnly = false;
			this.textBoxInfoRecovery.EditFormat.ReadOnly = false;
			this.textBoxInfoRecovery.Location = new System.Drawing.Point(10, 15);
			this.textBoxInfoRecovery.Multiline = true;
			this.textBoxInfoRecovery.Name = "textBoxInfoRecovery";
			this.textBoxInfoRecovery.ReadOnly = true;
			this.textBoxInfoRecovery.Size = new System.Drawing.Size(439, 48);
			this.textBoxInfoRecovery.TabIndex = 10;
			this.textBoxInfoRecovery.TabStop = false;
			this.textBoxInfoRecovery.Text = "Der Computer kann alle Gerätedaten in einer Datei sichern. Sie haben im Anschluss" +
				" die Möglichkeit, diese Gerätedaten zu einem späteren Zeitpunkt wiederherzustell" +
				"en.";
			this.textBoxInfoRecovery.Translate = true;
			this.textBoxInfoRecovery.ValueVarLink = null;
			//
			// buttonSearchFile
			//
				this.buttonSearchFile.Command = null;
			this.buttonSearchFile.Location = new System.Drawing.Point(350, 69);
				this.buttonSearchFile.MouseDownCommand = null;
				this.buttonSearchFile.MouseUpCommand = null;
			this.buttonSearchFile.Name = "buttonSearchFile";
			this.buttonSearchFile.Size = new System.Drawing.Size(104, 23);
			this.buttonSearchFile.TabIndex = 5;
			this.buttonSearchFile.Text = "Durchsuchen...";
			this.buttonSearchFile.UseVisualStyleBackColor = true;
			this.buttonSearchFile.Click += new System.EventHandler(this.buttonSearchFile_Click);
			//
			// textBoxRecoveryPath
			//
			this.textBoxRecoveryPath.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxRecoveryPath.DisplayFormat.ReadOnly = false;
			this.textBoxRecoveryPath.EditFormat.ReadOnly = false;
			this.textBoxRecoveryPath.Location = new System.Drawing.Point(10, 71);
			this.textBoxRecoveryPath.Name = "textBoxRecoveryPath";
			this.textBoxRecoveryPath.ReadOnly = true;
			this.textBoxRecoveryPath.Size = new System.Drawing.Size(334, 20);
			this.textBoxRecoveryPath.TabIndex = 4;
			this.textBoxRecoveryPath.TabStop = false;
			this.textBoxRecoveryPath.ValueVarLink = null;
			//
			// buttonHelp
			//
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.buttonHelp.Command = null;
			this.buttonHelp.Location = new System.Drawing.Point(12, 251);
				this.buttonHelp.MouseDownCommand = null;
				this.buttonHelp.MouseUpCommand = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "Hilfe";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelpSaveRecover_Click);
			//
			// buttonSaveRecover
			//
			this.buttonSaveRecover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.buttonSaveRecover.Command = null;
			this.buttonSaveRecover.Location = new System.Drawing.Point(201, 251);
				this.buttonSaveRecover.MouseDownCommand = null;
				this.buttonSaveRecover.MouseUpCommand = null;
			this.buttonSaveRecover.Name = "buttonSaveRecover";
			this.buttonSaveRecover.Size = new System.Drawing.Size(172, 23);
			this.buttonSaveRecover.TabIndex = 0;
			this.buttonSaveRecover.Text = "Gerätedaten sichern";
			this.buttonSaveRecover.UseVisualStyleBackColor = true;
			this.buttonSaveRecover.Click += new System.EventHandler(this.buttonSaveRecover_Click);
			//
			// panelTop
			//
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.labelHeaderDivider);
			this.panelTop.Controls.Add(this.labelComponent);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(493, 60);
			this.panelTop.TabIndex = 16;
			//
			// labelHeaderDivider
			//
			this.labelHeaderDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelHeaderDivider.Location = new System.Drawing.Point(0, 59);
			this.labelHeaderDivider.Name = "labelHeaderDivider";
			this.labelHeaderDivider.Size = new System.Drawing.Size(500, 2);
			this.labelHeaderDivider.TabIndex = 16;
			//
			// labelComponent
			//
			this.labelComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.labelComponent.BackColor = System.Drawing.Color.Transparent;
			this.labelComponent.DisplayFormat.ReadOnly = false;
			this.labelComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelComponent.Location = new System.Drawing.Point(12, 9);
			this.labelComponent.Name = "labelComponent";
			this.labelComponent.Size = new System.Drawing.Size(279, 40);
			this.labelComponent.TabIndex = 13;
			this.labelComponent.Text = "Gerätedaten verwalten";
			this.labelComponent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelComponent.TextVarLink = null;
			//
			// buttonCancel
			//
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.buttonCancel.Command = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(388, 251);
				this.buttonCancel.MouseDownCommand = null;
				this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// BackupRecoveryDialog
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(493, 286);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonSaveRecover);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.tabControlSaveRecovery);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupRecoveryDialog";
			this.ShowIcon = false;
			this.Text = "Gerätedaten sichern und wiederherstellen";
			this.tabControlSaveRecovery.ResumeLayout(false);
			this.tabPageSave.ResumeLayout(false);
			this.tabPageSave.PerformLayout();
			this.tabPageRecovery.ResumeLayout(false);
			this.tabPageRecovery.PerformLayout();
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
