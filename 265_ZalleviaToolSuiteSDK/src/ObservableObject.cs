using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// An object that implements the <see cref="INotifyPropertyChanged"/> interface using strong references.
    /// </summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The object derived classes lock on to read their fields from any thread (the suite's cloud import tree
        /// reads its nodes' fields under it).
        /// </summary>
        protected object Lock { get; } = new object();

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set property and raise <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }


        protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;

            storage = value;
            onChanged?.Invoke();
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// As the overload above; onChanged gets the old and the new value.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, Action<T, T> onChanged, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;

            var oldValue = storage;
            storage = value;
            onChanged?.Invoke(oldValue, value);
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raise <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// raises the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Raise <see cref="PropertyChanged"/> event for the named property.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    /// <summary>
    /// An object that implements the <see cref="INotifyPropertyChanged"/> interface using weak references.
    /// </summary>
    public abstract class WeakBindableBase : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged implementation

        private WeakMulticastDelegate _propertyChanged;

        private readonly object _syncRoot = new object();


        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                lock (_syncRoot)
                {
                    _propertyChanged = WeakMulticastDelegate.Combine(_propertyChanged, value);
                }
            }
            remove
            {
                lock (_syncRoot)
                {
                    _propertyChanged = WeakMulticastDelegate.Remove(_propertyChanged, value);
                }
            }
        }

        /// <summary>
        /// Set property and raise <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }


        protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;

            storage = value;
            onChanged?.Invoke();
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raise <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// raises the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            lock (_syncRoot)
            {
                _propertyChanged?.Invoke(new object[] { this, args });
            }
        }
        #endregion
    }

    /// <summary>
    /// An immutable class that represents a weak multicast delegate which removes itself upon <see cref="Invoke"/> if
    /// it contains dead references.
    /// </summary>
    public class WeakMulticastDelegate
    {
        #region Private fields

        private readonly WeakReference _target;
        private readonly System.Reflection.MethodInfo _method;
        private WeakMulticastDelegate _next;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates instance of <see cref="WeakMulticastDelegate"/>.
        /// </summary>
        /// <param name="dlgt">The delegate to store reference for.</param>
        public WeakMulticastDelegate(Delegate dlgt)
        {
            if (dlgt == null) throw new ArgumentNullException(nameof(dlgt));

            _target = new WeakReference(dlgt.Target);
            _method = dlgt.GetMethodInfo();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Combines the specified delegates to the specified <see cref="WeakMulticastDelegate"/>.
        /// </summary>
        /// <param name="dlgt1"></param>
        /// <param name="dlgt2"></param>
        /// <returns></returns>
        public static WeakMulticastDelegate Combine(WeakMulticastDelegate dlgt1, Delegate dlgt2)
        {
            if (dlgt2 == null)
                return dlgt1;
            
            return dlgt1 == null ? new WeakMulticastDelegate(dlgt2) : dlgt1.Add(dlgt2);
        }

        /// <summary>
        /// Removes the specified delegates from the specified <see cref="WeakMulticastDelegate"/>.
        /// </summary>
        /// <param name="dlgt1"></param>
        /// <param name="dlgt2"></param>
        /// <returns></returns>
        public static WeakMulticastDelegate Remove(WeakMulticastDelegate dlgt1, Delegate dlgt2)
        {
            if (dlgt1 == null)
                return null;

            return dlgt2 == null ? dlgt1 : dlgt1.Remove(dlgt2);
        }

        /// <summary>
        /// Combines the delegate into the given field (the field form of <see cref="Combine(WeakMulticastDelegate, Delegate)"/>).
        /// </summary>
        public static void Combine(ref WeakMulticastDelegate dlgt1, Delegate dlgt2)
        {
            dlgt1 = Combine(dlgt1, dlgt2);
        }

        /// <summary>
        /// Removes the delegate from the given field (the field form of <see cref="Remove(WeakMulticastDelegate, Delegate)"/>).
        /// </summary>
        public static void Remove(ref WeakMulticastDelegate dlgt1, Delegate dlgt2)
        {
            dlgt1 = Remove(dlgt1, dlgt2);
        }

        /// <summary>
        /// Invokes the weak multicast delegate.
        /// In addition all the dead references are removed from the multicast delegate.
        /// </summary>
        /// <param name="args"></param>
        public void Invoke(params object[] args)
        {
            try
            {
                var current = this;
                WeakMulticastDelegate prev = null;

                while (current != null)
                {
                    var target = current._target.Target;
                    var next = current._next;

                    if (target == null && !current._method.IsStatic)
                    {
                        if (prev != null)
                            prev._next = next;
                    }
                    else
                    {
                        current._method.Invoke(target, args);
                        prev = current;
                    }

                    current = next;
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Peel off the outer exception and throw the inner exception
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }


        public void InvokeSafe(params object[] args)
        {
            var current = this;
            WeakMulticastDelegate prev = null;

            while (current != null)
            {
                var target = current._target.Target;
                var next = current._next;

                if (target == null && !current._method.IsStatic)
                {
                    if (prev != null)
                        prev._next = next;
                }
                else
                {
                    try
                    {
                        current._method.Invoke(target, args);
                    }
                    catch
                    {
                        // ignore
                    }
                    prev = current;
                }

                current = next;
            }
        }

        #endregion

        #region Private methods

        private WeakMulticastDelegate Add(Delegate dlgt)
        {
            var current = this;

            // Append the delegate to the end of the list
            while (true)
            {
                if (current._next == null)
                {
                    current._next = new WeakMulticastDelegate(dlgt);
                    break;
                }
                current = current._next;
            }

            // Return head of the list
            return this;
        }

        private WeakMulticastDelegate Remove(Delegate dlgt)
        {
            var head = this; // Point to head as we may possibly remove head
            var current = this;
            WeakMulticastDelegate prev = null;

            var method = dlgt.GetMethodInfo();
            object target = dlgt.Target;

            while (current != null)
            {
                var next = current._next;
                var currentTarget = current._target.Target;
                if (currentTarget == null && !current._method.IsStatic || currentTarget == target && current._method == method)
                {
                    if (prev != null)
                    {
                        prev._next = next;
                    }
                    else
                    {
                        head = next;
                    }
                    if (currentTarget != null || current._method.IsStatic)
                        break;
                }
                else
                {
                    prev = current;
                }
                current = next;
            }
            return head;
        }

        #endregion
    }
}
