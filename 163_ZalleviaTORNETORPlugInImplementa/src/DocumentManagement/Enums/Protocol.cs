namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    /// <summary>
    /// Here 0 is a real protocol, not undefined; values 1 to 3 are reserved.
    /// </summary>
    public enum Protocol : byte
    {
        Ea = 0,
        ReservedTornetor = 1,
        ReservedSve = 2,
        ReservedWeb = 3,
        CanOpen = 4,
        ProfiBus = 5,
        ProfiNet = 6,
        EtherCat = 7,
        Ethernet = 8,
        IoLink = 9,

        // the CMXH plug-in's name for the digital I/O (EA) protocol
        DigitalIo = Ea,
    }
}
