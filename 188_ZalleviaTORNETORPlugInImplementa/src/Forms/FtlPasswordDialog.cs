// The upload of an encrypted FTL project asks for the project's password with it when no known password opens it; the
// translation table holds its texts.
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    /// <summary>Asks for the password of an encrypted FTL project (again, with a hint, after a wrong one).</summary>
    public class FtlPasswordDialog : CmxrBaseDialog
    {
        /// <summary>What the user answered: OK or not, the password and whether it is to be remembered.</summary>
        public class FtlPasswordDialogResult
        {
            public FtlPasswordDialogResult(DialogResult dialogResult, string newPassword, bool rememberPassword)
            {
                DialogResult = dialogResult;
                NewPassword = newPassword;
                RememberPassword = rememberPassword;
            }

            public DialogResult DialogResult { get; private set; }
            public string NewPassword { get; private set; }
            public bool RememberPassword { get; private set; }
        }

        private readonly Label labelText = new Label { Location = new Point(12, 12), Size = new Size(360, 36) };
        private readonly Label labelInvalid = new Label { Location = new Point(12, 50), Size = new Size(360, 18), ForeColor = Color.Red, Visible = false };
        private readonly TextBox textBoxPassword = new TextBox { Location = new Point(12, 72), Width = 360, UseSystemPasswordChar = true };
        private readonly CheckBox checkBoxRemember = new CheckBox { Location = new Point(12, 100), Width = 360 };
        private readonly Button buttonOk = new Button { Location = new Point(216, 132), Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button buttonCancel = new Button { Location = new Point(297, 132), Text = "Cancel", DialogResult = DialogResult.Cancel };
        private string projectName;

        public FtlPasswordDialog()
        {
            ClientSize = new Size(384, 166);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.AddRange(new Control[] { labelText, labelInvalid, textBoxPassword, checkBoxRemember, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>Asks for the password of the project; retry: the password given before was wrong.</summary>
        public static FtlPasswordDialogResult ShowFtlPasswordDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, string projectName, bool retry)
        {
            using (var dialog = new FtlPasswordDialog())
            {
                dialog.projectName = projectName;
                dialog.labelInvalid.Visible = retry;
                dialog.ServiceProvider = serviceProvider;
                DialogResult result = dialog.ShowDialog(owner);
                return new FtlPasswordDialogResult(result, dialog.textBoxPassword.Text, dialog.checkBoxRemember.Checked);
            }
        }

        protected override void InitSP()
        {
            base.InitSP();
            Text = Translations.FtlEncryptionPasswordDialogPasswordNecessaryTitle.TranslatedMsg;
            labelText.Text = ServiceProvider.TransTable.Translate(Translations.FtlEncryptionPasswordDialogPasswordNecessaryText.ID, projectName);
            labelInvalid.Text = Translations.FtlEncryptionPasswordDialogPasswordNecessaryInvalidPassword.TranslatedMsg;
            checkBoxRemember.Text = Translations.FtlEncryptionPasswordDialogPasswordNecessaryRememberPassword.TranslatedMsg;
        }
    }
}
