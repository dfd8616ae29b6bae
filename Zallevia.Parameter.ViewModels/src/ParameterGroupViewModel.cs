using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Parameter.ViewModels
{
    /// <summary>
    /// The view model of a parameter group (ParameterGroup): a named group of parameters and parameter sub groups.
    /// </summary>
    public class ParameterGroupViewModel : INotifyPropertyChanged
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
