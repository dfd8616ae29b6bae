using System.Windows.Input;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces
{
    // DoubleClickToDataContextExtension runs the data context's double-click command when a list view is double-clicked.

    public interface ISupportsDoubleClick
    {
        ICommand DoubleClickCommand { get; }
    }
}
