/*
 * Lets an implementer receive the AP device description proxy through ILazyRequest, so its Value
 * may still be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;


    public interface INeedApDeviceDescriptionProxy
    {
        ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }
    }
}
