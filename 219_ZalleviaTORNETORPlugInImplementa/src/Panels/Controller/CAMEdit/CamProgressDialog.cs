/*
 * Shows a modal progress window for the cam download and also starts it: the first Activated or
 * Shown event sends the CamSendData command, whose handler in CamLoader performs the download,
 * then hides and closes the window. While the dialog lives, the handler registered in InitSP
 * routes each CamDownloadProgress command to the progress bar and elapsed-time label. CleanupSP
 * removes that handler again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using static Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Commands;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.Managers;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using ProgressBar = Zallevia.EditorSDK.Forms.ProgressBar;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
	/// <summary>
	/// Dialog showing the progress of the cam download.
	/// </summary>
	public class CamProgressDialog : CmmpAsDialog
	{
		private Zallevia.EditorSDK.Forms.Label labelTime;
		private Zallevia.EditorSDK.Forms.Label progressDescriptionLabel;
		private System.Windows.Forms.ProgressBar progressBar;
		/// <summary>
		/// Set in InitSP; UpdateProgress subtracts it from the current time to show how long the
		/// download has run.
		/// </summary>
		private DateTime startTime;
		/// <summary>
		/// CamProgressActivated is wired to both Activated and Shown, so this flag makes sure the
		/// download command is sent only once even when both events fire.
		/// </summary>
		private bool firstActivation = true;

		public CamProgressDialog()
		{
			InitializeComponent();
			this.progressBar.Minimum = 0;
			this.progressBar.Maximum = 100;
			this.HelpInfo.HelpFile = this.GetType().Name;

			this.labelTime.Translate = false;
			// without a window manager (X server alone) a dialog is not activated: it starts when shown
			this.Shown += new System.EventHandler(this.CamProgressActivated);
		}

		#region private methods

		/// <summary>
		/// Method is called to initiate the download 
		/// </summary>
		/// <remarks>This method is a really dirty hack....</remarks>
		private void CamProgressActivated(object sender, EventArgs e)
		{
			if (this.firstActivation)
			{
				this.firstActivation = false;

				// this fixes the progress bar gui sometimes blank at startup
				Application.DoEvents();	

				// Hide and Close follow the send, so the window closes once this command call
				// returns.
				this.ServiceProvider.SendCommand(Commands.CamSendData);
				this.Hide();
				this.Close();
			}	
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelTime = new Zallevia.EditorSDK.Forms.Label();
			this.progressDescriptionLabel = new Zallevia.EditorSDK.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.progressBar.Location = new System.Drawing.Point(16, 24);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(288, 24);
			this.progressBar.TabIndex = 5;
			// 
			// labelTime
			// 
			this.labelTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTime.Location = new System.Drawing.Point(232, 8);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(72, 16);
			this.labelTime.TabIndex = 3;
			this.labelTime.Text = "Time";
			this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelTime.TextVarLink = null;
			// 
			// progressDescriptionLabel
			// 
			this.progressDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressDescriptionLabel.Location = new System.Drawing.Point(16, 8);
			this.progressDescriptionLabel.Name = "progressDescriptionLabel";
			this.progressDescriptionLabel.Size = new System.Drawing.Size(216, 16);
			this.progressDescriptionLabel.TabIndex = 1;
			this.progressDescriptionLabel.Text = "Progress of ...";
			this.progressDescriptionLabel.TextVarLink = null;
			// 
			// CamProgressDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(328, 52);
			this.ControlBox = false;
			this.Controls.Add(this.progressDescriptionLabel);
			this.Controls.Add(this.labelTime);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CamProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CamProgressDialog";
			this.Activated += new System.EventHandler(this.CamProgressActivated);
			this.ResumeLayout(false);

		}
		#endregion


		#region PAR Message Transfer State Machine

		private void DownloadProgressCommand(string command, CommandEventArgs e)
		{
			UpdateProgress((double)e.Parameter);
			this.progressBar.Refresh();
			this.labelTime.Refresh();
		}

		#endregion

		protected override void InitSP()
		{
			base.InitSP ();
			
			// Progress commands reach this dialog only between this registration and the
			// unregistration in CleanupSP.
			base.ServiceProvider.RegCommandHandler(Commands.CamDownloadProgress, this.DownloadProgressCommand);
			
			this.progressDescriptionLabel.TranslationKey = this.Translations.ProgressDialogProgressDescriptionDownload.ID;

			// set title
			this.Text = this.ServiceProvider.TransTable.Translate(this.Translations.ProgressDialogProgressTitle.ID);

			this.startTime = DateTime.Now;

			this.UpdateProgress(0.0);
		}

		protected override void CleanupSP()
		{
			this.ServiceProvider.UnregCommandHandler(Commands.CamDownloadProgress, this.DownloadProgressCommand);
			base.CleanupSP ();
		}

		private void UpdateProgress(double value)
		{
			// Before the window handle exists or while it is hidden, updates are ignored, so the
			// call from InitSP may change nothing.
			if (this.IsHandleCreated && this.Visible)
			{
				try
				{
					// Zero, which InitSP and the start of the download send, and any value outside
					// (0, 1] leave the bar unchanged and only repaint the description.
					if (value > 0.0 && value <= 1.0)
					{
						// A fraction such as 0.375 becomes 37 after truncation, which fits the 0
						// to 100 range set in the constructor.
						this.progressBar.Value = (int)(value * 100.0);
						
						// Subtracting the start ticks leaves a DateTime whose time of day equals
						// the elapsed time, so 83 seconds prints as 00:01:23.
						DateTime runtime = DateTime.Now.Subtract(new TimeSpan(this.startTime.Ticks));
						
						this.labelTime.Text = runtime.ToString("HH:mm:ss");
						this.labelTime.Refresh();
					}
					else
					{
						this.progressDescriptionLabel.Refresh();
					}
				}
				catch (Exception exc)
				{
				}
			}
		}
	}
}
