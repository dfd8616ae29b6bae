using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using System;
using System.Collections.Generic;

namespace Zallevia.DeviceServices.View.ViewModels
{
    /// <summary>
    /// Helper service that periodically updates all properties of the registered viewmodels.
    /// The periodic update can be activated and deactivated.
    /// </summary>
    public interface IPeriodicItemDeviceViewModelUpdateService : IDisposable
    {
        void StartUpdates();
        void StopUpdates();
        /// <summary>
        /// Time between two update passes over the registered items.
        /// </summary>
        TimeSpan UpdateInterval { get; set; }

        /// <summary>
        /// Registered items are updated on each pass while updates are started.
        /// </summary>
        void RegisterItemsToUpdate(IEnumerable<ListItemDeviceViewModel> itemsToUpdate);
        void UnregisterItemsToUpdate(IEnumerable<ListItemDeviceViewModel> itemsToUpdate);
    }
}
