/*
 * Maps product family strings to plugin types and tells which plugin types count as terminal
 * devices.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    public static class PluginTypeHelper
    {
        /// <summary>
        /// Uses exact, case-sensitive string equality, so "cpx-ap-i", a string with surrounding
        /// spaces, or null all give Undefined.
        /// </summary>
        public static ApPluginType GetAssociatedPluginType(string productFamily)
        {
            if (productFamily == "CPX-AP-I") return ApPluginType.AP_I;
            if (productFamily == "CPX-AP-A") return ApPluginType.AP_A;
            if (productFamily == "CPX-AP-E") return ApPluginType.AP_E;
            if (productFamily == "CPX-AP-L") return ApPluginType.AP_L;
            if (productFamily == "VTUX") return ApPluginType.VTUX;
            if (productFamily == "VTOM") return ApPluginType.VTOM;
            return ApPluginType.Undefined;
        }

        /// <summary>
        /// Returns true if given <see cref="ApPluginType"/> is a terminal device.
        /// </summary>
        public static bool IsTerminalDevice(this ApPluginType apPluginType)
        {
            // AP_I, AP_L and Undefined return false. Only these four types return true.
            return apPluginType == ApPluginType.AP_A || apPluginType == ApPluginType.AP_E ||
                   apPluginType == ApPluginType.VTUX || apPluginType == ApPluginType.VTOM;
        }
    }
}
