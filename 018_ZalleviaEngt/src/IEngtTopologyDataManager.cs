/*
 * Combines topology lookup by path and address resolution with access to the stored data per
 * endpoint of type TEndPoint, plus adding and removing it.
 */
using System.Collections.ObjectModel;
using Zallevia.Engt.Contract;

namespace Zallevia.Engt
{
    public interface IEngtTopologyDataManager<TEndPoint>
        : IEngtTopologyDataProvider, IEngtAddressResolver<TEndPoint>
    {
        ReadOnlyDictionary<TEndPoint, EngtTopologyData> TopologyDataDictionary { get; }
        void RemoveTopologyData(params TEndPoint[] endPoints);
        bool AddTopologyData(TEndPoint endPoint, EngtTopologyData topologyData);
    }
}
