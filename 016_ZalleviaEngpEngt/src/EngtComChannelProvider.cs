/*
 * Each GetComChannel call creates a new EngpDeviceComChannel for the given address path, and all
 * of these channels share the single communication service passed to the constructor.
 */
using Zallevia.Common.Contract.Net;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.Communication;

namespace Zallevia.Engp.Engt
{
    public class EngtComChannelProvider : IEngtComChannelProvider
    {
        private readonly IEngtComService _engtComService;

        public EngtComChannelProvider(IEngtComService engtComService)
        {
            _engtComService = engtComService;
        }

        public IComChannel GetComChannel(LogicAddressPath addressPath)
        {
            return new EngpDeviceComChannel(addressPath, _engtComService);
        }
    }
}
