// The project dialog's choice whether a project is FTL-encrypted, which its callers (the project list) hand in and read
// back (CreationInfo.Encrypt).
using System.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    public partial class ProjectCreationForm
    {
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEncrypt;

        /// <summary>Adds the "encrypt project" check box below the description (shown for projects only).</summary>
        private void AddEncryptionCheckBox(bool encrypt, bool visible)
        {
            checkBoxEncrypt = new Zallevia.EditorSDK.Forms.CheckBox();
            checkBoxEncrypt.Location = new Point(112, 132);
            checkBoxEncrypt.Size = new Size(320, 20);
            checkBoxEncrypt.TranslationKey = "FtlEncryptionEncryptProject";
            checkBoxEncrypt.Checked = encrypt;
            checkBoxEncrypt.Visible = visible;
            if (visible)
            {
                labelSeparator.Top += 24;
                buttonOk.Top += 24;
                buttonCancel.Top += 24;
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + 24);
            }
            Controls.Add(checkBoxEncrypt);
            checkBoxEncrypt.ServiceProvider = ServiceProvider;
        }
    }
}
