/*
 * Refreshes registered groups of list item view models once per timer interval, on the dispatcher
 * of the thread that created the service. Callers register whole collections rather than single
 * items. On each tick the collections are flattened into one snapshot under a lock, and
 * UpdateProperties is called on each item. Ticks run only between StartUpdates and StopUpdates,
 * and Dispose stops the timer and detaches the tick handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;

namespace Zallevia.DeviceServices.View.ViewModels
{
    public class PeriodicItemDeviceViewModelUpdateService : IPeriodicItemDeviceViewModelUpdateService, IDisposable
    {
        private readonly DispatcherTimer _timer;
        /// <summary>
        /// Entries are matched by the collection's own equality, which is reference identity by
        /// default, so unregistering needs the same instance that was registered.
        /// </summary>
        private readonly HashSet<IEnumerable<ListItemDeviceViewModel>> _updateItems = new();
        private readonly object _lock = new();

        public PeriodicItemDeviceViewModelUpdateService()
        {
            _timer = new DispatcherTimer(DispatcherPriority.Background)
            {
                Interval = TimeSpan.FromMilliseconds(1000)
            };
            _timer.Tick += OnTimerTick;
        }

        public TimeSpan UpdateInterval
        {
            get => _timer.Interval;
            set => _timer.Interval = value;
        }

        public void RegisterItemsToUpdate(IEnumerable<ListItemDeviceViewModel> itemsToUpdate)
        {
            lock (_lock)
            {
                _updateItems.Add(itemsToUpdate);
            }
        }

        public void UnregisterItemsToUpdate(IEnumerable<ListItemDeviceViewModel> itemsToUpdate)
        {
            lock (_lock)
            {
                _updateItems.Remove(itemsToUpdate);
            }
        }

        public void StartUpdates()
        {
            // Starting only when the timer is idle means repeated calls neither fail nor restart
            // it.
            if (!_timer.IsEnabled)
            {
                _timer.Start();
            }
        }

        public void StopUpdates()
        {
            _timer.Stop();
        }
        
        private void OnTimerTick(object sender, EventArgs e)
        {
            ListItemDeviceViewModel[] updateItemsClone;
            lock (_lock)
            {
                // The snapshot is taken inside the lock, so Register or Unregister calls made
                // during the update loop below cannot change the list being walked.
                updateItemsClone = _updateItems.SelectMany(arr => arr).ToArray();
            }

            foreach (var item in updateItemsClone)
            {
                // An exception from one item is swallowed so the remaining items still update on
                // this tick.
                try
                {
                    item.UpdateProperties();
                }
                catch
                {
                    // ignored
                }
            }
        }
        

        public void Dispose()
        {
            _timer.Stop();
            _timer.Tick -= OnTimerTick;
        }
    }
}
