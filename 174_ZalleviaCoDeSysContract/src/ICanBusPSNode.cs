using Zallevia.CoDeSys.Contract.View;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Project structure node for a CAN bus device.
    /// </summary>
    public interface ICanBusPSNode : IDevicePSNode
    {
        /// <summary>
        /// returns the baud rate in k-byte
        /// </summary>
        int GetBaudrate();
    }
}
