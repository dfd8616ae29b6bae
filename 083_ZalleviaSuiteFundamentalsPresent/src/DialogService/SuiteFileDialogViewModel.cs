/*
 * Adapts a suite file-dialog contract to the DialogService IFileDialog interface. Most properties
 * read and write straight through to the wrapped dialog. FilterIndex and OverwritePrompt are kept
 * in this object and never passed on, so setting them leaves the wrapped dialog unchanged.
 */
using SuiteFileDialogContract = Zallevia.SuiteUI.Contract.Dialog.IFileDialog;

namespace Zallevia.SuiteFundamentals.Presentation.DialogService
{
    class SuiteFileDialogViewModel : Zallevia.DialogService.IFileDialog
    {
        readonly SuiteFileDialogContract _fileDialog;
        bool _overwritePrompt;

        public SuiteFileDialogViewModel(SuiteFileDialogContract fileDialog)
        {
            _fileDialog = fileDialog;
            // The overwrite prompt starts on, and FilterIndex starts at 1; neither value is sent
            // to the wrapped dialog.
            _overwritePrompt = true;
            FilterIndex = 1;
        }

        public bool AddExtension
        {
            get => _fileDialog.AddExtension;
            set => _fileDialog.AddExtension = value;
        }

        public bool CheckFileExists
        {
            get => _fileDialog.CheckFileExists;
            set => _fileDialog.CheckFileExists = value;
        }

        public bool CheckPathExists
        {
            get => _fileDialog.CheckPathExists;
            set => _fileDialog.CheckPathExists = value;
        }

        public string DefaultExt
        {
            get => _fileDialog.DefaultExt;
            set => _fileDialog.DefaultExt = value;
        }

        public string FileName
        {
            get => _fileDialog.FileName;
            set => _fileDialog.FileName = value;
        }

        public string[] FileNames
        {
            get => _fileDialog.FileNames;
            set => _fileDialog.FileNames = value;
        }

        public string Filter
        {
            get => _fileDialog.Filter;
            set => _fileDialog.Filter = value;
        }

        /// <summary>
        /// Auto-property kept locally; reading it returns the last value set here, or 1, and not
        /// any index held by the wrapped dialog.
        /// </summary>
        public int FilterIndex { get; set; }

        public string InitialDirectory
        {
            get => _fileDialog.InitialDirectory;
            set => _fileDialog.InitialDirectory = value;
        }

        public string Title
        {
            get => _fileDialog.Title;
            set => _fileDialog.Title = value;
        }

        public bool Multiselect
        {
            get => _fileDialog.Multiselect;
            set => _fileDialog.Multiselect = value;
        }

        /// <summary>
        /// Backed by _overwritePrompt rather than by the wrapped dialog.
        /// </summary>
        public bool OverwritePrompt
        {
            get => _overwritePrompt;
            set => _overwritePrompt = value;
        }
    }
}
