/*
 * Base class for view models: FirePropertyChanged raises PropertyChanged when there are
 * subscribers, and an empty name means all properties changed.
 */
using System.ComponentModel;

namespace Zallevia.DeviceEditorHMI
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public ViewModelBase()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged = null;
        protected void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

        }
    }


}
