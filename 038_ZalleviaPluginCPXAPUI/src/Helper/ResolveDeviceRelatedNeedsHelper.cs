/*
 * Injects a lazily requested device into whichever need interfaces an object implements. The two
 * checks are independent, so one object can receive both.
 */
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Plugin.CPX_AP.UI.Helper
{
    internal static class ResolveDeviceRelatedNeedsHelper
    {
        public static void Resolve(ILazyRequest<IApDevice> device, object o)
        {
            if (o is INeedDevice needDevice)
            {
                needDevice.ApDevice = device;
            }

            if (o is INeedDataModels needDataModels)
            {
                // device.Value is read only when this delegate runs, and each call yields a
                // one-item sequence.
                needDataModels.DataModels = () => Enumerable.Repeat(device.Value.DeviceDataModel, 1);
            }
        }
    }
}
