namespace Zallevia.ProductDefinition.Interfaces.ProductMetaInfos
{
    // Declared nowhere in the checkout; written from IProductDefinition.ProductMetaInfos and the ProductMetaInfo* classes of 333;
    // callers pick a meta info by its type.

    public interface IProductMetaInfo
    {
    }
}
