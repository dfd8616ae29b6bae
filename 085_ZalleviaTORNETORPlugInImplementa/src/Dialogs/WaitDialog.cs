/*
 * Shows a modal progress window while a caller's callback runs asynchronously, and closes the
 * window only once that callback has finished. Progress starts the callback and blocks in
 * ShowDialog. OnClosing refuses every close until Callback sets _closingAllowed and marshals Close
 * back to the UI thread. While it runs, the callback can post message keys through ShowMessage and
 * poll Aborted, and the timer copies message changes into the label, with these fields shared
 * under lock(this). If the callback throws, the exception is kept and rethrown, wrapped, after
 * ShowDialog returns.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>
    /// Waiting dialog, used to display progress
    /// </summary>
    public class WaitDialog : CmmxBaseDialog
    {
        private readonly string _messageKey;
        /// <summary>
        /// Stays false during a Progress run, so OnClosing cancels every close attempt until
        /// Callback sets it.
        /// </summary>
        private bool _closingAllowed;
        private bool _aborted;
        private string _currentMessageKey;
        /// <summary>
        /// Written by ShowMessage from the callback's thread and read by the timer on the UI
        /// thread. Null means the constructor's message is shown.
        /// </summary>
        private string _newMessageKey;
        private Exception _callbackException;

        public delegate void ProgressCallback(object obj);
        
        public WaitDialog(
            IEditorServiceProvider provider,
            string titelKey,
            string messageKey,
            bool supportAbort
            ) : base(provider)
        {
            InitializeComponent();

            HelpInfo.HelpFile = GetType().Name;

            if (!supportAbort)
            {
                buttonAbort.Visible = false;
                // Without the abort button, the form is shrunk to 72 pixels tall.
                Height = 72; 
            }

            _messageKey = messageKey;
            ServiceProvider = provider;

            //set title
            Text = ServiceProvider.TransTable.Translate(titelKey);

            //set message
            labelWaitMessage.Text = ServiceProvider.TransTable.Translate(messageKey);

            buttonAbort.TranslationKey = Translations.WaitDialogAbort.ID;            
        }

        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Abort status of wait dialog
        /// </summary>
        public bool Aborted
        {
            get
            {
                lock (this)
                    return _aborted;
            }
        }

        /// <summary>
        /// Display wait dialog with user specified callback
        /// </summary>
        /// <param name="owner">Parent window</param>
        /// <param name="method">Callback method called while dialog is open</param>
        /// <param name="obj">Context</param>
        public void Progress(IWin32Window owner, ProgressCallback method, object obj)
        {
            _closingAllowed = false;
            _callbackException = null;
            _aborted = false;
            timer1.Start();
            // The form's controls are created before the callback begins on another thread.
            CreateControl();
            // The delegate itself is passed as the async state, so Callback can call EndInvoke on
            // it.
            method.BeginInvoke(obj, Callback, method);
            // Blocks here until Callback closes the form.
            ShowDialog(owner);
            if (_callbackException != null)
                throw new TargetInvocationException(_callbackException);
        }

        /// <summary>
        /// Set the message for progress display in the background thread
        /// </summary>
        /// <param name="textKey">Translation key for the string to display</param>
        public void ShowMessage(string textKey)
        {
            lock (this)
            {
                if (_newMessageKey != textKey)
                {
                    _newMessageKey = textKey;
                }
            }
        }

        protected override void InitSP()
        {
            base.InitSP();
            Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.LoadingIcon.gif");
            if (iconStream != null)
            {
                pictureBox1.Image = System.Drawing.Image.FromStream(iconStream);
            }
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Overrides whatever cancel decision the base class or handlers made, so closing
            // depends only on the flag.
            e.Cancel = !_closingAllowed;
        }

        private void Callback(IAsyncResult ar)
        {
            try
            {
                ((ProgressCallback)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                _callbackException = ex;
            }

            // If the callback finishes before ShowDialog has shown the form, closing now would
            // leave the dialog to open afterwards with nothing left to close it. The worker
            // therefore polls every 250 ms until the form is visible.
            while (!Visible)
                Thread.Sleep(250);

            _closingAllowed = true;
            
            //close from main thread
            Invoke(new MethodInvoker(Close));
        }

        /// <summary>
        /// Update display with progress message
        /// </summary>
        private void Timer1Tick(object sender, EventArgs e)
        {
            lock (this)
            {
                // For example, after ShowMessage("A") the two keys differ, so the label becomes
                // the translation of A. A later ShowMessage(null) makes them differ again, and the
                // label falls back to the constructor's message key.
                if (ServiceProvider != null && _currentMessageKey != _newMessageKey)
                {
                    _currentMessageKey = _newMessageKey;
                    labelWaitMessage.Text = ServiceProvider.TransTable.Translate(_newMessageKey ?? _messageKey);
                }
            }
        }

        /// <summary>
        /// Handles abort request
        /// </summary>
        private void ButtonAbortClick(object sender, EventArgs e)
        {
            lock (this)
            {
                _aborted = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.labelWaitMessage = new Zallevia.EditorSDK.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonAbort = new Zallevia.EditorSDK.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWaitMessage
            // 
            this.labelWaitMessage.DisplayFormat.ReadOnly = false;
            this.labelWaitMessage.Location = new System.Drawing.Point(8, 12);
            this.labelWaitMessage.Name = "labelWaitMessage";
            this.labelWaitMessage.Size = new System.Drawing.Size(208, 52);
            this.labelWaitMessage.TabIndex = 0;
            this.labelWaitMessage.Text = "labelWaitMessage";
            this.labelWaitMessage.TextVarLink = null;
            this.labelWaitMessage.Translate = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // buttonAbort
            // 
            this.buttonAbort.Command = null;
            this.buttonAbort.Location = new System.Drawing.Point(223, 43);
            this.buttonAbort.MouseDownCommand = null;
            this.buttonAbort.MouseUpCommand = null;
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 2;
            this.buttonAbort.Text = "buttonAbort";
            this.buttonAbort.Click += new System.EventHandler(this.ButtonAbortClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(209, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(92, 20);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // WaitDialog
            // 
            this.ClientSize = new System.Drawing.Size(305, 74);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.labelWaitMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WaitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text";
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private Zallevia.EditorSDK.Forms.Button buttonAbort;
        private EditorSDK.Forms.Label labelWaitMessage;
        private PictureBox pictureBox1;
    }
}
