/*
 * Lets the user pick a .mot firmware file, confirm a warning, and start a download by sending the
 * DownloadFirmware command with the file path through the service provider. Progress and
 * completion come back as DownloadFirmwareProgress and DownloadFirmwareFinished commands, whose
 * handlers are registered in InitSP and removed in CleanupSP. While a download runs, the Open,
 * Close and Download buttons are disabled. The finished handler reports success or failure, resets
 * the progress bar and time label, and enables the buttons again. startTime is set when the
 * download begins and is read by SetProgressValue to show the elapsed time.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
	/// <summary>
	/// Summary description for FirmwareDialog.
	/// </summary>
	public class FirmwareDialog : BaseDialog
	{
		private Zallevia.EditorSDK.Forms.Label labelFilename;
		private Zallevia.EditorSDK.Forms.TextBox textBoxFilename; 
		private Zallevia.EditorSDK.Forms.Button buttonOpen; 
		private Zallevia.EditorSDK.Forms.Button buttonClose; 
		private Zallevia.EditorSDK.Forms.Button buttonDownload;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelTime;

		/// <summary>
		/// Moment the download was started; SetProgressValue subtracts it from the current time to
		/// fill labelTime.
		/// </summary>
		private DateTime startTime;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FirmwareDialog()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

			this.labelFilename.TranslationKey = "FirmwareDialog_Filename";
			this.buttonOpen.TranslationKey = "FirmwareDialog_Open";
			this.buttonClose.TranslationKey = "FirmwareDialog_Close";
			this.buttonDownload.TranslationKey = "FirmwareDialog_Download";

			// Help bookmarks reuse the translation keys; the text box takes the label's key
			// because it has none of its own.
			this.textBoxFilename.HelpInfo.Bookmark = this.labelFilename.TranslationKey;
			this.buttonOpen.HelpInfo.Bookmark = this.buttonOpen.TranslationKey;
			this.buttonClose.HelpInfo.Bookmark = this.buttonClose.TranslationKey;
			this.buttonDownload.HelpInfo.Bookmark = this.buttonDownload.TranslationKey;

			 // This 0 to 100 range bounds every value passed to SetProgressValue, so the progress
			 // parameter of the download command must stay inside it or setting Value throws
			 // ArgumentOutOfRangeException.
			 this.progressBar.Minimum = 0;
			this.progressBar.Maximum = 100;

			this.HelpInfo.HelpFile = this.GetType().Name;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.labelFilename = new Zallevia.EditorSDK.Forms.Label();
			this.textBoxFilename = new Zallevia.EditorSDK.Forms.TextBox();
			this.buttonOpen = new Zallevia.EditorSDK.Forms.Button();
			this.buttonClose = new Zallevia.EditorSDK.Forms.Button();
			this.buttonDownload = new Zallevia.EditorSDK.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelTime = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelFilename
			// 
			this.labelFilename.Location = new System.Drawing.Point(8, 16);
			this.labelFilename.Name = "labelFilename";
			this.labelFilename.TabIndex = 0;
			this.labelFilename.Text = "labelFilename";
			this.labelFilename.TextVarLink = null;
			// 
			// textBoxFilename
			// 
			this.textBoxFilename.Location = new System.Drawing.Point(8, 32);
			this.textBoxFilename.Name = "textBoxFilename";
			this.textBoxFilename.ReadOnly = true;
			this.textBoxFilename.Size = new System.Drawing.Size(304, 20);
			this.textBoxFilename.TabIndex = 1;
			this.textBoxFilename.TabStop = false;
			this.textBoxFilename.Text = "";
			this.textBoxFilename.ValueVarLink = null;
			// 
			// buttonOpen
			// 
			this.buttonOpen.Command = null;
			this.buttonOpen.Location = new System.Drawing.Point(320, 32);
			this.buttonOpen.MouseDownCommand = null;
			this.buttonOpen.MouseUpCommand = null;
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(80, 23);
			this.buttonOpen.TabIndex = 2;
			this.buttonOpen.Text = "buttonOpen";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Command = null;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(320, 96);
			this.buttonClose.MouseDownCommand = null;
			this.buttonClose.MouseUpCommand = null;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 23);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "buttonClose";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonDownload
			// 
			this.buttonDownload.Command = null;
			this.buttonDownload.Location = new System.Drawing.Point(232, 96);
			this.buttonDownload.MouseDownCommand = null;
			this.buttonDownload.MouseUpCommand = null;
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(80, 23);
			this.buttonDownload.TabIndex = 4;
			this.buttonDownload.Text = "buttonDownload";
			this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 64);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(304, 20);
			this.progressBar.Step = 2;
			this.progressBar.TabIndex = 5;
			// 
			// labelTime
			// 
			this.labelTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTime.Location = new System.Drawing.Point(320, 64);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(80, 20);
			this.labelTime.TabIndex = 6;
			this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FirmwareDialog
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(410, 128);
			this.Controls.Add(this.labelTime);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonDownload);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.textBoxFilename);
			this.Controls.Add(this.labelFilename);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FirmwareDialog";
			this.ShowInTaskbar = false;
			this.Text = "FirmwareDialog";
			this.ResumeLayout(false);

		}
		#endregion

		#region Methoden

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
			base.ServiceProvider = null;
		}

		/// <summary>
		/// Only an existing .mot file can be chosen. Because the text box is read-only, this is the
		/// only place the path is set, and Download is enabled here.
		/// </summary>
		private void buttonOpen_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofDialog = new OpenFileDialog();
			
			ofDialog.CheckFileExists = true;
			ofDialog.RestoreDirectory = true;
			ofDialog.Filter = "Firmware (*.mot)|*.mot";

			if(ofDialog.ShowDialog() == DialogResult.OK)
			{
				this.textBoxFilename.Text = ofDialog.FileName;
				this.buttonDownload.Enabled = true;
			}
		}

		private void buttonDownload_Click(object sender, System.EventArgs e)
		{
			// The file is checked again at click time. An empty text box or a file removed after
			// selection both lead to the no-firmware error.
			if(File.Exists(this.textBoxFilename.Text))
			{
				// Button2 (Cancel) is the default, so pressing Enter does not start the download.
				DialogResult result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
					this,
					base.ServiceProvider, 
					"MessageDialog_ProceedFirmwareDownload", 
					"MessageDialog_WarningTitle", 
					MessageBoxButtons.OKCancel, 
					MessageBoxIcon.Warning, 
					MessageBoxDefaultButton.Button2);
				

				if(result == DialogResult.OK)
				{
					// startTime is set before SetProgressValue(1) so that the elapsed time starts
					// near zero. The buttons stay disabled until DownloadFirmwareFinishedCommand
					// runs.
					startTime = DateTime.Now;
					this.SetProgressValue(1);
					this.buttonOpen.Enabled = false;
					this.buttonClose.Enabled = false;
					this.buttonDownload.Enabled = false;
					base.ServiceProvider.SendCommand(
						Commands.DownloadFirmware, 
						new CommandEventArgs(this.textBoxFilename.Text));
				}
			}
			else
			{
				Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this,
					base.ServiceProvider, 
					"MessageDialog_NoFirmwareSelected",
					"MessageDialog_WarningTitle", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handler for DownloadFirmwareProgress. e.Parameter must be a boxed int within the bar's
		/// range. Refresh repaints the bar and time label at once instead of waiting for the next
		/// paint message.
		/// </summary>
		private void DownloadProgressCommand(string command, CommandEventArgs e)
		{
			this.SetProgressValue((int)e.Parameter);

			this.progressBar.Refresh();
			this.labelTime.Refresh();
		}

		/// <summary>
		/// e.Parameter must be a boxed bool: true shows the finished message and false shows the
		/// failure message. In both cases the dialog is reset and all three buttons are enabled
		/// again, with the same file still selected.
		/// </summary>
		private void DownloadFirmwareFinishedCommand(string command, CommandEventArgs e)
		{
			if((bool)e.Parameter)
			{
				Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
					this,
					base.ServiceProvider, 
					"MessageDialog_FinishedFirmwareDownload", 
					"MessageDialog_FinishedFirmwareDownloadTitle", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
			}
			else
			{
				Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
					this,
					base.ServiceProvider, 
					"MessageDialog_FirmwareDownloadFailed", 
					"MessageDialog_FirmwareDownloadFailedHeader", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}

			this.SetProgressValue(0);
			this.labelTime.Text = "";

			this.buttonOpen.Enabled = true;
			this.buttonClose.Enabled = true;
			this.buttonDownload.Enabled = true;
		}

		/// <summary>
		/// Registers both download handlers when the service provider is attached and sets the
		/// title from its translation table.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP ();
			base.ServiceProvider.RegCommandHandler(
				Commands.DownloadFirmwareProgress ,
				new CommandEventHandler(this.DownloadProgressCommand));
			base.ServiceProvider.RegCommandHandler(
				Commands.DownloadFirmwareFinished, 
				new CommandEventHandler(this.DownloadFirmwareFinishedCommand));

			this.Text = base.ServiceProvider.TransTable.Translate("FirmwareDialog_Title");
	
		}
		
		/// <summary>
		/// The handlers are unregistered before base.CleanupSP runs. The new delegate instances
		/// wrap the same method and target as the ones registered, so they compare equal.
		/// </summary>
		protected override void CleanupSP()
		{
			base.ServiceProvider.UnregCommandHandler(
				Commands.DownloadFirmwareProgress ,
				new CommandEventHandler(this.DownloadProgressCommand));
			base.ServiceProvider.UnregCommandHandler(
				Commands.DownloadFirmwareFinished, 
				new CommandEventHandler(this.DownloadFirmwareFinishedCommand));
			
			base.CleanupSP();
		}

		private void SetProgressValue(int value)
		{
			progressBar.Value = value;

			// Elapsed time is built as a DateTime by subtracting startTime's ticks from the
			// current time, then formatted as HH:mm:ss. For example, a start at 10:00:00 and a
			// current time of 10:01:05 give 00:01:05. Spans of 24 hours or more wrap around,
			// because only the time of day is formatted.
			DateTime span = (DateTime.Now.Subtract(new TimeSpan(startTime.Ticks)));
			labelTime.Text = span.ToString("HH:mm:ss");
		}

		#endregion
	}
}
