using System.Windows;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.CustomWindow.BackstageViewModels;

// Declared nowhere in the checkout; written from the backstages that add it as their last entry
// (252 with its default command, 087 with its own ClickCommand).

/// <summary>
/// The backstage's "Close" entry: a button that closes the program's main window.
/// </summary>
public class CloseProgramViewModel : BackstageItemViewModel
{
    public CloseProgramViewModel(IBackstageViewModel backstageViewModel)
    {
        BackstageViewModel = backstageViewModel;
        Caption = "Close";
        IsButton = true;
        ClickCommand = new RelayCommand(_ => Application.Current?.MainWindow?.Close());
    }
}
