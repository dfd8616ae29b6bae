/*
 * Shared constants: the fallback APDD culture used for lookups, a Profibus port identifier and a
 * name pattern.
 */
using System.Globalization;

namespace Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription
{
    public static class Constants
    {
        public static readonly CultureInfo DefaultApddCulture = new CultureInfo("en");
        public static readonly string ProfibusPortIdentifier = "DP";
        public static readonly string VacuumRegEx = @"^VABX-A-S-V.*$";
    }
}
