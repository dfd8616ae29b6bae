/*
 * Adapts a suite folder-browser contract to the DialogService IFolderBrowserDialog interface. The
 * selected path, initial directory and title are read and written directly on the wrapped dialog,
 * and this object keeps no state of its own.
 */
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.SuiteFundamentals.Presentation.DialogService
{
    class SuiteFolderBrowserDialogViewModel : Zallevia.DialogService.IFolderBrowserDialog
    {
        readonly IFolderBrowserDialog _folderBrowserDialog;

        public SuiteFolderBrowserDialogViewModel(IFolderBrowserDialog folderBrowserDialog)
            => _folderBrowserDialog = folderBrowserDialog;

        public string SelectedPath
        {
            get => _folderBrowserDialog.SelectedPath;
            set => _folderBrowserDialog.SelectedPath = value;
        }

        public string InitialDirectory
        {
            get => _folderBrowserDialog.InitialDirectory;
            set => _folderBrowserDialog.InitialDirectory = value;
        }

        public string Title
        {
            get => _folderBrowserDialog.Title;
            set => _folderBrowserDialog.Title = value;
        }
    }
}
