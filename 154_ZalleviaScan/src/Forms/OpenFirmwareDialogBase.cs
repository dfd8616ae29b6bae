using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Open dialog for firmware files with an information panel (this control): the file the user picks is handed to
    /// OnFileNameChanged, where the protocol shows what the file holds and accepts it by setting FileName.
    /// </summary>
    public class OpenFirmwareDialogBase : UserControl, IOpenFileDialog
    {
        private readonly OpenFileDialog openFileDialog = new OpenFileDialog();

        /// <summary>
        /// The accepted firmware file; empty while no file is accepted.
        /// </summary>
        public string FileName { get; set; }

        public override string Text
        {
            get { return openFileDialog.Title; }
            set { openFileDialog.Title = value; }
        }

        public string Filter
        {
            get { return openFileDialog.Filter; }
            set { openFileDialog.Filter = value; }
        }

        public int FilterIndex
        {
            get { return openFileDialog.FilterIndex; }
            set { openFileDialog.FilterIndex = value; }
        }

        public string InitialDirectory
        {
            get { return openFileDialog.InitialDirectory; }
            set { openFileDialog.InitialDirectory = value; }
        }

        /// <summary>
        /// OK only when the picked file was accepted.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window parentWindow)
        {
            openFileDialog.FileName = FileName ?? string.Empty;
            if (openFileDialog.ShowDialog(parentWindow) != DialogResult.OK)
                return DialogResult.Cancel;
            OnFileNameChanged(parentWindow, openFileDialog.FileName);
            return string.IsNullOrEmpty(FileName) ? DialogResult.Cancel : DialogResult.OK;
        }

        protected virtual void OnFileNameChanged(IWin32Window sender, string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// Empties the text boxes of the information panel.
        /// </summary>
        protected void ClearTextBoxes()
        {
            foreach (Control control in Controls)
            {
                if (control is TextBoxBase textBox)
                    textBox.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                openFileDialog.Dispose();
            base.Dispose(disposing);
        }
    }
}
