/*
 * Describes the settings of a file dialog as a disposable object that the host dialog service
 * accepts for both its open-file and save-file calls, which report the outcome as a DialogResult.
 */
using System;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Interface to describe a FileDialog.
    /// </summary>
    public interface IFileDialog : IDisposable
    {
        bool AddExtension { get; set; }

        bool CheckFileExists { get; set; }

        bool CheckPathExists { get; set; }

        string DefaultExt { get; set; }

        string FileName { get; set; }

        string[] FileNames { get; set; }

        string Filter { get; set; }

        string InitialDirectory { get; set; }

        string Title { get; set; }

        bool Multiselect { get; set; }
    }
}
