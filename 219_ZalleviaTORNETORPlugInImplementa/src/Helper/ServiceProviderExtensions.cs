using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>What the plug-in's pages ask of its data manager (their service provider).</summary>
    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// Whether the cam function can be used: offline always (the project is made for a device that has it), online
        /// where the device's firmware has it.
        /// </summary>
        public static bool GetCamEnabled(this IEditorServiceProvider serviceProvider)
        {
            var vars = (ICMMPASVarsT)serviceProvider.GlobalVariables;
            if (!vars.Drives.Device.Status.Online.Value)
            {
                return true;
            }
            return CmmpAsLogic.IsCamPossibleWithActualFirmware(vars.Runtime.Device.Data.FirmwareVersion.Value, vars.Runtime.Device.Data.FirmwareVersionRazor.Value);
        }
    }
}
