/*
 * Row that shows a text message instead of a device, with a waiting flag and a font weight that
 * defaults to normal. Each setter returns early when the new value equals the current one, so
 * change notification is raised only on a real change and bound views are not refreshed for
 * repeated assignments.
 */
using System.Windows;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ListItemMessageViewModel : ListItemViewModel
    {
        private FontWeight _fontWeight = FontWeights.Normal;
        private string _message;
        private bool _waiting;

        public bool Waiting
        {
            get => _waiting;
            set
            {
                if (value == _waiting)
                {
                    return;
                }

                _waiting = value;
                OnPropertyChanged();
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                if (value == _message)
                {
                    return;
                }

                _message = value;
                OnPropertyChanged();
            }
        }

        public FontWeight FontWeight
        {
            get { return _fontWeight; }
            set
            {
                if (value == _fontWeight)
                {
                    return;
                }

                _fontWeight = value;
                OnPropertyChanged();
            }
        }
    }
}
