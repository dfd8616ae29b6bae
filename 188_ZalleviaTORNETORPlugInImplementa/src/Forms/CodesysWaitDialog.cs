/*
 * Shows a small modal wait dialog with an animated image while a background worker writes the card
 * configuration through a CodesysManager. The static ShowDialog creates the dialog, starts the
 * worker, shows the dialog modally and disposes it afterwards. When the worker completes, the
 * completion handler sets OK, or shows an error and sets Abort, then allows closing and closes the
 * dialog. Until then, OnClosing cancels every close attempt.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using CodesysAccess.Exceptions;
using System.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    public class CodesysWaitDialog : CmxrBaseDialog
    {

        #region Members

        /// <summary>
        /// This is false until the worker has finished, and OnClosing uses it to refuse closing.
        /// </summary>
        private bool closingAllowed;

        private CodesysManager codesysManager;

        /// <summary>
        /// The stream is kept as a field because an Image created with Image.FromStream needs its
        /// stream to stay open for the image's lifetime.
        /// </summary>
        private System.IO.Stream progressImageStream;

        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Label labelWaitMessage;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

        #endregion

        #region Construction / Destruction

        /// <summary>
        /// The constructor is private, so the dialog is only created through the static ShowDialog,
        /// which also supplies the manager.
        /// </summary>
        private CodesysWaitDialog()
        {
            InitializeComponent();
            HelpInfo.HelpFile = GetType().Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The image is detached from the picture box before it is disposed, and its stream
                // is disposed only after the image.
                if (pictureBoxProgress.Image != null)
                {
                    Image progressImage = pictureBoxProgress.Image;
                    pictureBoxProgress.Image = null;
                    progressImage.Dispose();
                }
                if (progressImageStream != null)
                {
                    progressImageStream.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ExecutorBasePlugInDialog Members

        protected override void InitSP()
        {
            base.InitSP();
            
            Text = Translations.CodesysWaitDialogTitle.TranslatedMsg;
            labelWaitMessage.TranslationKey = Translations.CodesysWaitDialogText.ID;
            progressImageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.LoadingIcon.gif");
            pictureBoxProgress.Image = Image.FromStream(progressImageStream);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // This blocks closing by the user, or by any other path, while the configuration is
            // still being written.
            e.Cancel = !closingAllowed;

            base.OnClosing(e);
        }

        #endregion

        #region EventHandlers

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a worker thread. Any exception thrown here reaches
            // Worker_RunWorkerCompleted as e.Error instead of propagating.
            codesysManager.WriteCardConfiguation();
        }

        /// <summary>
        /// Occurs when background worker finished.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // configuration written
                DialogResult = DialogResult.OK;
            }
            else
            {
                // writing the configuration failed
                string Message;
                // This is an exact type comparison, so a subclass of InvalidProjectException falls
                // into the generic failure message.
                if (e.Error.GetType() == typeof(InvalidProjectException))
                {
                    Message = Translations.OutputWindowCodesysProjectDamaged.ID;
                }
                else
                {
                    Message = Translations.CodesysUpdateConfigurationFailed.ID;
                }

                Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider, 
                        Message, 
                        Translations.MessageBoxTitleError.ID, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }

            // The flag must be set before Close, or OnClosing would cancel the close.
            closingAllowed = true;
            Close();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Show wait dialog.
        /// </summary>
        public static DialogResult ShowDialog(IEditorServiceProvider serviceProvider, IWin32Window owner, CodesysManager codesysManager)
        {
            CodesysWaitDialog dlg = new CodesysWaitDialog() { ServiceProvider = serviceProvider, codesysManager = codesysManager };
            
            // The worker starts before the modal loop. Its completion event is handled on the UI
            // thread through the message loop that ShowDialog runs, so the dialog can still be
            // closed from there.
            dlg.backgroundWorker.RunWorkerAsync();
            DialogResult result = dlg.ShowDialog(owner);

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here once the result has been read.
            dlg.Dispose();
            return result;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelWaitMessage = new Zallevia.EditorSDK.Forms.Label();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWaitMessage
            // 
            this.labelWaitMessage.Location = new System.Drawing.Point(8, 12);
            this.labelWaitMessage.Name = "labelWaitMessage";
            this.labelWaitMessage.Size = new System.Drawing.Size(237, 53);
            this.labelWaitMessage.TabIndex = 0;
            this.labelWaitMessage.Text = "labelWaitMessage";
            this.labelWaitMessage.TextVarLink = null;
            this.labelWaitMessage.TextWrap = true;
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Location = new System.Drawing.Point(264, 8);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(31, 31);
            this.pictureBoxProgress.TabIndex = 3;
            this.pictureBoxProgress.TabStop = false;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // 
            // CodesysWaitDialog
            // 
            this.ClientSize = new System.Drawing.Size(305, 74);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxProgress);
            this.Controls.Add(this.labelWaitMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CodesysWaitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
