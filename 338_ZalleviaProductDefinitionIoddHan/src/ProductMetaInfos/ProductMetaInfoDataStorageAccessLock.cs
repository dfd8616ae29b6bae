/*
 * An immutable meta info entry for the data storage access lock flag. Name comes from nameof as
 * "DataStorageAccessLock", and ValueText comes from bool.ToString, giving "True" or "False".
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos
{
    public class ProductMetaInfoDataStorageAccessLock : IProductMetaInfo
    {
        public ProductMetaInfoDataStorageAccessLock(bool dataStorageAccessLock)
        {
            DataStorageAccessLock = dataStorageAccessLock;
        }

        public bool DataStorageAccessLock { get; }

        public string Name => nameof(DataStorageAccessLock);

        public string ValueText => DataStorageAccessLock.ToString();
    }
}
