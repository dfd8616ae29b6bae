/*
 * Keeps one process-wide mapping between WPF elements and native-handle contracts so that an
 * element or handle crossing the add-in pipeline again gets the same counterpart. Local views map
 * an element to a ContractContainer that tracks the contracts handed out for it; remote views map
 * a contract's native handle to a weakly held element built from it. A one-shot five-second timer,
 * started on each add and re-armed while either map has entries, prunes dead containers, collected
 * elements and disposed HwndHosts and raises the removal events. All map access holds one lock,
 * and converters and event handlers run inside it.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.AddIn.Contract;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Timers;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using Zallevia.Plugin.Contract.Services;
    using log4net;

    /// <summary>
    /// This class translates contracts to views and vice versa and stores them internally.
    /// The intention is to have a view and a corresponding contract with a specific handle
    /// (one is a view in the machine host, the other is the remote view received from the
    /// client host). The outcome is that the same client views are getting the same host
    /// views upon receiving each other.
    /// Because the contract lifetime is bigger than the lifetime of the view, the view
    /// cache removes entries that contain outdated contracts and/or views.
    /// In the case of local views the native-window-handle can change if the parent window
    /// dynamically exchanges it's contents (e.g. laucher-screen). In this case the view
    /// cache detects the dead view (change of handle) and removes the outdated entries.
    /// </summary>
    public class GlobalViewCache : IGlobalViewCache
    {
        #region Fieldss (4) 

        /// <summary>
        /// The constructor is private, so this is the only instance.
        /// </summary>
        public static GlobalViewCache Instance { get; } = new GlobalViewCache();

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not on any view's
        /// dispatcher; with AutoReset off each start gives one tick, and CheckTimerTick decides
        /// whether to run again.
        /// </summary>
        private readonly Timer _checkTimer;

        /// <summary>
        /// Raised with the native handle of a local view's container whenever keyboard focus moves
        /// into that view, while the cache lock is held.
        /// </summary>
        public EventHandler<IntPtr> ViewGotKeyboardFocus;
        private ILog _log1;

        /// <summary>
        /// Elements are held strongly, so a local view stays alive until CheckLocalView removes it
        /// after finding its container dead.
        /// </summary>
        private readonly Dictionary<FrameworkElement, ContractContainer> _localViews = new Dictionary<FrameworkElement, ContractContainer>();
        /// <summary>
        /// Weak references let remote views be collected; an entry whose target is gone is refilled
        /// by GetView or pruned by CheckRemoteViews.
        /// </summary>
        private readonly Dictionary<IntPtr, WeakReference<FrameworkElement>> _remoteViews = new Dictionary<IntPtr, WeakReference<FrameworkElement>>();
        private readonly object _syncRoot = new object();

        #endregion Fieldss 

        #region Constructors (1) 

        /// <summary>
        /// The timer is created stopped; GetView and GetContract start it when they add an entry.
        /// </summary>
        private GlobalViewCache()
        {
            _checkTimer = new Timer();
            _checkTimer.Interval = 5000; //five seconds
            _checkTimer.Elapsed += CheckTimerTick;
            _checkTimer.AutoReset = false;
        }

        #endregion Constructors 

        #region Events (3)

        /// <summary>
        /// Event to be raised when a local view has been removed from the view cache because it was outdated.
        /// </summary>
        public event EventHandler<FrameworkElement> RemovedOutdatedLocalView;

        /// <summary>
        /// Event to be raised when a remote view has been removed from the view cache because it was outdated.
        /// </summary>
        public event EventHandler<IntPtr> RemovedOutdatedRemoteView;

        /// <summary>
        /// Occurs when a view has been created.
        /// Thrown by the "GetView" function, if and only if the view has not be in the cache.
        /// </summary>
        public event EventHandler<FrameworkElement> ViewCreated;

        /// <summary>
        /// Raised for every contract GetContract returns, whether the element was cached or new.
        /// </summary>
        public event EventHandler<INativeHandleContract> ContractCreated;

        #endregion Events 

        #region Methods (9) 

        // Public Methods (5)

        TView IGlobalViewCache.GetCachedContractToView<TView, TContract> (TContract contract, Func<TContract, TView> contractToViewFunc)
        {
            // The double casts through object bridge the generic parameters to the concrete WPF
            // and add-in types; a TContract that is not an INativeHandleContract or a TView that
            // is not a FrameworkElement fails with InvalidCastException.
            return (TView)(object)GetView((INativeHandleContract)(object)contract, c => (FrameworkElement)(object)contractToViewFunc(contract));
        }

        TContract IGlobalViewCache.GetCachedViewToContract<TView, TContract> (TView view, Func<TView, TContract> viewToContractFunc)
        {
            return (TContract)(object)GetContract((FrameworkElement)(object)view, v => (INativeHandleContract)(object)viewToContractFunc(view));
        }

        /// <summary>
        /// Yields false when the handle is unknown or its element has been collected; unlike
        /// GetView it does not test for a disposed HwndHost.
        /// </summary>
        public bool TryGetRemoteView(IntPtr handle, out FrameworkElement view)
        {
            view = null;

            lock (_syncRoot)
            {
                WeakReference<FrameworkElement> weakRef;

                if (_remoteViews.TryGetValue(handle, out weakRef))
                {
                    weakRef.TryGetTarget(out view);
                }
            }

            return view != null;
        }

        /// <summary>
        /// Looks up the contract's native handle: a live element is returned, a disposed HwndHost
        /// is rebuilt in place, a collected element is rebuilt into the same weak reference, and
        /// only an unknown handle adds an entry and starts the timer. ViewCreated fires for each
        /// element built. The converter runs under the cache lock, so it must not wait on another
        /// thread that needs this cache.
        /// </summary>
        public FrameworkElement GetView(INativeHandleContract contract, Converter<INativeHandleContract, FrameworkElement> convert)
        {
            if (contract == null)
            {
                return null;
            }
            if (convert == null)
            {
                throw new ArgumentNullException("convert");
            }

            lock (_syncRoot)
            {
                var handle = contract.GetHandle();
                FrameworkElement view = null;

                WeakReference<FrameworkElement> weakRef;

                if (_remoteViews.TryGetValue(handle, out weakRef))
                {
                    weakRef.TryGetTarget(out view);

                    // When the weak target was collected, view is null and IsDisposed returns
                    // false, so that case is handled below instead.
                    if (IsDisposed(view))
                    {
                        view = convert(contract);
                        weakRef.SetTarget(view);

                        if (ViewCreated != null)
                        {
                            ViewCreated(this, view);
                        }

                        LogHelper.Info(() => $"GlobalViewCache RemoteView Replace [{handle}] ({_remoteViews.Count} items in cache)");
                    }
                }

                if (view == null)
                {
                    view = convert(contract);

                    if (ViewCreated != null)
                    {
                        ViewCreated(this, view);
                    }

                    // A non-null weak reference here means the handle was cached but its element
                    // was collected.
                    if (weakRef != null)
                    {
                        weakRef.SetTarget(view);
                    }
                    else
                    {
                        _remoteViews.Add(handle, new WeakReference<FrameworkElement>(view));

                        LogHelper.Info(() => $"GlobalViewCache RemoteView Add [{handle}] ({_remoteViews.Count} items in cache)");

                        _checkTimer.Start();
                    }
                }

                return view;
            }
        }

        /// <summary>
        /// Calls the converter on every call, even for a cached element, and the container either
        /// records the result or is rebuilt if dead. Calls from other threads are forwarded
        /// synchronously to the element's dispatcher, so conversion and WPF event hookup run on its
        /// thread.
        /// </summary>
        public INativeHandleContract GetContract(FrameworkElement view, Converter<FrameworkElement, INativeHandleContract> convert)
        {
            if (view == null)
            {
                return null;
            }
            if (convert == null)
            {
                throw new ArgumentNullException("convert");
            }

            if (!view.Dispatcher.CheckAccess())
            {
                return view.Dispatcher.Invoke(() => GetContract(view, convert));
            }

            lock (_syncRoot)
            {
                ContractContainer container;
                var contract = convert(view);

                var handle = contract.GetHandle();

                // A new element gets its focus and mouse handlers attached once here;
                // CheckLocalView detaches them when it removes the element.
                if (!_localViews.TryGetValue(view, out container))
                {
                    _localViews.Add(view, new ContractContainer(contract));

                    LogHelper.Info(() => $"GlobalViewCache LocalView Add('{view.GetType().Name}') [{handle}] ({_localViews.Count} items in cache)");

                    view.PreviewGotKeyboardFocus += ViewOnGotKeyboardFocus;
                    view.PreviewMouseDown += ViewOnMouseDown;

                    _checkTimer.Start();
                }
                else if (container.IsDead)
                {
                    // Keeps the old handle for the log, before Dispose tears down the container's
                    // HwndSource.
                    var oldHandle = container.Handle;

                    container.Dispose();
                    // The contract made above is dropped, and a second conversion seeds the
                    // replacement container.
                    contract = convert(view);
                    container = new ContractContainer(contract);
                    _localViews[view] = container;

                    LogHelper.Info(() => $"GlobalViewCache LocalView Replace('{view.GetType().Name}') [{oldHandle}] by [{container.Handle}] ({_localViews.Count} items in cache)");
                }
                else
                {
                    // Adding a contract refreshes the container's last-add time, which keeps
                    // IsDead false for the next ten seconds.
                    container.AddContract(contract);
                }

                ContractCreated?.Invoke(this, contract);
                return contract;
            }
        }

        #endregion Methods (5) 

        // Private Methods (4)
        #region Private Methods (4) 

        private void ViewOnMouseDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // On a click with focus not already inside the view, focus moves to the first
            // focusable element at or below the click's original source, or else to the view
            // itself. An original source that is not a FrameworkElement, such as a text run, takes
            // the second path.
            var element = sender as FrameworkElement;
            if (element != null)
            {
                if (!element.IsKeyboardFocusWithin)
                {
                    var firstFocusableVisualChild = FindFirstFocusableVisualChild(mouseButtonEventArgs.OriginalSource as FrameworkElement);

                    if (firstFocusableVisualChild != null)
                    {
                        Keyboard.Focus(firstFocusableVisualChild);
                    }
                    else
                    {
                        Keyboard.Focus(element);
                    }
                }
            }
            // Left unhandled so the mouse-down keeps routing to the clicked element and other
            // handlers.
            mouseButtonEventArgs.Handled = false;
        }

        /// <summary>
        /// Depth-first, pre-order: the element itself, then each child in visual order with its
        /// whole subtree before the next sibling. Children that are not FrameworkElements are
        /// skipped together with their subtrees.
        /// </summary>
        private FrameworkElement FindFirstFocusableVisualChild(FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (element.Focusable)
            {
                return element;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i) as FrameworkElement;

                if (child != null && child.Focusable) return child;
                else if (child != null)
                {
                    var found = FindFirstFocusableVisualChild(child);
                    if (found != null) return found;
                }
            }

            return null;
        }

        /// <summary>
        /// As a preview event attached to the view, this fires whenever focus moves to the view or
        /// to anything inside it.
        /// </summary>
        private void ViewOnGotKeyboardFocus(object o, KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            var o1 = o as FrameworkElement;

            if (o1 != null)
            {
                lock (_syncRoot)
                {
                    ContractContainer container;
                    if (_localViews.TryGetValue(o1, out container))
                    {
                        ViewGotKeyboardFocus?.Invoke(this, container.Handle);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the timer thread under the lock. It only selects dead containers and posts the
        /// removal to each view's dispatcher, so removal runs on the view's own thread; ToList
        /// takes the selection before the loop starts.
        /// </summary>
        private void CheckLocalViews()
        {
            if (_localViews.Count == 0)
            {
                return;
            }

            foreach (var item in _localViews.Where(item => item.Value.IsDead).ToList())
            {
                var item1 = item;
                item1.Key.Dispatcher.InvokeAsync(() => CheckLocalView(item1.Key));
            }
        }

        /// <summary>
        /// Runs later on the view's thread and checks again under the lock, because a GetContract
        /// call in the meantime may have revived the container or the view may already be gone.
        /// </summary>
        private void CheckLocalView(FrameworkElement view)
        {
            ContractContainer container;
            lock (_syncRoot)
            {
                if (!_localViews.TryGetValue(view, out container))
                {
                    return;
                }

                if (container.IsDead)
                {
                    view.PreviewGotKeyboardFocus -= ViewOnGotKeyboardFocus;
                    view.PreviewMouseDown -= ViewOnMouseDown;

                    _localViews.Remove(view);

                    LogHelper.Info(() => $"GlobalViewCache LocalView Remove('{view.GetType().Name}') [{container.Handle}] ({_localViews.Count} items in cache)");

                    container.Dispose();

                    if (RemovedOutdatedLocalView != null)
                    {
                        RemovedOutdatedLocalView(this, view);
                    }
                }
            }
        }

        /// <summary>
        /// Enumerates a copy so entries can be removed during the loop. Collected elements are
        /// dropped silently; disposed HwndHosts are dropped with a log line and
        /// RemovedOutdatedRemoteView.
        /// </summary>
        private void CheckRemoteViews()
        {
            if (_remoteViews.Count == 0)
            {
                return;
            }

            foreach (var item in _remoteViews.ToArray())
            {
                var handle = item.Key;
                FrameworkElement value;
                if (!item.Value.TryGetTarget(out value))
                {
                    _remoteViews.Remove(handle);
                    continue;
                }

                if (IsDisposed(value))
                {
                    _remoteViews.Remove(handle);

                    LogHelper.Info(() => $"GlobalViewCache RemoteView Remove [{handle}] ({_remoteViews.Count} items in cache)");

                    RemovedOutdatedRemoteView?.Invoke(this, handle);
                }
            }
        }

        /// <summary>
        /// Reads HwndHost's private _isDisposed field by reflection; if the element is not an
        /// HwndHost, or the field is absent or not a bool, it reports not disposed.
        /// </summary>
        private bool IsDisposed(FrameworkElement view)
        {
            var hwndHost = view as HwndHost;
            if (hwndHost != null)
            {
                var fieldInfo = typeof(HwndHost).GetField("_isDisposed", BindingFlags.Instance | BindingFlags.NonPublic);
                var value = fieldInfo?.GetValue(hwndHost);
                if (value is bool)
                {
                    bool v = (bool)value;
                    return v;
                }
            }

            return false;
        }

        /// <summary>
        /// Local removals are only scheduled here, so the counts may still include views about to
        /// go, which keeps the timer armed one more round; once both maps are empty it stays
        /// stopped until an add starts it.
        /// </summary>
        private void CheckTimerTick(object sender, System.EventArgs e)
        {
            lock (_syncRoot)
            {
                CheckLocalViews();
                CheckRemoteViews();
                _checkTimer.Enabled = _localViews.Count > 0 || _remoteViews.Count > 0;
            }
        }

        #endregion Private Methods 
    }
}
