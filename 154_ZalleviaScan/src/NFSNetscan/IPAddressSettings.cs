using System;

namespace Zallevia.Scan.NFSNetscan
{
    /// <summary>
    /// Flags of IDeviceType.IPAddressConfigPossibility for NFS Netscan devices: 1 a static IP address can be set,
    /// 2 DHCP (the base value 3 allows both).
    /// </summary>
    [Flags]
    public enum IPAddressSettings
    {
        IPAddress = 1,
        Dhcp = 2
    }
}
