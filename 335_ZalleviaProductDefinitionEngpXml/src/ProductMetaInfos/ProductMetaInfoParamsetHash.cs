using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos
{
  /// <summary>
  /// Product <see cref="IProductMetaInfo"/> that holds the ParamsetHash of a product.
  /// </summary>
  public class ProductMetaInfoParamsetHash : IProductMetaInfo
  {
    /// <summary>
    /// The text is stored as given and returned unchanged as the display value; no format is
    /// checked here.
    /// </summary>
    public ProductMetaInfoParamsetHash([NotNull] string paramsetHash)
    {
      ParamsetHash = paramsetHash;
    }

    /// <inheritdoc />
    public string Name => "Paramset Hash";

    /// <inheritdoc />
    public string ValueText => ParamsetHash;
    
    public string ParamsetHash { get; }
  }
}
