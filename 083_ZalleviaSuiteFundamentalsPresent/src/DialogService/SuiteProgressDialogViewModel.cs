/*
 * Wraps a suite progress-dialog contract as a bindable DialogService IProgressDialog. The wrapped
 * dialog's property changes are raised again here under the same names, so bindings to this object
 * follow the wrapped dialog. Its Completed event goes through FireCompleted, which latches
 * HasCompleted and raises this object's Completed once. The cancel command and the
 * cancel-visibility flag map onto the wrapped dialog's CancelProgress and IsCancelPossible.
 */
using System;
using System.Windows.Input;
using Zallevia.ToolSuite.SDK;
using Zallevia.Theme.Infrastructure;

using SuiteProgressDialogContract = Zallevia.SuiteUI.Contract.Dialog.IProgressDialog;

namespace Zallevia.SuiteFundamentals.Presentation.DialogService
{
    class SuiteProgressDialogViewModel : BindableBase, Zallevia.DialogService.IProgressDialog
    {
        readonly SuiteProgressDialogContract _progressDialog;
        bool _hasCompleted;

        public SuiteProgressDialogViewModel(SuiteProgressDialogContract progressDialog)
        {
            _progressDialog = progressDialog;
            // Names are passed on unchanged, so they match only where the property names here
            // agree with the wrapped dialog, such as Caption or Message.
            progressDialog.PropertyChanged += (o, args) => OnPropertyChanged(args.PropertyName);
            _progressDialog.Completed += (sender, args) => FireCompleted();
            // The command takes no parameter into account and has no can-execute condition.
            CancelCommand = new RelayCommand(o => _progressDialog.CancelProgress());
        }
        public event EventHandler Completed;

        public string CancelButtonContent => Properties.Resource.SuiteFundamentals_Cancel;

        public string Caption
        {
            get => _progressDialog.Caption;
            set => _progressDialog.Caption = value;
        }

        public string Message
        {
            get => _progressDialog.Message;
            set => _progressDialog.Message = value;
        }

        public bool IsProgressVisible
        {
            get => _progressDialog.IsProgressVisible;
            set => _progressDialog.IsProgressVisible = value;
        }

        public double ProgressPercent
        {
            get => _progressDialog.ProgressPercent;
            set => _progressDialog.ProgressPercent = value;
        }

        public bool IsCancelCommandVisible
        {
            get => _progressDialog.IsCancelPossible;
            set => _progressDialog.IsCancelPossible = value;
        }

        public ICommand CancelCommand { get; set; }

        public bool HasCompleted
        {
            get => _hasCompleted;
            set
            {
                // One-way latch: setting false is ignored, so once true, HasCompleted stays true.
                if (value)
                {
                    SetProperty(ref _hasCompleted, true);
                }
            }
        }

        public void FireCompleted()
        {
            // Once HasCompleted is true, from an earlier call or from the setter, Completed is not
            // raised again.
            if (HasCompleted == false)
            {
                HasCompleted = true;
                Completed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
