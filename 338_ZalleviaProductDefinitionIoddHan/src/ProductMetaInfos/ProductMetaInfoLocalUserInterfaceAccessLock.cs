/*
 * A meta info entry holding the local user interface access lock flag, set once in the
 * constructor. Name is "LocalUserInterfaceAccessLock" through nameof, and ValueText comes from
 * bool.ToString, so it is "True" or "False".
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos
{
    public class ProductMetaInfoLocalUserInterfaceAccessLock : IProductMetaInfo
    {
        public ProductMetaInfoLocalUserInterfaceAccessLock(bool localUserInterfaceAccessLock)
        {
            LocalUserInterfaceAccessLock = localUserInterfaceAccessLock;
        }

        public bool LocalUserInterfaceAccessLock { get; }

        public string Name => nameof(LocalUserInterfaceAccessLock);

        public string ValueText => LocalUserInterfaceAccessLock.ToString();
    }
}
