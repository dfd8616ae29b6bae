/*
 * Shows a modal dialog that states the drive's current error and lets the user send an acknowledge
 * command or cancel. The static ShowDialog creates the dialog, attaches the editor service
 * provider, shows it modally and disposes it once it closes. InitSP fills every text from the
 * translation table, and the message includes the translated error description read from the
 * device status parameters. OnPaint draws the system error icon in the space to the left of the
 * message label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.IconResources;

using Zallevia.TORNETOR.PlugInBase.Drives.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    /// <summary>
    /// Summary description for AcknowledgeErrorDialog.
    /// </summary>
    public class AcknowledgeErrorDialog : CMAXBaseDialog
    {
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private System.ComponentModel.Container components = null;
        private Zallevia.EditorSDK.Forms.Button buttonAcknowledgeError;
        private Zallevia.EditorSDK.Forms.Label labelMessage;

        public AcknowledgeErrorDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new Zallevia.EditorSDK.Forms.Label();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonAcknowledgeError = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelMessage.Location = new System.Drawing.Point(56, 8);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(400, 48);
            this.labelMessage.TabIndex = 3;
            this.labelMessage.Text = "Message";
            this.labelMessage.TextVarLink = null;
            this.labelMessage.TextWrap = true;
            this.labelMessage.Translate = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.HelpInfo.Bookmark = "CancelButton";
            this.buttonCancel.Location = new System.Drawing.Point(344, 64);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAcknowledgeError
            // 
            this.buttonAcknowledgeError.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonAcknowledgeError.Command = null;
            this.buttonAcknowledgeError.HelpInfo.Bookmark = "AcknowledgeErrorButton";
            this.buttonAcknowledgeError.Location = new System.Drawing.Point(224, 64);
            this.buttonAcknowledgeError.MouseDownCommand = null;
            this.buttonAcknowledgeError.MouseUpCommand = null;
            this.buttonAcknowledgeError.Name = "buttonAcknowledgeError";
            this.buttonAcknowledgeError.Size = new System.Drawing.Size(112, 23);
            this.buttonAcknowledgeError.TabIndex = 5;
            this.buttonAcknowledgeError.Text = "Acknowledge error";
            this.buttonAcknowledgeError.Click += new System.EventHandler(this.buttonAcknowledgeError_Click);
            // 
            // AcknowledgeErrorDialog
            // 
            this.AcceptButton = this.buttonAcknowledgeError;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(466, 95);
            this.Controls.AddRange(new Control[] {
                                                     this.buttonAcknowledgeError,
                                                     this.buttonCancel,
                                                     this.labelMessage});
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "AcknowledgeErrorDialog";
            this.HelpInfo.HelpFile = "AcknowledgeErrorDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcknowledgeErrorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Acknowledge Error";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Translations and Params both read ServiceProvider, so this can only work once a provider
        /// has been attached.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            buttonAcknowledgeError.TranslationKey = Translations.AcknowledgeErrorDialogAcknowledgeError.ID;
            buttonCancel.TranslationKey = Translations.Cancel.ID;
            this.Text = Translations.AcknowledgeErrorDialogTitle.TranslatedMsg;
            // The device's error description value serves as a key into the translation table, and
            // its translated text fills the placeholder of the translated message format; the
            // invariant culture keeps the formatting the same in every locale.
            labelMessage.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, Translations.AcknowledgeErrorDialogMessage.TranslatedMsg,
                new object[] {ServiceProvider.TransTable[Params.Drives.Device.Status.ErrorDescription.Value].TranslatedMsg});
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The 32 by 32 area at (16,12) sits to the left of the message label, which starts at
            // x = 56.
            Rectangle iconRectangle = new Rectangle(16,12,32,32);
            Graphics iconGraphics = e.Graphics;
            iconGraphics.DrawIconUnstretched(SystemIcons.Error,iconRectangle);
        }

        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider)
        {
            using(AcknowledgeErrorDialog dialog = new AcknowledgeErrorDialog())
            {
                // The provider must be set before the dialog is shown, because all of its texts
                // come from it.
                dialog.ServiceProvider = provider;
                // The using block disposes the dialog after it closes, so the caller gets only the
                // returned result.
                return dialog.ShowDialog(owner);
            }
        }

        private void buttonAcknowledgeError_Click(object sender, EventArgs e)
        {
            // The command is sent first, and only then is OK set and the dialog closed.
            this.ServiceProvider.SendCommand("AcknowledgeErrorCommand", CommandEventArgs.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
