/*
 * Receives the AP topology device lazily; its Value can be null until one is available.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Engp.Workflows.AP.Topology;


    public interface INeedApTopologyDevice
    {
        ILazyRequest<ApTopologyDevice> ApTopologyDevice { get; set; }
    }
}
