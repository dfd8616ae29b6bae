// The drive plug-ins' comm managers run long methods with a progress dialog, show failed calls with the history of the
// last calls and unexpected errors with their details. Where the plug-in's window is not shown (no host form) the method
// runs without a dialog.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog
{
    /// <summary>Runs a communication method of the plug-in while a dialog shows its progress (the items it has done).</summary>
    public class ProgressDialog : BaseDialog
    {
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 24, Maximum = 100 };
        private readonly System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button { Text = "Cancel", Dock = DockStyle.Bottom };
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private CommunicationMethod method;
        private volatile bool done;
        private bool cancelled;

        public ProgressDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 80);
            Controls.Add(progressBar);
            Controls.Add(buttonCancel);
            buttonCancel.Click += (sender, e) =>
            {
                cancelled = true;
                if (method != null) method.Cancel();
            };
            timer.Tick += (sender, e) =>
            {
                if (method != null && method.ItemCount > 0)
                {
                    progressBar.Value = Math.Min(100, Math.Max(0, method.CurrentItem * 100 / method.ItemCount));
                }
                if (done) Close();
            };
        }

        public static DialogResult ProgressMethod(DrivesPlugin plugin, string titleTranslationKey, CommunicationMethod method)
        {
            return ProgressMethod(plugin, titleTranslationKey, method, false, false);
        }

        public static DialogResult ProgressMethod(DrivesPlugin plugin, string titleTranslationKey, CommunicationMethod method, bool allowCancel)
        {
            return ProgressMethod(plugin, titleTranslationKey, method, allowCancel, false);
        }

        /// <summary>
        /// Runs the method (holding the cyclic calls when asked) and returns OK, or Cancel when the user cancelled it; a method
        /// that fails throws CommunicationMethodExecutionException (its timeout CommunicationMethodTimeoutException).
        /// </summary>
        public static DialogResult ProgressMethod(DrivesPlugin plugin, string titleTranslationKey, CommunicationMethod method, bool allowCancel,
                                                  bool suspendCyclicCalls)
        {
            DrivesCommManager comm = plugin.DrivesCommManager;
            if (suspendCyclicCalls) comm.SuspendCyclicAsyncCalls();
            try
            {
                Form owner = plugin.DrivesGuiManager != null ? plugin.DrivesGuiManager.FrameworkForm : null;
                if (owner == null || !owner.Visible)
                {
                    comm.ExecuteSyncMethodExtended(method);
                    return DialogResult.OK;
                }
                using (var dialog = new ProgressDialog())
                {
                    dialog.ServiceProvider = plugin.DrivesDataManager;
                    dialog.Text = plugin.GetTranslation(titleTranslationKey);
                    dialog.buttonCancel.Visible = allowCancel;
                    dialog.method = method;
                    Exception failure = null;
                    var worker = new Thread(() =>
                    {
                        try
                        {
                            comm.ExecuteSyncMethodExtended(method);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                        }
                        dialog.done = true;
                    }) { IsBackground = true, Name = "Progress method" };
                    dialog.Shown += (sender, e) => { worker.Start(); dialog.timer.Start(); };
                    dialog.ShowDialog(owner);
                    worker.Join();
                    if (dialog.cancelled) return DialogResult.Cancel;
                    if (failure != null) throw failure;
                    return DialogResult.OK;
                }
            }
            finally
            {
                if (suspendCyclicCalls) comm.ResumeCyclicAsyncCalls();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager
{
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

    /// <summary>A call in the history: the command sent and the answer.</summary>
    public class HistoryLog
    {
        public HistoryLog(string command, string received)
        {
            Command = command;
            Received = received;
        }

        public string Command { get; private set; }

        public string Received { get; private set; }

        public override string ToString()
        {
            return Command + " -> " + Received;
        }
    }

    public delegate void ShowCommunicationErrorDialogDelegate(IWin32Window owner, IEditorServiceProvider serviceProvider, string text,
                                                              string titleTranslationKey, HistoryLogList history);

    /// <summary>A failed call: its text and the history of the last calls.</summary>
    public class CommunicationErrorDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        private readonly TextBox text = new TextBox { Dock = DockStyle.Top, Multiline = true, ReadOnly = true, Height = 60 };
        private readonly ListBox history = new ListBox { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.Button buttonOk = new System.Windows.Forms.Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public CommunicationErrorDialog()
        {
            ClientSize = new Size(480, 300);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(history);
            Controls.Add(text);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
        }

        public static void ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, string text, string titleTranslationKey,
                                      HistoryLogList history)
        {
            using (var dialog = new CommunicationErrorDialog())
            {
                dialog.ServiceProvider = serviceProvider;
                dialog.Text = serviceProvider != null ? serviceProvider.TransTable.Translate(titleTranslationKey) : titleTranslationKey;
                dialog.text.Text = text;
                if (history != null) foreach (HistoryLog call in history) dialog.history.Items.Add(call);
                dialog.ShowDialog(owner);
            }
        }
    }

    /// <summary>An unexpected error: its message and its details.</summary>
    public class ErrorDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        private readonly Label message = new Label { Dock = DockStyle.Top, Height = 48 };
        private readonly TextBox details = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
        private readonly System.Windows.Forms.Button buttonOk = new System.Windows.Forms.Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public ErrorDialog()
        {
            ClientSize = new Size(480, 300);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(details);
            Controls.Add(message);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
        }

        public static void ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, string message, string details)
        {
            using (var dialog = new ErrorDialog())
            {
                dialog.ServiceProvider = serviceProvider;
                dialog.Text = Application.ProductName;
                dialog.message.Text = message;
                dialog.details.Text = details;
                dialog.ShowDialog(owner);
            }
        }
    }
}
