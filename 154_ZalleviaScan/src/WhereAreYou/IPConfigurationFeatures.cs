using System;

namespace Zallevia.Scan.WhereAreYou
{
    /// <summary>
    /// Flags of IDeviceType.IPAddressConfigPossibility for "where are you" devices: 1 static address, 2 DHCP
    /// (the base value 3 allows both; the device services view reads 1 as "no DHCP").
    /// </summary>
    [Flags]
    public enum IPConfigurationFeatures
    {
        StaticAddress = 1,
        Dhcp = 2,
        // wire number not given by the code
        RequiresRebootAfterChange = 4
    }
}
