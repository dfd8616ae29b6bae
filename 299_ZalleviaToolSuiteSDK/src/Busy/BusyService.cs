using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Busy
{
    // The SDK.Busy types are declared nowhere in the checkout; written from the suite's callers
    // (BusyService/IBusyService on the app, components and connections; reasons derived from
    // AppReason such as NetworkReason; BusyExtensions.GetAppConstraints before saving/closing).

    /// <summary>
    /// What the application must not do while a busy reason is set.
    /// </summary>
    [Flags]
    public enum AppConstraints
    {
        None = 0,
        AppClose = 1,
        FileOperations = 2,
        DeviceConnect = 4,
        ConnectionModification = 8,
        LockedByRunningOperations = 16,
        NoClose = 32
    }

    /// <summary>
    /// Why something is busy.
    /// </summary>
    public abstract class BusyReason
    {
        protected BusyReason(string name)
        {
            Name = name ?? string.Empty;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// A reason that restricts what the application may do.
    /// </summary>
    public class AppReason : BusyReason
    {
        public AppReason(AppConstraints constraints) : this(string.Empty, constraints)
        {
        }

        public AppReason(string name, AppConstraints constraints) : base(name)
        {
            Constraints = constraints;
        }

        public AppConstraints Constraints { get; }
    }

    /// <summary>
    /// Busy because of the given object (e.g. a component being worked on).
    /// </summary>
    public class ContextReason : BusyReason
    {
        public ContextReason(object context) : base(context?.ToString())
        {
            Context = context;
        }

        public object Context { get; }
    }

    public interface IBusyService : INotifyPropertyChanged
    {
        bool IsBusy { get; }

        /// <summary>
        /// Marks busy with the service's default reason until the handle is disposed.
        /// </summary>
        IDisposable SetBusy();

        /// <summary>
        /// Marks busy with <paramref name="reason"/> until the handle is disposed.
        /// </summary>
        IDisposable SetBusy(BusyReason reason);

        BusyReason[] GetReasons();

        /// <summary>
        /// How long the service has been busy without a pause; zero while it is not busy.
        /// </summary>
        TimeSpan BusyTime { get; }
    }

    /// <summary>
    /// Counts the busy handles handed out; busy while any is not disposed.
    /// </summary>
    public class BusyService : IBusyService
    {
        private sealed class DefaultReason : BusyReason
        {
            public DefaultReason() : base("Busy")
            {
            }
        }

        private sealed class Handle : IDisposable
        {
            private BusyService _owner;
            public readonly BusyReason Reason;

            public Handle(BusyService owner, BusyReason reason)
            {
                _owner = owner;
                Reason = reason;
            }

            public void Dispose()
            {
                Interlocked.Exchange(ref _owner, null)?.Release(this);
            }
        }

        private readonly BusyReason _defaultReason;
        private readonly List<Handle> _handles = new List<Handle>();
        private DateTime _busySince;

        public BusyService() : this(null)
        {
        }

        public BusyService(BusyReason defaultReason)
        {
            _defaultReason = defaultReason ?? new DefaultReason();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsBusy
        {
            get { lock (_handles) return _handles.Count > 0; }
        }

        public IDisposable SetBusy()
        {
            return SetBusy(_defaultReason);
        }

        public IDisposable SetBusy(BusyReason reason)
        {
            var handle = new Handle(this, reason ?? _defaultReason);
            bool changed;
            lock (_handles)
            {
                _handles.Add(handle);
                changed = _handles.Count == 1;
                if (changed)
                    _busySince = DateTime.UtcNow;
            }
            if (changed)
                OnIsBusyChanged();
            return handle;
        }

        public TimeSpan BusyTime
        {
            get { lock (_handles) return _handles.Count > 0 ? DateTime.UtcNow - _busySince : TimeSpan.Zero; }
        }

        public BusyReason[] GetReasons()
        {
            lock (_handles)
                return _handles.Select(h => h.Reason).Distinct().ToArray();
        }

        private void Release(Handle handle)
        {
            bool changed;
            lock (_handles)
                changed = _handles.Remove(handle) && _handles.Count == 0;
            if (changed)
                OnIsBusyChanged();
        }

        private void OnIsBusyChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsBusy)));
        }
    }

    public static class BusyExtensions
    {
        /// <summary>
        /// All constraints of the given reasons together.
        /// </summary>
        public static AppConstraints GetAppConstraints(this IEnumerable<BusyReason> reasons)
        {
            return (reasons ?? System.Linq.Enumerable.Empty<BusyReason>())
                .OfType<AppReason>()
                .Aggregate(AppConstraints.None, (all, reason) => all | reason.Constraints);
        }
    }
}
