using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// Base class for the view model collections for the list panel.
    /// </summary>
    /// <seealso cref="System.Collections.ObjectModel.ObservableCollection{DocumentInfoViewModel}" />
    public abstract class ViewModelCollectionBase : ObservableCollection<DocumentInfoViewModel>, INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged
        {
            add { base.PropertyChanged += value; }
            remove { base.PropertyChanged -= value; }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged" /> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
