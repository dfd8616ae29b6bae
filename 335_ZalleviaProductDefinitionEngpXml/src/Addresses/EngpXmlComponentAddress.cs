/*
 * Identifies a component by three numbers: an axis id, an id and an indexer. These numbers drive
 * ordering, equality, hashing, segment access and the text form "C{axis}.{id}.{indexer}". The
 * localized path is kept and returned by GetPath, but it plays no part in comparison, equality or
 * the hash, so two addresses that differ only in path are equal. Segments can be read by position
 * 0 to 2 or by the keys "SystemId", "Id" and "InstanceId". Both string indexers route through the
 * generic GetSegmentAs overloads.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
  /// <summary>
  /// Address of an EngpXml component.
  /// </summary>
  [Serializable]
  public class EngpXmlComponentAddress : BaseAddress, IComponentAddress
  {
    // The prefix ToString starts with (BaseAddress asks every address for it).
    public override string VisualAddressPrefix => "C";

    public EngpXmlComponentAddress([NotNull] LocalizedString path, ushort axisId, uint id, ushort indexer)
    {
      Path = path;
      AxisId = axisId;
      Id = id;
      Indexer = indexer;
    }

    /// <inheritdoc />
    public LocalizedString Path { get; }
    
    public ushort AxisId { get; }
    
    public uint Id { get; }
    
    public ushort Indexer { get; }

    /// <inheritdoc />
    public override uint SegmentCount => 3;

    /// <inheritdoc />
    protected override int? CompareTo(BaseAddress obj)
    {
      // Only another component address can be ordered against this one; for any other address type
      // the result is null rather than a sign.
      if (!(obj is EngpXmlComponentAddress engpXmlComponentAddress))
      {
        return null;
      }

      // Orders lexicographically: axis id first, then id, then indexer. So C1.9.9 sorts before
      // C2.0.0, and C2.0.1 sorts before C2.0.3.
      if (AxisId < engpXmlComponentAddress.AxisId)
      {
        return -1;
      }

      if (AxisId > engpXmlComponentAddress.AxisId)
      {
        return 1;
      }

      if (Id < engpXmlComponentAddress.Id)
      {
        return -1;
      }

      if (Id > engpXmlComponentAddress.Id)
      {
        return 1;
      }

      if (Indexer < engpXmlComponentAddress.Indexer)
      {
        return -1;
      }

      if (Indexer > engpXmlComponentAddress.Indexer)
      {
        return 1;
      }

      return 0;
    }

    /// <inheritdoc />
    public override string this[int index]
    {
      get
      {
        return GetSegmentAs<string>(index);
      }
    }

    /// <inheritdoc />
    public override string this[string key]
    {
      get
      {
        return GetSegmentAs<string>(key);
      }
    }

    /// <inheritdoc />
    public override T GetSegmentAs<T>(int index)
    {
      // Position 0 is the axis id, 1 the id and 2 the indexer, matching SegmentCount of 3. Any
      // other index, including a negative one, yields default(T), which is null for the string
      // indexer.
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

    /// <inheritdoc />
    public override T GetSegmentAs<T>(string key)
    {
      switch (key)
      {
        // The axis id is read with the key "SystemId" and the indexer with "InstanceId". Keys are
        // matched case-sensitively, and an unknown key yields default(T).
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

    /// <inheritdoc />
    public LocalizedString GetPath()
    {
      return Path;
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
      var other = obj as EngpXmlComponentAddress;
      // Compares the three numbers only, the same fields GetHashCode combines, so equal addresses
      // hash alike.
      return other != null && Equals(AxisId, other.AxisId) && Equals(Id, other.Id) && Equals(Indexer, other.Indexer);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
      return HashCode.Combine(new object[] { AxisId, Id, Indexer });
    }

    public override string ToString()
    {
      // Example: axis 2, id 15 and indexer 0 give "C2.15.0".
      return $"C{AxisId}.{Id}.{Indexer}";
    }
  }
}
