/*
 * Hands a lazily requested topology device to an object that declares it needs one; other objects
 * are left untouched.
 */
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Engp.Workflows.AP.Topology;

namespace Zallevia.Plugin.CPX_AP.UI.Helper
{
    internal static class ResolveApTopologyDeviceRelatedNeedsHelper
    {
        public static void Resolve(ILazyRequest<ApTopologyDevice> device, object o)
        {
            if (o is INeedApTopologyDevice needDevice3)
            {
                needDevice3.ApTopologyDevice = device;
            }
        }
    }
}
