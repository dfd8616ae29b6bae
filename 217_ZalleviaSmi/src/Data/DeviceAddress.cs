using System;
namespace Zallevia.Smi.Data;

[Serializable]
public class DeviceAddress : DataObject, IComparable<DeviceAddress>
{
    /// <summary>
    /// The address level 0 - see SMI spec.
    /// </summary>
    public uint Level0 { get; set; }

    /// <summary>
    /// The address level 1 - see SMI spec.
    /// </summary>
    public uint Level1 { get; set; }

    /// <summary>
    /// The address level 2 - see SMI spec.
    /// </summary>
    public uint Level2 { get; set; }

    /// <summary>
    /// The address level 3 - see SMI spec.
    /// </summary>
    public uint Level3 { get; set; }

    /// <summary>
    /// The Port - see SMI spec.
    /// </summary>
    public byte Port { get; set; }

    /// <summary>
    /// 17 bytes: four 4-byte levels, then the port.
    /// </summary>
    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write(Level0);
        writer.Write(Level1);
        writer.Write(Level2);
        writer.Write(Level3);
        writer.Write(Port);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        Level0 = reader.ReadUInt32();
        Level1 = reader.ReadUInt32();
        Level2 = reader.ReadUInt32();
        Level3 = reader.ReadUInt32();
        Port = reader.ReadByte();
    }

    /// <summary>
    /// Compares from level 0 down to the port. A null other throws.
    /// </summary>
    public int CompareTo(DeviceAddress other)
    {
        var result = Level0.CompareTo(other.Level0);
        if (result == 0)
            result = Level1.CompareTo(other.Level1);
        if (result == 0)
            result = Level2.CompareTo(other.Level2);
        if (result == 0)
            result = Level3.CompareTo(other.Level3);
        if (result == 0)
            result = Port.CompareTo(other.Port);

        // Normalized to -1, 0 or 1.
        return Math.Sign(result);
    }
}
