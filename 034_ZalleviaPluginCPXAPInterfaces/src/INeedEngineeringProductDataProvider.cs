/*
 * Supplies the engineering product data provider lazily, since it may not exist when the
 * implementer is built.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

    public interface INeedEngineeringProductDataProvider
    {
        ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }
    }
}
