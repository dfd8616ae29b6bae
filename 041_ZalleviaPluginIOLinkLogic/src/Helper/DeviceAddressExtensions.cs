/*
 * Formats a device address as its four levels in parentheses followed by the port, for example
 * (1,2,3,4):5.
 */
using Zallevia.Smi.Data;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    internal static class DeviceAddressExtensions
    {
        public static string GetLogString(this DeviceAddress da)
        {
            return string.Format("({0},{1},{2},{3}):{4}", da.Level0, da.Level1, da.Level2, da.Level3, da.Port);
        }
    }
}
