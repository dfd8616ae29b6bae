using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.SuiteUI.PlugInSide.Dialog
{
    // The data model views ask the host through their dialog service to show it as an open or save dialog and read the
    // chosen file names from it afterwards.

    /// <summary>
    /// The settings of an open or save file dialog that the host shows, and the files the user chose.
    /// </summary>
    public class FileDialog : IFileDialog
    {
        public bool AddExtension { get; set; }

        public bool CheckFileExists { get; set; }

        public bool CheckPathExists { get; set; }

        public string DefaultExt { get; set; }

        public string FileName { get; set; }

        public string[] FileNames { get; set; }

        public string Filter { get; set; }

        public string InitialDirectory { get; set; }

        public string Title { get; set; }

        public bool Multiselect { get; set; }

        public void Dispose()
        {
        }
    }
}
