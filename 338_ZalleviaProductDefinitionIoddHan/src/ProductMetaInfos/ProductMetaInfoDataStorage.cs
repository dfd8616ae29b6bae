/*
 * Reports the data storage flag as meta info named "DataStorage" via nameof, with ValueText "True"
 * or "False" from bool.ToString. The value is fixed at construction.
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos
{
    public class ProductMetaInfoDataStorage : IProductMetaInfo
    {
        public ProductMetaInfoDataStorage(bool dataStorage)
        {
            DataStorage = dataStorage;
        }
        public bool DataStorage { get; }

        public string Name => nameof(DataStorage);

        public string ValueText => DataStorage.ToString();
    }
}
