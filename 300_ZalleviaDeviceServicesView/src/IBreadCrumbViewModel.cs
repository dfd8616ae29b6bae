/*
 * Contract for a view model that holds the current function view model, replaces it, navigates
 * back and raises change notifications.
 */
using System.ComponentModel;
using Zallevia.DeviceServices.View.ViewModels;

namespace Zallevia.DeviceServices.View
{
  public interface IBreadCrumbViewModel : INotifyPropertyChanged
  {
    void SetFunctionViewModel(IFunctionViewModel viewModel);
    void GoBack(object viewModel);

    IFunctionViewModel FunctionViewModel { get; }
  }
}
