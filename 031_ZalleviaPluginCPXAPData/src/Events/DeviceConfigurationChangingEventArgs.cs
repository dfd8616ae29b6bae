/*
 * Builds collection-change event data that also carries a copy of the device list as it stood
 * before the change, plus a writable Deny flag that starts false. Every constructor passes the
 * action and item arguments unchanged to the matching NotifyCollectionChangedEventArgs
 * constructor. The base class checks that the action fits the arguments given and throws
 * ArgumentException when it does not. Each constructor then copies devicesBeforeChange with
 * ToList.
 */
namespace Zallevia.Plugin.CPX_AP.Data.Events;

using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Events;

public class DeviceConfigurationChangingEventArgs : NotifyCollectionChangedEventArgs, IDeviceConfigurationChangingEventArgs
{
    /// <summary>
    /// A list built during construction, so later changes to the caller's sequence do not show up
    /// here; a null devicesBeforeChange makes ToList throw.
    /// </summary>
    public IReadOnlyCollection<IApDevice> Devices { get; }

    /// <summary>
    /// Nothing in this class reads the flag; it stays false unless a caller sets it.
    /// </summary>
    public bool Deny { get; set; }

    /// <summary>
    /// The base constructor taking only an action accepts Reset alone; Add or Remove here throws.
    /// </summary>
    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action) : base(action)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, IList changedItems) : base(action, changedItems)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, IList newItems, IList oldItems) : base(action, newItems, oldItems)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    /// <summary>
    /// The base constructor taking both item lists and an index accepts only Replace.
    /// </summary>
    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, IList newItems, IList oldItems, int startingIndex) :
        base(action, newItems, oldItems, startingIndex)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, IList changedItems, int startingIndex) :
        base(action, changedItems, startingIndex)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    /// <summary>
    /// The base constructor taking index and oldIndex accepts only Move, for example Move from
    /// index 2 to oldIndex 0.
    /// </summary>
    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, IList changedItems, int index, int oldIndex) :
        base(action, changedItems, index, oldIndex)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, object changedItem) : base(action, changedItem)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, object changedItem, int index) : base(action, changedItem, index)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, object changedItem, int index, int oldIndex) :
        base(action, changedItem, index, oldIndex)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    /// <summary>
    /// The base constructor taking a single new item and a single old item accepts only Replace.
    /// </summary>
    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, object newItem, object oldItem) : base(action, newItem, oldItem)
    {
        this.Devices = devicesBeforeChange.ToList();
    }

    public DeviceConfigurationChangingEventArgs(IEnumerable<IApDevice> devicesBeforeChange, NotifyCollectionChangedAction action, object newItem, object oldItem, int index) :
        base(action, newItem, oldItem, index)
    {
        this.Devices = devicesBeforeChange.ToList();
    }
}
