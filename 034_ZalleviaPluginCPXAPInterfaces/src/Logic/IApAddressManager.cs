using Zallevia.Commissioning.Common.Interfaces.Messenger;
using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>Manages the allocation/ deallocation of ap addresses of all attached devices</summary>
    public interface IApAddressManager : IManager, INeedMessenger, IDisposable
    {
        /// <summary>Occurs when [ap addresses assigned].</summary>
        event EventHandler ApAddressesAssigned;
    }
}
