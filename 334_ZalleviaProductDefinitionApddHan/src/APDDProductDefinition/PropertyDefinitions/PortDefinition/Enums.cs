namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition
{
    /// <summary>
    /// Byte codes start at 1, so a zero value matches no member.
    /// </summary>
    public enum ApPortType : byte
    {
        In = 0x01,    //producer type
        Out = 0x02,   //consumer type
        T = 0x03,      //T device type
        InOut = 0x04    //EtherCat
    }

    /// <summary>
    /// Codes are grouped in ranges with gaps, so new members need their own fixed numbers.
    /// </summary>
    public enum ConnectorType : ushort
    {
        Socket = 0,
        CpxApABackplane = 10,
        CpxApEBackplane = 11,
        MpasCbusBackplane = 50,
        VtsaCbusBackplane = 51,
        VtuxBackplane = 52,
        VtomBackplane = 53,
        Wireless = 60,
        VtuxParallelSize12 = 70,
        VtuxParallelSize34 = 71
    }
}
