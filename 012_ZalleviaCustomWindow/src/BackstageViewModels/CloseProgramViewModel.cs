using System.Windows;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.CustomWindow.BackstageViewModels;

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
