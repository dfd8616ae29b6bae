using System;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes;

namespace Zallevia.Engt.LibEngtWrapper.Network
{
    /// <summary>
    /// Represents a unique networking (communication) channel between two technology connections.
    /// </summary>
    public interface INetworkInterfaceProvider
    {
        /// <summary>
        /// These delegates are passed to native code as Cdecl callbacks, so implementers must keep
        /// the instances alive while they are registered.
        /// </summary>
        EngtCbSender TechnologySpecificSender { get; }

        EngtCbScanner TechnologySpecificScanner { get; }

        TechnologyType TechnologyType { get; }

        /// <summary>
        /// Takes one handler. DeRegisterDataReceivedHandler takes no argument, which implies there
        /// is a single handler slot.
        /// </summary>
        void RegisterDataReceivedHandler(Action<DataReceivedArgs> dataReceivedHandler);

        void DeRegisterDataReceivedHandler();
    }
}
