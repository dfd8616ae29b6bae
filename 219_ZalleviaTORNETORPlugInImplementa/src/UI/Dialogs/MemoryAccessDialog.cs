using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs
{
    /// <summary>A "please wait" dialog shown while a long calculation runs in the background; it closes when it is done.</summary>
    internal class MemoryAccessDialog : BaseDialog
    {
        private readonly Zallevia.EditorSDK.Forms.Label labelMessage = new Zallevia.EditorSDK.Forms.Label();
        private bool closingAllowed;

        internal delegate void ProgressCallback(object obj);

        internal MemoryAccessDialog(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string messageTranslationKey)
        {
            labelMessage.Location = new Point(12, 20);
            labelMessage.Size = new Size(300, 30);
            labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            ClientSize = new Size(324, 70);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(labelMessage);
            ServiceProvider = serviceProvider;
            var transTable = (CMMPASTranslationTable)ServiceProvider.TransTable;
            Text = transTable.Translate(transTable.MessageDialogPleaseWait.ID);
            labelMessage.TranslationKey = messageTranslationKey;
        }

        /// <summary>Runs the method in the background and shows the dialog until it has finished.</summary>
        internal void Progress(IWin32Window owner, ProgressCallback method, object obj)
        {
            closingAllowed = false;
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    method(obj);
                }
                finally
                {
                    while (!IsHandleCreated || !Visible)
                    {
                        Thread.Sleep(25);
                    }
                    closingAllowed = true;
                    BeginInvoke(new MethodInvoker(Close));
                }
            });
            ShowDialog(owner);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            e.Cancel = !closingAllowed;
        }
    }
}
