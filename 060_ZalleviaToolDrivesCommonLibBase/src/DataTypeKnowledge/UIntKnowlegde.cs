/*
 * Supplies uint-specific parsing, formatting, hex output and type limits through
 * IDataTypeKnowledge<uint>. Digit checks and text clearing are handed to CommonDataTypeKnowledge.
 * No method here uses the unit definition or the extra-argument parameter, and only ClearText
 * passes the culture on.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
  public class UIntKnowlegde : IDataTypeKnowledge<uint>
  {
    public uint GetSeperatorPlace(uint id)
    {
      return 0;
    }

    public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci)
    {
      // The pattern admits only ASCII digits, with no sign or separators, and also matches an
      // empty string.
      return CommonDataTypeKnowledge.HasIllegalSignRegex(text, "^[0-9]*$");
    }

    public bool TryParse(string text, ref uint returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable dontUse = null, CultureInfo ci = null)
    {
      // Null, empty or whitespace-only text fails with 0 rather than reaching uint.TryParse.
      if(string.IsNullOrWhiteSpace(text)) {
        returnValue = 0;
        return false;
      }
      // Out-of-range text such as "4294967296" or a negative value such as "-1" fails here and
      // also yields 0.
      if(uint.TryParse(text, out var uiValue)) {
        returnValue = uiValue;
        return true;
      }
      returnValue = 0;
      return false;
    }

    public string ValueToString(uint value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
    {
      return (value).ToString();
    }

    public string ValueToStringShort(uint value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null)
    {
      return (value).ToString();
    }

    public string ValueToHexString(uint value)
    {
      // On a little-endian machine, reversing gives most-significant-first order, so 258 becomes
      // bytes 00 00 01 02 and "0x00000102", always eight hex digits.
      var newValue = System.BitConverter.GetBytes(value).Reverse().ToArray();
      return "0x" + System.BitConverter.ToString(newValue).Replace("-", string.Empty);
    }

    public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null)
    {
      return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
    }

    public uint GetTypeMinimumValue(IEnumerable dontUse = null)
    {
      return uint.MinValue;
    }

    public uint GetTypeMaximumValue(IEnumerable dontUse = null)
    {
      return uint.MaxValue;
    }

    public uint GetTypeDefaultValue(IEnumerable dontUse = null)
    {
      return default(uint);
    }
  }
}
