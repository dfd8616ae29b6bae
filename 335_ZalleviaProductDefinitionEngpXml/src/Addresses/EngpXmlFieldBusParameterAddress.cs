/*
 * Holds a fieldbus parameter address as an id and a sub-id plus a composite format string such as
 * "P{0:D4}.{1}"; ToString fills placeholders {0} and {1} with the id and sub-id. The constructor
 * parses that string once into AddressFormatInformation, one entry per literal text piece. It
 * pairs the first piece with the key Id and the first placeholder's format spec, and the second
 * piece with SubId and the second spec. The string form of each segment reuses those specs, while
 * ordering, equality and hashing use only the two numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
  // Hardcoded parameter address of an EngpXml file as an IFieldBusParameterAddress
  public sealed class EngpXmlFieldBusParameterAddress : BaseAddress, IFieldBusParameterAddress
  {
    // The prefix ToString starts with (BaseAddress asks every address for it).
    public override string VisualAddressPrefix => string.Empty;

    [NotNull]
    private readonly string _addressFormatString;
    /// <summary>
    /// SplitPattern matches any braced placeholder, so Regex.Split leaves the literal text between
    /// placeholders. MatchPattern matches numeric placeholders and captures the format spec after
    /// the colon in group 1.
    /// </summary>
    private const string SplitPattern = @"\{[^}]+\}";
    private const string MatchPattern = @"\{[0-9]+(?::([^}]*))?\}";

    public EngpXmlFieldBusParameterAddress([NotNull] string addressFormatString, uint id, uint subId)
    {
      _addressFormatString = addressFormatString ?? throw new ArgumentNullException(nameof(addressFormatString));
      var stringSegments = Regex.Split(_addressFormatString, SplitPattern);
      // Specs are collected in order of appearance, not by the number inside the braces. A
      // placeholder without a colon contributes an empty string.
      var examples = Regex.Matches(_addressFormatString, MatchPattern).Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : string.Empty).ToArray();
      string GetAddressSegmentKey(int index)
      {
        switch (index)
        {
          case 0:
            return nameof(Id);
          case 1:
            return nameof(SubId);
          default:
            return null;
        }
      }
      var addressSegments = new List<(string Key, Type Type, string Text, string Format)>();

      // Worked example: "P{0:D4}.{1}" splits into "P", "." and a trailing "", and its specs are
      // "D4" and "". The entries are therefore (Id, "P", "D4"), (SubId, ".", "") and (null, "",
      // null); the last has no spec because ElementAtOrDefault runs past the array.
      for (var i = 0; i < stringSegments.Length; i++)
      {
        var stringSegment = stringSegments[i];
        addressSegments.Add((GetAddressSegmentKey(i), typeof(uint), stringSegment, examples.ElementAtOrDefault(i)));
      }

      // Each tuple's Text lands in AddressValueRange and its Format in AddressComment, which is
      // where the segment getters read the spec from.
      AddressFormatInformation = addressSegments;
      Id = id;
      SubId = subId;
    }

    public IEnumerable<(string AddressFormatName, Type AddressType, string AddressValueRange, string AddressComment)> AddressFormatInformation { get; }

    public uint Id { get; }
    public uint SubId { get; }

    public override uint SegmentCount => 2U;

    public override string this[int index] => GetSegmentAs<string>(index);

    public override string this[string key] => GetSegmentAs<string>(key);

    public override T GetSegmentAs<T>(int index)
    {
      switch (index)
      {
        case 0:
          {
            if (typeof(T) == typeof(string))
            {
              // If no entry has the key Id, FirstOrDefault yields a default tuple whose
              // AddressComment is null. uint.ToString treats a null or empty spec as the general
              // format, so "D4" turns 7 into "0007" and "" turns it into "7".
              return (T)(object)Id.ToString(AddressFormatInformation.FirstOrDefault(x => x.AddressFormatName == nameof(Id)).AddressComment);
            }
            var val = Id;
            return Converter.Cast<T>(val);
          }
        case 1:
          {
            if (typeof(T) == typeof(string))
            {
              return (T)(object)SubId.ToString(AddressFormatInformation.FirstOrDefault(x => x.AddressFormatName == nameof(SubId)).AddressComment);
            }
            var val = SubId;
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
        case nameof(Id):
          {
            if (typeof(T) == typeof(string))
            {
              // Unlike the index overload, a null spec here falls through to Converter.Cast
              // instead of calling ToString. An empty spec is still passed to ToString.
              var format = AddressFormatInformation.FirstOrDefault(x => x.AddressFormatName == key)
                .AddressComment;
              if (format != null)
              {
                return (T)(object)Id.ToString(format);
              }
            }

            var val = Id;
            return Converter.Cast<T>(val);
          }
        case nameof(SubId):
          {
            if (typeof(T) == typeof(string))
            {
              var format = AddressFormatInformation.FirstOrDefault(x => x.AddressFormatName == key).AddressComment;
              if (format != null)
              {
                return (T)(object)SubId.ToString(format);
              }
            }

            var val = SubId;
            return Converter.Cast<T>(val);
          }
        default:
          return default(T);
      }
    }

    protected override int? CompareTo(BaseAddress otherAddress)
    {
      if (!(otherAddress is EngpXmlFieldBusParameterAddress otherStartParameterAddress))
      {
        return null;
      }

      // Orders by id, then sub-id; addresses of other types return null.
      if (Id < otherStartParameterAddress.Id)
      {
        return -1;
      }
      if (Id > otherStartParameterAddress.Id)
      {
        return 1;
      }
      if (SubId < otherStartParameterAddress.SubId)
      {
        return -1;
      }
      if (SubId > otherStartParameterAddress.SubId)
      {
        return 1;
      }
      return 0;
    }

    /// <inheritdoc/>
    public override bool Equals(object obj)
    {
      var other = obj as EngpXmlFieldBusParameterAddress;
      return other != null && Equals(other);
    }

    private bool Equals(EngpXmlFieldBusParameterAddress other)
    {
      // The format string is not compared, so a "P{0}" address and a "Q{0}" address with equal
      // numbers are equal and hash alike.
      return Id == other.Id && SubId == other.SubId;
    }

    public override int GetHashCode()
    {
      return HashCode.Combine(new object[] { Id, SubId });
    }

    public override string ToString()
    {
      // Placeholder {0} takes Id and {1} takes SubId: "P{0:D4}.{1}" with id 7 and sub-id 3 gives
      // "P0007.3". A format string with a placeholder index above 1 makes string.Format throw a
      // FormatException.
      return string.Format(_addressFormatString, Id, SubId);
    }
  }
}
