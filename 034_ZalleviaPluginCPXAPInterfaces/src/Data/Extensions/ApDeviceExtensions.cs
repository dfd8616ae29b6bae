/*
 * Looks up a device parameter by numeric ID and returns the first match, or null when the device
 * is null, the lookup returns null, or nothing matches.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
    public static class ApDeviceExtensions
    {
        public static IParameter GetDeviceParameter(this IApDevice device, uint parameterId)
        {
            var parameters = device?.GetDeviceParameters(
                p => p.GetId() == parameterId);

            if (parameters is null || parameters.Count == 0)
            {
                return null;
            }

            return parameters[0];
        }
    }
}
