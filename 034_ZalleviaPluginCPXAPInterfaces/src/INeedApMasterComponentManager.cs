/*
 * Settable slot for the AP master component manager, delivered lazily; test Value for null before
 * calling into it.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Logic;


    public interface INeedApMasterComponentManager
    {
        ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
    }
}
