// The watch list's source of the selected device (the parameter workspace implements it).
using System;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public interface ISelectedDeviceProvider
    {
        event EventHandler<SelectedDeviceChangedEventArgs> SelectedDeviceChanged;

        IApDevice GetSelectedDevice();
    }
}
