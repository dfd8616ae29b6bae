/*
 * Creates Engp parameter readers, one per call, each bound to the device passed in. Every reader
 * shares the package id provider and messenger held by the factory.
 */
using IEngpDevice = Zallevia.Engp.Workflows.IEngpDevice;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Workflows;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    public class EngpParameterReaderFactory : IDeviceParameterReaderFactory
    {
        private readonly IMessenger _messenger;

        private readonly IEngpPackageIdProvider _engpPackageIdProvider;

        /// <summary>
        /// Neither argument is checked for null; both are handed unchanged to every reader this
        /// factory creates.
        /// </summary>
        public EngpParameterReaderFactory(IEngpPackageIdProvider packageIdProvider, IMessenger messenger)
        {
            _engpPackageIdProvider = packageIdProvider;
            _messenger = messenger;
        }

        /// <summary>
        /// creates reader to read device parameters
        /// </summary>
        public IDeviceParameterReader CreateDeviceParameterReader(IEngpDevice engpDevice)
        {
            // A new reader is built on each call, and nothing is cached between calls.
            return new EngpDeviceParameterReader(_messenger, engpDevice, _engpPackageIdProvider);
        }
    }
}
