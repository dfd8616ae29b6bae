using System;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Interface to describe a FolderBrowserDialog.
    /// </summary>
    public interface IFolderBrowserDialog : IDisposable
    {
        /// <summary>
        /// Holds the result after the dialog returns its DialogResult.
        /// </summary>
        string SelectedPath { get; set; }

        string InitialDirectory { get; set; }

        string Title { get; set; }
    }
}
