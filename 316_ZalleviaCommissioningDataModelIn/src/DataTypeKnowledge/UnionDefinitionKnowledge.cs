/*
 * Handles a value whose concrete type is chosen at run time by a selected data type definition.
 * Every public method reads GlobalSelectedDataTypeDefinitionAttribute.SelectedDataTypeDefinition
 * at call time and matches its Type against bool, the eight integer types, float, double and
 * EnumEntry. It then forwards the call to the typed knowledge object for that type. When nothing
 * is selected, each method returns a fixed fallback instead of throwing, and methods that take a
 * boxed value also require that value to already be of the selected type. char is handled inline
 * by TryParse, ValueToString and ValueToStringShort; the other methods treat it like an unlisted
 * type.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
  /// <summary>
  /// Implements IDataTypeKnowledge for object by dispatch alone: apart from char it has no parsing
  /// or formatting rules of its own, so the behavior for a type comes entirely from the knowledge
  /// instance the factory returns for it. The selected definition only chooses the branch; the
  /// dataTypeDefinition argument each method receives is forwarded as given, not replaced by the
  /// selected one. A type outside the matched set gets the per-method fallback, for example null
  /// from GetTypeMinimumValue.
  /// </summary>
  public class UnionDefinitionKnowledge : IDataTypeKnowledge<object>
  {
    /// <summary>
    /// Holds one typed knowledge object per supported type, fetched from DataTypeKnowledgeFactory
    /// when this instance is constructed and kept for its lifetime. The twelve fields cover exactly
    /// the types the dispatch chains below test for, so a type added to the chains needs a matching
    /// field here.
    /// </summary>
    private readonly IDataTypeKnowledge<bool> _boolKnowledge = DataTypeKnowledgeFactory.GetKnowledge<bool>();
    private readonly IDataTypeKnowledge<byte> _byteKnowledge = DataTypeKnowledgeFactory.GetKnowledge<byte>();
    private readonly IDataTypeKnowledge<double> _doubleKnowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();
    private readonly IDataTypeKnowledge<EnumEntry> _enumEntryKnowledge = DataTypeKnowledgeFactory.GetKnowledge<EnumEntry>();
    private readonly IDataTypeKnowledge<float> _floatKnowledge = DataTypeKnowledgeFactory.GetKnowledge<float>();
    private readonly IDataTypeKnowledge<int> _intKnowledge = DataTypeKnowledgeFactory.GetKnowledge<int>();
    private readonly IDataTypeKnowledge<long> _longKnowledge = DataTypeKnowledgeFactory.GetKnowledge<long>();
    private readonly IDataTypeKnowledge<sbyte> _sbyteKnowledge = DataTypeKnowledgeFactory.GetKnowledge<sbyte>();
    private readonly IDataTypeKnowledge<short> _shortKnowledge = DataTypeKnowledgeFactory.GetKnowledge<short>();
    private readonly IDataTypeKnowledge<uint> _uintKnowledge = DataTypeKnowledgeFactory.GetKnowledge<uint>();
    private readonly IDataTypeKnowledge<ulong> _ulongKnowledge = DataTypeKnowledgeFactory.GetKnowledge<ulong>();
    private readonly IDataTypeKnowledge<ushort> _ushortKnowledge = DataTypeKnowledgeFactory.GetKnowledge<ushort>();
    /// <summary>
    /// This is the only mutable state. It is read afresh on every call and never cached, so
    /// replacing it, or its SelectedDataTypeDefinition, changes how the next call parses and
    /// formats. For example, a value parsed while int was selected no longer passes the value is
    /// double test after double is selected, and is printed with plain ToString. If this property
    /// or its SelectedDataTypeDefinition is null, every method takes its fallback path.
    /// </summary>
    public GlobalSelectedDataTypeDefinitionAttribute GlobalSelectedDataTypeDefinitionAttribute { get; set; }

    /// <summary>
    /// Reports whether text holds a character the selected type rejects, by handing the whole check
    /// to the typed knowledge. No selection and a selected type outside the list, char included,
    /// both answer false: the text is simply not flagged, rather than checked and found valid.
    /// </summary>
    public bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci)
    {
      // The culture is defaulted here, so the typed HasIllegalSign never receives a null culture
      // from this path. TryParse additionally adjusts the culture, which this method does not do.
      ci = ci ?? CultureInfo.CurrentCulture;

      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        return false;
      }

      // Type equality is exact and the twelve types are distinct, so the order of these branches
      // does not change which one runs. The chain is linear, so EnumEntry is reached only after
      // eleven failed comparisons.
      if (selectedDataTypeDefinition.Type == typeof(bool))
      {
        // Every branch forwards all six arguments unchanged, including the caller's
        // dataTypeDefinition; only the choice of knowledge depends on the selection.
        return _boolKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte))
      {
        return _byteKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte))
      {
        return _sbyteKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short))
      {
        return _shortKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort))
      {
        return _ushortKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int))
      {
        return _intKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint))
      {
        return _uintKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long))
      {
        return _longKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong))
      {
        return _ulongKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float))
      {
        return _floatKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double))
      {
        return _doubleKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry))
      {
        return _enumEntryKnowledge.HasIllegalSign(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }

      // Reached for char and any other unlisted type, so such text is never flagged here; for
      // char, only the one-character rule in TryParse limits the text.
      return false;
    }

    /// <summary>
    /// Parses text into a boxed value of the selected type. Each typed branch parses into a local
    /// of the exact type, starting from zero or false, and boxes it into returnValue only on
    /// success. When a typed parse fails, the method returns false and returnValue keeps whatever
    /// the caller passed in. Only the no-selection path, a rejected char and an unlisted type reset
    /// returnValue to null.
    /// </summary>
    public bool TryParse(string text, ref object returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
    {
      ci = ci ?? CultureInfo.CurrentCulture;
      // The culture is defaulted and then passed through the
      // GetNonConflictingCultureInfoInNumberFormatInfo extension before any branch runs, so every
      // typed parser below receives the adjusted culture rather than the caller's. The other
      // methods in this class skip this adjustment.
      ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        // returnValue is cleared here, unlike the failure paths of the typed branches below, which
        // leave it untouched.
        returnValue = null;
        return false;
      }

      if (selectedDataTypeDefinition.Type == typeof(bool))
      {
        // The local starts at false and is passed by ref. Whatever the bool knowledge leaves in it
        // is boxed into returnValue only when that knowledge reports success, the same pattern
        // every numeric branch below follows.
        var value = false;
        var success = _boolKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        // The bool knowledge's own result is returned directly, so true from this branch always
        // comes with returnValue holding a boxed bool.
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(char))
      {
        // char has no typed knowledge, so it is parsed here, and the text must be exactly one
        // UTF-16 code unit long. For a null text the conditional length is null, which is not
        // equal to 1. So null, "" and "AB" all leave value null, while "A" yields 'A'.
        char? value;
        if (text?.ToCharArray().Length == 1)
        {
          value = text.ToCharArray().First();
        }
        else
        {
          value = null;
        }

        // A rejected char does not return from this branch; control falls past the chain to the
        // null-and-false fallback at the end of the method.
        if (value != null)
        {
          // returnValue ends up as a boxed char, which matches the value is char test in
          // ValueToString and ValueToStringShort.
          returnValue = (char)value;
          return true;
        }
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte))
      {
        // Every integer branch follows the bool pattern with a zero-initialised local. Range and
        // sign rules, such as whether "256" or "-1" is accepted for byte, belong to the byte
        // knowledge and are not checked here.
        byte value = 0;
        var success = _byteKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte))
      {
        sbyte value = 0;
        var success = _sbyteKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(short))
      {
        short value = 0;
        var success = _shortKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort))
      {
        ushort value = 0;
        var success = _ushortKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(int))
      {
        int value = 0;
        var success = _intKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint))
      {
        uint value = 0;
        var success = _uintKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(long))
      {
        long value = 0;
        var success = _longKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong))
      {
        ulong value = 0;
        var success = _ulongKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(float))
      {
        // float and double are dispatched separately, so a selected float yields a boxed float,
        // never a double, and later formatting and comparison only match the float branch.
        float value = 0;
        var success = _floatKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition.Type == typeof(double))
      {
        double value = 0;
        var success = _doubleKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }
      else if (selectedDataTypeDefinition is IEnumDataTypeDefinition)
      {
        // The local is seeded with the first entry of possibilities before the enum knowledge
        // parses, or with null when possibilities is null or empty. Cast is evaluated lazily, so
        // only that first element must be an EnumEntry or null; any other type makes Cast throw
        // InvalidCastException.
        EnumEntry value = possibilities?.Cast<EnumEntry>().FirstOrDefault();
        var success = _enumEntryKnowledge.TryParse(text, ref value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
        if (success)
        {
          returnValue = value;
        }
        return success;
      }

      // Reached by a rejected char and by any selected type outside the chain; both clear
      // returnValue and report failure.
      returnValue = null;
      return false;
    }

    /// <summary>
    /// Formats a boxed value with the typed knowledge, passing allowExponent, getFullValue and the
    /// culture through unchanged. Each branch needs the selected Type and the runtime type of value
    /// to agree. With int selected, a boxed 5L matches no branch and comes back as "5" from
    /// value.ToString(), bypassing the typed formatting.
    /// </summary>
    public string ValueToString(object value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
    {
      // Checked before anything else, so a null value yields null even when no type is selected.
      if (value == null)
      {
        return null;
      }

      ci = ci ?? CultureInfo.CurrentCulture;

      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        // Without a selection the value's own ToString is used, which ignores ci. For example, a
        // double 1.5 prints with the thread's current culture, giving "1,5" under a German culture
        // whatever culture was passed in.
        return value.ToString();
      }

      // Both conditions are needed: the Type test picks the knowledge, and the is test guards the
      // unboxing cast. A boxed int with uint selected would otherwise throw InvalidCastException
      // on (uint)value.
      if (selectedDataTypeDefinition.Type == typeof(bool) && value is bool)
      {
        return _boolKnowledge.ValueToString((bool)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte) && value is byte)
      {
        return _byteKnowledge.ValueToString((byte)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte) && value is sbyte)
      {
        return _sbyteKnowledge.ValueToString((sbyte)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short) && value is short)
      {
        return _shortKnowledge.ValueToString((short)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort) && value is ushort)
      {
        return _ushortKnowledge.ValueToString((ushort)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int) && value is int)
      {
        return _intKnowledge.ValueToString((int)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint) && value is uint)
      {
        return _uintKnowledge.ValueToString((uint)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long) && value is long)
      {
        return _longKnowledge.ValueToString((long)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong) && value is ulong)
      {
        return _ulongKnowledge.ValueToString((ulong)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float) && value is float)
      {
        return _floatKnowledge.ValueToString((float)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double) && value is double)
      {
        return _doubleKnowledge.ValueToString((double)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry) && value is EnumEntry)
      {
        return _enumEntryKnowledge.ValueToString((EnumEntry)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(char) && value is char)
      {
        // char is formatted inline. A single character carries no number formatting, so the
        // InvariantInfo provider does not change the output, and 'A' yields "A".
        return ((char)value).ToString(NumberFormatInfo.InvariantInfo);
      }

      // Fallback for an unlisted selected type or for a value whose runtime type differs from the
      // selection; neither the culture nor the formatting flags are applied here.
      return value.ToString();
    }

    /// <summary>
    /// Shortened counterpart of ValueToString, with the same dispatch, the same null and
    /// type-mismatch fallbacks and the same inline char case. It has no getFullValue flag; only
    /// allowExponent and the culture reach the typed ValueToStringShort.
    /// </summary>
    public string ValueToStringShort(object value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, CultureInfo ci = null)
    {
      if (value == null)
      {
        return null;
      }

      ci = ci ?? CultureInfo.CurrentCulture;

      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        // Same culture-independent ToString fallback as in ValueToString when nothing is selected.
        return value.ToString();
      }

      if (selectedDataTypeDefinition.Type == typeof(bool) && value is bool)
      {
        return _boolKnowledge.ValueToStringShort((bool)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte) && value is byte)
      {
        return _byteKnowledge.ValueToStringShort((byte)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte) && value is sbyte)
      {
        return _sbyteKnowledge.ValueToStringShort((sbyte)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short) && value is short)
      {
        return _shortKnowledge.ValueToStringShort((short)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort) && value is ushort)
      {
        return _ushortKnowledge.ValueToStringShort((ushort)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int) && value is int)
      {
        return _intKnowledge.ValueToStringShort((int)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint) && value is uint)
      {
        return _uintKnowledge.ValueToStringShort((uint)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long) && value is long)
      {
        return _longKnowledge.ValueToStringShort((long)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong) && value is ulong)
      {
        return _ulongKnowledge.ValueToStringShort((ulong)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float) && value is float)
      {
        return _floatKnowledge.ValueToStringShort((float)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double) && value is double)
      {
        return _doubleKnowledge.ValueToStringShort((double)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry) && value is EnumEntry)
      {
        return _enumEntryKnowledge.ValueToStringShort((EnumEntry)value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(char) && value is char)
      {
        return ((char)value).ToString(NumberFormatInfo.InvariantInfo);
      }

      // Any mismatch between the selected type and the value's runtime type lands here, so the
      // typed knowledge never sees such a value.
      return value.ToString();
    }

    /// <summary>
    /// Produces hex text for a boxed value through the typed knowledge for the selected type; it
    /// takes no culture, unit or attribute arguments. The dispatch and fallbacks mirror
    /// ValueToString, but there is no char branch. So with char selected, a boxed 'A' falls through
    /// and returns "A" from ToString rather than any hex form.
    /// </summary>
    public string ValueToHexString(object value)
    {
      if (value == null)
      {
        return null;
      }

      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        // Without a selection the plain ToString text is returned instead of a hex form, for
        // example "255" for a boxed int.
        return value.ToString();
      }

      // The value is unboxed only after its runtime type is confirmed, as in ValueToString, so a
      // mismatched value reaches the ToString fallback rather than an InvalidCastException.
      if (selectedDataTypeDefinition.Type == typeof(bool) && value is bool)
      {
        return _boolKnowledge.ValueToHexString((bool)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte) && value is byte)
      {
        return _byteKnowledge.ValueToHexString((byte)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte) && value is sbyte)
      {
        return _sbyteKnowledge.ValueToHexString((sbyte)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short) && value is short)
      {
        return _shortKnowledge.ValueToHexString((short)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort) && value is ushort)
      {
        return _ushortKnowledge.ValueToHexString((ushort)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int) && value is int)
      {
        return _intKnowledge.ValueToHexString((int)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint) && value is uint)
      {
        return _uintKnowledge.ValueToHexString((uint)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long) && value is long)
      {
        return _longKnowledge.ValueToHexString((long)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong) && value is ulong)
      {
        return _ulongKnowledge.ValueToHexString((ulong)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float) && value is float)
      {
        return _floatKnowledge.ValueToHexString((float)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double) && value is double)
      {
        return _doubleKnowledge.ValueToHexString((double)value);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry) && value is EnumEntry)
      {
        return _enumEntryKnowledge.ValueToHexString((EnumEntry)value);
      }

      // Same non-hex fallback for unlisted types and for a value whose runtime type differs from
      // the selected one.
      return value.ToString();
    }

    /// <summary>
    /// Cleans user text through the typed knowledge for the selected type. Unlike most methods
    /// here, ci is not defaulted, so a null culture reaches the typed ClearText as null.
    /// </summary>
    public string ClearText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
    {
      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        // No selection yields null rather than the input text.
        return null;
      }

      // Each branch passes text and ci as received, with no null check on text here, so a null
      // text is handled, or not, by the typed knowledge.
      if (selectedDataTypeDefinition.Type == typeof(bool))
      {
        return _boolKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte))
      {
        return _byteKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte))
      {
        return _sbyteKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short))
      {
        return _shortKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort))
      {
        return _ushortKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int))
      {
        return _intKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint))
      {
        return _uintKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long))
      {
        return _longKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong))
      {
        return _ulongKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float))
      {
        return _floatKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double))
      {
        return _doubleKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry))
      {
        return _enumEntryKnowledge.ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
      }

      // A selected type without a branch, char included, gets the text back unchanged, in contrast
      // to the null returned when nothing is selected; callers see both outcomes.
      return text;
    }

    /// <summary>
    /// Returns the smallest value of the selected type as reported by the typed knowledge, which
    /// also receives possibilities. Nothing in this method inspects or converts possibilities.
    /// </summary>
    public object GetTypeMinimumValue(IEnumerable possibilities)
    {
      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        return null;
      }

      if (selectedDataTypeDefinition.Type == typeof(bool))
      {
        return _boolKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte))
      {
        return _byteKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte))
      {
        return _sbyteKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short))
      {
        return _shortKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort))
      {
        return _ushortKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int))
      {
        return _intKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint))
      {
        return _uintKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long))
      {
        return _longKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong))
      {
        return _ulongKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float))
      {
        return _floatKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double))
      {
        return _doubleKnowledge.GetTypeMinimumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry))
      {
        return _enumEntryKnowledge.GetTypeMinimumValue(possibilities);
      }

      // char and the other unlisted types have no minimum here, so null is returned, the same as
      // when nothing is selected.
      return null;
    }

    /// <summary>
    /// Mirror of GetTypeMinimumValue for the upper bound, with identical dispatch and the same null
    /// results for no selection and for unlisted types. So on the fallback paths, both bounds are
    /// null together.
    /// </summary>
    public object GetTypeMaximumValue(IEnumerable possibilities)
    {
      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        return null;
      }

      if (selectedDataTypeDefinition.Type == typeof(bool))
      {
        return _boolKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte))
      {
        return _byteKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte))
      {
        return _sbyteKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short))
      {
        return _shortKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort))
      {
        return _ushortKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int))
      {
        return _intKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint))
      {
        return _uintKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long))
      {
        return _longKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong))
      {
        return _ulongKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float))
      {
        return _floatKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double))
      {
        return _doubleKnowledge.GetTypeMaximumValue(possibilities);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry))
      {
        return _enumEntryKnowledge.GetTypeMaximumValue(possibilities);
      }

      // Same null as the no-selection case, so an unlisted type and a missing selection cannot be
      // told apart from the result.
      return null;
    }

    /// <summary>
    /// Returns the default for the selected type from the typed knowledge, passing possibilities
    /// and the caller's dataTypeDefinition as given. The selected definition only picks the branch.
    /// </summary>
    public object GetTypeDefaultValue(IEnumerable possibilities, IDataTypeDefinition dataTypeDefinition)
    {
      var selectedDataTypeDefinition = GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition;
      if (selectedDataTypeDefinition == null)
      {
        return null;
      }

      if (selectedDataTypeDefinition.Type == typeof(bool))
      {
        return _boolKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(byte))
      {
        return _byteKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(sbyte))
      {
        return _sbyteKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(short))
      {
        return _shortKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ushort))
      {
        return _ushortKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(int))
      {
        return _intKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(uint))
      {
        return _uintKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(long))
      {
        return _longKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(ulong))
      {
        return _ulongKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(float))
      {
        return _floatKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(double))
      {
        return _doubleKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }
      else if (selectedDataTypeDefinition.Type == typeof(EnumEntry))
      {
        return _enumEntryKnowledge.GetTypeDefaultValue(possibilities, dataTypeDefinition);
      }

      // No default exists here for char or any other unlisted type, so callers receive null, as
      // when nothing is selected.
      return null;
    }

    /// <summary>
    /// Compares two boxed values through the typed knowledge, which also receives the unit context,
    /// so how equality is judged belongs to it. A branch runs only when the selected type and both
    /// values' runtime types agree. With int selected, 5 and 5 compare via the int knowledge, but 5
    /// and 5L, a null value, two nulls or two equal chars all return false.
    /// </summary>
    public bool AreValuesEqual(object value1, object value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
    {
      if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition == null)
      {
        // With nothing selected, no values are considered equal, not even two references to the
        // same object.
        return false;
      }

      // The selection is re-read through the attribute on each test. Both values must pass their
      // is checks before they are unboxed, so a mismatched pair never reaches a cast.
      if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(bool) && value1 is bool && value2 is bool)
      {
        return _boolKnowledge.AreValuesEqual((bool)value1, (bool)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(byte) && value1 is byte && value2 is byte)
      {
        return _byteKnowledge.AreValuesEqual((byte)value1, (byte)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(sbyte) && value1 is sbyte && value2 is sbyte)
      {
        return _sbyteKnowledge.AreValuesEqual((sbyte)value1, (sbyte)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(short) && value1 is short && value2 is short)
      {
        return _shortKnowledge.AreValuesEqual((short)value1, (short)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(ushort) && value1 is ushort && value2 is ushort)
      {
        return _ushortKnowledge.AreValuesEqual((ushort)value1, (ushort)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(int) && value1 is int && value2 is int)
      {
        return _intKnowledge.AreValuesEqual((int)value1, (int)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(uint) && value1 is uint && value2 is uint)
      {
        return _uintKnowledge.AreValuesEqual((uint)value1, (uint)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(long) && value1 is long && value2 is long)
      {
        return _longKnowledge.AreValuesEqual((long)value1, (long)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(ulong) && value1 is ulong && value2 is ulong)
      {
        return _ulongKnowledge.AreValuesEqual((ulong)value1, (ulong)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(float) && value1 is float && value2 is float)
      {
        return _floatKnowledge.AreValuesEqual((float)value1, (float)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(double) && value1 is double && value2 is double)
      {
        return _doubleKnowledge.AreValuesEqual((double)value1, (double)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(EnumEntry) && value1 is EnumEntry && value2 is EnumEntry)
      {
        return _enumEntryKnowledge.AreValuesEqual((EnumEntry)value1, (EnumEntry)value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
      }

      // Fallback for mismatched or unlisted types; identical boxed values still return false here
      // because no Equals call is made.
      return false;
    }

    /// <summary>
    /// Maps bindable value text to raw value text through the typed knowledge, forwarding
    /// possibilities and a culture that is not defaulted and may arrive as null. Both the
    /// no-selection case and unlisted types such as char return the input unchanged.
    /// </summary>
    public string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
    {
      if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition == null)
      {
        return bindableValueText;
      }

      // Only the Type selects the branch; the text itself is not inspected, so any string, null
      // included, is forwarded.
      if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(bool))
      {
        return _boolKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(byte))
      {
        return _byteKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(sbyte))
      {
        return _sbyteKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(short))
      {
        return _shortKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(ushort))
      {
        return _ushortKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(int))
      {
        return _intKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(uint))
      {
        return _uintKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(long))
      {
        return _longKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(ulong))
      {
        return _ulongKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(float))
      {
        return _floatKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(double))
      {
        return _doubleKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
      {
        return _enumEntryKnowledge.BindableValueTextToRawValueText(bindableValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }

      return bindableValueText;
    }

    /// <summary>
    /// Inverse of BindableValueTextToRawValueText, with the same dispatch and the same pass-through
    /// fallbacks. For an unlisted type or a missing selection, a round trip through both methods
    /// returns the original text.
    /// </summary>
    public string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
    {
      if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition == null)
      {
        return rawValueText;
      }

      if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(bool))
      {
        return _boolKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(byte))
      {
        return _byteKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(sbyte))
      {
        return _sbyteKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(short))
      {
        return _shortKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(ushort))
      {
        return _ushortKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(int))
      {
        return _intKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(uint))
      {
        return _uintKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(long))
      {
        return _longKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(ulong))
      {
        return _ulongKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(float))
      {
        return _floatKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(double))
      {
        return _doubleKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }
      else if (GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
      {
        return _enumEntryKnowledge.RawValueTextToBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci);
      }

      // Unlisted types pass through unchanged, matching the no-selection case above.
      return rawValueText;
    }
  }
}
