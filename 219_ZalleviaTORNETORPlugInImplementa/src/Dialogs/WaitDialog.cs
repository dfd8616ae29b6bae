/*
 * Modal wait dialog that runs a callback on a background thread while showing a changeable
 * translated message and an optional Abort button. Progress starts the worker with BeginInvoke and
 * then blocks in ShowDialog. The worker's completion callback closes the dialog on the UI thread,
 * and Progress rethrows any exception the worker threw. The abort flag and the pending message key
 * are shared with the worker under a lock on the dialog, and a UI timer copies message changes
 * into the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Utilities;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary>
    /// This dialog can be used to inform the user that currently something is going on and no other action is currently possible.
    /// </summary>
    public partial class WaitDialog : CmmpAsDialog
    {		
        public delegate void ProgressCallback(object obj);

        #region UI Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.Label labelWaitMessage;
        #endregion

        /// <summary>
        /// Only the completion callback sets this flag; until then OnClosing cancels every close
        /// request, so the user cannot dismiss the dialog.
        /// </summary>
        private bool closingAllowed = false;

        private Exception callbackException;
		
        /// <summary>
        /// Translation key of the message displayed to the user.
        /// </summary>
        private string messageKey;

        private bool aborted = false;
        /// <summary>
        /// Used to determine whether the process was aborted.
        /// </summary>
        public bool Aborted { 
			// Clicking Abort only sets the flag. The callback keeps running until it reads this
			// property and returns on its own.
			get {
				lock(this) {
					return aborted;
				}
            }
        }

        private string currentMessageKey = null;

        public WaitDialog(IEditorServiceProvider serviceProvider, string messageTranslationKey, bool supportAbort)
        {
            InitializeComponent();
			
            this.ServiceProvider = serviceProvider;
          
            this.messageKey = messageTranslationKey;

            //retrieve image from embedded resource and set it
            pictureBoxLoading.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.loadingIcon.gif"));
 
            CMMPASTranslationTable t = (CMMPASTranslationTable)this.ServiceProvider.TransTable;

            this.Text = t.Translate(t.MessageDialogPleaseWait.ID);
            this.labelWaitMessage.Text = t.Translate(messageTranslationKey);
            this.buttonAbort.Text = t.Translate(Translations.Abort.ID);

            this.HelpInfo.HelpFile = this.GetType().Name;

            // Without abort support the button is hidden and the form shrinks to 100 pixels high,
            // dropping the area below the message.
            if ( !supportAbort )
            {
                this.buttonAbort.Visible = false;
                this.Height = 100;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {						
            this.components = new System.ComponentModel.Container();			
            this.labelWaitMessage = new System.Windows.Forms.Label();			
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonAbort = new System.Windows.Forms.Button();			
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWaitMessage
            // 
            this.labelWaitMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelWaitMessage.Location = new System.Drawing.Point(12, 37);
            this.labelWaitMessage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelWaitMessage.Name = "labelWaitMessage";
            this.labelWaitMessage.Size = new System.Drawing.Size(300, 30);
            this.labelWaitMessage.TabIndex = 0;
            this.labelWaitMessage.Text = "labelWaitMessage";
            this.labelWaitMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;          
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // buttonAbort
            // 
            this.buttonAbort.Location = new System.Drawing.Point(237, 75);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 2;
            this.buttonAbort.Text = "buttonAbort";
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxLoading.Location = new System.Drawing.Point(120, 12);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(90, 17);
            this.pictureBoxLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLoading.TabIndex = 3;
            this.pictureBoxLoading.TabStop = false;
            // 
            // WaitDialog
            // 
            this.ClientSize = new System.Drawing.Size(324, 110);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxLoading);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.labelWaitMessage);            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WaitDialog";
            this.ShowInTaskbar = false;            
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            this.ResumeLayout(false);
        }
		
        #endregion

        private System.Windows.Forms.PictureBox pictureBoxLoading;

        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }	
		
        protected override void InitSP()
        {
            base.InitSP();

            //retrieve image from embedded resource and set it        
            pictureBoxLoading.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.loadingIcon.gif"));
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            e.Cancel = !closingAllowed;
        }

        /// <summary>
        /// ShowMessage writes this key from any thread and the timer reads it; null falls back to
        /// the constructor's key.
        /// </summary>
        private string newMessageKey = null;

        private void timer1_Tick(object sender, EventArgs e)
        {
			lock(this) {
				// The label is updated only when the key has changed, and always on the UI thread.
				if ( (this.ServiceProvider != null) && (this.currentMessageKey != this.newMessageKey) ) {
					this.currentMessageKey = this.newMessageKey;

					if ( this.newMessageKey == null )
						this.labelWaitMessage.Text = this.ServiceProvider.TransTable.Translate(messageKey);
					else
						this.labelWaitMessage.Text = this.ServiceProvider.TransTable.Translate(this.newMessageKey);
				}
            }
        }

        private void buttonAbort_Click(object sender, System.EventArgs e)
        {
            lock(this) {
                this.aborted = true;
            }
        }

        public void Progress(IWin32Window owner, ProgressCallback method, object obj)
        {
			this.closingAllowed = false;
			this.callbackException = null;
			this.aborted = false;
		    this.timer1.Start();
			// CreateControl makes the window handle exist before the worker starts, so the
			// callback's Invoke has a target even if the worker finishes before ShowDialog runs.
			this.CreateControl();
			method.BeginInvoke(obj, new AsyncCallback(Callback), method);			
			// This call blocks until Callback closes the form; only then is the worker's exception
			// rethrown, wrapped, on the caller's thread.
			this.ShowDialog(owner);
			if ( this.callbackException != null )
				throw new TargetInvocationException(this.callbackException);
		}

        /// <summary>
        /// Runs on the worker thread. EndInvoke rethrows the method's exception, which is stored
        /// here so it is not lost on that thread.
        /// </summary>
        private void Callback(IAsyncResult ar)
        {			
			try {
				((ProgressCallback)ar.AsyncState).EndInvoke(ar);
			}
			catch (Exception ex) {
				this.callbackException = ex;
			}

			//wait until dialog is really visible
			while ( !this.Visible)
				System.Threading.Thread.Sleep(250);

			// Waiting for visibility keeps Close from arriving before ShowDialog has shown the
			// form. Closing is then allowed, and Close is marshalled to the UI thread.
			this.closingAllowed = true;
			this.Invoke(new System.Windows.Forms.MethodInvoker(this.Close));
		}
        
        /// <summary>
        /// Change the text of the message shown to the user. Need to be called when the workload is already in action.
        /// </summary>
        /// <param name="textKey">The translation key of the text to display.</param>
        public void ShowMessage(string textKey)
        {
			// Only the key is stored here; the label changes on the next timer tick.
			lock(this) {
				if ( this.newMessageKey != textKey ) {
					this.newMessageKey = textKey;
				}
			}
        }		
    }
}
