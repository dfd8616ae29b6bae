/*
 * Base for device services that holds state shared by all of them: a static Notify event and a
 * static counter of running operations keyed by name, such as "Scan".
 */
using System;

using Zallevia.ToolSuite.SDK;

namespace Zallevia.DeviceServices
{
    public abstract class ServiceBase
    {
        public const string FirmwarePendingConcurrency = "FirmwarePending";

        private static WeakMulticastDelegate _notify;

        protected static ConcurrencyCounter GlobalConcurrencies { get; } = new ConcurrencyCounter();

        public static event Action<string, object> Notify
        {
            add { WeakMulticastDelegate.Combine(ref _notify, value); }
            remove { WeakMulticastDelegate.Remove(ref _notify, value); }
        }

        protected void RaiseNotify(string id, object data)
        {
            // Does nothing until a handler has been added.
            _notify?.Invoke(id, data);
        }
    }
}
