using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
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

        /// <summary>
        /// Stores the value and raises the change for the calling property; false when unchanged.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Same, with the property named by an expression (<c>() => Name</c>).
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, Expression<Func<T>> propertyExpression)
        {
            var member = propertyExpression?.Body as MemberExpression;
            return SetProperty(ref storage, value, member?.Member.Name);
        }
    }
}
