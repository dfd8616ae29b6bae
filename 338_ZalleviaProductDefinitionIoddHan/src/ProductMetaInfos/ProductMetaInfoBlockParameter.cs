/*
 * Exposes the block parameter flag as a product meta info entry. Name is always "BlockParameter"
 * through nameof, and ValueText is "True" or "False" from bool.ToString.
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos
{
    public class ProductMetaInfoBlockParameter : IProductMetaInfo
    {
        public ProductMetaInfoBlockParameter(bool blockParameter)
        {
            BlockParameter = blockParameter;
        }
        public bool BlockParameter { get;}

        public string Name => nameof(BlockParameter);

        public string ValueText => BlockParameter.ToString();
    }
}
