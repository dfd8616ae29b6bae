/*
 * Declares a lookup that returns the IComChannel to use for a given LogicAddressPath.
 */
using Zallevia.Common.Contract.Net;

namespace Zallevia.Engt.Contract.Communication
{
    public interface IEngtComChannelProvider
    {
        IComChannel GetComChannel(LogicAddressPath addressPath);
    }
}
