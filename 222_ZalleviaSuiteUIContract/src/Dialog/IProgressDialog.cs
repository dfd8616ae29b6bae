using System;
using System.ComponentModel;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Interface to describe a ProgressDialog.
    /// </summary>
    public interface IProgressDialog : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Event called after work is completed for client is completed.
        /// </summary>
        event EventHandler Completed;

        /// <summary>
        /// Changes are expected to be reported through PropertyChanged so that the host can refresh
        /// the dialog.
        /// </summary>
        string Caption { get; set; }

        string Message { get; set; }

        bool IsProgressVisible { get; set; }

        /// <summary>
        /// Range is not enforced here.
        /// </summary>
        double ProgressPercent { get; set; }

        bool IsCancelPossible { get; set; }

        /// <summary>
        /// Kept separate from the Completed event, so callers that attach late can still see that
        /// the work finished.
        /// </summary>
        bool HasCompleted { get; set; }

        void CancelProgress();
    }
}
