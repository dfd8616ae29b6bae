/*
 * Dialog view model that is its own content and asks the user for a scan password. The OK and
 * Cancel commands each record the answer in DialogOK and then raise ClosingRequired. After the
 * dialog task completes, the caller reads DialogOK and Password. Password has a public setter and
 * is not filled in anywhere in this class.
 */
using System;
using System.Security;
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class ScanPasswordDialogViewModel : ICustomDialog
    {
        private object _content;

        public bool IsCloseButtonVisible { get; set; } = true;

        public ScanPasswordDialogViewModel()
        {
            // Content always points back to this instance, and its setter always throws, so the
            // dialog content cannot be replaced.
            _content = this;
            OKCommand = new RelayCommand(OKAction);
            CancelCommand = new RelayCommand(CancelAction);
        }

        private void CancelAction(object o)
        {
            // DialogOK is set before the closing event is raised, so listeners and the awaiting
            // caller already see the final answer.
            DialogOK = false;
            FireClosingRequired();
        }

        private void OKAction(object o)
        {
            DialogOK = true;
            FireClosingRequired();
        }

        public void FireClosingRequired()
        {
            // The event is raised with a null sender, so handlers cannot find the dialog through
            // the sender argument.
            ClosingRequired?.Invoke(null, EventArgs.Empty);
        }

        public string Caption { get; set; }

        public object Content
        {
            get => _content;
            set => throw new Exception("This implementation of ICustomDialog has always itself as ContetViewModel");
        }

        public event EventHandler ClosingRequired;
        public ICommand CancelCommand { get; }
        public ICommand OKCommand { get; }
        public SecureString Password { get; set; }
        /// <summary>
        /// Stays false until OKAction runs, so a dialog closed with the close button counts as
        /// declined.
        /// </summary>
        public bool DialogOK { get; private set; }
        public DialogStyle DialogStyle { get; set; }
        public DialogIcon? Icon { get; set; }
    }
}
