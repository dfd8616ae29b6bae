using System.Linq;

namespace Zallevia.CustomWindow.BackstageViewModels;

/// <summary>
/// A backstage entry whose page holds sub entries; the selected one is shown, the primary one
/// first.
/// </summary>
public class MultiItemViewModel : BackstageItemViewModel
{
    private BackstageItemViewModel _selectedItem;
    private bool _useAnimations = true;

    /// <summary>
    /// The sub entry shown when the page is opened and none is selected yet.
    /// </summary>
    public BackstageItemViewModel PrimaryItem { get; set; }

    public BackstageItemViewModel SelectedItem
    {
        get => _selectedItem;
        set
        {
            if (ReferenceEquals(_selectedItem, value)) return;
            _selectedItem = value;
            OnPropertyChanged();
            if (value != null)
            {
                value.BackstageViewModel = BackstageViewModel;
                value.OnNavigateToItem();
            }
        }
    }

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

    public override void OnNavigateToItem()
    {
        base.OnNavigateToItem();
        if (SelectedItem == null)
            SelectedItem = PrimaryItem ?? SubItems?.FirstOrDefault();
    }
}
