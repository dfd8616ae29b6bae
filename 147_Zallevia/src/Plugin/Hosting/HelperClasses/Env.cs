using System;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Holds the currently active execution environment. Once the environment for an OCF is
    /// resolved (e.g. appdomain isolation or not), the information can be passed downstream so we
    /// can determine if an olation is neccessary or not.
    /// </summary>
    public static class Env
    {
        private static volatile bool _isolationTypeInit;
        private static bool _appDomainIsolation;

        /// <summary>
        /// Determines, which appdomain isolation is to be used.
        /// This property getter is thread safe and intended to "lazy-load" on the querying thread.
        /// There might be multiple threads querying at the same time, but it is more likely that
        /// it's only one thread.
        /// </summary>
        public static bool AppDomainIsolation
        {
            get
            {
                // These flags are not locked, so concurrent first calls may each compute the
                // value; every call yields the same result.
                if (_isolationTypeInit)
                    return _appDomainIsolation;

                // Isolation is assumed only when the domain's friendly name exactly equals this
                // string, comparing case-sensitively.
                _appDomainIsolation = AppDomain.CurrentDomain.FriendlyName.Equals("PluginDomain_");
                _isolationTypeInit = true;
                return _appDomainIsolation;
            }
        }

        public static void InvokeUi(IDispatcherService uiDispatcher, Action action)
        {
            // Running directly when already on the UI thread avoids a deadlock from a synchronous
            // Invoke onto the thread itself.
            var inUiThread = uiDispatcher.CheckAccess();
            if (inUiThread)
                action();
            else
                uiDispatcher.Invoke(action);
        }

        public static T InvokeUi<T>(IDispatcherService uiDispatcher, Func<T> func)
        {
            var inUiThread = uiDispatcher.CheckAccess();
            return inUiThread ? func() : uiDispatcher.Invoke(func);
        }

        /// <summary>
        /// Invokes the action in the specified thread.
        /// If we are already in the thread, invokes the action directly.
        /// </summary>
        public static void InvokeUi(Dispatcher uiDispatcher, Action action)
        {
            var inUiThread = uiDispatcher.CheckAccess();
            if (inUiThread)
                action();
            else
                uiDispatcher.Invoke(action);
        }

        /// <summary>
        /// Invokes the function in the thread of the specified dispatcher and returns the result.
        /// If we are already in the thread, invokes the function directly.
        /// </summary>
        public static T InvokeUi<T>(Dispatcher uiDispatcher, Func<T> func)
        {
            var inUiThread = uiDispatcher.CheckAccess();
            return inUiThread ? func() : uiDispatcher.Invoke(func);
        }

        /// <summary>
        /// Invokes the specified action and never throws an exception.
        /// </summary>
        /// <param name="action">The action to invoke.</param>
        public static void SafeInvoke(Action action)
        {
            // Every exception is swallowed, including unexpected ones, so failures here leave no
            // trace.
            try
            {
                action();
            }
            catch
            {
                // Nothing to do.
            }
        }

        /// <summary>
        /// Invokes the specified function and returns the result without throwing an exeception.
        /// </summary>
        public static T SafeInvoke<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch
            {
                //nothing to do.
            }

            // Returns default(T) on failure, so a null or zero result cannot be told apart from an
            // error.
            return default(T);
        }
    }
}
