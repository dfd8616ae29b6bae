/*
 * Shows a modal warning that device data is invalid and returns the user's choice as a
 * DialogAction. The caller sets DownloadEnabled, which enables the download button and also
 * rebuilds the warning text, adding a hint when download is unavailable. The caller then calls the
 * ShowDialog overload. Clicking Download records SynchronizeDevice and closes with OK. Any other
 * way out, including Cancel or the window's close box, yields Cancel.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Forms;
    using static Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Button = Zallevia.EditorSDK.Forms.Button;
    using Label = Zallevia.EditorSDK.Forms.Label;

    /// <summary>
    /// Page for display a warning that the device data isn't valid.
    /// </summary>
    public class DeviceDataInvalidDialog : CmmxBaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTipProvider _toolTipProvider;
        /// <summary>
        /// Set by the Download and Cancel click handlers and read by ShowDialog once the form has
        /// closed.
        /// </summary>
        private DialogAction _dialogAction;

        #region controls

        private Label labelDataDescription;
        private Button buttonHelp;
        private Button buttonDownload;
        private Button buttonCancel;
        private Label labelInvalidDataWarning;
        #endregion

        public DeviceDataInvalidDialog(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // Must run first because the translation keys, bookmarks, button image and the InitSP
            // tooltip setup all use controls created here.
            this.InitializeComponent();

            base.ServiceProvider = serviceProvider;
            // Runs after the provider is assigned because the title translator reads the
            // provider's TransTable.
            SetTranslationKeys();
            SetBookmarks();

            // If the embedded icon is not found the stream is null and the button gets no image.
            // The stream stays open, since GDI+ images read from a stream need it for as long as
            // the image is used.
            var imageStream = typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.SmallDownload.png");
            if (imageStream != null)
            {
                this.buttonDownload.Image = Image.FromStream(imageStream);
            }
        }

        public Boolean DownloadEnabled
        {
            set
            {
                this.buttonDownload.Enabled = value;
                // The same flag drives the warning text. False appends the hint sentence and true
                // shows the message alone.
                this.UpdateWarning(value);
            }

            get
            {
                return this.buttonDownload.Enabled;
            }
        }

        public DialogAction ShowDialog(IWin32Window owner)
        {
            // Only an OK result keeps the action chosen by a click. Cancel, the close box or any
            // other result forces Cancel.
            if (base.ShowDialog(owner) != DialogResult.OK)
            {
                _dialogAction = DialogAction.Cancel;
            }
            return _dialogAction;
        }

        protected override void InitSP()
        {
            base.InitSP();
            this._toolTipProvider.ServiceProvider = base.ServiceProvider;
            this._toolTipProvider.SetToolTip(this.buttonDownload, ((TranslationItem)Translations.DeviceDataInvalidDialogButtonDownloadDescription).ID);
        }

        protected void SetTranslationKeys()
        {
            this.labelInvalidDataWarning.TranslationKey = ((TranslationItem)Translations.DeviceDataInvalidDialogMessage).ID;
            this.labelDataDescription.TranslationKey = ((TranslationItem)Translations.DeviceDataInvalidDialogDescription).ID;
            this.buttonDownload.TranslationKey = ((TranslationItem)Translations.DeviceDataInvalidDialogButtonDownloadTitle).ID;
            this.buttonCancel.TranslationKey = ((TranslationItem)Translations.DeviceDataInvalidDialogButtonCancel).ID;
            this.buttonHelp.TranslationKey = ((TranslationItem)Translations.DeviceDataInvalidDialogButtonHelp).ID;

            // Binds the form's Text property to the title key through a Translator that uses the
            // provider's translation table.
            Zallevia.Common.Translation.Translator text = new Zallevia.Common.Translation.Translator(this, "Text");
            text.TransTable = (TranslationTable)base.ServiceProvider.TransTable;
            text.TranslationKey = ((TranslationItem)Translations.DeviceDataInvalidDialogTitle).ID;
        }

        protected void SetBookmarks()
        {
            this.HelpInfo.HelpFile = "DeviceDataInvalidDialog";
            this.buttonDownload.HelpInfo.Bookmark = "Download";
            this.buttonCancel.HelpInfo.Bookmark = "Cancel";
            this.buttonHelp.HelpInfo.Bookmark = "Help";
        }

        private void UpdateWarning(Boolean configExists)
        {
            // For example, with configExists false the label shows the message, one space, then
            // the hint. With true it shows only the message.
            String warningText = ((TranslationItem)Translations.DeviceDataInvalidDialogMessage).TranslatedMsg;
            if (!configExists)
            {
                warningText += " ";
                warningText += ((TranslationItem)Translations.DeviceDataInvalidDialogHint).TranslatedMsg;
            }
            this.labelInvalidDataWarning.Text = warningText;
        }

        private void ButtonDownload_Click(object sender, EventArgs e)
        {
            // This button's DialogResult is OK, so ShowDialog returns this action after the close.
            _dialogAction = DialogAction.SynchronizeDevice;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _dialogAction = DialogAction.Cancel;
            this.Close();
        }

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            base.ServiceProvider.Help.ShowHelp(this);
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Disposes the container that the ToolTipProvider was created with.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._toolTipProvider = new ToolTipProvider(this.components);
            this.labelDataDescription = new Label();
            this.buttonHelp = new Button();
            this.buttonDownload = new Button();
            this.buttonCancel = new Button();
            this.labelInvalidDataWarning = new Label();
            this.SuspendLayout();
            // 
            // labelDataDescription
            // 
            this.labelDataDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                                                          | AnchorStyles.Right)));

            this.labelDataDescription.DisplayFormat.ReadOnly = false;
            this.labelDataDescription.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.labelDataDescription.ForeColor = Color.FromArgb(0, 145, 220);
            this.labelDataDescription.Location = new Point(10, 9);
            this.labelDataDescription.Name = "labelDataDescription";
            this.labelDataDescription.Size = new Size(366, 28);
            this.labelDataDescription.TabIndex = 5;
            this.labelDataDescription.Text = "Data Description Text";
            this.labelDataDescription.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDataDescription.TextVarLink = null;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.buttonHelp.Command = null;
            this.buttonHelp.FlatStyle = FlatStyle.System;
            this.buttonHelp.Location = new Point(14, 149);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new Size(75, 23);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Text = "Help...";
            this.buttonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonDownload.Command = null;
            this.buttonDownload.DialogResult = DialogResult.OK;
            this.buttonDownload.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonDownload.Location = new Point(175, 149);
            this.buttonDownload.MouseDownCommand = null;
            this.buttonDownload.MouseUpCommand = null;
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new Size(120, 23);
            this.buttonDownload.TabIndex = 5;
            this.buttonDownload.Text = "buttonDownload";
            this.buttonDownload.Click += new System.EventHandler(this.ButtonDownload_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.System;
            this.buttonCancel.Location = new Point(301, 149);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // labelInvalidDataWarning
            // 
            this.labelInvalidDataWarning.DisplayFormat.ReadOnly = false;
            this.labelInvalidDataWarning.Location = new Point(11, 47);
            this.labelInvalidDataWarning.Name = "labelInvalidDataWarning";
            this.labelInvalidDataWarning.Size = new Size(362, 83);
            this.labelInvalidDataWarning.TabIndex = 30;
            this.labelInvalidDataWarning.Text = "labelInvalidDataWarning";
            this.labelInvalidDataWarning.TextAlign = ContentAlignment.MiddleLeft;
            this.labelInvalidDataWarning.TextVarLink = null;
            this.labelInvalidDataWarning.TextWrap = true;
            // 
            // DeviceDataInvalidDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(388, 182);
            this.Controls.Add(this.labelInvalidDataWarning);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelDataDescription);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(404, 200);
            this.Name = "DeviceDataInvalidDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Synchronize project and device data";
            this.ResumeLayout(false);
        }
    }
}
