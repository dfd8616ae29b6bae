/*
 * Declares a lookup of topology data by a device's logic address path.
 */
using Zallevia.Engt.Contract;

namespace Zallevia.Engt
{
    public interface IEngtTopologyDataProvider
    {
        EngtTopologyData GetTopologyData(LogicAddressPath logicAddressPath);
    }
}
