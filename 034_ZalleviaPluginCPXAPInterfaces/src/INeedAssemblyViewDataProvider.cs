/*
 * Accepts the assembly view data provider through a settable lazy wrapper whose Value may be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;


    public interface INeedAssemblyViewDataProvider
    {
        ILazyRequest<IAssemblyViewDataProvider> AssemblyViewDataProvider { get; set; }
    }
}
