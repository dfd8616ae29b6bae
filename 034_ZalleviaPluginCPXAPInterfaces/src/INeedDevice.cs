/*
 * Supplies the AP device lazily; a null Value means none is available yet.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;


    public interface INeedDevice
    {
        ILazyRequest<IApDevice> ApDevice { get; set; }
    }
}
