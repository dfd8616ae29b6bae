using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Common root of the bindable objects: the event and its raiser are supplied by the derived
    /// class (BindableBase, NotificationObject); RaisePropertyChanged forwards to OnPropertyChanged.
    /// </summary>
    public abstract class BindableRoot : INotifyPropertyChanged
    {
        public abstract event PropertyChangedEventHandler PropertyChanged;

        protected abstract void OnPropertyChanged([CallerMemberName] string propertyName = null);

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
