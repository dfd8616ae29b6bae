/*
 * Carries the previously and newly selected devices to handlers of a selection change, stored
 * exactly as passed with no null check.
 */
using System;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class SelectedDeviceChangedEventArgs : EventArgs
    {
        public IApDevice OldDevice { get; }
        public IApDevice NewDevice { get; }

        public SelectedDeviceChangedEventArgs(IApDevice oldDevice, IApDevice newDevice)
        {
            OldDevice = oldDevice;
            NewDevice = newDevice;
        }
    }
}
