using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Parameter.ViewModels
{
    /// <summary>
    /// The view model of a parameter sub group (ParameterSubGroup): a named group of parameter items.
    /// </summary>
    // The parameter array wrapper of the data model views derives from it; the plug-ins read its items.
    public class ParameterSubGroupViewModel : INotifyPropertyChanged
    {
        private string _name;
        private IEnumerable<object> _items;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get => _name;
            set
            {
                if (_name == value)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// The items of the group (parameter view models).
        /// </summary>
        public IEnumerable<object> Items
        {
            get => _items;
            set
            {
                if (ReferenceEquals(_items, value))
                {
                    return;
                }

                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
