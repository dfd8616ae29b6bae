using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.CustomWindow.BackstageViewModels;

// Declared nowhere in the checkout; written from IBackstageViewModel and from the suite's
// backstage pages that derive from it (title, caption, icon, content, badge, sub items, click
// command, navigation).

/// <summary>
/// One entry of the backstage (file menu): a page with title, icon and content, optionally
/// holding sub entries. <see cref="OnNavigateToItem"/> runs when the user opens the page.
/// </summary>
public class BackstageItemViewModel : INotifyPropertyChanged
{
    private string _title;
    private string _description;
    private object _icon;
    private object _content;
    private bool _isEnabled = true;
    private bool _isVisible = true;
    private object _notificationBadge;
    private string _notificationBadgeToolTip;
    private ObservableCollection<BackstageItemViewModel> _subItems;
    private string _caption;
    private int _captionWidth;
    private System.Windows.Input.ICommand _clickCommand;
    private string _toolTip;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raised by <see cref="OnNavigateToItem"/>.
    /// </summary>
    public event EventHandler NavigatedTo;

    public string Title { get => _title; set => Set(ref _title, value); }

    public string Description { get => _description; set => Set(ref _description, value); }

    /// <summary>
    /// The text of the entry in the backstage list.
    /// </summary>
    public string Caption { get => _caption; set => Set(ref _caption, value); }

    public int CaptionWidth { get => _captionWidth; set => Set(ref _captionWidth, value); }

    /// <summary>
    /// An entry that is a button: choosing it runs <see cref="ClickCommand"/> instead of showing a page.
    /// </summary>
    public bool IsButton { get; set; }

    public System.Windows.Input.ICommand ClickCommand { get => _clickCommand; set => Set(ref _clickCommand, value); }

    public object Icon { get => _icon; set => Set(ref _icon, value); }

    /// <summary>
    /// The entry's tool tip, e.g. why it is disabled (null: none).
    /// </summary>
    public string ToolTip { get => _toolTip; set => Set(ref _toolTip, value); }

    public object Content { get => _content; set => Set(ref _content, value); }

    public string AutomationId { get; set; }

    public bool IsEnabled { get => _isEnabled; set => Set(ref _isEnabled, value); }

    public bool IsVisible { get => _isVisible; set => Set(ref _isVisible, value); }

    public bool IsLastInGroup { get; set; }

    /// <summary>
    /// A small counter or mark shown on the entry (null hides it).
    /// </summary>
    public object NotificationBadge { get => _notificationBadge; set => Set(ref _notificationBadge, value); }

    public string NotificationBadgeToolTip { get => _notificationBadgeToolTip; set => Set(ref _notificationBadgeToolTip, value); }

    public ObservableCollection<BackstageItemViewModel> SubItems { get => _subItems; set => Set(ref _subItems, value); }

    /// <summary>
    /// The backstage that shows this entry.
    /// </summary>
    public IBackstageViewModel BackstageViewModel { get; set; }

    public virtual void OnNavigateToItem()
    {
        NavigatedTo?.Invoke(this, EventArgs.Empty);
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
