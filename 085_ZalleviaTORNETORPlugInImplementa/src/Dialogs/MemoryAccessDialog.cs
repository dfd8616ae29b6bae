/*
 * Runs a caller-supplied ProgressCallback on a background thread while a modal wait dialog shows
 * an animated icon and a translated message, then closes the dialog when the work ends. Progress
 * starts the delegate asynchronously with Callback as its completion handler, then blocks in
 * ShowDialog. Callback collects any exception from EndInvoke, waits until the form is shown, sets
 * _closingAllowed and marshals Close to the UI thread. OnClosing refuses every close until that
 * flag is set, and Progress rethrows a captured exception once ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    // +-------------------------------------------------------------------------
    // |  public class    : MemoryAccessDialog
    // +-------------------------------------------------------------------------
    // |  Description     : Shows a message and a loading icon while the driver is
    // |                    transfering the parameters to or from the drive
    // +-------------------------------------------------------------------------
    internal class MemoryAccessDialog : BaseDialog
    {
        private IContainer components;
        private Zallevia.EditorSDK.Forms.Label labelMessage;
        private PictureBox pictureBoxLoading;
        /// <summary>
        /// Read by OnClosing; cleared at the start of each Progress call and set only after the
        /// background work has finished.
        /// </summary>
        private bool _closingAllowed;
        /// <summary>
        /// Written on the worker thread by Callback and read by Progress after ShowDialog returns;
        /// reset to null on each call.
        /// </summary>
        private Exception _progressError;

        internal MemoryAccessDialog(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string messageTranslationKey)
        {
            InitializeComponent();
            ServiceProvider = serviceProvider;

            // A missing resource yields null, and the dialog then shows without an icon.
            Stream resStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.LoadingIcon.gif");
            if (resStream != null)
                pictureBoxLoading.Image = Image.FromStream(resStream);

            // The cast throws InvalidCastException if the provider's TransTable is another type.
            var transTable = (CMMXBaseTranslationTable)ServiceProvider.TransTable;
            Text = transTable.Translate(transTable.MessageDialogPleaseWait.ID);
            labelMessage.TranslationKey = messageTranslationKey;

            HelpInfo.HelpFile = GetType().Name;
        }

        public override sealed string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        internal delegate void ProgressCallback(object obj);

        internal void Progress(IWin32Window owner, ProgressCallback method, object obj)
        {
            _closingAllowed = false;
            _progressError = null;
            // The delegate itself is passed as the async state so that Callback can call EndInvoke
            // on it.
            method.BeginInvoke(obj, Callback, method);
            // Blocks the calling thread until Callback closes the dialog.
            ShowDialog(owner);
            // The worker's exception becomes the inner exception, so its original stack trace is
            // kept.
            if (_progressError != null)
                throw new TargetInvocationException(_progressError);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Cancel is overwritten after the base handler runs, so only _closingAllowed decides
            // whether the form closes.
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
                _progressError = ex;
            }
            // The delegate's completion callback runs on a thread-pool thread and can fire before
            // ShowDialog has made the form visible; polling every 250 ms until Visible keeps Close
            // from running on a form not yet shown. Mono sets Visible before it creates the handle;
            // InvokeRequired waits until the UI thread holds it.
            while (!Visible || !InvokeRequired)
            {
                Thread.Sleep(25*10); //better than Application.DoEvents()
            }
            // Set before Close is marshalled so that OnClosing, running on the UI thread, accepts
            // this close.
            _closingAllowed = true;
            Invoke(new MethodInvoker(Close));
        }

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            labelMessage = new EditorSDK.Forms.Label();
            pictureBoxLoading = new PictureBox();
            ((ISupportInitialize)(pictureBoxLoading)).BeginInit();
            SuspendLayout();
            //
            // labelMessage
            //
            labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelMessage.DisplayFormat.ReadOnly = false;
            labelMessage.Location = new Point(12, 37);
            labelMessage.Margin = new Padding(3, 5, 3, 5);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(300, 30);
            labelMessage.TabIndex = 0;
            labelMessage.Text = "labelMessage";
            labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            labelMessage.TextVarLink = null;
            labelMessage.TextWrap = true;
            //
            // pictureBoxLoading
            //
            pictureBoxLoading.Anchor = AnchorStyles.Top;
            pictureBoxLoading.Location = new Point(120, 12);
            pictureBoxLoading.Name = "pictureBoxLoading";
            pictureBoxLoading.Size = new Size(90, 17);
            pictureBoxLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxLoading.TabIndex = 1;
            pictureBoxLoading.TabStop = false;
            //
            // MemoryAccessDialog
            //
            ClientSize = new Size(324, 76);
            ControlBox = false;
            Controls.Add(pictureBoxLoading);
            Controls.Add(labelMessage);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "MemoryAccessDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Text";
            ((ISupportInitialize)(pictureBoxLoading)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
