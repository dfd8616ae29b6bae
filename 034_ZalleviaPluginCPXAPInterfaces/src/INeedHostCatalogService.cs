/*
 * Receives the host catalog service lazily; its Value may be null until the host provides one.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public interface INeedHostCatalogService
    {
        ILazyRequest<ICatalogService> HostCatalogService { get; set; }
    }
}
