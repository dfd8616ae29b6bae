/*
 * Injection point for the AP diagnosis device manager; the lazy wrapper is set from outside and
 * read when used.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;


    public interface INeedApDiagnosisDeviceManager
    {
        ILazyRequest<IApDiagnosisDeviceManager> ApDiagnosisDeviceManager { get; set; }
    }
}
