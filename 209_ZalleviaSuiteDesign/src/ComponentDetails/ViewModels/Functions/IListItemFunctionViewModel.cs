/*
 * Extends the function view model contract with an activation command and a way to request focus.
 */
using System.Windows.Input;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public interface IListItemFunctionViewModel : IFunctionViewModel
    {
        ICommand ActivateCommand { get; }
        void SetFocus();
    }
}
