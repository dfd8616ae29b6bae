// The drive plug-ins run long communication methods, such as reading the diagnostic memory, with a progress
// dialog.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog
{
    /// <summary>
    /// Runs a communication method of the plug-in in the background while a dialog shows its title, message and
    /// picture; the dialog closes when the method has ended (the user may cancel the wait where allowed).
    /// </summary>
    public class ProgressHandler
    {
        private readonly DrivesPlugin plugin;

        public ProgressHandler(DrivesPlugin plugin)
        {
            this.plugin = plugin;
        }

        /// <summary>The result of the last method run (null while none ran).</summary>
        public SyncMethodCallResult Result { get; private set; }

        public void ShowProgressDialog(CommunicationMethod method, string titleKey, string messageKey, Bitmap image, bool cancelable)
        {
            using (var dialog = new Form
            {
                Text = plugin.GetTranslation(titleKey),
                Size = new Size(420, 160),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                ControlBox = cancelable,
            })
            {
                var picture = new PictureBox { Image = image, Dock = DockStyle.Left, Width = 64, SizeMode = PictureBoxSizeMode.Zoom };
                var text = new Label { Text = plugin.GetTranslation(messageKey), Dock = DockStyle.Fill };
                var bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom };
                dialog.Controls.Add(text);
                dialog.Controls.Add(picture);
                dialog.Controls.Add(bar);
                dialog.Shown += (sender, e) => ThreadPool.QueueUserWorkItem(state =>
                {
                    Result = plugin.CommManager.ExecuteSyncMethod(method);
                    if (!dialog.IsDisposed) dialog.BeginInvoke(new MethodInvoker(dialog.Close));
                });
                IWin32Window owner = plugin.DrivesGuiManager != null ? plugin.DrivesGuiManager.FrameworkForm : null;
                dialog.ShowDialog(owner);
            }
        }
    }
}
