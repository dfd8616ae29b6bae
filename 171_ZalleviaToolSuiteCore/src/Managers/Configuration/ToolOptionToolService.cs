/*
 * Exposes a ToolOptionService to tools through the IToolOptionService contract. It subscribes to
 * the service's change event and forwards each change as a one-option ToolOptionsChanged
 * notification on the thread pool. The notifications are chained as tasks so listeners see them in
 * the order they were raised. Dispose detaches from the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolOptions.Contract.Dtos;
using Zallevia.ToolOptions.Contract.Interfaces;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionToolService : IToolOptionService, IDisposable
    {
        private static readonly Log Log = new Log("ToolOptionToolService");

        private ToolOptionService _toolOptionService;

        private readonly object _notificationLock = new object();
        /// <summary>
        /// Tail of the notification chain; it starts as a completed task, so the first continuation
        /// runs at once.
        /// </summary>
        private Task _lastNotification = Task.FromResult(0);

        public event EventHandler<ToolOptionsChangedEventArgs> ToolOptionsChanged;

        public ToolOptionToolService(ToolOptionService toolOptionService)
        {
            _toolOptionService = toolOptionService;
            _toolOptionService.ToolOptionEffectivelyChanged += ToolOptionEffectivelyChanged;
        }

        private void ToolOptionEffectivelyChanged(object sender, ToolOptionChangedEventArgs e)
        {
            // Don't block the Tool
            // Notifications are chained so the tool receives them in the order they were raised
            Task task;
            // The lock makes reading and replacing the tail one step, so changes raised
            // concurrently still get a strict order. Continuations created without options run
            // even after a faulted predecessor, so one failing handler does not stop later
            // notifications.
            lock (_notificationLock)
            {
                task = _lastNotification.ContinueWith(_ =>
                {
                    ToolOptionsChanged?.Invoke(this,
                        new ToolOptionsChangedEventArgs(new[]
                            {new ToolOptionDto {Name = e.Name, Value = e.NewValue}}));
                }, TaskScheduler.Default);
                _lastNotification = task;
            }
            

            task.ApplyExceptionHandler(ex =>
            {
                Log.Error($"[{_toolOptionService.GetHashCode()}]{_toolOptionService.ToolGuid}: exception "
                            + $"while {e.Name} was set to {e.NewValue}", ex);
            });
        }
        
        #region IToolOptionService
        /// <summary>
        /// Deferred: names and values are read when the caller enumerates the result, not when this
        /// method returns.
        /// </summary>
        public IEnumerable<ToolOptionDto> GetAllOptions()
        {
            return _toolOptionService.GetOptions()
                .Select(o => new ToolOptionDto { Name = o.Name, Value = o.GetValue() });
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Unsubscribes only once, because later calls find the field null and do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_toolOptionService != null)
            {
                _toolOptionService.ToolOptionEffectivelyChanged -= ToolOptionEffectivelyChanged;
                _toolOptionService = null;
            }
        }
    }
}
