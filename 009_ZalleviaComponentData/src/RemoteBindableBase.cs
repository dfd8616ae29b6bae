using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Base of the component data items: raises property changes both as the .NET event and through
    /// the event source that remote listeners register with (<see cref="IRemoteNotifyPropertyChanged{TSender}"/>).
    /// </summary>
    public abstract class RemoteBindableBase<TSender> : INotifyPropertyChanged, IRemoteNotifyPropertyChanged<TSender>
    {
        private readonly EventSource<TSender, string> _propertyChangedSource = new EventSource<TSender, string>();

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        IEventSource<TSender, string> IRemoteNotifyPropertyChanged<TSender>.PropertyChanged => _propertyChangedSource;

        /// <summary>
        /// Stores the value and raises the change, unless the value equals the stored one.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Stores the value, then runs onChanged and raises the change, unless the value equals the stored one (the form
        /// the IO-Link repository nodes call).
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            onChanged?.Invoke();
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raises the .NET event first, then the event source with this object as sender.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            _propertyChangedSource.Invoke((TSender)(object)this, propertyName);
        }
    }
}
