// The FTL encryption settings of the plug-in: whether projects are encrypted and the password they are encrypted with.
// The GUI manager's "EnableEncryption" command and the upload of encrypted projects open it; the translation table
// holds its texts.
using System;
using System.Drawing;
using System.Windows.Forms;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    /// <summary>The FTL encryption settings: encryption on or off and its password; OK takes them into the variables.</summary>
    public class EncryptionSettingsDialog : CmxrBaseDialog
    {
        private readonly CheckBox checkBoxEnable = new CheckBox { Location = new Point(12, 12), Width = 360 };
        private readonly Label labelPassword = new Label { Location = new Point(12, 44), Width = 120 };
        private readonly TextBox textBoxPassword = new TextBox { Location = new Point(140, 42), Width = 232, UseSystemPasswordChar = true };
        private readonly CheckBox checkBoxShowPassword = new CheckBox { Location = new Point(140, 68), Width = 232 };
        private readonly Label labelAdvice = new Label { Location = new Point(12, 96), Size = new Size(360, 48) };
        private readonly Button buttonOk = new Button { Location = new Point(216, 152), Text = "OK" };
        private readonly Button buttonCancel = new Button { Location = new Point(297, 152), Text = "Cancel", DialogResult = DialogResult.Cancel };
        private bool? encryptionEnabled;

        public EncryptionSettingsDialog()
        {
            ClientSize = new Size(384, 186);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.AddRange(new Control[] { checkBoxEnable, labelPassword, textBoxPassword, checkBoxShowPassword, labelAdvice, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            checkBoxEnable.CheckedChanged += delegate { UpdateControls(); };
            checkBoxShowPassword.CheckedChanged += delegate { textBoxPassword.UseSystemPasswordChar = !checkBoxShowPassword.Checked; };
            textBoxPassword.TextChanged += delegate { UpdateControls(); };
            buttonOk.Click += ButtonOk_Click;
        }

        /// <summary>Whether encryption is on (set before the dialog is shown to propose it; else the variable's value).</summary>
        public bool EncryptionEnabled
        {
            get { return checkBoxEnable.Checked; }
            set
            {
                encryptionEnabled = value;
                checkBoxEnable.Checked = value;
            }
        }

        /// <summary>The password entered.</summary>
        public string Password
        {
            get { return textBoxPassword.Text; }
            set { textBoxPassword.Text = value; }
        }

        protected override void InitSP()
        {
            base.InitSP();
            Text = Translations.FtlEncryptionSettings.TranslatedMsg;
            checkBoxEnable.Text = Translations.FtlEncryptionEnable.TranslatedMsg;
            labelPassword.Text = Translations.FtlEncryptionPassword.TranslatedMsg;
            checkBoxShowPassword.Text = Translations.FtlEncryptionShowPassword.TranslatedMsg;
            labelAdvice.Text = Translations.FtlEncryptionAdvice.TranslatedMsg;
            checkBoxEnable.Checked = encryptionEnabled ?? Params.Cmxr.FtlEncryption.EncryptionEnabled.Value;
            textBoxPassword.Text = Params.Cmxr.FtlEncryption.Password.Value;
            UpdateControls();
        }

        private void UpdateControls()
        {
            textBoxPassword.Enabled = checkBoxEnable.Checked;
            checkBoxShowPassword.Enabled = checkBoxEnable.Checked;
            buttonOk.Enabled = !checkBoxEnable.Checked || textBoxPassword.Text.Length > 0;
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Switching encryption off is confirmed first: the projects are then stored without it.
            if (!checkBoxEnable.Checked && Params.Cmxr.FtlEncryption.EncryptionEnabled.Value)
            {
                DialogResult confirm = MessageBox.Show(this, ServiceProvider, Translations.FtlEncryptionDialogDisableEncryptionText.ID,
                                                       Translations.FtlEncryptionDialogDisableEncryptionTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (confirm != DialogResult.Yes) return;
            }
            Params.Cmxr.FtlEncryption.EncryptionEnabled.Value = checkBoxEnable.Checked;
            Params.Cmxr.FtlEncryption.Password.Value = checkBoxEnable.Checked ? textBoxPassword.Text : string.Empty;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
