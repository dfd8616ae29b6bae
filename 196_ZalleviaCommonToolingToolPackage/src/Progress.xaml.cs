/*
 * WPF progress window that acts as its own binding source. Each text, visibility and progress
 * property raises PropertyChanged only when its value really changes, so the XAML bindings refresh
 * just then. The window can be dragged with the left mouse button, and its button only minimizes
 * it. A user-started close is refused with an information box. Code must set CloseFromCode before
 * calling Close(). ShowProgress can be called from a worker thread because it hands the change to
 * the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Zallevia.Common.Tooling.ToolPackager
{
    /// <summary>
    /// Interaction logic for Progress.xaml
    /// </summary>
    public partial class Progress : INotifyPropertyChanged
    {
        private string _applicationName;
        private string _installTitle;
        private string _status;
        private string _message;
        private string _cancelNotPossibleMessage;
        private string _cancelNotPossibleCaption;
        private Boolean _progressVisible;
        private int _installProgress;

        public Progress()
        {
            InitializeComponent();
            // Binding to itself lets the XAML bind straight to the properties below. Without it
            // the change notifications would reach no binding.
            DataContext = this;
            // Pressing the left button anywhere on the window starts DragMove, so the user can
            // move the window from any point.
            MouseLeftButtonDown += (sender, args) => DragMove();
        }

        public string ApplicationName
        {
            get => _applicationName;
            set
            {
                // Skipping equal values avoids raising change events that do nothing. Strings
                // compare by content here, so setting the same text twice raises nothing.
                if (_applicationName == value) return;
                _applicationName = value;
                OnPropertyChanged(nameof(ApplicationName));
            }
        }

        public string InstallTitle
        {
            get => _installTitle;
            set
            {
                if (_installTitle == value) return;
                _installTitle = value;
                OnPropertyChanged(nameof(InstallTitle));
            }
        }

        public string Status
        {
            get => _status;
            set
            {
                if (_status == value) return;
                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        public string Message
        {
            get => _message;
            set
            {
                if (_message == value) return;
                _message = value;
                OnPropertyChanged(nameof(Message));
            }
        }

        public string CancelNotPossibleMessage
        {
            get => _cancelNotPossibleMessage;
            set
            {
                if (_cancelNotPossibleMessage == value) return;
                _cancelNotPossibleMessage = value;
                OnPropertyChanged(nameof(CancelNotPossibleMessage));
            }
        }

        public string CancelNotPossibleCaption
        {
            get => _cancelNotPossibleCaption;
            set
            {
                if (_cancelNotPossibleCaption == value) return;
                _cancelNotPossibleCaption = value;
                OnPropertyChanged(nameof(CancelNotPossibleCaption));
            }
        }

        public Boolean ProgressVisible
        {
            get => _progressVisible;
            set
            {
                if (_progressVisible == value) return;
                _progressVisible = value;
                OnPropertyChanged(nameof(ProgressVisible));
            }
        }

        /// <summary>
        /// No clamping is done; whatever number is set goes to the binding unchanged.
        /// </summary>
        public int InstallProgress
        {
            get => _installProgress;
            set
            {
                if (_installProgress == value) return;
                _installProgress = value;
                OnPropertyChanged(nameof(InstallProgress));
            }
        }

        /// <summary>
        /// A plain flag with no change notification, so any binding to it will not refresh when it
        /// is set.
        /// </summary>
        public bool Stopped { get; set; }

        public void ShowProgress(Boolean show)
        {
            // dispatched as this method may be called from different thread
            Dispatcher?.Invoke(() =>
            {
                // Hiding also removes the taskbar entry, so a collapsed window leaves no trace on
                // the taskbar.
                ShowInTaskbar = show;
                Visibility = show ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        private void Button_OnClick(object sender, RoutedEventArgs e)
        {
            // The button never stops or closes anything; it only minimizes the window.
            WindowState = WindowState.Minimized;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call reads the handler once, so a listener that unsubscribes at
            // the same moment cannot cause a null call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //allow closing window, if close was triggered by code
        public bool CloseFromCode { get; set; }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closes started by the user, such as the title-bar X or Alt+F4, reach here with
            // CloseFromCode false. They show CancelNotPossibleMessage and are cancelled.
            if (!CloseFromCode)
            {
                MessageBox.Show(CancelNotPossibleMessage, CancelNotPossibleCaption, MessageBoxButton.OK, MessageBoxImage.Information);
                // Cancelling keeps the window open; only a close made after setting CloseFromCode
                // to true goes through.
                e.Cancel = true;
            }
        }
    }
}
