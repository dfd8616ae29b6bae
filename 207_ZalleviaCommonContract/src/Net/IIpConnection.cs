using System.Net;

namespace Zallevia.Common.Contract.Net
{
    /// <summary>
    /// A connection made to an IP end point, as handed out by <see cref="IIpConnectionService"/>.
    /// </summary>
    public interface IIpConnection : IConnection<IPEndPoint>
    {
    }
}
