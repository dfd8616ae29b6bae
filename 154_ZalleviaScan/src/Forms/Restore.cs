/*
 * A dialog that collects a restore file path, user, password and a set of data kinds to restore,
 * and hands them back through read-only properties. The constructor enables one checkbox per kind
 * present in the available flags, and the Selection property combines the checked boxes back into
 * the same flag type. The OK handler closes with DialogResult.OK only if something is selected and
 * the file exists; otherwise it shows an error and keeps the dialog open. The advanced button
 * toggles between a compact form and a taller one that shows the checkbox group.
 */
using System;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Common;
using Zallevia.Scan.Protocol.WAY;
using System.IO;

namespace Zallevia.Scan.Forms.Restore
{
	public class Restore : System.Windows.Forms.Form
	{
		protected readonly IEditorServiceProvider serviceProvider;
		private readonly string fileExtension;
		/// <summary>
		/// Starts false, matching the checkbox group that the designer code creates hidden;
		/// btnAdv_Click flips it.
		/// </summary>
		private bool advancedExpanded;
		private Zallevia.EditorSDK.Forms.TextBox restFilePath;
		private Zallevia.EditorSDK.Forms.Label restFileLabel;
		private Zallevia.EditorSDK.Forms.GroupBox restSelection;
		private Zallevia.EditorSDK.Forms.CheckBox restRemData;
		private Zallevia.EditorSDK.Forms.CheckBox restFiles;
		private Zallevia.EditorSDK.Forms.CheckBox restBootApp;
		private Zallevia.EditorSDK.Forms.TextBox password;
		private Zallevia.EditorSDK.Forms.Label pwdLabel;
		private Zallevia.EditorSDK.Forms.TextBox user;
		private Zallevia.EditorSDK.Forms.Label userLabel;
		private Zallevia.EditorSDK.Forms.Button browseFile;
		private Zallevia.EditorSDK.Forms.Label label;
		private System.Windows.Forms.PictureBox errorIcon;
		private Zallevia.EditorSDK.Forms.Button ok;
		private Zallevia.EditorSDK.Forms.Button cancel;
		private Zallevia.EditorSDK.Forms.CheckBox restConfigFile;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnAdv;
		private Zallevia.EditorSDK.Forms.CheckBox restWebVisu;

		protected string Title
		{
			get { return label.Text; }
			set { label.Text = value; }
		}

		public string RestoreFilePath
		{
			get { return restFilePath.Text; }
		}

		public string RestoreFileExtension
		{
			get { return this.fileExtension; }
		}

		public string User
		{
			get { return user.Text; }
		}

		public string Password
		{
			get { return password.Text; }
		}

		public DeviceType.BackupSelection Selection
		{
			get
			{
				// Each unchecked box ORs in NotSupported, so with no box checked the result stays
				// NotSupported, which ok_Click treats as nothing selected.
				DeviceType.BackupSelection selection = DeviceType.BackupSelection.NotSupported;
				selection |= (this.restRemData.Checked ? DeviceType.BackupSelection.RemData : DeviceType.BackupSelection.NotSupported);
				selection |= (this.restBootApp.Checked ? DeviceType.BackupSelection.BootApp : DeviceType.BackupSelection.NotSupported);
				selection |= (this.restConfigFile.Checked ? DeviceType.BackupSelection.ConfigFile : DeviceType.BackupSelection.NotSupported);
				selection |= (this.restFiles.Checked ? DeviceType.BackupSelection.Files : DeviceType.BackupSelection.NotSupported);
				selection |= (this.restWebVisu.Checked ? DeviceType.BackupSelection.WebVisu : DeviceType.BackupSelection.NotSupported);
				return selection;
			}
		}



		public Restore(IEditorServiceProvider serviceProvider, DeviceType.BackupSelection availableBackupData, string fileExtension)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent must run first so the checkboxes and labels exist before the
			// code below sets them.
			this.serviceProvider = serviceProvider;
			EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);

			// Each box is enabled only when its flag is set in availableBackupData, so unavailable
			// kinds cannot be selected.
			this.restRemData.Enabled = ((availableBackupData & DeviceType.BackupSelection.RemData) != 0);
			this.restBootApp.Enabled = ((availableBackupData & DeviceType.BackupSelection.BootApp) != 0);
			this.restConfigFile.Enabled = ((availableBackupData & DeviceType.BackupSelection.ConfigFile) != 0);
			this.restFiles.Enabled = ((availableBackupData & DeviceType.BackupSelection.Files) != 0);
			this.restWebVisu.Enabled = ((availableBackupData & DeviceType.BackupSelection.WebVisu) != 0);

			// Available kinds start checked; the Files box is enabled here but left unchecked.
			this.restRemData.Checked = this.restRemData.Enabled;
			this.restBootApp.Checked = this.restBootApp.Enabled;
			this.restConfigFile.Checked = this.restConfigFile.Enabled;
			this.restWebVisu.Checked = this.restWebVisu.Enabled;

			// The warning text and icon are hidden only when none of these four kinds is
			// available, so Files alone does not show them.
			if ((availableBackupData & DeviceType.BackupSelection.BootApp)		== 0 &&
				(availableBackupData & DeviceType.BackupSelection.RemData)		== 0 &&
				(availableBackupData & DeviceType.BackupSelection.ConfigFile)	== 0 && 
				(availableBackupData & DeviceType.BackupSelection.WebVisu) == 0) {
					this.label.Visible = false;
					this.errorIcon.Visible = false;
				}

			this.fileExtension = fileExtension;
			// Without a service provider the untranslated title is used.
			this.Text = serviceProvider != null ?
				serviceProvider.TransTable.Translate("Restore", "") : "Restore";
		}

		
		private void BrowseFileClick(object sender, System.EventArgs e)
		{
			OpenFileDialog o = new OpenFileDialog();
			// With an extension of ".bak" this yields "restore files (*.bak)|*.bak".
			o.Filter = string.Format("restore files (*{0})|*{0}", RestoreFileExtension);
			o.FilterIndex = 2;
			o.RestoreDirectory = true;

			if (o.ShowDialog(this) == DialogResult.OK)
			{
				this.restFilePath.Text = o.FileName;
			}
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			if (this.Selection == DeviceType.BackupSelection.NotSupported)
			{
				// Falls back to the untranslated text when no service provider is given, as the
				// title does.
				MessageBox.Show(this, TranslateText("Please select which data to restore!"),
					TranslateText("Nothing selected for restore."), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				try
				{
					// The path must be longer than the extension, so with a 4-character extension
					// the path needs at least 5 characters, and the file must exist. Both
					// failures, and a null extension whose Length throws, end in the catch below.
					if (RestoreFilePath.Length <= RestoreFileExtension.Length || !File.Exists(RestoreFilePath))
						throw new Exception();
					// DialogResult is set before Close so the caller's ShowDialog returns OK.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch (Exception)
				{
					MessageBox.Show(this, 
						TranslateText("Please provide a valid file name."), 
						TranslateText("Invalid file name!"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Uses the one-argument Translate overload and returns the text unchanged when no service
		/// provider exists.
		/// </summary>
		private string TranslateText(string text)
		{
			return serviceProvider != null ? serviceProvider.TransTable.Translate(text) : text;
		}

		private void btnAdv_Click(object sender, System.EventArgs e)
		{
			// Reads the old flag before it is flipped on the last line. From collapsed, the form
			// grows to 550x350, the group shows and the button reads "<<".
			this.btnAdv.Text = this.advancedExpanded ? ">>" : "<<";
			this.Size = this.advancedExpanded ? new System.Drawing.Size(550, 210) : new System.Drawing.Size(550, 350);
			this.restSelection.Visible = !this.advancedExpanded;
			this.advancedExpanded = !this.advancedExpanded;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call, not from the
			// finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Restore));
			this.restFilePath = new Zallevia.EditorSDK.Forms.TextBox();
			this.restFileLabel = new Zallevia.EditorSDK.Forms.Label();
			this.restSelection = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.restConfigFile = new Zallevia.EditorSDK.Forms.CheckBox();
			this.restRemData = new Zallevia.EditorSDK.Forms.CheckBox();
			this.restFiles = new Zallevia.EditorSDK.Forms.CheckBox();
			this.restBootApp = new Zallevia.EditorSDK.Forms.CheckBox();
			this.password = new Zallevia.EditorSDK.Forms.TextBox();
			this.pwdLabel = new Zallevia.EditorSDK.Forms.Label();
			this.user = new Zallevia.EditorSDK.Forms.TextBox();
			this.userLabel = new Zallevia.EditorSDK.Forms.Label();
			this.browseFile = new Zallevia.EditorSDK.Forms.Button();
			this.label = new Zallevia.EditorSDK.Forms.Label();
			this.errorIcon = new System.Windows.Forms.PictureBox();
			this.ok = new Zallevia.EditorSDK.Forms.Button();
			this.cancel = new Zallevia.EditorSDK.Forms.Button();
			this.btnAdv = new System.Windows.Forms.Button();
			this.restWebVisu = new Zallevia.EditorSDK.Forms.CheckBox();
			this.restSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// restFilePath
			// 
			this.restFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.restFilePath.DisplayFormat.ReadOnly = false;
			this.restFilePath.EditFormat.ReadOnly = false;
			this.restFilePath.Location = new System.Drawing.Point(91, 61);
			this.restFilePath.Name = "restFilePath";
			this.restFilePath.Size = new System.Drawing.Size(402, 20);
			this.restFilePath.TabIndex = 0;
			this.restFilePath.ValueVarLink = null;
			// 
			// restFileLabel
			// 
			this.restFileLabel.DisplayFormat.ReadOnly = false;
			this.restFileLabel.Location = new System.Drawing.Point(10, 64);
			this.restFileLabel.Name = "restFileLabel";
			this.restFileLabel.Size = new System.Drawing.Size(75, 13);
			this.restFileLabel.TabIndex = 8;
			this.restFileLabel.Text = "File:";
			this.restFileLabel.TextVarLink = null;
			this.restFileLabel.TranslationKey = "File:";
			// 
			// restSelection
			// 
			this.restSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.restSelection.ComponentsEnabled = true;
			this.restSelection.Controls.Add(this.restWebVisu);
			this.restSelection.Controls.Add(this.restConfigFile);
			this.restSelection.Controls.Add(this.restRemData);
			this.restSelection.Controls.Add(this.restFiles);
			this.restSelection.Controls.Add(this.restBootApp);
			this.restSelection.Location = new System.Drawing.Point(91, 136);
			this.restSelection.Name = "restSelection";
			this.restSelection.Size = new System.Drawing.Size(402, 126);
			this.restSelection.TabIndex = 4;
			this.restSelection.TabStop = false;
			this.restSelection.Text = "Restore Selection";
			this.restSelection.TranslationKey = "RestoreSelection";
			this.restSelection.Visible = false;
			// 
			// restConfigFile
			// 
			this.restConfigFile.CheckedVarLink = null;
			this.restConfigFile.Location = new System.Drawing.Point(132, 23);
			this.restConfigFile.Name = "restConfigFile";
			this.restConfigFile.Size = new System.Drawing.Size(120, 19);
			this.restConfigFile.TabIndex = 2;
			this.restConfigFile.Text = "Configuration File";
			this.restConfigFile.TranslationKey = "BackupConfigFile";
			this.restConfigFile.UseVisualStyleBackColor = true;
			// 
			// restRemData
			// 
			this.restRemData.CheckedVarLink = null;
			this.restRemData.Location = new System.Drawing.Point(6, 23);
			this.restRemData.Name = "restRemData";
			this.restRemData.Size = new System.Drawing.Size(120, 19);
			this.restRemData.TabIndex = 0;
			this.restRemData.Text = "Remanent Data";
			this.restRemData.TranslationKey = "BackupRemanentData";
			this.restRemData.UseVisualStyleBackColor = true;
			// 
			// restFiles
			// 
			this.restFiles.CheckedVarLink = null;
			this.restFiles.Location = new System.Drawing.Point(6, 71);
			this.restFiles.Name = "restFiles";
			this.restFiles.Size = new System.Drawing.Size(120, 19);
			this.restFiles.TabIndex = 3;
			this.restFiles.Text = "Files";
			this.restFiles.TranslationKey = "Files";
			this.restFiles.UseVisualStyleBackColor = true;
			// 
			// restBootApp
			// 
			this.restBootApp.CheckedVarLink = null;
			this.restBootApp.Location = new System.Drawing.Point(6, 46);
			this.restBootApp.Name = "restBootApp";
			this.restBootApp.Size = new System.Drawing.Size(120, 19);
			this.restBootApp.TabIndex = 1;
			this.restBootApp.Text = "Boot Application";
			this.restBootApp.TranslationKey = "BackupBootApplication";
			this.restBootApp.UseVisualStyleBackColor = true;
			// 
			// password
			// 
			this.password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.password.DisplayFormat.ReadOnly = false;
			this.password.EditFormat.ReadOnly = false;
			this.password.Location = new System.Drawing.Point(91, 110);
			this.password.Name = "password";
			this.password.PasswordChar = '*';
			this.password.Size = new System.Drawing.Size(402, 20);
			this.password.TabIndex = 3;
			this.password.Text = "<password>";
			this.password.ValueVarLink = null;
			// 
			// pwdLabel
			// 
			this.pwdLabel.DisplayFormat.ReadOnly = false;
			this.pwdLabel.Location = new System.Drawing.Point(10, 113);
			this.pwdLabel.Name = "pwdLabel";
			this.pwdLabel.Size = new System.Drawing.Size(75, 13);
			this.pwdLabel.TabIndex = 10;
			this.pwdLabel.Text = "Password:";
			this.pwdLabel.TextVarLink = null;
			this.pwdLabel.TranslationKey = "Password";
			// 
			// user
			// 
			this.user.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.user.DisplayFormat.ReadOnly = false;
			this.user.EditFormat.ReadOnly = false;
			this.user.Location = new System.Drawing.Point(91, 85);
			this.user.Name = "user";
			this.user.Size = new System.Drawing.Size(402, 20);
			this.user.TabIndex = 2;
			this.user.Text = "root";
			this.user.ValueVarLink = null;
			// 
			// userLabel
			// 
			this.userLabel.DisplayFormat.ReadOnly = false;
			this.userLabel.Location = new System.Drawing.Point(10, 88);
			this.userLabel.Name = "userLabel";
			this.userLabel.Size = new System.Drawing.Size(75, 13);
			this.userLabel.TabIndex = 9;
			this.userLabel.Text = "User:";
			this.userLabel.TextVarLink = null;
			this.userLabel.TranslationKey = "User";
			// 
			// browseFile
			// 
			this.browseFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.browseFile.Command = null;
			this.browseFile.Image = ((System.Drawing.Image)(resources.GetObject("browseFile.Image")));
			this.browseFile.Location = new System.Drawing.Point(499, 59);
			this.browseFile.MouseDownCommand = null;
			this.browseFile.MouseUpCommand = null;
			this.browseFile.Name = "browseFile";
			this.browseFile.Size = new System.Drawing.Size(31, 23);
			this.browseFile.TabIndex = 1;
			this.browseFile.Translate = false;
			this.browseFile.UseVisualStyleBackColor = true;
			this.browseFile.Click += new System.EventHandler(this.BrowseFileClick);
			// 
			// label
			// 
			this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label.DisplayFormat.ReadOnly = false;
			this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label.Location = new System.Drawing.Point(52, 13);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(481, 32);
			this.label.TabIndex = 7;
			this.label.Text = "Attention! CoDeSys needs to be stopped when restoring - device will reboot! Click" +
				" OK to continue!";
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label.TextVarLink = null;
			this.label.TextWrap = true;
			this.label.TranslationKey = "RestoreNeedsCodeSysStopAndReboot";
			// 
			// errorIcon
			// 
			this.errorIcon.Image = global::Zallevia.Scan.Properties.Resources.Error;
			this.errorIcon.Location = new System.Drawing.Point(13, 13);
			this.errorIcon.Name = "errorIcon";
			this.errorIcon.Size = new System.Drawing.Size(32, 32);
			this.errorIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.errorIcon.TabIndex = 22;
			this.errorIcon.TabStop = false;
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.Command = null;
			this.ok.Location = new System.Drawing.Point(377, 147);
			this.ok.MouseDownCommand = null;
			this.ok.MouseUpCommand = null;
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 5;
			this.ok.Text = "OK";
			this.ok.TranslationKey = "OK";
			this.ok.UseVisualStyleBackColor = true;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.Command = null;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(458, 147);
			this.cancel.MouseDownCommand = null;
			this.cancel.MouseUpCommand = null;
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 6;
			this.cancel.Text = "Cancel";
			this.cancel.TranslationKey = "Cancel";
			this.cancel.UseVisualStyleBackColor = true;
			// 
			// btnAdv
			// 
			this.btnAdv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdv.Location = new System.Drawing.Point(91, 132);
			this.btnAdv.Name = "btnAdv";
			this.btnAdv.Size = new System.Drawing.Size(30, 23);
			this.btnAdv.TabIndex = 23;
			this.btnAdv.Text = ">>";
			this.btnAdv.UseVisualStyleBackColor = true;
			this.btnAdv.Click += new System.EventHandler(this.btnAdv_Click);
			// 
			// restWebVisu
			// 
			this.restWebVisu.CheckedVarLink = null;
			this.restWebVisu.Location = new System.Drawing.Point(132, 48);
			this.restWebVisu.Name = "restWebVisu";
			this.restWebVisu.Size = new System.Drawing.Size(120, 19);
			this.restWebVisu.TabIndex = 4;
			this.restWebVisu.Text = "Web Visualization";
			this.restWebVisu.TranslationKey = "WebVisualization";
			this.restWebVisu.UseVisualStyleBackColor = true;
			// 
			// Restore
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(544, 182);
			this.Controls.Add(this.btnAdv);
			this.Controls.Add(this.restFilePath);
			this.Controls.Add(this.restFileLabel);
			this.Controls.Add(this.pwdLabel);
			this.Controls.Add(this.user);
			this.Controls.Add(this.userLabel);
			this.Controls.Add(this.browseFile);
			this.Controls.Add(this.label);
			this.Controls.Add(this.errorIcon);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.restSelection);
			this.Controls.Add(this.password);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Restore";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Restore";
			this.restSelection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
