using System;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
	/// <summary>
	/// Zeigt einen Download- bzw Upload-Fortschrittsbalken
	/// an. Während der Zeit das der modale Dialog angezeigt
	/// wird, wird die entsprechende Funktion ausgeführt.
	/// </summary>
	public class UploadDownloadProgressDialog : BaseDialog
	{
		private const int s_cancelAreaHeight = 30;
		private Zallevia.EditorSDK.Forms.Label labelProgressDescription;
		private ProgressBar progressBar;
		private Zallevia.EditorSDK.Forms.Label labelTime;
		private DateTime startTime;
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private bool executionFinished = false;

		private UploadDownloadProgressDialog()
		{
			InitializeComponent();
			//
			// do not let the label text be overridden by the
			// automatic usertext translation at startup
			//
			labelProgressDescription.Translate = false;
			labelTime.Translate = false;
			this.startTime = DateTime.Now;
			this.labelTime.Text = new DateTime(0).ToLongTimeString();
			timer.Interval = 1000;
			timer.Tick +=new EventHandler(timer_Tick);
			timer.Start();
		}

		///@PAR-START
		/// <summary code="UploadDownloadProgressDialog.Execute">
		/// Shows up the upload/download progressdialog.
		/// </summary>
		/// ---------------------------------------------------------------------------------------
		/// 
		/// <param name="uploadDownloadMethodDelegate"> 
		/// Function to execute (upload or download function)
		/// </param>
		/// 
		/// <param name="serviceProvider"> 
		/// Service provider of plugin system
		/// </param>
		/// 
		/// <param name="content"> 
		/// Content parameter to pass to 'uploadDownloadMethodDelegate'
		/// </param>
		/// 
		/// <param name="parameters"> 
		/// Parameters to pass to 'uploadDownloadMethodDelegate'
		/// </param>
		/// 
		/// <param name="invokerControl"> 
		/// Control to display modale dialog on it
		/// </param>
		/// 
		/// <param name="isUpload"> 
		/// TRUE, if a upload function is used
		/// </param>
		/// 
		/// <returns>
		/// Result of the executed upload/download function
		/// </returns>
		/// 
		/// <seealso cref="CmxrCommManager.UploadConfiguration"/>
		/// <seealso cref="CmxrCommManager.DownloadConfiguration"/>
		/// <seealso cref="UploadDownloadResult"/>
		/// 
		/// <revisionHistory ref="CMXR32/RN003" />
		/// ---------------------------------------------------------------------------------------
		///@PAR-END
		public static UploadDownloadResult Execute(UploadDownloadMethod uploadDownloadMethodDelegate, IEditorServiceProvider serviceProvider,
			CmxrCommManager.CommunicationContent content,
			CmxrCommManager.CommunicationParameters parameters, Control invokerControl, bool isUpload)
		{
			UploadDownloadProgressDialog dialog = new UploadDownloadProgressDialog();

			// create the form to preset the right handle (auxilliary window!!) for the event synchronization
			dialog.CreateControl();
			IntPtr mainFormHandle = dialog.Handle;

			mainFormHandle = IntPtr.Zero;

			dialog.Text = serviceProvider.TransTable.Translate("ProgressDialog.ProgressTitle");
			if (isUpload)
				dialog.LabelText = serviceProvider.TransTable.Translate("ProgressDialog.ProgressDescription.Upload");
			else
				dialog.LabelText = serviceProvider.TransTable.Translate("ProgressDialog.ProgressDescription.Download");

			// start the asynchronous function
			IAsyncResult asyncResult = uploadDownloadMethodDelegate.BeginInvoke (
				serviceProvider, 
				content, 
				parameters, 
                new ConfigManager.IncreaseProgressCounter(dialog.Progress),
                new ConfigManager.SetProgressCounter(dialog.SetProgressCounter),
				new ConfigManager.SetProgressTotalCount( dialog.SetProgressTotalCount ),
                dialog,
				new AsyncCallback(dialog.Callback), null);

            dialog.ShowDialog(invokerControl);			// modal ... this dialog effectively blocks the main thread
			dialog.Dispose();

            // this function fetches the result; at this moment excecution actually resumes
			return uploadDownloadMethodDelegate.EndInvoke(asyncResult);
		}

		// Defines the signature of the delegate method 
		public delegate UploadDownloadResult UploadDownloadMethod(IEditorServiceProvider serviceProvider, 
			CmxrCommManager.CommunicationContent content, CmxrCommManager.CommunicationParameters parameters, 
			ConfigManager.IncreaseProgressCounter increaseCounter, ConfigManager.SetProgressCounter setCounter, 
			ConfigManager.SetProgressTotalCount setTotalCount, Control invokerControl);

		// Modifies the asynchronous operation's user interface 
		void Callback (IAsyncResult result)
		{
			// The calling thread must be the client's thread. 
			if (InvokeRequired) 
			{
				this.BeginInvoke (new AsyncCallback (Callback), new object[] {result});
				return;
			}

			this.timer.Stop();
			this.executionFinished = true;

			this.DialogResult = DialogResult.OK;
		}

        void SetProgressCounter(int count)
        {
            // The calling thread must be the client's thread. 
            if ( InvokeRequired ) 
            {
                // dieser Aufruf aus dem separaten UploadTread
                ConfigManager.SetProgressCounter counter = new ConfigManager.SetProgressCounter(SetProgressCounter);
                object[] parameters = new object[1] {count};

                this.Invoke(counter, parameters);	// Invoke synchronisiert UI-Thread und UploadDownload-Thread
            }
            else
            {
                // dieser Aufruf aus dem UI-Thread (zu synchronisierender Eventhandler)
                this.progressBar.Value = count;
            }
        }


        public struct UploadDownloadResult
		{
			public bool Success;
			public Exception Exception;
		}

        void SetProgressTotalCount( int count )
		{
			ConfigManager.SetProgressTotalCount counter = new ConfigManager.SetProgressTotalCount( SetTotalProgressCountInternal );
			object[] parameters = new object[1] {count};
			this.Invoke(counter, parameters);	// Invoke synchronisiert UI-Thread und UploadDownload-Thread
		}

        void SetTotalProgressCountInternal( int count )
		{
			// dieser Aufruf aus dem UI-Thread (zu synchronisierender Eventhandler)
			this.progressBar.Maximum = count;
		}

        void Progress()
        {
            // The calling thread must be the client's thread.
            if ( InvokeRequired ) 
            {
				// dieser Aufruf aus dem separaten UploadTread
                this.BeginInvoke (new MethodInvoker (Progress)); 
                return;
            }

			this.progressBar.Value += 1;
			this.UpdateTimeElapsed();
        }

		private void InitializeComponent()
		{
			this.labelProgressDescription = new Zallevia.EditorSDK.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelTime = new Zallevia.EditorSDK.Forms.Label();
			this.SuspendLayout();
			// 
			// labelProgressDescription
			// 
			this.labelProgressDescription.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.labelProgressDescription.Location = new System.Drawing.Point(16, 8);
			this.labelProgressDescription.Name = "labelProgressDescription";
			this.labelProgressDescription.Size = new System.Drawing.Size(212, 16);
			this.labelProgressDescription.TabIndex = 1;
			this.labelProgressDescription.Text = "labelProgressDescription";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.progressBar.Cursor = System.Windows.Forms.Cursors.Default;
			this.progressBar.Location = new System.Drawing.Point(16, 24);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(288, 24);
			this.progressBar.TabIndex = 2;
			// 
			// labelTime
			// 
			this.labelTime.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.labelTime.Location = new System.Drawing.Point(232, 8);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(68, 16);
			this.labelTime.TabIndex = 3;
			this.labelTime.Text = "labelTime";
			this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// UploadDownloadProgressDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(322, 58);
			this.ControlBox = false;
			this.Controls.Add(this.labelTime);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelProgressDescription);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UploadDownloadProgressDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Progress";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UploadDownloadProgressDialog_Closing);
			this.ResumeLayout(false);
		}

		private string LabelText
		{
			get
			{
				return this.labelProgressDescription.Text;
			}
			set
			{
				this.labelProgressDescription.Text = value;
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			this.UpdateTimeElapsed();
		}

		void UpdateTimeElapsed()
		{
			DateTime nowTime = DateTime.Now.Subtract(new TimeSpan(this.startTime.Ticks));
			this.labelTime.Text = nowTime.ToLongTimeString();
		}

		private void UploadDownloadProgressDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!executionFinished)
				e.Cancel = true;
		}
	}
}
