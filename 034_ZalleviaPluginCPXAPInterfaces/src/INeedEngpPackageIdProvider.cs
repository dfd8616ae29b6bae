/*
 * Gets the Engp package id provider injected through a lazy wrapper whose Value may be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Engp.Contract;

    public interface INeedEngpPackageIdProvider
    {
        ILazyRequest<IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }
    }
}
