/*
 * Collects a boot file path, a user name and a password, and shows two-level progress; the
 * transfer itself is left to whoever handles the Download event. The Download button only raises
 * that event. The handler can then read BootFile, User and Password and report back through
 * SetProgressStatusText and UpdateProgressBars. The folder button fills BootFile from an
 * OpenFileDialog filtered by BootFileFilter. The password box masks its input with '*'.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    using Zallevia.Scan.Properties;

    using EditorSDKService = EditorSDK.IEditorServiceProvider;

    public class BootApplicationDownloadPanel : BasePanel
    {
        #region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Label bootFileLabel;
        private TextBox bootFile;
        private Button selectBootfileButton;
        private Button download;
        private Label userLabel;
        private TextBox user;
        private TextBox password;
        private Label passwordLabel;
        private ProgressStatus progressStatus;

        protected readonly EditorSDKService serviceProvider;

        #endregion

        #region Constructors

        public BootApplicationDownloadPanel(EditorSDKService serviceProvider)
        {
            this.InitializeComponent();
            this.serviceProvider = serviceProvider;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by DownloadClick with EventArgs.Empty; the panel itself never starts a transfer.
        /// </summary>
        public event EventHandler<EventArgs> Download;

        #endregion

        #region Properties

        public string BootFile
        {
            get { return this.bootFile.Text; }
            set { this.bootFile.Text = value; }
        }


        public string User
        {
            get { return this.user.Text; }
            set { this.user.Text = value; }
        }


        public string Password
        {
            get { return this.password.Text; }
            set { this.password.Text = value; }
        }

        /// <summary>
        /// Passed unchanged as the OpenFileDialog filter; set it before the folder button is
        /// pressed.
        /// </summary>
        public string BootFileFilter { get; set; }

        #endregion

        public void SetProgressStatusText(string text)
        {
            this.progressStatus.CurrentAction = text;
        }

        /// <summary>
        /// Each value goes both through the Set...Percentage method and into the matching percent
        /// property of progressStatus, for the action and the sub-action alike.
        /// </summary>
        public void UpdateProgressBars(double progress, double subProgress)
        {
            this.progressStatus.SetProgressBarActionPercentage(progress);
            this.progressStatus.SetProgressBarSubActionPercentage(subProgress);
            this.progressStatus.ActionPercent = progress;
            this.progressStatus.SubActionPercent = subProgress;
        }

        private void SelectBootfileButtonClick(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd =
                new OpenFileDialog()
                    {
                        Title = string.Format(this.Text),
                        Multiselect = false,
                        Filter = this.BootFileFilter
                    })
            {
                // A cancelled or closed dialog leaves BootFile as it was.
                if (ofd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                this.BootFile = ofd.FileName;
            }
        }

        private void DownloadClick(object sender, EventArgs e)
        {
            // With no subscribers, clicking Download does nothing.
            if (this.Download != null)
                this.Download(this, EventArgs.Empty);
        }

        #region Overrides (BasePanel)

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Code created by Visual C#
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootApplicationDownloadPanel));
            this.bootFileLabel = new System.Windows.Forms.Label();
            this.bootFile = new System.Windows.Forms.TextBox();
            this.selectBootfileButton = new System.Windows.Forms.Button();
            this.download = new System.Windows.Forms.Button();
            this.userLabel = new System.Windows.Forms.Label();
            this.user = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.progressStatus = new Zallevia.Scan.Forms.ProgressStatus();
            this.SuspendLayout();
            // 
            // bootFileLabel
            // 
            this.bootFileLabel.AutoSize = true;
            this.bootFileLabel.Location = new System.Drawing.Point(13, 10);
            this.bootFileLabel.Name = "bootFileLabel";
            this.bootFileLabel.Size = new System.Drawing.Size(93, 13);
            this.bootFileLabel.TabIndex = 0;
            this.bootFileLabel.Text = "Bootfile (bootapp):";
            // 
            // bootFile
            // 
            this.bootFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bootFile.Location = new System.Drawing.Point(112, 7);
            this.bootFile.Name = "bootFile";
            this.bootFile.Size = new System.Drawing.Size(392, 20);
            this.bootFile.TabIndex = 1;
            // 
            // selectBootfileButton
            // 
            this.selectBootfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectBootfileButton.Image = Resources.FolderOpen;
            this.selectBootfileButton.Location = new System.Drawing.Point(510, 4);
            this.selectBootfileButton.Name = "selectBootfileButton";
            this.selectBootfileButton.Size = new System.Drawing.Size(25, 25);
            this.selectBootfileButton.TabIndex = 2;
            this.selectBootfileButton.UseVisualStyleBackColor = true;
            this.selectBootfileButton.Click += new System.EventHandler(this.SelectBootfileButtonClick);
            // 
            // download
            // 
            this.download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.download.Location = new System.Drawing.Point(460, 181);
            this.download.Name = "download";
            this.download.Size = new System.Drawing.Size(75, 23);
            this.download.TabIndex = 3;
            this.download.Text = "Download";
            this.download.UseVisualStyleBackColor = true;
            this.download.Click += new System.EventHandler(this.DownloadClick);
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new System.Drawing.Point(13, 40);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(32, 13);
            this.userLabel.TabIndex = 4;
            this.userLabel.Text = "User:";
            // 
            // user
            // 
            this.user.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.user.Location = new System.Drawing.Point(112, 37);
            this.user.Name = "user";
            this.user.Size = new System.Drawing.Size(392, 20);
            this.user.TabIndex = 5;
            // 
            // password
            // 
            this.password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.password.Location = new System.Drawing.Point(112, 67);
            this.password.Name = "password";
            this.password.PasswordChar = '*';
            this.password.Size = new System.Drawing.Size(392, 20);
            this.password.TabIndex = 7;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(13, 70);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Password:";
            // 
            // progressStatus
            // 
            this.progressStatus.ActionLabelVisible = true;
            this.progressStatus.ActionMaxValue = 1000;
            this.progressStatus.ActionMinValue = 0;
            this.progressStatus.ActionProgressStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.progressStatus.ActionTranslationKey = "State:";
            this.progressStatus.ActionValue = 0;
            this.progressStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressStatus.CurrentAction = "";
            this.progressStatus.Location = new System.Drawing.Point(13, 93);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.ProgressTranslationKey = "Progress:";
            this.progressStatus.ShowDetail = true;
            this.progressStatus.Size = new System.Drawing.Size(522, 80);
            this.progressStatus.SubActionLabelVisible = true;
            this.progressStatus.SubActionMaxValue = 1000;
            this.progressStatus.SubActionMinValue = 0;
            this.progressStatus.SubActionProgressStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.progressStatus.SubActionValue = 0;
            this.progressStatus.TabIndex = 8;
            this.progressStatus.Title = "";
            this.progressStatus.TitleTranslationKey = "";
            // 
            // BootApplicationDownloadPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 217);
            this.Controls.Add(this.progressStatus);
            this.Controls.Add(this.password);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.user);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.download);
            this.Controls.Add(this.selectBootfileButton);
            this.Controls.Add(this.bootFile);
            this.Controls.Add(this.bootFileLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BootApplicationDownloadPanel";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BootApplicationDownload";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
