namespace Zallevia.ProductDefinition.Interfaces.ProductMetaInfos
{
    // The items of IProductDefinition.ProductMetaInfos, implemented by the ProductMetaInfo* classes of 333; callers pick
    // a meta info by its type.

    public interface IProductMetaInfo
    {
    }
}
