/*
 * Exposes only which ConnectionTypes transport a set of connection parameters describes.
 */
using Zallevia.Interfaces.DeviceCommunication.Types;

namespace Zallevia.Interfaces.DeviceCommunication
{
    public interface IConnectionParameters
    {
        ConnectionTypes ConnectionType { get; }
    }
}
