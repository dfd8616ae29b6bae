/*
 * Asks the user a yes/no question about an upload, a download, a project store or an unsaved
 * project change, and reports the answer through DialogResult. The constructor builds the
 * controls, then picks the title text and the label's translation key from the Request value. For
 * ChangedWithoutStore, that choice also depends on the configured controller type. Clicking Yes or
 * No sets the matching DialogResult and closes the form. Enter and Escape reach those same buttons
 * through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    public class CommandControlDialog : CmmxBaseDialog
    {
        private Zallevia.EditorSDK.Forms.Label labelDownloadUploadRequest;
        private Zallevia.EditorSDK.Forms.Button buttonYes;
        private Zallevia.EditorSDK.Forms.Button buttonNo;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconbox;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Selects the wording the constructor uses. A value outside these four matches no case, so
        /// the designer's title and label text stay on screen.
        /// </summary>
        public enum Request
        {
            Upload,
            Download,
            Store,
            ChangedWithoutStore
        }

        public CommandControlDialog(IEditorServiceProvider serviceProvider, Request request)
            : base(serviceProvider)
        {
            InitializeComponent();
            ServiceProvider = serviceProvider;
            // This runs after InitializeComponent, so it replaces the icon loaded from the form's
            // resources.
            iconbox.Icon = System.Drawing.SystemIcons.Question;
            switch (request)
            {
                case Request.Upload:
                    Text = Translations.MessageDialogUploadTitle.TranslatedMsg;
                    labelDownloadUploadRequest.TranslationKey = Translations.MessageDialogUpload.ID;
                    break;
                case Request.Download:
                    Text = Translations.MessageDialogDownloadTitle.TranslatedMsg;
                    labelDownloadUploadRequest.TranslationKey = Translations.MessageDialogDownload.ID;
                    break;
                case Request.Store:
                    Text = Translations.MessageDialogProjectStoreTitle.TranslatedMsg;
                    labelDownloadUploadRequest.TranslationKey = Translations.MessageDialogProjectStore.ID;
                    break;
                case Request.ChangedWithoutStore:
                    // Only the dAs controller type gets the store title with its own message.
                    // Every other type gets the changed-project title.
                    if (Params.Cmmx.Configuration.ControllerType.Value == CMMXBaseVarsT.ControllerTypeEnum.dAs)
                    {
                        Text = Translations.MessageDialogProjectStoreTitle.TranslatedMsg;
                        labelDownloadUploadRequest.TranslationKey = Translations.MessageDialogProjectChangedWithoutStoreCmmd.ID;
                    }
                    else
                    {
                        Text = Translations.MessageDialogProjectChangedTitle.TranslatedMsg;
                        labelDownloadUploadRequest.TranslationKey = Translations.MessageDialogProjectChangedWithoutStore.ID;
                    }

                    break;
            }

            // The button captions are set for every request, including values the switch does not
            // match.
            buttonYes.TranslationKey = Translations.CommandControlDialogYes.ID;
            buttonNo.TranslationKey = Translations.CommandControlDialogNo.ID;
        }

        /// <summary>
        /// Sealing the override keeps derived classes from changing what the constructor's Text
        /// assignments do.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        private void ButtonYesClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void ButtonNoClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }  

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new
                    System.ComponentModel.ComponentResourceManager(
                    typeof(CommandControlDialog));
            this.labelDownloadUploadRequest = new Zallevia.EditorSDK.Forms.Label();
            this.buttonYes = new Zallevia.EditorSDK.Forms.Button();
            this.buttonNo = new Zallevia.EditorSDK.Forms.Button();
            this.iconbox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.SuspendLayout();
            // 
            // labelDownloadUploadRequest
            // 
            this.labelDownloadUploadRequest.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right));
            this.labelDownloadUploadRequest.DisplayFormat.ReadOnly = false;
            this.labelDownloadUploadRequest.Location = new System.Drawing.Point(60, 8);
            this.labelDownloadUploadRequest.Name = "labelDownloadUploadRequest";
            this.labelDownloadUploadRequest.Size = new System.Drawing.Size(351, 40);
            this.labelDownloadUploadRequest.TabIndex = 1;
            this.labelDownloadUploadRequest.Text = "labelDownloadUploadRequest";
            this.labelDownloadUploadRequest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDownloadUploadRequest.TextVarLink = null;
            this.labelDownloadUploadRequest.TextWrap = true;
            // 
            // buttonYes
            // 
            this.buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)
                                     ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonYes.Command = null;
            this.buttonYes.Location = new System.Drawing.Point(249, 58);
            this.buttonYes.MouseDownCommand = null;
            this.buttonYes.MouseUpCommand = null;
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 2;
            this.buttonYes.Text = "buttonYes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.Click += new System.EventHandler(this.ButtonYesClick);
            // 
            // buttonNo
            // 
            this.buttonNo.Anchor = ((System.Windows.Forms.AnchorStyles)
                                     ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNo.Command = null;
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonNo.Location = new System.Drawing.Point(330, 58);
            this.buttonNo.MouseDownCommand = null;
            this.buttonNo.MouseUpCommand = null;
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 3;
            this.buttonNo.Text = "buttonNo";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.ButtonNoClick);
            // 
            // iconbox
            // 
            this.iconbox.Command = null;
            this.iconbox.Icon = ((System.Drawing.Icon) (resources.GetObject("iconbox.Icon")));
            this.iconbox.LinkedVar = null;
            this.iconbox.Location = new System.Drawing.Point(12, 12);
            this.iconbox.Name = "iconbox";
            this.iconbox.Size = new System.Drawing.Size(32, 32);
            this.iconbox.TabIndex = 5;
            // 
            // CommandControlDialog
            // 
            this.AcceptButton = this.buttonYes;
            this.CancelButton = this.buttonNo;
            this.ClientSize = new System.Drawing.Size(417, 93);
            this.Controls.Add(this.iconbox);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.labelDownloadUploadRequest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommandControlDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UploadDownloadDialog";
            this.ResumeLayout(false);
        }
    }
}
