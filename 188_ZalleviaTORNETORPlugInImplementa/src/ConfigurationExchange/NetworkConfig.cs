/*
 * Reads and writes the controller's network setup file, mapping the first network card's address,
 * mask, gateway and device name, plus an optional second card, to and from the CPU parameters in
 * Params. Addresses pass through the base class's IP string conversions and are stored as long
 * values. The second card's activity is never stored directly: it is true only when its Ethernet
 * section has both an address and a mask. The writer keeps that rule by writing the section only
 * for an active card.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class NetworkConfig : ConfigFile
    {
        public NetworkConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, @"system\config\setup\Net.cfg") 
        {
        }

        protected override void ReadConfigurationInternal()
        {
            //NIC1
            Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value =
                (long)IPStringToDouble(Configuration["System.Netcfg"]["targetIp"].Value);

            Params.Cmxr.Configuration.CpuParameters.NIC1.SubnetMask.Value =
                (long)IPStringToDouble(Configuration["System.Netcfg"]["subnetMask"].Value);

            Params.Cmxr.Configuration.CpuParameters.NIC1.GatewayAddress.Value =
                (long)IPStringToDouble(Configuration["System.Netcfg"]["defGateway"].Value);

            Params.Cmxr.Configuration.CpuParameters.DeviceName.Value =
                QuotedStringToString(Configuration["System.Netcfg"]["targetName"].Value);


            //NIC2
            bool hasNIC2 = false;
            if (Configuration.ContainsSection("IO.ONBOARD.PCI:2.NX252A:0.ETHERNET:0"))
            {
                IConfigurationSection section = Configuration["IO.ONBOARD.PCI:2.NX252A:0.ETHERNET:0"];
                // A section holding only one of the two entries counts as no second card, and the
                // card's existing values are then cleared below.
                if (section.ContainsEntry("ipAddr") && section.ContainsEntry("netMask"))
                {
                    Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value =
                        (long)IPStringToDouble(section["ipAddr"].Value);

                    Params.Cmxr.Configuration.CpuParameters.NIC2.SubnetMask.Value =
                        (long)IPStringToDouble(section["netMask"].Value);

                    hasNIC2 = true;
                }
            }

            Params.Cmxr.Configuration.CpuParameters.NIC2Active.Value = hasNIC2;
            // An inactive card is stored with a zero address and mask, so stale values from an
            // earlier read do not remain.
            if (!hasNIC2)
            {
                Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value = 0;
                Params.Cmxr.Configuration.CpuParameters.NIC2.SubnetMask.Value = 0;
            }
        }

        protected override void WriteConfigurationInternal()
        {
            Configuration[@"System.Netcfg"]["targetIp"].Value = GetIPString(Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress);
            Configuration[@"System.Netcfg"]["subnetMask"].Value = GetIPString(Params.Cmxr.Configuration.CpuParameters.NIC1.SubnetMask);
            Configuration[@"System.Netcfg"]["defGateway"].Value = GetIPString(Params.Cmxr.Configuration.CpuParameters.NIC1.GatewayAddress);

            // A non-null device instance name that differs from the stored device name replaces
            // it, so the name written to the file follows the system's instance name whenever one
            // is set.
            if ((Params.System.DeviceInstanceName.Value.StringValue != null) && (Params.Cmxr.Configuration.CpuParameters.DeviceName.Value != Params.System.DeviceInstanceName.Value.StringValue))
            {
                Params.Cmxr.Configuration.CpuParameters.DeviceName.Value = Params.System.DeviceInstanceName.Value.StringValue;
            }
            Configuration[@"System.Netcfg"]["targetName"].Value = GetQuotedString(Params.Cmxr.Configuration.CpuParameters.DeviceName.Value);

            Configuration[@"System.Netcfg"]["mode"].Value = "0";

            // When the second card is inactive, its sections are not written. The configuration
            // is written from empty, so the next read sees the card as inactive.
            if (Params.Cmxr.Configuration.CpuParameters.NIC2Active.Value)
            {
                // The card's parent section is written with a fixed PCI slot value before its
                // Ethernet section.
                Configuration["IO.ONBOARD.PCI:2.NX252A:0"]["pciSlot"].Value = "4";

                IConfigurationSection section = Configuration["IO.ONBOARD.PCI:2.NX252A:0.ETHERNET:0"];
                section["ipAddr"].Value = GetIPString(Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress);
                section["netMask"].Value = GetIPString(Params.Cmxr.Configuration.CpuParameters.NIC2.SubnetMask);

            }
        }
    }
}
