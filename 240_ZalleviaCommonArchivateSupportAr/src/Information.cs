/*
 * Modal progress dialog that runs one archive operation of a CArchivate the first time it is
 * activated and then closes itself. StartArchivation wires the engine's minor status event to
 * dzn_ZipMinorStatus, which shows the current item and its percent, and adds one overall step for
 * each item that reaches 100. Callbacks that arrive on another thread are passed to the control's
 * thread through SetControlProperty. The result of AddFilesToArchiv is kept in ret, and the caller
 * reads it through ReturnValue after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.Common.ArchivateSupport.Archivate
{
	public class Information : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInformation;
		private System.Windows.Forms.ProgressBar progressBarCurrentFile;
		private System.Windows.Forms.ProgressBar progressBarOverallProcess;
		private CArchivate archive;
		private System.Windows.Forms.PictureBox picProgressWait;
		private System.Windows.Forms.Label lblFile;
		private string ret;

		public string DialogInformation
		{
			get { return lblInformation.Text; }
			set { lblInformation.Text = value;}
		}

		public string ReturnValue
		{
			get { return ret; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Activated fires each time the form regains focus; this flag limits the work to the first
		/// time.
		/// </summary>
		private bool activated = false;

		private Information()
		{
			InitializeComponent();
			progressBarCurrentFile.Minimum = 0;			// set minimum
			progressBarCurrentFile.Maximum = 100;		// set maximum			
		}

		public Information(string caption, string dialogInformation, CArchivate archive): this()
		{
			this.Text = caption;
			this.DialogInformation = dialogInformation;
			this.archive = archive;

			progressBarOverallProcess.Minimum = 0;
			// The overall maximum is the file count of the folder that holds the added path, so 12
			// files give a range of 0 to 12.
			progressBarOverallProcess.Maximum = Zallevia.Common.ToolSupport.IO.Directory.GetFileCount(archive.DirectoryToArchivate);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Information));
			this.lblInformation = new System.Windows.Forms.Label();
			this.progressBarCurrentFile = new System.Windows.Forms.ProgressBar();
			this.progressBarOverallProcess = new System.Windows.Forms.ProgressBar();
			this.picProgressWait = new System.Windows.Forms.PictureBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblInformation
			// 
			this.lblInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblInformation.Location = new System.Drawing.Point(72, 16);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(450, 24);
			this.lblInformation.TabIndex = 0;
			this.lblInformation.Text = "Information";
			// 
			// progressBarCurrentFile
			// 
			this.progressBarCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.progressBarCurrentFile.Location = new System.Drawing.Point(72, 96);
			this.progressBarCurrentFile.Name = "progressBarCurrentFile";
			this.progressBarCurrentFile.Size = new System.Drawing.Size(458, 24);
			this.progressBarCurrentFile.TabIndex = 1;
			// 
			// progressBarOverallProcess
			// 
			this.progressBarOverallProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.progressBarOverallProcess.Location = new System.Drawing.Point(72, 128);
			this.progressBarOverallProcess.Name = "progressBarOverallProcess";
			this.progressBarOverallProcess.Size = new System.Drawing.Size(458, 24);
			this.progressBarOverallProcess.TabIndex = 4;
			// 
			// picProgressWait
			// 
			this.picProgressWait.Image = ((System.Drawing.Image)(resources.GetObject("picProgressWait.Image")));
			this.picProgressWait.Location = new System.Drawing.Point(24, 24);
			this.picProgressWait.Name = "picProgressWait";
			this.picProgressWait.Size = new System.Drawing.Size(32, 32);
			this.picProgressWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picProgressWait.TabIndex = 5;
			this.picProgressWait.TabStop = false;
			// 
			// lblFile
			// 
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblFile.Location = new System.Drawing.Point(72, 48);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(450, 24);
			this.lblFile.TabIndex = 6;
			this.lblFile.Text = "Files ...";
			// 
			// Information
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(544, 169);
			this.ControlBox = false;
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.picProgressWait);
			this.Controls.Add(this.progressBarOverallProcess);
			this.Controls.Add(this.progressBarCurrentFile);
			this.Controls.Add(this.lblInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Information";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Information";
			this.Activated += new System.EventHandler(this.Information_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		private void Information_Activated(object sender, System.EventArgs e)
		{
			if (!activated)
			{
				activated = true;

				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				try
				{
					// Any exception is discarded, so the finally block still closes the form and
					// ShowDialog returns.
					try
					{
					
						StartArchivation();

					}
					catch {}
				}
				finally
				{						
					// damit das Form wirklich geschlossen wird!!!
					this.Close();
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
			}
		}

		private void StartArchivation()
		{
			CDZipNET dzn = new CDZipNET();
			dzn.ZipMinorStatus += new CDZipNET.OnZipMinorStatus(dzn_ZipMinorStatus);

			ret = archive.AddFilesToArchiv(dzn);
		}

		/// <summary>
		/// Example: three items that each reach 100 advance the overall bar by three. bCancel is
		/// written as 0 on both paths.
		/// </summary>
		private void dzn_ZipMinorStatus(string ItemName, int Percent, ref int bCancel)
		{
			if (lblFile.InvokeRequired)
			{
				SetControlProperty(lblFile, "Text", ItemName);
				SetControlProperty(progressBarCurrentFile, "Value", Percent);
				if (Percent == 100)
					SetControlProperty(progressBarOverallProcess, "Value", progressBarOverallProcess.Value + 1);
				bCancel = 0;
				return;
			}

			lblFile.Text = ItemName;		// display the name of the current file to zip
			progressBarCurrentFile.Value = Percent;			// display the percent of operation for the current file

			if (Percent == 100)
				progressBarOverallProcess.Value += 1;			// progress the overall process bar by one

			bCancel = 0;
			this.Update();
		}

		// this function is required because the progress bar can not be accessed
		// from the thread as everytime a direct accessing is performed! The dll-zip engine
		// starts a background process, therefore the control must be updated from another thread !
        private delegate void SetValueDelegate(object obj, object val, object[] index);
		/// <summary>
		/// Finds the named public property by reflection, wraps its SetValue in a delegate and
		/// calls it through Control.Invoke with the control, the value and a null index, so the set
		/// runs on the control's thread and the caller blocks until it is done.
		/// </summary>
		private void SetControlProperty(Control ctrl, string propName, object val)
		{
			System.Reflection.PropertyInfo prop = ctrl.GetType().GetProperty(propName);
			SetValueDelegate avalDel = new SetValueDelegate(prop.SetValue);          
			Object[] OArr = new Object[]{ctrl, val, null};
             
			ctrl.Invoke(avalDel, OArr);
		}
 

	}
}
