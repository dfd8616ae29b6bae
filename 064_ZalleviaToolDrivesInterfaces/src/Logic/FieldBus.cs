namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Fieldbus kinds; Unknown is the first member and so the default value.
    /// </summary>
    public enum FieldBus
    {
        Unknown,
        CanOpen,
        EtherCat,
        EtherNetIP,
        Profinet,
        DigitalIO,
        IOLink,
        // The analogue set-point interface the CMMT-AS logic (053) asks for.
        Analog,
        // Names the logic (066) and the CMMT-AS logic (053) use for the same buses
        None = Unknown,
        EthernetCAT = EtherCat,
        EthernetIP = EtherNetIP,
        EthernetIp = EtherNetIP,
        EtherCAT = EtherCat,
        ProfiNet = Profinet,
        // Names the TIA page of the UI (067) uses; POWERLINK is a bus of its own
        ProfinetIo = Profinet,
        Ethernet_POWERLINK = IOLink + 1,
    }
}
