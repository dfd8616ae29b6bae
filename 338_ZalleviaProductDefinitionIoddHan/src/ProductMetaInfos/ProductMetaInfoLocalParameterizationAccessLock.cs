/*
 * An immutable meta info entry for the local parameterization access lock flag. Name is
 * "LocalParameterizationAccessLock" via nameof, so renaming the property changes the reported
 * name. ValueText is "True" or "False".
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos
{
    public class ProductMetaInfoLocalParameterizationAccessLock : IProductMetaInfo
    {
        public ProductMetaInfoLocalParameterizationAccessLock(bool localParameterizationAccessLock)
        {
            LocalParameterizationAccessLock = localParameterizationAccessLock;
        }

        public bool LocalParameterizationAccessLock { get; }

        public string Name => nameof(LocalParameterizationAccessLock);

        public string ValueText => LocalParameterizationAccessLock.ToString();
    }
}
