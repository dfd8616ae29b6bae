using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using System;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>Defines a manager fo the <see cref="OperatingMode"/> of the plugin.</summary>
    public interface IOperatingModeManager : IManager, INeedMessenger, IDisposable, INotifyPropertyChanged
    {
        /// <summary>Gets the plugin <see cref="OperatingMode"/>.</summary>
        OperatingMode Mode { get; }
    }
}
