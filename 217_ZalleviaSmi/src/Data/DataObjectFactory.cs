/*
 * Maps a variable address index to the DataObject type that parses its payload. It then builds
 * that object by reading the payload bytes from a memory stream. Index 0x4009 and unknown indices
 * fall back to a GenericDataObject holding the raw bytes.
 */
using System;
using System.IO;
namespace Zallevia.Smi.Data;

public class DataObjectFactory
{
    public static DataObjectFactory Default { get; } = new();

    public DataObject CreateDataObject(VarAddress varAddress, byte[] smiPayloadData)
    {
        switch (varAddress.Index)
        {
            case 0x31: return CreateDataObject<BlobId>(smiPayloadData);
            case 0x32:
                // Index 0x32 is split by its first payload byte: 0x11 selects BlobInfoWrite and
                // any other value selects BlobCh. An empty payload throws IndexOutOfRangeException
                // here.
                var issue = smiPayloadData[0];
                switch (issue)
                {
                    case 0x11:
                        return CreateDataObject<BlobInfoWrite>(smiPayloadData);
                    default:
                        return CreateDataObject<BlobCh>(smiPayloadData);
                }
            case 0x4000: return CreateDataObject<CompleteInfo>(smiPayloadData);
            case 0x4001: return CreateDataObject<TopologyInfo>(smiPayloadData);
            case 0x4002: return CreateDataObject<MasterInfo>(smiPayloadData);
            case 0x4003: return CreateDataObject<PortConfig>(smiPayloadData);
            case 0x4004: return CreateDataObject<PortStatus>(smiPayloadData);
            case 0x4005:
            case 0x4006:
            // Three indices share the ProcessData layout.
            case 0x4007: return CreateDataObject<ProcessData>(smiPayloadData);
            case 0x4008: return CreateDataObject<PortPowerData>(smiPayloadData);
            case 0x4009: return new GenericDataObject(smiPayloadData);
            case 0x400A: return CreateDataObject<McsDataObject>(smiPayloadData);
            case 0x439F: return CreateDataObject<BootmodeStatus>(smiPayloadData);
            default: return new GenericDataObject(smiPayloadData);
        }
    }

    /// <summary>
    /// Each object reads from a fresh stream over the whole payload, starting at its first byte.
    /// For 0x32 this means the selector byte is read again, as the blob header.
    /// </summary>
    static T CreateDataObject<T>(byte[] payloadData) where T : DataObject, new()
    {
        using (var reader = new SmiBinaryReader(new MemoryStream(payloadData)))
        {
            var obj = new T();
            obj.ReadFrom(reader);
            return obj;
        }
    }
}
