/// <summary>
/// Describes fixed SDO object entries. Each SdoParameter pairs a 16-bit index and an 8-bit subindex
/// with a size, and SdoParameters lists the entries for device identity, IP settings, parameter-set
/// saving, reset and the MAC address parts.
/// </summary>
internal readonly struct SdoParameter
{
    public ushort Index { get; }
    public byte SubIndex { get; }
    public int Size { get; }
    
    public SdoParameter(ushort index, byte subIndex, int size)
    {
        Index = index;
        SubIndex = subIndex;
        Size = size;
    }
}

/// <summary>
/// Entries that share an index differ only by subindex: DhcpEnabled, IpAddress, SubnetMask and
/// Gateway all use 8525, at subindexes 1, 3, 5 and 7.
/// </summary>
internal static class SdoParameters
{
    public static readonly SdoParameter DeviceName = new SdoParameter(25859, 0, 128);
    public static readonly SdoParameter DeviceType = new SdoParameter(8451, 2, 50);
    public static readonly SdoParameter PartNumber = new SdoParameter(8451, 1, 8);
    public static readonly SdoParameter DhcpEnabled = new SdoParameter(8525, 1, 1);
    public static readonly SdoParameter IpAddress = new SdoParameter(8525, 3, 4);
    public static readonly SdoParameter SubnetMask = new SdoParameter(8525, 5, 4);
    public static readonly SdoParameter Gateway = new SdoParameter(8525, 7, 4);
    public static readonly SdoParameter RteConfiguration = new SdoParameter(8630, 1, 4);
    /// <summary>
    /// The three save-parameter-set entries share index 8197 at subindexes 1, 2 and 4, with sizes
    /// 1, 1 and 2.
    /// </summary>
    public static readonly SdoParameter SaveParameterSetControl = new SdoParameter(8197, 1, 1);
    public static readonly SdoParameter SaveParameterSetStatus = new SdoParameter(8197, 2, 1);
    public static readonly SdoParameter SaveParameterSetReturnValue = new SdoParameter(8197, 4, 2);
    public static readonly SdoParameter ResetDevice = new SdoParameter(8192, 1, 1);
    /// <summary>
    /// Six MAC address entries share index 8707 at subindexes 0 to 5, each with size 4.
    /// </summary>
    public static readonly SdoParameter MacAddress0 = new SdoParameter(8707, 0, 4);
    public static readonly SdoParameter MacAddress1 = new SdoParameter(8707, 1, 4);
    public static readonly SdoParameter MacAddress2 = new SdoParameter(8707, 2, 4);
    public static readonly SdoParameter MacAddress3 = new SdoParameter(8707, 3, 4);
    public static readonly SdoParameter MacAddress4 = new SdoParameter(8707, 4, 4);
    public static readonly SdoParameter MacAddress5 = new SdoParameter(8707, 5, 4);
}
