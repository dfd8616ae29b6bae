/*
 * Raises PropertyChanged for the given name, which defaults to the calling member's name, so
 * derived classes can notify listeners after changing a value.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Common
{
    [Serializable]
    public abstract class ObservableBase : DisposableBase, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
