namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition
{
    /// <summary>
    /// Byte codes of the port directions start at 1; zero is the undefined type.
    /// </summary>
    public enum ApPortType : byte
    {
        In = 0x01,    //producer type
        Out = 0x02,   //consumer type
        T = 0x03,      //T device type
        InOut = 0x04,    //EtherCat
        // The undefined type and the PROFIBUS port type are numbered here because no file names their values; the named
        // ports of the CPX-AP masters are the port directions: the in-port -XF10 is In, the out-port XF20 Out, XF11 T.
        UndefinedApType = 0x00,
        MINUS_XF10 = In,
        XF11 = T,
        XF20 = Out,
        Profibus = 0x30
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
        VtuxParallelSize34 = 71,
        // The connector codings and VTUX supply connectors the CPX-AP plug-in (031) hides; their values are chosen
        // because no file numbers them.
        M12Coding_X = 80,
        M12Coding_D = 81,
        VtuxPower = 90,
        VtuxLogic = 91,
        VtuxPowerPlusLogic = 92,
        VtuxPlus24VPower = 93,
        // The M12 S- and X-coded sockets and pins, the M8 connectors, a plain connector, RJ45 and an unknown type the AP services
        // (022) name; their values are chosen because no file numbers them.
        M12SSocket = 100,
        M12SPin = 101,
        M12XFemale = 102,
        M12XMale = 103,
        M8Male = 104,
        M8Female = 105,
        Connector = 106,
        RJ45 = 107,
        Unknown = 0xFFFF
    }
}
