/*
 * Settable lazy reference to the component manager; callers test Value for null first.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

    public interface INeedComponentManager
    {
        ILazyRequest<IComponentManager> ComponentManager { get; set; }
    }
}
