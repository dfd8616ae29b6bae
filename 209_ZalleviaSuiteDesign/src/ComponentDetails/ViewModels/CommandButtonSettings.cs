/*
 * Button settings whose click behaviour is a bindable ICommand; setting ActivateCommand raises a
 * change notification like the inherited properties.
 */
using System.Windows.Input;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public class CommandButtonSettings : CommandButtonSettingsBase
    {
        private ICommand _activateCommand;

        public ICommand ActivateCommand
        {
            get { return _activateCommand; }
            set { SetProperty(ref _activateCommand, value); }

        }
    }
}
