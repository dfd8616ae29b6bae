using System;
using System.Windows.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services.InternetUpdate;

namespace Zallevia.Scan.Forms.Internet
{
    /// <summary>
    /// View "InternetFrameUpdate" of the InternetFrameUpdateManager: shows the version header and the release
    /// text of the newer application, raises Install when the user asks for it and then shows the download
    /// progress; the manager closes the dialog when the download has finished.
    /// </summary>
    public class InternetFrameUpdate : BaseForm, IInternetFrameUpdateGui
    {
        public event EventHandler<EventArgs> Install;

        private Label headerLabel;
        private TextBox releaseTextBox;
        private ProgressBar downloadProgressBar;
        private Button installButton;
        private Button cancelButton;

        public InternetFrameUpdate(IModel model)
            : base(model)
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            InvokeIfRequired(() => Text = title);
        }

        public void SetFrameInformation(string header, string releaseText)
        {
            InvokeIfRequired(() =>
            {
                headerLabel.Text = header;
                releaseTextBox.Text = releaseText;
            });
        }

        /// <summary>
        /// Progress in percent (FrameManager reports 0..100).
        /// </summary>
        public void SetDownloadProgress(double progress)
        {
            InvokeIfRequired(() => downloadProgressBar.Value = (int)Math.Max(0, Math.Min(100, progress)));
        }

        public void SetDownloadFinished(bool succeded)
        {
            InvokeIfRequired(() =>
            {
                downloadProgressBar.Value = succeded ? 100 : 0;
                cancelButton.Enabled = true;
            });
        }

        public DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons messageBoxButton, MsgBoxIcon messageBoxIcon)
        {
            DialogResult result = DialogResult.None;
            InvokeIfRequired(() => result = MessageBox.Show(this, message, title, (MessageBoxButtons)messageBoxButton, (MessageBoxIcon)messageBoxIcon));
            return (DialogViewResult)(int)result;
        }

        public new void Close()
        {
            InvokeIfRequired(() =>
            {
                // The manager closes the dialog after the download; OK tells ShowDialog's caller it ended normally.
                DialogResult = DialogResult.OK;
                base.Close();
            });
        }

        private void InstallButtonClick(object sender, EventArgs e)
        {
            // One download per dialog: the buttons stay disabled until the manager reports the end.
            installButton.Enabled = false;
            cancelButton.Enabled = false;
            Install?.Invoke(this, EventArgs.Empty);
        }

        private void InvokeIfRequired(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        private void InitializeComponent()
        {
            headerLabel = new Label { Dock = DockStyle.Top, Height = 80, Name = "headerLabel" };
            releaseTextBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = "releaseTextBox" };
            downloadProgressBar = new ProgressBar { Dock = DockStyle.Bottom, Minimum = 0, Maximum = 100, Name = "downloadProgressBar" };
            installButton = new Button { Text = "Install", Anchor = AnchorStyles.Right | AnchorStyles.Top, Location = new System.Drawing.Point(216, 6), Name = "installButton" };
            cancelButton = new Button { Text = "Cancel", Anchor = AnchorStyles.Right | AnchorStyles.Top, Location = new System.Drawing.Point(297, 6), DialogResult = DialogResult.Cancel, Name = "cancelButton" };
            installButton.Click += InstallButtonClick;
            var buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            buttonPanel.Controls.Add(installButton);
            buttonPanel.Controls.Add(cancelButton);

            SuspendLayout();
            ClientSize = new System.Drawing.Size(380, 300);
            Controls.Add(releaseTextBox);
            Controls.Add(headerLabel);
            Controls.Add(downloadProgressBar);
            Controls.Add(buttonPanel);
            AcceptButton = installButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "InternetFrameUpdate";
            ResumeLayout(false);
        }
    }
}
