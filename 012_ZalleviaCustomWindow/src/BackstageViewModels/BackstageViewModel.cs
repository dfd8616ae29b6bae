using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.CustomWindow.BackstageViewModels;

/// <summary>
/// The backstage (file menu) of a window: a list of entries, the selected one shown.
/// Setting <see cref="IsBackstageVisible"/> (or the show/hide commands) runs
/// <see cref="OnShowBackstage"/> / <see cref="OnHideBackstage"/>.
/// </summary>
public class BackstageViewModel : IBackstageViewModel
{
    private bool _isBackstageVisible;
    private bool _useAnimations = true;
    private BackstageItemViewModel _selectedItem;

    public BackstageViewModel()
    {
        BackstageItems = new ObservableCollection<BackstageItemViewModel>();
        ShowBackstageCommand = new RelayCommand(_ => IsBackstageVisible = true);
        HideBackstageCommand = new RelayCommand(_ => IsBackstageVisible = false);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ObservableCollection<BackstageItemViewModel> BackstageItems { get; }

    public bool UseAnimations
    {
        get => _useAnimations;
        set
        {
            if (_useAnimations == value) return;
            _useAnimations = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The entry shown; selecting an entry navigates to it (<see cref="BackstageItemViewModel.OnNavigateToItem"/>),
    /// selecting a button entry runs its click command.
    /// </summary>
    public BackstageItemViewModel SelectedItem
    {
        get => _selectedItem;
        set
        {
            if (value != null && value.IsButton)
            {
                // A button entry is clicked, not shown: the page shown stays.
                if (value.IsEnabled)
                    value.ClickCommand?.Execute(null);
                return;
            }
            if (ReferenceEquals(_selectedItem, value)) return;
            _selectedItem = value;
            OnPropertyChanged();
            if (value != null)
            {
                value.BackstageViewModel = this;
                value.OnNavigateToItem();
            }
        }
    }

    public RelayCommand ShowBackstageCommand { get; }

    public RelayCommand HideBackstageCommand { get; }

    public bool IsBackstageVisible
    {
        get => _isBackstageVisible;
        set
        {
            if (_isBackstageVisible == value) return;
            if (value)
                OnShowBackstage();
            else
                OnHideBackstage();
        }
    }

    public virtual void OnShowBackstage()
    {
        SetBackstageVisible(true);
    }

    public virtual void OnHideBackstage()
    {
        SetBackstageVisible(false);
    }

    public void SetSelectedItem(BackstageItemViewModel newItem)
    {
        SelectedItem = newItem;
    }

    /// <summary>
    /// Selects the first entry (or sub entry) of the given type; nothing changes when there is none.
    /// </summary>
    public void SetSelectedItem(Type newItemType)
    {
        var item = Flatten(BackstageItems).FirstOrDefault(i => newItemType != null && newItemType.IsInstanceOfType(i));
        if (item != null)
            SelectedItem = item;
    }

    public virtual void Dispose()
    {
        SelectedItem = null;
        BackstageItems.Clear();
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void SetBackstageVisible(bool visible)
    {
        if (_isBackstageVisible == visible) return;
        _isBackstageVisible = visible;
        OnPropertyChanged(nameof(IsBackstageVisible));
    }

    private static IEnumerable<BackstageItemViewModel> Flatten(IEnumerable<BackstageItemViewModel> items)
    {
        foreach (var item in items ?? Enumerable.Empty<BackstageItemViewModel>())
        {
            yield return item;
            foreach (var sub in Flatten(item.SubItems))
                yield return sub;
        }
    }
}
