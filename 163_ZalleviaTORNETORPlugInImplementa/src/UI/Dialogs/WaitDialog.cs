using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    /// <summary>
    /// A dialog which is used to indicate to the user that the method is running and not finished.
    /// This form overrides the onClosing method of the dialog,
    /// so that closing the waitdialog is only possible after the method has finished. The dialog is closed
    /// only after it has become visible, otherwise we get an ObjectDisposedExeption.
    /// Usage example:
    ///      WaitDialog wd = new WaitDialog(serviceProvider, messageTranslationKey);
    ///      wd.Progress(ParentForm, new WaitDialog.ProgressCallback(DoSomething), null);
    /// </summary>
    internal partial class WaitDialog : CmmoBaseDialog
    {
        internal delegate void ProgressCallback(object obj);

        private bool closingAllowed = false;
        private Exception callbackException;

        /// <summary>
        /// ctor
        /// </summary>
        internal WaitDialog(EditorSDK.IEditorServiceProvider serviceProvider, string messageTranslationKey)
        {
            InitializeComponent();

            base.ServiceProvider = serviceProvider;

            // Fill the labels with a localization
            Text = Translations.DialogWaitDialogPleaseWait.TranslatedMsg;
            this.labelMessage.TranslationKey = messageTranslationKey;

            this.HelpInfo.HelpFile = this.GetType().Name;

        }

        /// <summary>
        /// Every close request, including one from the user, is cancelled until Callback sets
        /// closingAllowed. The base handler runs first, so this assignment overrides whatever it
        /// decided.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            e.Cancel = !closingAllowed;
        }

        /// <summary>
        /// This method starts the given method asynchronously and shows the dialog until it has finished.
        /// </summary>
        /// <param name="owner">The owner for the dialog</param>
        /// <param name="method">The method which is asynchronous invoked.</param>
        /// <param name="obj">The method can have an optional parameter.</param>
        internal void Progress(IWin32Window owner, ProgressCallback method, object obj)
        {
            // Closing is blocked again on each call, so the same instance can be reused for
            // another Progress.
            this.closingAllowed = false;
            this.callbackException = null;
            // The work is started before ShowDialog because ShowDialog blocks until the form
            // closes. Callback runs on a worker thread once the method has returned.
            method.BeginInvoke(obj, new AsyncCallback(Callback), method);
            base.ShowDialog(owner);
            if (this.callbackException != null)
                throw new System.Reflection.TargetInvocationException(this.callbackException);
        }

        /// <summary>
        /// This call back method is used to invoke the close method of called method after the method has been finished and the
        /// dialog has been visible (because otherwise we get an objectdisposed exception).
        /// Object states are: Visible, Deactivate, Closing, Closed
        /// </summary>
        /// <param name="ar">is the reference to the asynchronous invoked procedure.</param>
        private void Callback(IAsyncResult ar)
        {
            try
            {
                ((ProgressCallback)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                this.callbackException = ex;
            }

            // Wait until the dialog is visible.
            while (!Visible)
                System.Threading.Thread.Sleep(250);

            // Notify the dialog to allow closing
            this.closingAllowed = true;
            // Invoke needs the window handle, which is why the loop above waits until the form is
            // visible. Invoke then runs Close on the UI thread, where the flag now lets it
            // through, and blocks the worker until Close has run.
            Invoke(new System.Windows.Forms.MethodInvoker(this.Close));
        }
    }
}
