using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using System;
using System.ComponentModel;
using IComponent = Zallevia.ComponentData.Contract.IComponent;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>Defines a manager managing the _ecMaster component.</summary>
    public interface IEcMasterManager : IManager, INeedMessenger, IDisposable, INotifyPropertyChanged
    {
        /// <summary>Gets the component.</summary>
        IComponent EcMaster { get; }
    }
}
