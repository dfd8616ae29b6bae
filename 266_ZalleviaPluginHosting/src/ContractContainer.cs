namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Threading;

    /// <summary>
    /// This class wraps an AddIn-Contract that represents a native window handle.
    /// 
    /// When a client/host disconnects including actual hwnd views the addin-pipeline
    /// keeps the connection open while parts of the pipeline are still existing.
    /// Therefore no one can tell when the pipeline does no longer use the views.
    /// The ContractContainer detects the removed tokens and is able to figure out
    /// when the last token was revoked but the connection itself still exists. In that
    /// case the provided hwnd of the contract is considered as done and end of life.
    /// </summary>
    public class ContractContainer : IDisposable
    {
        private readonly Dispatcher _dispatcher;
        private HwndSource _hwndSource;
        private List<WeakReference<INativeHandleContract>> _contracts;
        private long _lastAddTick;

        public ContractContainer(INativeHandleContract contract)
        {
            _contracts = new List<WeakReference<INativeHandleContract>>();
            Handle = contract.GetHandle();
            _hwndSource = HwndSource.FromHwnd(Handle);
            _dispatcher = _hwndSource.Dispatcher;
            AddContract(contract);
        }

        /// <summary>
        /// Checks the ContractBase object if all tokens of the underlaying pipe did rise.
        /// This means that there are no tokens at all and the pipe is in maintenance-time
        /// which keeps the possibility of connecting another client. In this case all tokens
        /// are gone and the underlaying native window handle will be recreated if a client
        /// connects. Therefore this method returns true in this case to inform this container
        /// as final that the contracts backing handle is invalid at this moment.
        /// </summary>
        /// <param name="contract">The contract that contains the core object and its open tokens.</param>
        /// <returns>true iff the contract is of type ContractBase and the last token got revoked</returns>
        public static bool LastTokenRevoked(INativeHandleContract contract)
        {
            if (!(contract is ContractBase))
            {
                return false;
            }

            var fieldInfo = typeof(ContractBase).GetField("m_zeroReferencesLeft", BindingFlags.Instance | BindingFlags.NonPublic);

            if (fieldInfo != null)
            {
                var value = fieldInfo.GetValue(contract);
                if (value is bool)
                {
                    return (bool)value;
                }
            }

            return false;
        }

        public static int TokenCount(INativeHandleContract contract)
        {
            if (!(contract is ContractBase))
            {
                return 0;
            }

            var fieldInfo = typeof(ContractBase).GetField("m_lifetimeTokens", BindingFlags.Instance | BindingFlags.NonPublic);

            if (fieldInfo != null)
            {
                var value = fieldInfo.GetValue(contract) as ICollection;
                if (value != null)
                {
                    return value.Count;
                }
            }

            return 0;
        }

        public bool IsDead
        {
            get
            {
                // no contract, but we also have no handle ...
                // assume defaults
                if (_contracts.Count == 0)
                {
                    return true;
                }

                // Assume that the connection was alive when the last contract was added because
                // the screen was rendered again ... so asume dead if last added contract is gone.
                if (DateTime.Now.Ticks - _lastAddTick < 10 * TimeSpan.TicksPerSecond)
                {
                    return false;
                }

                // when no contract is getting alive again we consider it dead
                bool lastTokenRevoked = false;

                foreach (var weakReference in _contracts.ToArray())
                {
                    INativeHandleContract handleContract;

                    if (!weakReference.TryGetTarget(out handleContract))
                    {
                        // the handle object is gone and will never come back ... ok ok.
                        _contracts.Remove(weakReference);
                    }
                    else
                    {
                        // the handle object is still intact ... lets figure out what happened.
                        if (TokenCount(handleContract) > 0)
                        {
                            // the underlaying pipe is in duplex opertion mode ...
                            // it can happen that the pipe is closed now and someone 
                            // will call on the object ... so we consider it alive.
                            return false;
                        }
                        if (LastTokenRevoked(handleContract))
                        {
                            // token count dropped to zero ... this means the pipe reached
                            // the maintenance mode. For zombies this happens on a reconnect
                            // or when any other addin connects to the host as second client.
                            // That is the moment the native handle of the host views will be
                            // newly created. Therefore we consider this as dead.
                            lastTokenRevoked = true;
                        }
                    }
                }

                // If we counted down the last token and also the weak reference dropped, we
                // consider the view as dead and remove it from the view cache.
                return lastTokenRevoked;
            }
        }

        public void AddContract(INativeHandleContract contract)
        {
            _lastAddTick = DateTime.Now.Ticks;
            _contracts.Add(new WeakReference<INativeHandleContract>(contract));
        }

        public IntPtr Handle { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this handle (represented by its contract or owner window) holds the keyboard focus. 
        /// </summary>
        public bool HasFocus { get; set; }

        #region IDisposable

        public void Dispose()
        {
            if (_hwndSource == null)
            {
                return;
            }

            _hwndSource.Dispose();
            _hwndSource = null;
            _contracts = _contracts = new List<WeakReference<INativeHandleContract>>();
        }

        #endregion IDisposable
    }
}
