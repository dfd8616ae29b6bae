using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Zallevia.DialogService
{
    /// <summary>
    /// Plain settings object for <see cref="IDialogService.ShowOpenFileDialogAsync"/> and
    /// <see cref="IDialogService.ShowSaveFileDialogAsync"/>.
    /// </summary>
    public class FileDialogViewModel : IFileDialog
    {
        public bool AddExtension { get; set; } = true;
        public bool CheckFileExists { get; set; }
        public bool CheckPathExists { get; set; } = true;
        public string DefaultExt { get; set; }
        public string FileName { get; set; }
        public string[] FileNames { get; set; }
        public string Filter { get; set; }
        public int FilterIndex { get; set; } = 1;
        public string InitialDirectory { get; set; }
        public string Title { get; set; }
        public bool Multiselect { get; set; }
        public bool OverwritePrompt { get; set; } = true;
    }

    /// <summary>
    /// Plain settings object for <see cref="IDialogService.ShowFolderBrowserDialogAsync"/>.
    /// </summary>
    public class FolderBrowserDialogViewModel : IFolderBrowserDialog
    {
        public string SelectedPath { get; set; }
        public string InitialDirectory { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// Base for custom dialog view models that are their own content.
    /// </summary>
    public class CustomDialogViewModel : ICustomDialog
    {
        private object _content;

        public CustomDialogViewModel()
        {
            _content = this;
        }

        public string Caption { get; set; }

        public object Content
        {
            get => _content;
            set => _content = value;
        }

        public bool IsCloseButtonVisible { get; set; } = true;

        public DialogStyle DialogStyle { get; set; }

        public DialogIcon? Icon { get; set; }

        public event EventHandler ClosingRequired;

        public void FireClosingRequired()
        {
            ClosingRequired?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// State of a progress dialog; <see cref="FireCompleted"/> closes it (once).
    /// </summary>
    public class ProgressDialogViewModel : IProgressDialog
    {
        private string _caption;
        private string _message;
        private double _progressPercent;
        private bool _isProgressVisible;
        private ICommand _cancelCommand;
        private bool _isCancelCommandVisible;
        private readonly object _sync = new object();

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler Completed;

        public string Caption { get => _caption; set => Set(ref _caption, value); }

        public string Message { get => _message; set => Set(ref _message, value); }

        public double ProgressPercent { get => _progressPercent; set => Set(ref _progressPercent, value); }

        public bool IsProgressVisible { get => _isProgressVisible; set => Set(ref _isProgressVisible, value); }

        public ICommand CancelCommand { get => _cancelCommand; set => Set(ref _cancelCommand, value); }

        public bool IsCancelCommandVisible { get => _isCancelCommandVisible; set => Set(ref _isCancelCommandVisible, value); }

        public bool HasCompleted { get; private set; }

        public void FireCompleted()
        {
            lock (_sync)
            {
                if (HasCompleted)
                    return;
                HasCompleted = true;
            }
            Completed?.Invoke(this, EventArgs.Empty);
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
