/*
 * Exposes an additional action as a bindable command for a parameter view. When the command runs,
 * it first closes the adorner popup passed as its parameter if the action asks for that. It then
 * starts the action's delegate on a thread-pool task without waiting, so the command returns
 * before the action finishes.
 */
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Extensions;
using Zallevia.Parameter.Views;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    public class AdditionalActionWrapper : ViewModelBase
    {
        private RelayCommand _executeCommand;

        public AdditionalActionWrapper(IAdditionalAction additionalAction)
        {
            AdditionalAction = additionalAction;

            // The command parameter is the adorner object, and anything that is not a
            // ParameterAdorner is left open.
            ExecuteCommand = new RelayCommand(adornerObject =>
            {
                if (AdditionalAction?.CloseAdornerOnClick==true)
                {
                    if (adornerObject is ParameterAdorner parameterAdorner)
                    {
                        parameterAdorner.CloseAdornerPopup();
                    }
                }
                Task.Run(() =>
                {
                    AdditionalAction?.Execute?.Invoke();
                });
            });
        }


        public IAdditionalAction AdditionalAction { get; }


        public RelayCommand ExecuteCommand
        {
            get => _executeCommand;
            private set
            {
                _executeCommand = value;
                OnPropertyChanged(nameof(ExecuteCommand));
            }
        }

        protected override void DisposeManaged()
        {
            // Clearing the command raises a change notification, so bindings let go of it.
            ExecuteCommand = null;
        }
    }
}
