using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.EthernetIp.Encapsulation;

namespace Zallevia.EthernetIp
{
    /// <summary>
    /// EtherNet/IP access: devices are listed by a ListIdentity request, and a registered session reads and writes
    /// single attributes of their CIP objects (class, instance, attribute).
    /// </summary>
    public interface IEthernetIpApi
    {
        event EventHandler<CipIdentityItemEventArgs> IdentityDiscovered;

        Task<List<CipIdentityItem>> ListIdentityAsync(IPAddress[] broadcastAddresses, CancellationToken ct, int timeoutMs);

        Task<string> RegisterSessionAsync(string ipAddress);

        Task UnRegisterSessionAsync(string sessionKey);

        Task<byte[]> GetAttributeSingleAsync(string sessionKey, int classId, int instanceId, int attributeId);

        Task SetAttributeSingleAsync(string sessionKey, int classId, int instanceId, int attributeId, byte[] value);
    }
}
