/*
 * Runs an upload or download delegate asynchronously while a small modal dialog shows its progress
 * and elapsed time. Execute starts the delegate with callbacks bound to the dialog, then blocks in
 * ShowDialog until the delegate's completion callback closes the form. The worker thread reports
 * progress through the Progress, SetProgressCounter and SetProgressTotalCount callbacks, each of
 * which marshals onto the dialog's UI thread before touching the progress bar. A one-second timer
 * keeps the elapsed-time label current between progress reports. The executionFinished flag is
 * shared between the completion callback and the Closing handler, so only completion can close the
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    public class UploadDownloadProgressDialog : Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.CmxrBaseDialog
    {
        private const int s_cancelAreaHeight = 30;
        private readonly Timer timer = new Timer();
        private DateTime startTime;
        /// <summary>
        /// Set only by Callback on the UI thread; while false, the Closing handler cancels every
        /// close attempt.
        /// </summary>
        private bool executionFinished;
        private Zallevia.EditorSDK.Forms.Label labelProgressDescription;
        private System.Windows.Forms.ProgressBar progressBar;
        private Zallevia.EditorSDK.Forms.Label labelTime;

        public delegate UploadDownloadResult UploadDownloadMethod(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess, CmxrCommManager.CommunicationContent content, CmxrCommManager.CommunicationParameters parameters, ConfigManager.IncreaseProgressCounter increaseCounter, ConfigManager.SetProgressCounter setCounter, ConfigManager.SetProgressTotalCount setTotalCount, Control invokerControl);

        public struct UploadDownloadResult
        {
            public bool Success;
            public Exception Exception;
        }

        /// <summary>
        /// Blocks the caller until the delegate finishes, then returns its result through
        /// EndInvoke, which also rethrows any exception the delegate threw.
        /// </summary>
        public static UploadDownloadResult Execute(UploadDownloadMethod uploadDownloadMethodDelegate, IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess, CmxrCommManager.CommunicationContent content, CmxrCommManager.CommunicationParameters parameters, Control invokerControl, bool isUpload)
        {
            UploadDownloadProgressDialog dialog = new UploadDownloadProgressDialog();
            // Creating the control and reading Handle forces the window handle to exist before the
            // worker starts, so that Invoke and BeginInvoke from the worker thread have a handle
            // to marshal onto even before ShowDialog runs.
            dialog.CreateControl();
            IntPtr dummy = dialog.Handle;
            dummy = IntPtr.Zero;


            dialog.Text = TranslationAccess.GetTranslations(serviceProvider).ProgressDialogProgressTitle.TranslatedMsg;

            if (isUpload)
            {
                dialog.LabelText = TranslationAccess.GetTranslations(serviceProvider).ProgressDialogProgressDescriptionUpload.TranslatedMsg;
            }
            else
            {
                dialog.LabelText = TranslationAccess.GetTranslations(serviceProvider).ProgressDialogProgressDescriptionDownload.TranslatedMsg;
            }

            // The dialog itself is passed as the invoker control, and Callback is the completion
            // callback that ends the modal loop below.
            IAsyncResult async = uploadDownloadMethodDelegate.BeginInvoke(serviceProvider, fileAccess, content, parameters, new ConfigManager.IncreaseProgressCounter(dialog.Progress), new ConfigManager.SetProgressCounter(dialog.SetProgressCounter), new ConfigManager.SetProgressTotalCount(dialog.SetProgressTotalCount), dialog, new AsyncCallback(dialog.Callback), null);


            dialog.ShowDialog(invokerControl);
            dialog.Dispose();

            return uploadDownloadMethodDelegate.EndInvoke(async);
        }

        /// <summary>
        /// Runs on the worker thread when the delegate completes and re-posts itself onto the UI
        /// thread. executionFinished must be set before DialogResult, because assigning
        /// DialogResult closes the modal form, which raises Closing.
        /// </summary>
        private void Callback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCallback(Callback), new Object[] { result });
            }
            else
            {
                timer.Stop();
                executionFinished = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Clamps the count into the bar's range before assigning it; for example, with Maximum 50
        /// a count of 60 shows as 50, and a count below Minimum shows as Minimum.
        /// </summary>
        private void SetProgressCounter(int count)
        {
            if (InvokeRequired)
            {
                this.Invoke(new ConfigManager.SetProgressCounter(SetProgressCounter), new object[] { count });
            }
            else
            {
                if (count < progressBar.Minimum)
                {
                    progressBar.Value = progressBar.Minimum;
                }
                else if (count > progressBar.Maximum)
                {
                    progressBar.Value = progressBar.Maximum;
                }
                else
                {
                    progressBar.Value = count;
                }
            }
        }

        /// <summary>
        /// Unlike the other callbacks, this one always calls Invoke and waits, so the worker does
        /// not continue until the new Maximum is in place.
        /// </summary>
        private void SetProgressTotalCount(int count)
        {
            this.Invoke(new ConfigManager.SetProgressTotalCount(SetTotalProgressCountInternal), new object[] { count });
        }

        private void SetTotalProgressCountInternal(int count)
        {
            progressBar.Maximum = count;

        }

        /// <summary>
        /// Posted asynchronously with BeginInvoke, so the worker does not wait for the UI; each
        /// call advances the bar by one step and refreshes the time label.
        /// </summary>
        private void Progress()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Progress));
            }
            else
            {
                progressBar.Increment(1);
                UpdateTimeElapsed();
            }
        }

        
        private UploadDownloadProgressDialog()
        {
            this.InitializeComponent();

            labelProgressDescription.Translate = false;
            labelTime.Translate = false;
            // Elapsed time is measured from construction, so it includes the setup done in Execute
            // before the delegate starts.
            startTime = DateTime.Now;
            labelTime.Text = (new DateTime(0)).ToString("HH:mm:ss");
            
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private string LabelText
        {
            get
            {
                return labelProgressDescription.Text;
            }
            set
            {
                labelProgressDescription.Text = value;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            UpdateTimeElapsed();
        }

        private void UpdateTimeElapsed()
        {
            // Elapsed time is shown as a time of day on DateTime zero; for example 75 seconds
            // displays as 00:01:15 as a 24-hour time, and it wraps after 24 hours.
            DateTime elapsedTime = DateTime.Now.Subtract(new TimeSpan(startTime.Ticks));
            labelTime.Text = elapsedTime.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Blocks closing by the user or the system until the worker has reported completion.
        /// </summary>
        private void UploadDownloadProgressDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!executionFinished)
            {
                e.Cancel = true;
            }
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
    }
}
