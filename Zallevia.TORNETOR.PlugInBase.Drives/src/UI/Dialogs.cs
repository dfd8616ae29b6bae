// Written for this build from their callers (the drive plug-ins open these dialogs): the first commit holds no
// declaration.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs
{
    /// <summary>
    /// Asks what to do when the device's data and the plug-in's data differ before a synchronisation: the difference
    /// (description, the device's and the project's value), the question, and the buttons of the actions allowed.
    /// </summary>
    public class DeviceDataSyncDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        /// <summary>What the user chose.</summary>
        public enum DialogAction
        {
            OK,
            Cancel,
            DoNothing,
            Upload,
            Download,
            Sync
        }

        private readonly System.Windows.Forms.Label labelDescription = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 40 };
        private readonly System.Windows.Forms.Label labelDevice = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 24 };
        private readonly System.Windows.Forms.Label labelProject = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 24 };
        private readonly System.Windows.Forms.Label labelMessage = new System.Windows.Forms.Label { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.Button buttonUpload = new System.Windows.Forms.Button { Text = "Upload", Width = 90 };
        private readonly System.Windows.Forms.Button buttonDownload = new System.Windows.Forms.Button { Text = "Download", Width = 90 };
        private readonly System.Windows.Forms.Button buttonSync = new System.Windows.Forms.Button { Text = "Synchronize", Width = 90 };
        private readonly System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button { Text = "Cancel", Width = 90 };
        private DialogAction action = DialogAction.Cancel;

        public DeviceDataSyncDialog()
        {
            Size = new Size(480, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            DataDescriptionTranslate = true;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { buttonCancel, buttonSync, buttonDownload, buttonUpload });
            Controls.Add(labelMessage);
            Controls.Add(labelProject);
            Controls.Add(labelDevice);
            Controls.Add(labelDescription);
            Controls.Add(bar);
            buttonUpload.Click += (sender, e) => Choose(DialogAction.Upload);
            buttonDownload.Click += (sender, e) => Choose(DialogAction.Download);
            buttonSync.Click += (sender, e) => Choose(DialogAction.Sync);
            buttonCancel.Click += (sender, e) => Choose(DialogAction.Cancel);
        }

        /// <summary>The translation key (or, with DataDescriptionTranslate false, the text) of the difference.</summary>
        public string DataDescription { get; set; }

        public bool DataDescriptionTranslate { get; set; }

        /// <summary>The device's value.</summary>
        public string DeviceData { get; set; }

        /// <summary>The project's value.</summary>
        public string ProjectData { get; set; }

        /// <summary>The translation key of the question.</summary>
        public string SyncMessage { get; set; }

        public bool UploadEnabled { get; set; }
        public bool DownloadEnabled { get; set; }
        public bool SyncEnabled { get; set; }

        /// <summary>Shows the dialog and returns the action chosen (Cancel when it is closed otherwise).</summary>
        public new DialogAction ShowDialog(IWin32Window owner)
        {
            labelDescription.Text = DataDescriptionTranslate ? Translate(DataDescription) : DataDescription;
            labelDevice.Text = DeviceData;
            labelProject.Text = ProjectData;
            labelMessage.Text = Translate(SyncMessage);
            buttonUpload.Enabled = UploadEnabled;
            buttonDownload.Enabled = DownloadEnabled;
            buttonSync.Enabled = SyncEnabled;
            action = DialogAction.Cancel;
            base.ShowDialog(owner);
            return action;
        }

        private void Choose(DialogAction chosen)
        {
            action = chosen;
            DialogResult = chosen == DialogAction.Cancel ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }

        private string Translate(string key)
        {
            return ServiceProvider != null && key != null ? ServiceProvider.TransTable.Translate(key) : key;
        }
    }
}
