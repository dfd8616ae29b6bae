using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Drives.UIBase
{
    /// <summary>
    /// The base of a bindable view model: raises PropertyChanged for the named property.
    /// </summary>
    // The drives UI's message list and device view models derive from it and raise their changes through
    // OnPropertyChanged; it stands in the UI base's own namespace, which encloses them.
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
