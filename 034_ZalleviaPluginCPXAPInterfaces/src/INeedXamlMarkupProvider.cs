/*
 * Injects the XAML markup provider lazily; check Value before requesting markup.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

    public interface INeedXamlMarkupProvider
    {
        ILazyRequest<IXamlMarkupProvider> XamlMarkupProvider { get; set; }
    }
}
