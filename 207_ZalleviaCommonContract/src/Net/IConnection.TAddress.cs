/*
 * Connection that also exposes its Address of type TAddress.
 */
namespace Zallevia.Common.Contract.Net
{
    public interface IConnection<out TAddress> : IConnection
    {
        TAddress Address { get; }
    }
}
