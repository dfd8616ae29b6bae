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
        // Names the logic (066) uses for the same buses
        None = Unknown,
        EthernetCAT = EtherCat,
        EthernetIP = EtherNetIP,
    }
}
