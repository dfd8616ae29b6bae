/*
 * Parses, checks, formats and bounds the key of a dictionary list head, with the behaviour chosen
 * by the key type in the attached parameter info. Each type-driven method casts
 * DictionaryListHeadInternalParameterInfo.DataTypeDefinition to InternalDictionaryDefinition and
 * compares KeyDataTypeDefinition.Type against bool, char, the eight integer types, float, double,
 * EnumEntry or string; if the property is unset or the cast fails, that type is null and the
 * method drops to its fallback. Text comes in through HasIllegalSign, ClearText and TryParse,
 * which writes the key into ObjectKeyValue of a head the caller supplies. ValueToString,
 * ValueToStringShort and ValueToHexString turn that key back into text with unboxing casts that
 * need the exact boxed type. The minimum, maximum and default getters start from a clone of the
 * parameter's Default and overwrite only its key.
 */
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
  /// <summary>
  /// Implements IDataTypeKnowledge for IDictionaryListHead values, and only the key part is ever
  /// looked at. It keeps no state except the parameter info property, so one instance gives the
  /// same answers for as long as that property is unchanged.
  /// </summary>
  public class DictionaryListHeadKnowledge : IDataTypeKnowledge<IDictionaryListHead>
  {
    /// <summary>
    /// Must be set before use for any key-aware behaviour. When it is null, or its
    /// DataTypeDefinition is not an InternalDictionaryDefinition, no type branch matches anywhere.
    /// HasIllegalSign and TryParse then return false, and the string methods fall back to plain
    /// ToString.
    /// </summary>
    public InternalParameterInfo<IDictionaryListHead> DictionaryListHeadInternalParameterInfo { get; set; }

    /// <summary>
    /// Returns 0 for every physical unit, because a dictionary head has no unit-dependent separator
    /// position.
    /// </summary>
    public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
    {
      return 0;
    }

    /// <summary>
    /// Checks the text against a pattern chosen from the key type, using the regex helper for the
    /// numeric kinds and a length test for char. Key types with no branch (bool, EnumEntry, string,
    /// or unknown) report no illegal sign.
    /// </summary>
    public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci)
    {
      // A null culture falls back to the current thread culture, and the result is then passed
      // through GetNonConflictingCultureInfoInNumberFormatInfo. The separator-aware pattern below
      // is built from the culture that comes out of that step.
      ci = ci ?? CultureInfo.CurrentCulture;
      ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

     // Floating keys accept a minus sign and the culture's separator. Integer types that allow
     // negative values accept only a minus sign, and unsigned types get a pattern of the digits
     // 0-9 alone, which also matches an empty string.
     if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float) || (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
        return CommonDataTypeKnowledge.HasIllegalSignRegex(text, CommonDataTypeKnowledge.GetNumberWithMinusAndSeparatorRegex(ci));
     
     else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int) ||
       (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short) ||
       (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte) ||
       (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long))
        return CommonDataTypeKnowledge.HasIllegalSignRegex(text, CommonDataTypeKnowledge.GetNumberWithMinusRegex(ci));

     else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint) ||
       (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort) ||
       (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte) ||
       (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
        return CommonDataTypeKnowledge.HasIllegalSignRegex(text, @"^[0-9]*$");

     else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(char))
        return text?.Length > 1;

      return false;
    }

    /// <summary>
    /// Parses text into returnValue.ObjectKeyValue according to the key type and returns whether it
    /// worked. On every failure path of a handled type the key is still overwritten with that
    /// type's zero (or null for EnumEntry). If no type matches, returnValue is left untouched and
    /// false is returned.
    /// </summary>
    public bool TryParse(string text, ref IDictionaryListHead returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable possibilities = null, CultureInfo ci = null)
    {
      ci = ci ?? CultureInfo.CurrentCulture;
      ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

      // The zero written on failure is cast to the key's exact type, such as (byte)0. The later
      // unboxing casts in ValueToString and ValueToHexString need that: a boxed int 0 cast to byte
      // would throw InvalidCastException.
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(bool))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = false;
          return false;
        }
        // bool.TryParse accepts "True" or "false" in any letter case, with surrounding white
        // space. It does not accept "1" or "yes", so those leave the key false and return false.
        if (bool.TryParse(text, out bool r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = false;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(char))
      {
        char? r = null;

        // White space only counts as empty here, so a single space is rejected instead of being
        // taken as the char ' '. Anything longer than one character leaves r null and falls
        // through to the '\0' failure below.
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = '\0';
          return false;
        }
        else if (text.ToCharArray().Length == 1)
        {
          r = (char?)text.ToCharArray().First();
        }

        if(r != null)
        {
          returnValue.ObjectKeyValue = (char)r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = '\0';
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (byte)0;
          return false;
        }
        else if (byte.TryParse(text, NumberStyles.Integer, ci, out byte r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
         returnValue.ObjectKeyValue = (byte)0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (sbyte)0;
          return false;
        }
        else if (sbyte.TryParse(text, NumberStyles.Integer, ci, out sbyte r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (sbyte)0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (short)0;
          return false;
        }
        else if (short.TryParse(text, NumberStyles.Integer, ci, out short r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (short)0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (ushort)0;
          return false;
        }
        else if (ushort.TryParse(text, NumberStyles.Integer, ci, out ushort r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (ushort)0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = 0;
          return false;
        }
        else if (int.TryParse(text, NumberStyles.Integer, ci, out int r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = 0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (uint)0;
          return false;
        }
        else if (uint.TryParse(text, NumberStyles.Integer, ci, out uint r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (uint)0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (long)0;
          return false;
        }
        else if (long.TryParse(text, NumberStyles.Integer, ci, out long r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (long)0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (ulong)0;
          return false;
        }
        else if (ulong.TryParse(text, NumberStyles.Integer, ci, out ulong r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (ulong)0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (float)0.0;
          return false;
        }
        else if (float.TryParse(text, NumberStyles.Any, ci, out float r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (float)0.0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
      {
        if (string.IsNullOrWhiteSpace(text))
        {
          returnValue.ObjectKeyValue = (double)0.0;
          return false;
        }
        else if (double.TryParse(text, NumberStyles.Any, ci, out double r))
        {
          returnValue.ObjectKeyValue = r;
          return true;
        }
        else
          returnValue.ObjectKeyValue = (double)0.0;
        return false;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(EnumEntry))
      {
        // The text is matched to an entry by XmlName using case-sensitive, ordinal Equals. If
        // possibilities is null or nothing matches, the key becomes null and false is returned. If
        // two entries share the same XmlName, SingleOrDefault throws InvalidOperationException.
        EnumEntry r = possibilities != null ? (from x in possibilities.Cast<EnumEntry>() where x.XmlName.Equals(text) select x).SingleOrDefault() : null;
        returnValue.ObjectKeyValue = r;
        return r != null;
      }
      else if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(string))
      {
        // Any non-null text is accepted as it is, so an empty string is a successful parse. Only a
        // null text returns false, after the key has been set to null.
        var r = text;
        returnValue.ObjectKeyValue = r;
        return r != null;
      }

      return false;
    }

    /// <summary>
    /// Formats the key for display or storage. A null head returns null before any culture work is
    /// done. Each cast unboxes ObjectKeyValue and needs the stored box to be of exactly the key
    /// type. Bool and string keys have no branch and end in the plain ToString fallback, so true is
    /// written as "True".
    /// </summary>
    public string ValueToString(IDictionaryListHead value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
    {
      if (value == null)
        return null;

      ci = ci ?? CultureInfo.CurrentCulture;
      ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(char))
        return ((char)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte))
        return ((byte)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte))
        return ((sbyte)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short))
        return ((short)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort))
        return ((ushort)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int))
        return ((int)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint))
        return ((uint)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long))
        return ((long)value.ObjectKeyValue).ToString(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
        return ((ulong)value.ObjectKeyValue).ToString(ci);

      // With allowExponent the default format is used, which can produce text like "1E+20".
      // getFullValue asks for 99 fractional digits, strips the group separators and then calls
      // ClearFloatingPointNumberInFragment on the result. Otherwise "#0.00#####" keeps 2 to 7
      // decimals: 12 gives "12.00" and 1.5 gives "1.50".
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float))
      {
        if (allowExponent)
          return ((float)value.ObjectKeyValue).ToString(ci);
        else if (getFullValue)
          return ((float)value.ObjectKeyValue).ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty).ClearFloatingPointNumberInFragment();
        else
          return ((float)value.ObjectKeyValue).ToString("#0.00#####", ci);
      }

      // Same three modes as for float. With the default pattern, 0.123456789 is rounded to seven
      // decimals and becomes "0.1234568".
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
      {
        if (allowExponent)
          return ((double)value.ObjectKeyValue).ToString(ci);
        else if (getFullValue)
          return ((double)value.ObjectKeyValue).ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty).ClearFloatingPointNumberInFragment();
        else
          return ((double)value.ObjectKeyValue).ToString("#0.00#####", ci);
      }

      // An enum key is written as the entry's XmlName, which is the same name TryParse matches on,
      // so a key can be formatted and then parsed back. A key that is not an EnumEntry yields
      // null.
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(EnumEntry))
        return (value.ObjectKeyValue as EnumEntry)?.XmlName;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(char))
        return ((char)value.ObjectKeyValue).ToString(ci);

      return value.ObjectKeyValue?.ToString();
    }

    /// <summary>
    /// The short form differs from ValueToString only for EnumEntry keys, which use
    /// EnumEntry.ToString() instead of XmlName. Every other type is forwarded with getFullValue
    /// forced to false, so floating keys get the exponent or "#0.00#####" form.
    /// </summary>
    public string ValueToStringShort(IDictionaryListHead value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null)
    {
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(EnumEntry))
        return (((value != null) ? value.ObjectKeyValue : null) as EnumEntry)?.ToString();
      else
        return ValueToString(value, selectedPhysicalUnitDefinition, allowExponent, false, ci);
    }

    /// <summary>
    /// Renders the key's bytes as uppercase hex without dashes. BitConverter.GetBytes uses the
    /// machine's byte order, and Reverse() puts the most significant byte first on a little-endian
    /// machine.
    /// </summary>
    public string ValueToHexString(IDictionaryListHead value)
    {
      if (value == null)
        return null;

      // BitConverter.GetBytes(bool) returns one byte, so true gives "01" and false gives "00".
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(bool))
        return BitConverter.ToString(BitConverter.GetBytes((bool)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte))
        return BitConverter.ToString(new byte[] { ((byte)value.ObjectKeyValue) }).Replace("-", string.Empty);

      // The sbyte is reinterpreted as a byte before conversion, so -1 becomes 255 and prints "FF".
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte))
        return BitConverter.ToString(new byte[] { ((byte)(sbyte)value.ObjectKeyValue) }).Replace("-", string.Empty);

      // For example, short 258 (0x0102) gives bytes {02,01}, which are reversed to {01,02} and
      // printed as "0102". A negative value shows its two's complement form, so int -1 prints
      // "FFFFFFFF".
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short))
        return BitConverter.ToString(BitConverter.GetBytes((short)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort))
        return BitConverter.ToString(BitConverter.GetBytes((ushort)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int))
        return BitConverter.ToString(BitConverter.GetBytes((int)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint))
        return BitConverter.ToString(BitConverter.GetBytes((uint)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long))
        return BitConverter.ToString(BitConverter.GetBytes((long)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
        return BitConverter.ToString(BitConverter.GetBytes((ulong)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      // The float's IEEE bit pattern is printed, not its decimal value, so 1.0f becomes
      // "3F800000".
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float))
        return BitConverter.ToString(BitConverter.GetBytes((float)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
        return BitConverter.ToString(BitConverter.GetBytes((double)value.ObjectKeyValue).Reverse().ToArray()).Replace("-", string.Empty);

      // The entry's Index is printed, most significant byte first. A missing or non-EnumEntry key
      // leaves the byte array empty, and BitConverter.ToString of an empty array gives an empty
      // string.
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(EnumEntry))
      {
        byte[] bis = new byte[] { };
        if (((value != null) ? value.ObjectKeyValue : null) is EnumEntry x) bis = BitConverter.GetBytes(x.Index).Reverse().ToArray();
        return BitConverter.ToString(bis).Replace("-", string.Empty);
      }

      // Char and string keys fall through to here, so they come back as the character or text
      // itself rather than as hex.
      return value.ObjectKeyValue?.ToString();
    }

    /// <summary>
    /// Passes the text to a number-cleaning helper chosen by the key type, and returns every other
    /// key type unchanged. Here ci is passed on as received, without the current-culture fallback
    /// the other methods apply.
    /// </summary>
    public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null)
    {

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float) || (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
        return value.ClearFloatingNumberText(ci);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int) ||
        (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short) ||
        (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte) ||
        (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long) ||
        (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint) ||
        (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort) ||
        (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte) ||
        (DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
        return value.ClearIntegralNumberText(ci);
      return value;
    }

    /// <summary>
    /// Builds a head whose key is the lowest value of the key type. It starts from
    /// Default?.CloneObject() and returns null if there is no Default or the clone is not an
    /// IDictionaryListHead. Bool, char and string keys keep whatever key the clone carries.
    /// </summary>
    public IDictionaryListHead GetTypeMinimumValue(IEnumerable possibilities)
    {
      var iople = DictionaryListHeadInternalParameterInfo?.Default?.CloneObject() as IDictionaryListHead;
      if (iople == null)
        return null;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte))
        iople.ObjectKeyValue = (byte)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte))
        iople.ObjectKeyValue = (sbyte)(-128);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short))
        iople.ObjectKeyValue = (short)(-32768);

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort))
        iople.ObjectKeyValue = (ushort)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int))
        iople.ObjectKeyValue = int.MinValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint))
        iople.ObjectKeyValue = (uint)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long))
        iople.ObjectKeyValue = long.MinValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
        iople.ObjectKeyValue = (ulong)0;

      // float.MinValue is the most negative finite float (-3.4028235E+38), not the smallest
      // positive one. The same holds for double below.
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float))
        iople.ObjectKeyValue = float.MinValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
        iople.ObjectKeyValue = double.MinValue;

      // The entry with the smallest Index is chosen, and when indices tie the first in enumeration
      // order wins. The sequence must hold at least one entry, since Min throws
      // InvalidOperationException on an empty one. If possibilities is null, the cloned key is
      // kept.
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(EnumEntry) && possibilities != null)
      {
        var x = possibilities.Cast<EnumEntry>();
        int la = x.Min(e => e.Index);
        iople.ObjectKeyValue = x.Where(e => e.Index == la).FirstOrDefault();
      }
      return iople;
    }

    /// <summary>
    /// Mirror of GetTypeMinimumValue that writes each type's largest value, such as 255 for byte or
    /// ulong.MaxValue. Types with no branch keep the cloned default key.
    /// </summary>
    public IDictionaryListHead GetTypeMaximumValue(IEnumerable possibilities)
    {
      var iople = DictionaryListHeadInternalParameterInfo?.Default?.CloneObject() as IDictionaryListHead;
      if (iople == null)
        return null;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte))
        iople.ObjectKeyValue = (byte)255;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte))
        iople.ObjectKeyValue = (sbyte)127;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short))
        iople.ObjectKeyValue = (short)32767;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort))
        iople.ObjectKeyValue = (ushort)65535;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int))
        iople.ObjectKeyValue = int.MaxValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint))
        iople.ObjectKeyValue = uint.MaxValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long))
        iople.ObjectKeyValue = long.MaxValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
        iople.ObjectKeyValue = ulong.MaxValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float))
        iople.ObjectKeyValue = float.MaxValue;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
        iople.ObjectKeyValue = double.MaxValue;

      // The entry with the largest Index is picked. The same rules on ties, empty sequences and
      // null possibilities apply as for the minimum.
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(EnumEntry) && possibilities != null)
      {
        var x = possibilities.Cast<EnumEntry>();
        int la = x.Max(e => e.Index);
        iople.ObjectKeyValue = x.Where(e => e.Index == la).FirstOrDefault();
      }
      return iople;
    }

    /// <summary>
    /// Resets the key of a cloned Default to the zero of its type, with each literal cast so the
    /// box has the exact key type. Char and string keys keep the clone's key.
    /// </summary>
    public IDictionaryListHead GetTypeDefaultValue(IEnumerable possibilities)
    {
      var iople = DictionaryListHeadInternalParameterInfo?.Default?.CloneObject() as IDictionaryListHead;
      if (iople == null)
        return null;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(bool))
        iople.ObjectKeyValue = false;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(byte))
        iople.ObjectKeyValue = (byte)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(sbyte))
        iople.ObjectKeyValue = (sbyte)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(short))
        iople.ObjectKeyValue = (short)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ushort))
        iople.ObjectKeyValue = (ushort)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(int))
        iople.ObjectKeyValue = 0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(uint))
        iople.ObjectKeyValue = (uint)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(long))
        iople.ObjectKeyValue = (long)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(ulong))
        iople.ObjectKeyValue = (ulong)0;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(float))
        iople.ObjectKeyValue = 0.0f;

      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(double))
        iople.ObjectKeyValue = 0.0;

      // The first entry is used, in the order possibilities is enumerated. If possibilities is
      // null or empty the key becomes null, and no exception is thrown here.
      if ((DictionaryListHeadInternalParameterInfo?.DataTypeDefinition as InternalDictionaryDefinition)?.KeyDataTypeDefinition?.Type == typeof(EnumEntry))
      {
        var x = possibilities?.Cast<EnumEntry>();
        iople.ObjectKeyValue = x?.FirstOrDefault();
      }
      return iople;
    }

    /// <summary>
    /// Uses static object.Equals, so two nulls are equal, a single null is not, and otherwise
    /// value1.Equals(value2) decides. The physical unit is not consulted.
    /// </summary>
    public bool AreValuesEqual(IDictionaryListHead value1, IDictionaryListHead value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
    {
      return Equals(value1, value2);
    }
  }
}
