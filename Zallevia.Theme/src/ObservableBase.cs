using System.ComponentModel;

namespace Zallevia.ThemeLoader
{
    // The scan dialog view model of 274 imports only this namespace of the theme assembly for it.

    /// <summary>Base of view models that tell of changed properties.</summary>
    public abstract class ObservableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
