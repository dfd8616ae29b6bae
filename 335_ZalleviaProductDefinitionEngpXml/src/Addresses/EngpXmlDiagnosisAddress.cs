/*
 * Identifies a diagnosis by an axis id, an id and an indexer. It uses the same segment positions,
 * segment keys, ordering and three-field equality as the component address, but has no path. Its
 * text form differs: the 32-bit id is split into its two high bytes and its low 16-bit word,
 * giving "D{axis}.{b3}|{b2}|{low}.{indexer}".
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
  /// <summary>
  /// Address of an EngpXml diagnosis.
  /// </summary>
  [Serializable]
  public class EngpXmlDiagnosisAddress : BaseAddress, IDiagnosisAddress
  {
    // The prefix ToString starts with (BaseAddress asks every address for it).
    public override string VisualAddressPrefix => "D";

    public EngpXmlDiagnosisAddress(ushort axisId, uint id, ushort indexer)
    {
      AxisId = axisId;
      Id = id;
      Indexer = indexer;
    }

    public ushort AxisId { get; }
    public uint Id { get; }
    public ushort Indexer { get; }

    public override uint SegmentCount => 3;

    public override string this[int index]
    {
      get
      {
        return GetSegmentAs<string>(index);
      }
    }

    public override string this[string key]
    {
      get
      {
        return GetSegmentAs<string>(key);
      }
    }

    public override T GetSegmentAs<T>(int index)
    {
      switch (index)
      {
        case 0:
          {
            var val = AxisId;
            return Converter.Cast<T>(val);
          }
        case 1:
          {
            var val = Id;
            return Converter.Cast<T>(val);
          }
        case 2:
          {
            var val = Indexer;
            return Converter.Cast<T>(val);
          }
        default:
          return default(T);
      }
    }

    public override T GetSegmentAs<T>(string key)
    {
      switch (key)
      {
        // As with component addresses, "SystemId" reads the axis id and "InstanceId" the indexer;
        // any other key gives default(T).
        case "SystemId":
          {
            var val = AxisId;
            return Converter.Cast<T>(val);
          }
        case "Id":
          {
            var val = Id;
            return Converter.Cast<T>(val);
          }
        case "InstanceId":
          {
            var val = Indexer;
            return Converter.Cast<T>(val);
          }
        default:
          return default(T);
      }
    }

    protected override int? CompareTo(BaseAddress obj)
    {
      if (!(obj is EngpXmlDiagnosisAddress engpXmlDiagnosisAddress))
      {
        return null;
      }

      // Sorts by axis id, then id, then indexer. Null is returned only when the other address is
      // of another type.
      if (AxisId < engpXmlDiagnosisAddress.AxisId)
      {
        return -1;
      }

      if (AxisId > engpXmlDiagnosisAddress.AxisId)
      {
        return 1;
      }

      if (Id < engpXmlDiagnosisAddress.Id)
      {
        return -1;
      }

      if (Id > engpXmlDiagnosisAddress.Id)
      {
        return 1;
      }

      if (Indexer < engpXmlDiagnosisAddress.Indexer)
      {
        return -1;
      }

      if (Indexer > engpXmlDiagnosisAddress.Indexer)
      {
        return 1;
      }

      return 0;
    }

    public override bool Equals(object obj)
    {
      // The type test comes first, so null or another address type is unequal. The private
      // overload then compares the three fields that GetHashCode also combines.
      return obj is EngpXmlDiagnosisAddress other && Equals(other);
    }

    private bool Equals(EngpXmlDiagnosisAddress other)
    {
      return AxisId == other.AxisId && Id == other.Id && Indexer == other.Indexer;
    }

    public override int GetHashCode()
    {
      return HashCode.Combine(new object[] { AxisId, Id, Indexer });
    }

    public override string ToString()
    {
      // BitConverter uses the machine's byte order. On a little-endian platform, bytes[3] is the
      // most significant byte of Id, and bytes 0 and 1 form its low 16 bits.
      var bytes = BitConverter.GetBytes(Id);
      if (bytes.Length >= 4)
      {
        var u2 = bytes[3];
        var u1 = bytes[2];
        var u0 = BitConverter.ToUInt16(bytes, 0);
        // Example on little-endian: axis 1, Id 0x01020003 and indexer 4 give bytes[3]=1,
        // bytes[2]=2 and low word 3, printed as "D1.01|02|00003.4". The "#00" format pads each
        // byte to at least two digits, and "00000" pads the word to five.
        return $"D{AxisId}.{u2:#00}|{u1:#00}|{u0:00000}.{Indexer}";
      }
      else
      {
        return $"D{AxisId}.{Id}.{Indexer}";
      }
    }
  }
}
