/*
 * Declares a function view model's title, settable visibility and close command, with change
 * notification.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels
{
   public interface IFunctionViewModel : INotifyPropertyChanged
   {
      string Title { get; }

      bool IsVisible { get; set; }

      ICommand CloseCommand { get; set; }
   }
}
