using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.CustomWindow.TabViewModels
{
    /// <summary>
    /// A tab of the main window's tab bar.
    /// </summary>
    public interface ITabViewModel : INotifyPropertyChanged, IDisposable
    {
        string Title { get; set; }
        string ToolTip { get; set; }
        object Icon { get; set; }
        object Content { get; set; }
        bool IsSelected { get; set; }
    }

    /// <summary>
    /// Default tab: header data plus the content view model shown when selected.
    /// Disposing also disposes the content when it is disposable.
    /// </summary>
    public class TabViewModel : ITabViewModel
    {
        private string _title;
        private string _toolTip;
        private object _icon;
        private object _content;
        private bool _isSelected;
        private bool _disposed;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title { get => _title; set => Set(ref _title, value); }

        public string ToolTip { get => _toolTip; set => Set(ref _toolTip, value); }

        public object Icon { get => _icon; set => Set(ref _icon, value); }

        public object Content { get => _content; set => Set(ref _content, value); }

        public bool IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            _disposed = true;
            if (disposing)
                (Content as IDisposable)?.Dispose();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
