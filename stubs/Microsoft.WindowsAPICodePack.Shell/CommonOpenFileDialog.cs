// Stand-in for Windows API Code Pack (Microsoft.WindowsAPICodePack.Shell): only the folder/file
// picker the dialog services call (CommonOpenFileDialog, CommonFileDialogResult), shown with the
// Windows Forms dialogs.
using System;
using System.Windows;
using Forms = System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    /// <summary>
    /// Lets the user pick a file or, with <see cref="IsFolderPicker"/>, a folder.
    /// </summary>
    public class CommonOpenFileDialog : IDisposable
    {
        public CommonOpenFileDialog()
        {
        }

        public CommonOpenFileDialog(string name)
        {
            Title = name;
        }

        public bool IsFolderPicker { get; set; }

        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        /// <summary>
        /// The picked file or folder (after <see cref="CommonFileDialogResult.Ok"/>).
        /// </summary>
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog(Window ownerWindow)
        {
            return ShowDialog();
        }

        public CommonFileDialogResult ShowDialog()
        {
            Forms.DialogResult result;
            if (IsFolderPicker)
            {
                using (var dialog = new Forms.FolderBrowserDialog { Description = Title ?? string.Empty, SelectedPath = InitialDirectory ?? string.Empty })
                {
                    result = dialog.ShowDialog();
                    if (result == Forms.DialogResult.OK)
                        FileName = dialog.SelectedPath;
                }
            }
            else
            {
                using (var dialog = new Forms.OpenFileDialog { Title = Title ?? string.Empty, InitialDirectory = InitialDirectory ?? string.Empty })
                {
                    result = dialog.ShowDialog();
                    if (result == Forms.DialogResult.OK)
                        FileName = dialog.FileName;
                }
            }

            switch (result)
            {
                case Forms.DialogResult.OK:
                    return CommonFileDialogResult.Ok;
                case Forms.DialogResult.Cancel:
                    return CommonFileDialogResult.Cancel;
                default:
                    return CommonFileDialogResult.None;
            }
        }

        public void Dispose()
        {
        }
    }
}
