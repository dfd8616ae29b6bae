// The data manager maps the controller's error and warning numbers to device errors by the fields Id<number> of
// Errors. The numbers and the texts are the ones of CMAXParameters' error texts (Errortext E<number>); the text is the
// error's translation key.
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Constants
{
    /// <summary>The controller's errors by number (Id&lt;number&gt;).</summary>
    public static class Errors
    {
        public static readonly DeviceError Unknown = new DeviceError("DeviceError.Unknown");
        public static readonly DeviceError Id0 = new DeviceError("E00: No Error");
        public static readonly DeviceError Id1 = new DeviceError("E01: The nominal configuration deviates from actual configuration");
        public static readonly DeviceError Id2 = new DeviceError("E02: Unknown valve");
        public static readonly DeviceError Id3 = new DeviceError("E03: Unknown cylinder");
        public static readonly DeviceError Id4 = new DeviceError("E04: Unknown displacement encoder or unknown sensor interface");
        public static readonly DeviceError Id5 = new DeviceError("E05: Project not loaded completely or block download active");
        public static readonly DeviceError Id6 = new DeviceError("E06: Unknown Error");
        public static readonly DeviceError Id46 = new DeviceError("E46: Start during active teach command not permitted");
        public static readonly DeviceError Id47 = new DeviceError("E47: Start during active positioning command not permitted");
        public static readonly DeviceError Id48 = new DeviceError("E48: Unknown Error");
        public static readonly DeviceError Id49 = new DeviceError("E49: Unknown Error");
        public static readonly DeviceError Id50 = new DeviceError("E50: Supply pressure is too low");
        public static readonly DeviceError Id51 = new DeviceError("E51: Controller load voltage outside tolerance range");
        public static readonly DeviceError Id52 = new DeviceError("E52: Controller operating voltage outside tolerance range");
        public static readonly DeviceError Id53 = new DeviceError("E53: Load voltage overload on the controller");
        public static readonly DeviceError Id54 = new DeviceError("E54: Operating voltage overload on the controller");
        public static readonly DeviceError Id55 = new DeviceError("E55: Unknown Error");
        public static readonly DeviceError Id56 = new DeviceError("E56: Supply pressure too low for homing");
        public static readonly DeviceError Id57 = new DeviceError("E57: Timeout diagnostic interface: TORNETOR device control was deactivated");
        public static readonly DeviceError Id58 = new DeviceError("E58: Handshake error");
        public static readonly DeviceError Id59 = new DeviceError("E59: Unknown Error");
        public static readonly DeviceError Id60 = new DeviceError("E60: Valve not connected or communication faulty");
        public static readonly DeviceError Id61 = new DeviceError("E61: Valve hardware faulty");
        public static readonly DeviceError Id62 = new DeviceError("E62: Valve over-temperature");
        public static readonly DeviceError Id63 = new DeviceError("E63: Valve jammed");
        public static readonly DeviceError Id64 = new DeviceError("E64: Valve load voltage outside tolerance range");
        public static readonly DeviceError Id65 = new DeviceError("E65: Valve operating voltage outside tolerance range");
        public static readonly DeviceError Id66 = new DeviceError("E66: Overload at digital output of valve");
        public static readonly DeviceError Id67 = new DeviceError("E67: Overload at 24\\u00a0V supply output of valve");
        public static readonly DeviceError Id68 = new DeviceError("E68: Preliminary warning valve over-temperature");
        public static readonly DeviceError Id69 = new DeviceError("E69: Unknown Error");
        public static readonly DeviceError Id70 = new DeviceError("E70: Intern Message");
        public static readonly DeviceError Id71 = new DeviceError("E71: Unknown Error");
        public static readonly DeviceError Id72 = new DeviceError("E72: System software error");
        public static readonly DeviceError Id73 = new DeviceError("E73: Controller hardware faulty");
        public static readonly DeviceError Id74 = new DeviceError("E74: No firmware");
        public static readonly DeviceError Id75 = new DeviceError("E75: User data damaged");
        public static readonly DeviceError Id76 = new DeviceError("E76: Watchdog error: possible data loss, data reset required");
        public static readonly DeviceError Id77 = new DeviceError("E77: Unknown Error");
        public static readonly DeviceError Id78 = new DeviceError("E78: Unknown Error");
        public static readonly DeviceError Id79 = new DeviceError("E79: Unknown Error");
        public static readonly DeviceError Id80 = new DeviceError("E80: Displacement encoder not connected or communication faulty.");
        public static readonly DeviceError Id81 = new DeviceError("E81: Hardware of the displacement encoder or sensor interface faulty");
        public static readonly DeviceError Id82 = new DeviceError("E82: Invalid measured values or displacement encoder faulty");
        public static readonly DeviceError Id83 = new DeviceError("E83: Unknown Error");
        public static readonly DeviceError Id84 = new DeviceError("E84: Reference position of the displacement encoder lost");
        public static readonly DeviceError Id85 = new DeviceError("E85: Operating voltage of displacement encoder/sensor interface outside tolerance");
        public static readonly DeviceError Id86 = new DeviceError("E86: Unknown Error");
        public static readonly DeviceError Id87 = new DeviceError("E87: Defective displacement encoder cable or potentiometer in electrical end position");
    }

    /// <summary>The controller's warnings that the error table does not name.</summary>
    public static class Warnings
    {
        public static readonly DeviceError Unknown = new DeviceError("DeviceWarning.Unknown");
    }
}
