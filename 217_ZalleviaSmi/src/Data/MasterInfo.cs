/*
 * Serializes master identification: vendor and master IDs, a type byte and two feature bytes, then
 * a count-prefixed list of one-byte port types. ReadFrom relies on that count to know how many
 * port bytes to take.
 */
using System;
using System.Linq;
namespace Zallevia.Smi.Data;

[Serializable]
public class MasterInfo : DataObject
{
    private PortType[] _portTypes;

    /// <summary>
    /// Offset 0 – 4
    /// </summary>
    public uint VendorId { get; set; }

    /// <summary>
    /// Offset 4 – 8
    /// </summary>
    public uint MasterId { get; set; }

    /// <summary>
    /// Offset 8 – 9
    /// </summary>
    public MasterType MasterType { get; set; }

    /// <summary>
    /// Offset 9 – 10
    /// </summary>
    public MasterFeatures1 MasterFeatures1 { get; set; }

    /// <summary>
    /// Offset 10 – 11
    /// </summary>
    public byte MasterFeatures2 { get; set; }

    /// <summary>
    /// Offset 11 – 12: Number of configured ports
    /// Offset 12 – n
    /// </summary>
    public PortType[] PortTypes
    {
        // Unset or null port types read as an empty array.
        get { return _portTypes ?? Array.Empty<PortType>(); }
        set
        {
            // The count travels as a single byte, so more than 255 port types are refused. Null is
            // accepted.
            if ((value != null) && (value.Length > 0xFF))
            {
                throw new InvalidOperationException($"Invalid port length {value.Length}");
            }

            _portTypes = value;
        }
    }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write(VendorId);
        writer.Write(MasterId);
        writer.Write((byte)MasterType);
        writer.Write((byte)MasterFeatures1);
        writer.Write(MasterFeatures2);
        var portTypes = PortTypes;
        // Example: two ports write 02 followed by their two type bytes.
        writer.Write((byte)portTypes.Length);
        writer.Write(PortTypes.Select(portType => (byte)portType).ToArray());
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        VendorId = reader.ReadUInt32();
        MasterId = reader.ReadUInt32();
        MasterType = (MasterType)reader.ReadByte();
        MasterFeatures1 = (MasterFeatures1)reader.ReadByte();
        MasterFeatures2 = reader.ReadByte();
        var count = reader.ReadByte();
        // Each byte read is cast straight to PortType without range checks.
        PortTypes = reader.ReadBytes(count).Select(b => (PortType)b).ToArray();
    }

    public override string ToString()
    {
        // Leaves out VendorId, MasterId and MasterFeatures2.
        return $"Master Type = {MasterType}, Master Features = ({MasterFeatures1}), Port Types = [{string.Join(", ", PortTypes.Select(portType => $"({portType})"))}]";
    }
}
