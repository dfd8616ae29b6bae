/*
 * A modal dialog in which the user picks a folder and chooses whether configuration, programs or
 * both take part in an upload or download. The static ShowDialog builds the private instance and
 * seeds the two check boxes from runtime GUI parameters. It sets the title and check box texts for
 * the direction, shows the dialog, and afterwards maps the check box state onto
 * communicationParameters.Content. The folder is held in the UploadDownload directory parameter,
 * which the value panel, the folder browser and the Start button all use. Start closes with OK
 * only after copying an existing folder into CommunicationEndpoint, and it is enabled only while
 * at least one check box is ticked.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.Forms;
	using Zallevia.EditorSDK.Forms.Grid;
	using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
	using System.IO;

	/// <summary>
	/// Dialog to select the folder and the contents for upload or download.
	/// </summary>
	public class FolderSelectionDialog : BaseDialog
	{
		private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private Zallevia.EditorSDK.Forms.Button buttonStart;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxSettings;
		private Zallevia.EditorSDK.Forms.Button buttonSelectFolder;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSelectedFolder;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxDownloadConfiguration;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxDownloadPrograms;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Shows the dialog to get source folder.
		/// </summary>
		/// <param name="owner">A class implementing <see cref="System.Windows.Forms.IWin32Window"/> interface that specifies the top-level window that owns the modal dialog box to be created.</param>
		/// <param name="serviceProvider">The <see cref="IEditorServiceProvider"/> to provide all necessary services.</param>
		/// <param name="direction">The <see cref="CmxrCommManager.CommunicationDirection"/>, as upload or download.</param>
		/// <param name="communicationParameters">The <see cref="CmxrCommManager.CommunicationParameters"/> object containing the data to be transferred.</param>
		/// <returns>
		/// <seealso cref="DialogResult.OK"/> when user brought out valid dialog response, i.e. did a valid mouse click. In all other cases 
		/// the value will be <see cref="DialogResult.Cancel"/>.
		/// </returns>
		/// <remarks>
		/// This method will only return if dialog has been closed.
		/// </remarks>
		/// <exception cref="ArgumentNullException">If <paramref name="serviceProvider"/> is null.</exception>
		/// <exception cref="ArgumentException">If <paramref name="direction"/> isn't Upload or Download.</exception>
		public static DialogResult ShowDialog(System.Windows.Forms.Control owner, IEditorServiceProvider serviceProvider, CmxrCommManager.CommunicationDirection direction, CmxrCommManager.CommunicationParameters communicationParameters)
		{
			// communicationParameters is not checked here. It is dereferenced after the dialog
			// closes, so it must not be null.
			if (serviceProvider == null)
				throw new ArgumentNullException("serviceProvider");

			using (FolderSelectionDialog newInstance = new FolderSelectionDialog())
			{
				newInstance.ServiceProvider = serviceProvider;
				// Setting Checked raises CheckedChanged when the value changes, which re-evaluates
				// whether Start is enabled from the seeded values.
				newInstance.checkBoxDownloadConfiguration.Checked = Constants.Params.Runtime.Gui.CommunicateConfig.GetValue(serviceProvider);
				newInstance.checkBoxDownloadPrograms.Checked = Constants.Params.Runtime.Gui.CommunicatePrograms.GetValue(serviceProvider);

				switch (direction)
				{
					case CmxrCommManager.CommunicationDirection.Upload:
						// These keys replace the ones set in the constructor. The Download branch
						// sets the same keys the constructor already set.
						newInstance.Text = serviceProvider.TransTable.Translate("OnlineMenuCommand_DirectoryUpload");
						newInstance.checkBoxDownloadConfiguration.TranslationKey = "FolderSelectionDialog_UploadConfiguration";
						newInstance.checkBoxDownloadPrograms.TranslationKey = "FolderSelectionDialog_UploadPrograms";
						break;
					case CmxrCommManager.CommunicationDirection.Download:
						newInstance.Text = serviceProvider.TransTable.Translate("OnlineMenuCommand_DirectoryDownload");
						newInstance.checkBoxDownloadConfiguration.TranslationKey = "FolderSelectionDialog_DownloadConfiguration";
						newInstance.checkBoxDownloadPrograms.TranslationKey = "FolderSelectionDialog_DownloadPrograms";
						break;
					default:
						// Throwing inside the using block still disposes the instance.
						throw new ArgumentException("Only upload and download are supported!", "direction");
				}

				// Blocks until a button handler sets DialogResult. ControlBox is false, so the
				// title bar offers no close box.
				DialogResult returnValue = newInstance.ShowDialog(owner);

				// Content is assigned whatever the dialog result, so callers must check the return
				// value. With nothing ticked, which is only reachable through Cancel, it becomes
				// Invalid.
				if (newInstance.checkBoxDownloadConfiguration.Checked && newInstance.checkBoxDownloadPrograms.Checked)
					communicationParameters.Content = CmxrCommManager.CommunicationContent.Everything;
				else if (newInstance.checkBoxDownloadConfiguration.Checked)
					communicationParameters.Content = CmxrCommManager.CommunicationContent.Configuration;
				else if (newInstance.checkBoxDownloadPrograms.Checked)
					communicationParameters.Content = CmxrCommManager.CommunicationContent.Projects;
				else
					communicationParameters.Content = CmxrCommManager.CommunicationContent.Invalid;

				// cleanup on exit
				newInstance.ServiceProvider = null;
				
				// OK only comes from buttonStart_Click after a successful folder check; Cancel
				// comes from buttonCancel_Click.
				return returnValue;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FolderSelectionDialog"/> class.
		/// </summary>
		private FolderSelectionDialog()
		{
			InitializeComponent();

			// set translation keys
			this.buttonSelectFolder.TranslationKey = "FolderSelectionDialog_SelectPath";
			this.valuePanelSelectedFolder.LabelTranslationKey = "FolderSelectionDialog_Path";
			this.buttonCancel.TranslationKey = "FolderSelectionDialog_ButtonAbort";
			this.buttonStart.TranslationKey = "FolderSelectionDialog_ButtonStart";
			this.groupBoxSettings.TransKey = "FolderSelectionDialog_Settings";
			this.checkBoxDownloadConfiguration.TranslationKey = "FolderSelectionDialog_DownloadConfiguration";
			this.checkBoxDownloadPrograms.TranslationKey = "FolderSelectionDialog_DownloadPrograms";

			// The panel receives the full name of the same UploadDownload parameter that the
			// folder browser writes and Start reads.
			this.valuePanelSelectedFolder.ValueVar = Constants.Params.Directories.UploadDownload.Fullname;
			
			// Both boxes are still unticked at this point, so Start starts out disabled until
			// ShowDialog seeds them.
			UpdateStartButtonEditability();
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			this.buttonStart = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.checkBoxDownloadPrograms = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxDownloadConfiguration = new Zallevia.EditorSDK.Forms.CheckBox();
			this.buttonSelectFolder = new Zallevia.EditorSDK.Forms.Button();
			this.valuePanelSelectedFolder = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.Command = null;
			this.buttonCancel.Location = new System.Drawing.Point(344, 120);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonStart
			// 
			this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonStart.Command = null;
			this.buttonStart.Location = new System.Drawing.Point(256, 120);
			this.buttonStart.MouseDownCommand = null;
			this.buttonStart.MouseUpCommand = null;
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.TabIndex = 1;
			this.buttonStart.Text = "buttonStart";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// groupBoxSettings
			// 
			this.groupBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxSettings.ComponentsEnabled = true;
			this.groupBoxSettings.Controls.Add(this.checkBoxDownloadPrograms);
			this.groupBoxSettings.Controls.Add(this.checkBoxDownloadConfiguration);
			this.groupBoxSettings.Controls.Add(this.buttonSelectFolder);
			this.groupBoxSettings.Controls.Add(this.valuePanelSelectedFolder);
			this.groupBoxSettings.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.Size = new System.Drawing.Size(408, 104);
			this.groupBoxSettings.TabIndex = 3;
			this.groupBoxSettings.TabStop = false;
			this.groupBoxSettings.Text = "groupBoxSettings";
			this.groupBoxSettings.TransKey = null;
			// 
			// checkBoxDownloadPrograms
			// 
			this.checkBoxDownloadPrograms.CheckedVarLink = null;
			this.checkBoxDownloadPrograms.Location = new System.Drawing.Point(112, 72);
			this.checkBoxDownloadPrograms.Name = "checkBoxDownloadPrograms";
			this.checkBoxDownloadPrograms.Size = new System.Drawing.Size(280, 24);
			this.checkBoxDownloadPrograms.TabIndex = 3;
			this.checkBoxDownloadPrograms.Text = "checkBoxDownloadPrograms";
			this.checkBoxDownloadPrograms.CheckedChanged += new System.EventHandler(this.checkBoxDownloadPrograms_CheckedChanged);
			// 
			// checkBoxDownloadConfiguration
			// 
			this.checkBoxDownloadConfiguration.CheckedVarLink = null;
			this.checkBoxDownloadConfiguration.Location = new System.Drawing.Point(112, 48);
			this.checkBoxDownloadConfiguration.Name = "checkBoxDownloadConfiguration";
			this.checkBoxDownloadConfiguration.Size = new System.Drawing.Size(280, 24);
			this.checkBoxDownloadConfiguration.TabIndex = 2;
			this.checkBoxDownloadConfiguration.Text = "checkBoxDeleteContents";
			this.checkBoxDownloadConfiguration.CheckedChanged += new System.EventHandler(this.checkBoxDownloadConfiguration_CheckedChanged);
			// 
			// buttonSelectFolder
			// 
			this.buttonSelectFolder.Command = null;
			this.buttonSelectFolder.Location = new System.Drawing.Point(360, 24);
			this.buttonSelectFolder.MouseDownCommand = null;
			this.buttonSelectFolder.MouseUpCommand = null;
			this.buttonSelectFolder.Name = "buttonSelectFolder";
			this.buttonSelectFolder.Size = new System.Drawing.Size(32, 23);
			this.buttonSelectFolder.TabIndex = 1;
			this.buttonSelectFolder.Text = "buttonSelectFolder";
			this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
			// 
			// valuePanelSelectedFolder
			// 
			this.valuePanelSelectedFolder.Command = null;
			this.valuePanelSelectedFolder.LabelText = "valuePanelSelectedFolder";
			this.valuePanelSelectedFolder.LabelWidth = 96;
			this.valuePanelSelectedFolder.LinkedVar = null;
			this.valuePanelSelectedFolder.Location = new System.Drawing.Point(16, 24);
			this.valuePanelSelectedFolder.MaxValue = 0;
			this.valuePanelSelectedFolder.MinValue = 0;
			this.valuePanelSelectedFolder.Name = "valuePanelSelectedFolder";
			this.valuePanelSelectedFolder.ShowUnit = false;
			this.valuePanelSelectedFolder.Size = new System.Drawing.Size(336, 24);
			this.valuePanelSelectedFolder.TabIndex = 0;
			this.valuePanelSelectedFolder.UnitWidth = 40;
			this.valuePanelSelectedFolder.ValueText = "";
			this.valuePanelSelectedFolder.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelSelectedFolder.ValueTranslate = false;
			// 
			// FolderSelectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(426, 151);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxSettings);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FolderSelectionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FolderSelection";
			this.groupBoxSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// If the stored folder does not exist, a warning is shown and DialogResult is left unset,
		/// so the dialog stays open.
		/// </summary>
		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			string selectedFolder = Constants.Params.Directories.UploadDownload.GetValue(this.ServiceProvider);
			if (!Directory.Exists(selectedFolder))
			{
				Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, "InitializeFlashcard_InvalidDirectory", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			// set ServiceProvider variable for exchange
			Constants.Params.Directories.CommunicationEndpoint.SetValue(this.ServiceProvider, selectedFolder);

			// Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The browser is preselected only with an existing folder. The parameter changes only when
		/// the browser returns OK, so cancelling keeps the previous path.
		/// </summary>
		private void buttonSelectFolder_Click(object sender, System.EventArgs e)
		{
			string selectedFolder = Constants.Params.Directories.UploadDownload.GetValue(this.ServiceProvider);
			
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				if (Directory.Exists(selectedFolder))
				{
					dialog.SelectedPath = selectedFolder;
				}

				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Constants.Params.Directories.UploadDownload.SetValue(
						this.ServiceProvider, 
						dialog.SelectedPath);
				}
			}
		}

		private void checkBoxDownloadConfiguration_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStartButtonEditability();
		}

		private void checkBoxDownloadPrograms_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStartButtonEditability();
		}

		/// <summary>
		/// Both CheckedChanged handlers and the constructor route here, keeping Start disabled
		/// whenever both boxes are unticked.
		/// </summary>
		private void UpdateStartButtonEditability()
		{
			this.buttonStart.Enabled = this.checkBoxDownloadConfiguration.Checked || this.checkBoxDownloadPrograms.Checked;
		}
	}
}
