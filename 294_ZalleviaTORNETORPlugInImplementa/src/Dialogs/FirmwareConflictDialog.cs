/*
 * Asks the user how to resolve a firmware conflict and returns the choice as an ActionType. The
 * static ShowDialog creates the form, gives it the service provider and shows it modally. InitSP
 * applies the translations and runs UpdateButtons once, so Continue stays disabled until a radio
 * button is checked. okayButton_Click maps the checked radio button to m_actionType, and
 * ShowDialog reads that value back only on an OK result.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    public class FirmwareConflictDialog : CMAXBaseDialog
    {
        /// <summary>
        /// The underlying values are DoNothing and its alias Nothing at 0, DownloadProjectFirmware
        /// at 1, SetFirmwareToInstalledVersion at 2 and SetFirmwareToNotFixed at 3, because each
        /// member without an initializer takes the previous value plus one.
        /// </summary>
        public enum ActionType
        {
            DoNothing,
            Nothing = DoNothing,
            DownloadProjectFirmware,
            SetFirmwareToInstalledVersion,
            SetFirmwareToNotFixed
        }

        #region Constructors/Destructor

        public FirmwareConflictDialog()
        {
            InitializeComponent();
            HelpInfo.HelpFile = "FirmwareConflictDialog";
            HelpInfo.Bookmark = "FirmwareConflictDialog";
            // InitializeComponent has already run, so these bookmarks replace the designer's
            // values; for example btnContinue changes from "Okay" to "Continue" and this radio
            // button from "ResetDeviceDataButton".
            rbDownloadProjectFirmware.HelpInfo.Bookmark = "DownloadProjectFirmware";
            rbSetFirmwareToInstalledVersion.HelpInfo.Bookmark = "SetFirmwareToInstalledVersion";
            rbSetFirmwareToNotFixed.HelpInfo.Bookmark = "SetFirmwareToNotFixed";
            btnContinue.HelpInfo.Bookmark = "Continue";
            buttonCancel.HelpInfo.Bookmark = "Cancel";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Label lbConflictMessage;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Button btnContinue;
        private Zallevia.EditorSDK.Forms.Panel panel1;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon noticeIcon;
        private Zallevia.EditorSDK.Forms.GroupBox gbChoice;
        private Zallevia.EditorSDK.Forms.RadioButton rbSetFirmwareToInstalledVersion;
        private Zallevia.EditorSDK.Forms.RadioButton rbSetFirmwareToNotFixed;
        private Zallevia.EditorSDK.Forms.RadioButton rbDownloadProjectFirmware;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon noticeIconDownload;
        private Zallevia.EditorSDK.Forms.Label lbDescriptionDownloadFirmware;

        private void InitializeComponent()
        {
            #region Init Components

            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.btnContinue = new Zallevia.EditorSDK.Forms.Button();
            this.panel1 = new Zallevia.EditorSDK.Forms.Panel();
            this.lbConflictMessage = new Zallevia.EditorSDK.Forms.Label();
            this.noticeIcon = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon();
            this.gbChoice = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.noticeIconDownload = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon();
            this.lbDescriptionDownloadFirmware = new Zallevia.EditorSDK.Forms.Label();
            this.rbDownloadProjectFirmware = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rbSetFirmwareToNotFixed = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rbSetFirmwareToInstalledVersion = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.panel1.SuspendLayout();
            this.gbChoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.HelpInfo.Bookmark = "Cancel";
            this.buttonCancel.Location = new System.Drawing.Point(344, 282);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(152, 24);
            this.buttonCancel.TabIndex = 37;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.Command = null;
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinue.HelpInfo.Bookmark = "Okay";
            this.btnContinue.Location = new System.Drawing.Point(184, 282);
            this.btnContinue.MouseDownCommand = null;
            this.btnContinue.MouseUpCommand = null;
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(152, 24);
            this.btnContinue.TabIndex = 36;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.okayButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lbConflictMessage);
            this.panel1.Controls.Add(this.noticeIcon);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(506, 98);
            this.panel1.TabIndex = 46;
            // 
            // lbConflictMessage
            // 
            this.lbConflictMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbConflictMessage.DisplayFormat.ReadOnly = false;
            this.lbConflictMessage.Location = new System.Drawing.Point(50, 14);
            this.lbConflictMessage.Name = "lbConflictMessage";
            this.lbConflictMessage.Size = new System.Drawing.Size(445, 70);
            this.lbConflictMessage.TabIndex = 47;
            this.lbConflictMessage.Text = "ConflictMessage";
            this.lbConflictMessage.TextVarLink = null;
            this.lbConflictMessage.TextWrap = true;
            // 
            // noticeIcon
            // 
            this.noticeIcon.Location = new System.Drawing.Point(12, 14);
            this.noticeIcon.Name = "noticeIcon";
            this.noticeIcon.Notice = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.Notice.Warning;
            this.noticeIcon.Size = new System.Drawing.Size(32, 32);
            this.noticeIcon.TabIndex = 46;
            // 
            // gbChoice
            // 
            this.gbChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChoice.ComponentsEnabled = true;
            this.gbChoice.Controls.Add(this.noticeIconDownload);
            this.gbChoice.Controls.Add(this.lbDescriptionDownloadFirmware);
            this.gbChoice.Controls.Add(this.rbDownloadProjectFirmware);
            this.gbChoice.Controls.Add(this.rbSetFirmwareToNotFixed);
            this.gbChoice.Controls.Add(this.rbSetFirmwareToInstalledVersion);
            this.gbChoice.Location = new System.Drawing.Point(5, 104);
            this.gbChoice.Name = "gbChoice";
            this.gbChoice.Size = new System.Drawing.Size(496, 172);
            this.gbChoice.TabIndex = 47;
            this.gbChoice.TabStop = false;
            this.gbChoice.Text = "gbChoice";
            this.gbChoice.TranslationKey = null;
            // 
            // noticeIconDownload
            // 
            this.noticeIconDownload.Location = new System.Drawing.Point(32, 124);
            this.noticeIconDownload.Name = "noticeIconDownload";
            this.noticeIconDownload.Notice = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.Notice.Information;
            this.noticeIconDownload.Size = new System.Drawing.Size(32, 32);
            this.noticeIconDownload.TabIndex = 48;
            // 
            // lbDescriptionDownloadFirmware
            // 
            this.lbDescriptionDownloadFirmware.DisplayFormat.ReadOnly = false;
            this.lbDescriptionDownloadFirmware.Location = new System.Drawing.Point(72, 124);
            this.lbDescriptionDownloadFirmware.Name = "lbDescriptionDownloadFirmware";
            this.lbDescriptionDownloadFirmware.Size = new System.Drawing.Size(411, 37);
            this.lbDescriptionDownloadFirmware.TabIndex = 47;
            this.lbDescriptionDownloadFirmware.Text = "Description";
            this.lbDescriptionDownloadFirmware.TextVarLink = null;
            this.lbDescriptionDownloadFirmware.TextWrap = true;
            // 
            // rbDownloadProjectFirmware
            // 
            this.rbDownloadProjectFirmware.HelpInfo.Bookmark = "ResetDeviceDataButton";
            this.rbDownloadProjectFirmware.Location = new System.Drawing.Point(13, 83);
            this.rbDownloadProjectFirmware.Name = "rbDownloadProjectFirmware";
            this.rbDownloadProjectFirmware.Size = new System.Drawing.Size(470, 32);
            this.rbDownloadProjectFirmware.TabIndex = 18;
            this.rbDownloadProjectFirmware.Text = "DownloadProjectFirmware";
            this.rbDownloadProjectFirmware.TranslationKey = null;
            this.rbDownloadProjectFirmware.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbSetFirmwareToNotFixed
            // 
            this.rbSetFirmwareToNotFixed.HelpInfo.Bookmark = "ResetAxisDataButton";
            this.rbSetFirmwareToNotFixed.Location = new System.Drawing.Point(13, 19);
            this.rbSetFirmwareToNotFixed.Name = "rbSetFirmwareToNotFixed";
            this.rbSetFirmwareToNotFixed.Size = new System.Drawing.Size(470, 32);
            this.rbSetFirmwareToNotFixed.TabIndex = 16;
            this.rbSetFirmwareToNotFixed.Text = "SetFirmwareToNotFixed";
            this.rbSetFirmwareToNotFixed.TranslationKey = null;
            this.rbSetFirmwareToNotFixed.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbSetFirmwareToInstalledVersion
            // 
            this.rbSetFirmwareToInstalledVersion.HelpInfo.Bookmark = "ResetAxisDataButton";
            this.rbSetFirmwareToInstalledVersion.Location = new System.Drawing.Point(13, 51);
            this.rbSetFirmwareToInstalledVersion.Name = "rbSetFirmwareToInstalledVersion";
            this.rbSetFirmwareToInstalledVersion.Size = new System.Drawing.Size(470, 32);
            this.rbSetFirmwareToInstalledVersion.TabIndex = 17;
            this.rbSetFirmwareToInstalledVersion.Text = "SetFirmwareToInstalledVersion";
            this.rbSetFirmwareToInstalledVersion.TranslationKey = null;
            this.rbSetFirmwareToInstalledVersion.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // FirmwareConflictDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(506, 312);
            this.Controls.Add(this.gbChoice);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btnContinue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "FirmwareConflictDialog";
            this.HelpInfo.HelpFile = "FirmwareConflictDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareConflictDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FirmwareConflictDialog";
            this.panel1.ResumeLayout(false);
            this.gbChoice.ResumeLayout(false);
            this.ResumeLayout(false);

            #endregion
        }

        #endregion

        #region Additional non designer code

        #region Properties

        public ActionType ChosenActionType
        {
            get { return m_actionType; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// This stays DoNothing unless Continue is clicked, which matches what ShowDialog returns
        /// for any result other than OK.
        /// </summary>
        private ActionType m_actionType = ActionType.DoNothing;

        #endregion

        #region Overwrites

        protected override void InitSP()
        {
            base.InitSP();
            Text = Translations.FirmwareConflictDialogTitle.TranslatedMsg;
            gbChoice.TranslationKey = Translations.FirmwareConflictDialogGroupBoxChoice.ID;
            rbDownloadProjectFirmware.TranslationKey = Translations.FirmwareConflictDialogRadioButtonDownloadProjectFirmware.ID;
            rbSetFirmwareToInstalledVersion.TranslationKey = Translations.FirmwareConflictDialogRadioButtonSetFirmwareToInstalledVersion.ID;
            rbSetFirmwareToNotFixed.TranslationKey = Translations.FirmwareConflictDialogRadioButtonSetFirmwareToNotFixed.ID;
            lbDescriptionDownloadFirmware.TranslationKey = Translations.FirmwareConflictDialogWarningTextDownloadProjectFirmware.ID;
            lbConflictMessage.TranslationKey = Translations.FirmwareConflictDialogMessage.ID;
            btnContinue.TranslationKey = Translations.FirmwareConflictDialogButtonContinue.ID;
            buttonCancel.TranslationKey = Translations.Cancel.ID;
            // No radio button is checked by default, so this call disables Continue and hides the
            // download notice before the user acts. The sender argument is ignored.
            CheckedChanged(rbSetFirmwareToInstalledVersion, EventArgs.Empty);
        }

        #endregion

        #region Events

        void cancelButton_Click(object sender, EventArgs e)
        {
            // This clears any earlier choice, so ChosenActionType reports DoNothing after Cancel.
            m_actionType = ActionType.DoNothing;
            Close();
        }

        void okayButton_Click(object sender, EventArgs e)
        {
            // If more than one button were checked, the order of these checks would decide the
            // result. The final branch covers the case where none is checked, which UpdateButtons
            // normally prevents by disabling Continue.
            if (rbDownloadProjectFirmware.Checked)
            { m_actionType = ActionType.DownloadProjectFirmware; }
            else if (rbSetFirmwareToInstalledVersion.Checked)
            { m_actionType = ActionType.SetFirmwareToInstalledVersion; }
            else if (rbSetFirmwareToNotFixed.Checked)
            { m_actionType = ActionType.SetFirmwareToNotFixed; }
            else
            { m_actionType = ActionType.DoNothing; }

            // This OK result is what makes the static ShowDialog return the chosen action instead
            // of DoNothing.
            DialogResult = DialogResult.OK;
            Close();
        }

        void CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// For example, checking DownloadProjectFirmware enables the description, shows the
        /// information icon and enables Continue. Checking either of the other options disables the
        /// description and hides the icon, but still enables Continue.
        /// </summary>
        private void UpdateButtons()
        {
            lbDescriptionDownloadFirmware.Enabled = rbDownloadProjectFirmware.Checked;
            noticeIconDownload.Visible = rbDownloadProjectFirmware.Checked;
            btnContinue.Enabled = rbDownloadProjectFirmware.Checked || rbSetFirmwareToInstalledVersion.Checked || rbSetFirmwareToNotFixed.Checked;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// ChosenActionType is read inside the using block, before the form is disposed. Any result
        /// other than OK, including Cancel or closing from the title bar, yields DoNothing.
        /// </summary>
        public static ActionType ShowDialog(IWin32Window owner, Zallevia.EditorSDK.IEditorServiceProvider provider)
        {
            using ( FirmwareConflictDialog instance = new FirmwareConflictDialog() )
            {
                instance.ServiceProvider = provider;

                if ( instance.ShowDialog( owner ) == DialogResult.OK )
                    return instance.ChosenActionType;

                return ActionType.DoNothing;
            }
        }

        #endregion

        #endregion
    }
}
