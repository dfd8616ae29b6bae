using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using System;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>Interface for the AP-master component manager</summary>
    public interface IApMasterComponentManager : IManager, INeedMessenger, IDisposable, INotifyPropertyChanged
    {
        /// <summary>Gets the AP-master engineering component.</summary>
        IEngineeringComponent ApMasterEngineeringComponent { get; }

        /// <summary>Gets a value indicating whether this instance is an AP-Master device.</summary>
        bool IsCurrentInstanceApMaster { get; }
    }
}
