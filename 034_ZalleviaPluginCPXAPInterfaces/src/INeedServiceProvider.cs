/*
 * Supplies the plugin's own IServiceProvider lazily; this is not System.IServiceProvider.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;

    public interface INeedServiceProvider
    {
        ILazyRequest<IServiceProvider> ServiceProvider { get; set; }
    }
}
