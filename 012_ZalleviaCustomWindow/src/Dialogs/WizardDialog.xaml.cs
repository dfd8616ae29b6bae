/*
 * Hosts a WizardViewModel as its view and closes the containing window when the model raises
 * ClosingRequired. When the control unloads, it detaches that handler and disposes the model along
 * with its steps.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomWindow.Dialogs;

/// <summary>
/// Interaction logic for WizardDialog.xaml
/// </summary>
public partial class WizardDialog : UserControl
{
    private readonly WizardViewModel _model;

    public WizardDialog(WizardViewModel model)
    {
        _model = model;
        InitializeComponent();
        DataContext = model;

        model.ClosingRequired += ModelOnClosingRequired;
        Unloaded += OnUnloaded;
    }

    private void ModelOnClosingRequired(object? sender, System.EventArgs e)
    {
        var window = Window.GetWindow(this);
        window?.Close();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        _model.ClosingRequired -= ModelOnClosingRequired;
        _model.Dispose();

        Unloaded -= OnUnloaded;
    }
}
