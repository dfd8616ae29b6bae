/*
 * A modal progress window that cannot be closed by the user; it runs a supplied work delegate on a
 * BackgroundWorker and shows a progress bar and elapsed time. The caller sets DoWorkMethod and
 * RunWorkerCompletedMethod before ShowDialog. The worker starts on the first activation. Progress
 * reported from the worker thread reaches the bar through the worker's ProgressChanged event. A
 * timer can fill the bar instead when the duration is unknown, and real reports are ignored while
 * it runs. When the worker finishes, the completion delegate is called and the window queues its
 * own close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper {
	public class ProgressDialog : CMAXBaseDialog {
		private static readonly ILogger log = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

		private DoWorkEventHandler m_DoWorkMethod;
		private RunWorkerCompletedEventHandler m_RunWorkerCompletedMethod;
		private bool m_Started;

		private DateTime startTime;

		private bool closeAllowed;
		/// <summary>
		/// Starting at 100 means the first value set lower restarts the clock, for example the
		/// initial ProgressPercentage = 0.
		/// </summary>
		private int lastValue = 100;
		/// <summary>
		/// Exception that the work delegate left in DoWorkEventArgs.Result; it is passed on as the
		/// error when the run completes.
		/// </summary>
		private Exception doWorkException;
		private Zallevia.EditorSDK.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.Label labelWarning;
		private Zallevia.EditorSDK.Forms.Label lblTime;
		private System.Windows.Forms.ProgressBar progressBar;
		private Zallevia.EditorSDK.Forms.Label progressDescriptionLabel;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Timer updateTimer;
		private BackgroundWorker backgroundWorker;

		public ProgressDialog()
			: base() {
			InitializeComponent();

			this.progressDescriptionLabel.Translate = false;
			this.lblTime.Translate = false;
			startTime = DateTime.Now;
			
		}

		protected override void Dispose(bool disposing) {
			base.Hide();
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void InitSP() {
			base.InitSP();

			this.btnCancel.TranslationKey = Translations.Cancel.ID;
		}

		/// <summary>
		/// Every close, including Alt+F4, is refused until CloseForm sets closeAllowed.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			if (!closeAllowed) {
				e.Cancel = true;
			} else {
				base.OnClosing(e);
			}
		}

		public int ProgressPercentage {
			get { return progressBar.Value; }
			set {
				progressBar.Value = value;
				// A drop in value counts as a new sequence: going from 100 to 0 restarts the
				// clock, while going from 40 to 60 keeps it running.
				if(lastValue > progressBar.Value) {
					//restart watch on new sequence
					startTime = DateTime.Now;
				}
				lastValue = progressBar.Value;
				UpdateElapsedTime();
			}
		}

		public string LabelText {
			get { return progressDescriptionLabel.Text; }
			set { progressDescriptionLabel.Text = value; }
		}

		public bool SupportCancel {
			get { return this.btnCancel.Visible; }
			set {
				this.btnCancel.Visible = value;

				// Enable background worker for cancellation async call
				backgroundWorker.WorkerSupportsCancellation = value;
			}
		}

		public string WarningText {
			get {
				return labelWarning.TranslationKey;
			}
			// A null value leaves the label alone; each non-null set makes the window 20 pixels
			// taller, so setting it twice adds 40.
			set {
				if (value != null) {
					labelWarning.TranslationKey = value;
					this.Size = new Size(this.Width, this.Height + 20);
				}
			}
		}

		public bool CancellationPending {
			get { return backgroundWorker.CancellationPending; }
		}

		public DoWorkEventHandler DoWorkMethod {
			get { return m_DoWorkMethod; }
			set { m_DoWorkMethod = value; }
		}

		public RunWorkerCompletedEventHandler RunWorkerCompletedMethod {
			get { return m_RunWorkerCompletedMethod; }
			set { m_RunWorkerCompletedMethod = value; }
		}

		private void UpdateElapsedTime() {
			// Subtracting the start ticks leaves a time of day equal to the elapsed time. For
			// example, a start at 10:00:05 and now at 10:01:20 show 00:01:15. A day or more wraps
			// around.
			DateTime now = DateTime.Now.Subtract(new TimeSpan(startTime.Ticks));
			lblTime.Text = now.ToString("HH:mm:ss");
		}

		private delegate void SetUndefinedDurationDelegate(int interval);

		/// <summary>
		/// Runs on the UI thread. Resetting to 0 restarts the clock, and the timer then adds one
		/// percent per tick.
		/// </summary>
		public void SetUndefinedDuration(int interval) {
			if (InvokeRequired) {
				Invoke(new SetUndefinedDurationDelegate(SetUndefinedDuration), new object[] { interval });
			} else {
				ProgressPercentage = 0;
				timer.Interval = interval;
				timer.Enabled = true;
				timer.Start();
			}
		}

		private delegate void StopUndefinedDurationDelegate();

		public void StopUndefinedDuration() {
			if (InvokeRequired) {
				Invoke(new StopUndefinedDurationDelegate(StopUndefinedDuration));
			} else {
				timer.Stop();
				timer.Enabled = false;
			}
		}

		/// <summary>
		/// Real progress is dropped while the undefined-duration timer drives the bar.
		/// </summary>
		public void ReportProgress(int percentage) {
			if (!timer.Enabled) {
				log.Log(LogLevel.Verbose, String.Format(CultureInfo.InvariantCulture, "Reporting progress percentage {0}.", percentage));
				backgroundWorker.ReportProgress(percentage);
			}
		}

		/// <summary>
		/// BackgroundWorker throws InvalidOperationException here unless SupportCancel was set to
		/// true.
		/// </summary>
		public void CancelAction() {
			log.Log(LogLevel.Verbose, "Canceling background worker.");
			backgroundWorker.CancelAsync();
		}

		public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			log.Log(LogLevel.Verbose, "Show message box.");
			return MessageBox.Show(this, text, caption, buttons, icon);
		}

		private delegate void CloseFormDelegate(DialogResult result);

		/// <summary>
		/// Queues the close so that it runs after the current handler returns.
		/// </summary>
		private void ThreadSaveQueuedClose(DialogResult result) {
			// Close form within the GUI thread
			BeginInvoke(new CloseFormDelegate(CloseForm), new object[] { result });
		}

		private void CloseForm(DialogResult result) {
			// Must precede Close so that OnClosing lets the close through.
			closeAllowed = true;
			this.DialogResult = result;
			base.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			// Disabled so that the cancel request is sent only once; the work sees it through
			// CancellationPending.
			btnCancel.Enabled = false;
			log.Log(LogLevel.Verbose, "Cancel button of dialog clicked.");
			backgroundWorker.CancelAsync();
			
		}

		/// <summary>
		/// Activated fires each time the window gains focus, so m_Started ensures the worker starts
		/// only once. The worker starts once the modal window is shown.
		/// </summary>
		private void ProgressDialog_Activated(object sender, EventArgs e) {
			if (!m_Started) {
				log.Log(LogLevel.Verbose, "Dialog activated for the first time.");
				m_Started = true;
				backgroundWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Steps one percent per tick. With a 100 ms interval the bar fills in about 10 seconds and
		/// the timer then stops.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) {
			if (ProgressPercentage < 100) {
				ProgressPercentage++;
			} else {
				timer.Stop();
				timer.Enabled = false;
			}
		}

		private void updateTimer_Tick(object sender, EventArgs e) {
			UpdateElapsedTime();
		}

		/// <summary>
		/// Runs on the worker thread. The completed arguments' Result cannot be read for a
		/// cancelled run, so an exception stored in Result is captured here.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			log.Log(LogLevel.Verbose, "Calling DoWork.");
			if (DoWorkMethod != null) {
				DoWorkMethod(sender, e);
				doWorkException = e.Result as Exception;
			}
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			log.Log(LogLevel.Verbose, "Setting progress percentage on dialog.");
			ProgressPercentage = e.ProgressPercentage;
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			log.Log(LogLevel.Verbose, "Calling RunWorkerCompleted.");
			if (RunWorkerCompletedMethod != null) {
				// Result is dropped. An error thrown by the worker takes precedence over the
				// captured exception.
				RunWorkerCompletedMethod(sender, new RunWorkerCompletedEventArgs(null, e.Error ?? doWorkException, e.Cancelled));
			}
			log.Log(LogLevel.Verbose, "Closing progess dialog.");
			// The dialog closes with OK whether the work succeeded, failed or was cancelled.
			ThreadSaveQueuedClose(DialogResult.OK);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.progressDescriptionLabel = new Zallevia.EditorSDK.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblTime = new Zallevia.EditorSDK.Forms.Label();
			this.btnCancel = new Zallevia.EditorSDK.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.labelWarning = new Zallevia.EditorSDK.Forms.Label();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// progressDescriptionLabel
			// 
			this.progressDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressDescriptionLabel.Location = new System.Drawing.Point(16, 8);
			this.progressDescriptionLabel.Name = "progressDescriptionLabel";
			this.progressDescriptionLabel.Size = new System.Drawing.Size(237, 16);
			this.progressDescriptionLabel.TabIndex = 1;
			this.progressDescriptionLabel.Text = "Progress of ...";
			this.progressDescriptionLabel.TextVarLink = null;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(16, 24);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(294, 24);
			this.progressBar.TabIndex = 2;
			// 
			// lblTime
			// 
			this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTime.Location = new System.Drawing.Point(251, 8);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(54, 16);
			this.lblTime.TabIndex = 3;
			this.lblTime.Text = "Time";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblTime.TextVarLink = null;
			// 
			// btnCancel
			// 
			this.btnCancel.Command = null;
			this.btnCancel.Location = new System.Drawing.Point(112, 56);
			this.btnCancel.MouseDownCommand = null;
			this.btnCancel.MouseUpCommand = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// labelWarning
			// 
			this.labelWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.labelWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWarning.ForeColor = System.Drawing.Color.Red;
			this.labelWarning.Location = new System.Drawing.Point(15, 53);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(293, 21);
			this.labelWarning.TabIndex = 5;
			this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelWarning.TextVarLink = null;
			this.labelWarning.TextWrap = true;
			// 
			// updateTimer
			// 
			this.updateTimer.Enabled = true;
			this.updateTimer.Interval = 1000;
			this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			// 
			// ProgressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(328, 82);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.progressDescriptionLabel);
			this.Controls.Add(this.labelWarning);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Progress";
			this.Activated += new System.EventHandler(this.ProgressDialog_Activated);
			this.ResumeLayout(false);

		}
	}
}
