/*
 * Routes every operation of a union-typed parameter to the per-type knowledge object that matches
 * the data type currently selected in UnionParameterInfo. Each public method reads
 * SelectedDataTypeDefinition.Type on every call and compares it against a fixed list of twelve
 * types: bool, byte, sbyte, short, ushort, int, uint, long, ulong, float, double and EnumEntry. It
 * then forwards its arguments to the matching field, which DataTypeKnowledgeFactory supplied when
 * the instance was created. Values cross the interface as object, so parsing boxes the typed
 * result, and formatting or comparing unboxes a value only when its runtime type equals the
 * selected one. char is handled locally in parsing and formatting, and each method has its own
 * fallback result when nothing matches.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    /// <summary>
    /// Implements IDataTypeKnowledge&lt;object&gt; by delegation alone. It keeps no value state of
    /// its own beyond the selection container and the twelve typed knowledge fields, which field
    /// initializers fill when the instance is created. The selection must be set before the calls
    /// give typed results. With no container or no selected definition, each method returns its own
    /// fallback: 0, false, null, or the value's own ToString.
    /// </summary>
    public class UnionDefinitionKnowledge : IDataTypeKnowledge<object>
    {
        /// <summary>
        /// Every method reads this anew, so replacing it, or changing its
        /// SelectedDataTypeDefinition between calls, changes which typed knowledge answers. For
        /// example, a value parsed while int is selected comes back as a boxed int. If the
        /// selection then switches to double, ValueToString sees that the value is not a double and
        /// falls back to value.ToString() instead of the double formatting.
        /// </summary>
        public UnionParameterInfoContainer UnionParameterInfo { get; set; }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
        {
            // Without a selected definition no typed knowledge applies, so the separator place is
            // reported as 0. This is the same result as for a selected type that has no branch
            // below, such as char.
            if (UnionParameterInfo?.SelectedDataTypeDefinition == null) { return 0; }
            // The chain compares Type with == against exact System.Type objects, so only an exact
            // match with one of these twelve types selects a knowledge. Anything else reaches the
            // final return 0. Because the types are distinct, at most one branch can run, and the
            // order of the branches does not change the result.
            if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool))
            {
                // The unit definition is passed through unchanged; how it affects the separator
                // place is decided by the typed knowledge.
                return _boolKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte))
            {
                return _byteKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte))
            {
                return _sbyteKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short))
            {
                return _shortKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort))
            {
                return _ushortKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int))
            {
                return _intKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint))
            {
                return _uintKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long))
            {
                return _longKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong))
            {
                return _ulongKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float))
            {
                return _floatKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double))
            {
                return _doubleKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
            {
                return _enumEntryKnowledge.GetSeparatorPlace(physicalUnitDefinition);
            }
            // Reached for a selection that has a definition but no typed knowledge here, for
            // example char.
            return 0;
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci)
        {
            // The culture is defaulted before the selection check so that the typed knowledge
            // always receives a non-null culture. Unlike in TryParse, it is passed on as is,
            // without GetNonConflictingCultureInfoInNumberFormatInfo.
            ci = ci ?? CultureInfo.CurrentCulture;
            // With no selected type, any text passes this check. TryParse on the same selection
            // still returns false, because none of its branches matches either.
            if (UnionParameterInfo?.SelectedDataTypeDefinition == null) { return false; }

            // Each branch hands the text, unit and culture unchanged to the knowledge of the
            // selected type, which decides what counts as an illegal sign.
            if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool))
            {
                return _boolKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte))
            {
                return _byteKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte))
            {
                return _sbyteKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short))
            {
                return _shortKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort))
            {
                return _ushortKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int))
            {
                return _intKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint))
            {
                return _uintKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long))
            {
                return _longKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong))
            {
                return _ulongKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float))
            {
                return _floatKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double))
            {
                return _doubleKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            else if (UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
            {
                return _enumEntryKnowledge.HasIllegalSign(text, selectedPhysicalUnitDefinition, ci);
            }
            // A char selection lands here, so this method never flags text for char, even though
            // TryParse accepts only a single character for that type.
            return false;
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public bool TryParse(string text, ref object returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable possibilities, CultureInfo ci = null)
        {
            // A null culture falls back to the current culture first, so the extension call on the
            // next line always receives an instance.
            ci = ci ?? CultureInfo.CurrentCulture;
            // ci is replaced by the result of GetNonConflictingCultureInfoInNumberFormatInfo
            // before any branch runs. Every typed TryParse, including the one for EnumEntry,
            // therefore parses with that adjusted culture rather than the one the caller passed
            // in.
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // This chain also uses ?. on SelectedDataTypeDefinition. With no container or no
            // definition, every comparison is false and control reaches the shared failure exit at
            // the end, which also clears returnValue.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(bool))
            {
                // Each typed branch parses into a local of the exact type and boxes it into
                // returnValue only on success. A failed parse therefore leaves whatever the caller
                // passed in returnValue untouched. This differs from the char and unmatched cases,
                // which set it to null.
                var value = default(bool);

                var parsed = _boolKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, possibilities, ci);
                if (parsed)
                {
                    // The stored box holds a real bool, which ValueToString, ValueToStringShort,
                    // ValueToHexString and AreValuesEqual later test with is bool, so a parsed
                    // value round-trips through them.
                    returnValue = value;
                }

                // parsed is returned whether it is true or false, so a bool selection never
                // reaches the shared failure exit below.
                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(char))
            {
                char? value = null;
                // char has no typed knowledge field. The text is accepted only when it is exactly
                // one character: "A" yields the boxed char 'A', while "" or "AB" leave value null.
                if (text.ToCharArray().Length == 1)
                {
                    value = text.ToCharArray().First();
                }
                // When value stays null the branch does not return. Control falls out of the
                // if/else chain to the final lines, which set returnValue to null and return
                // false. The unit, the possibilities and the culture play no part for char.
                if (value.HasValue)
                {
                    // returnValue receives a boxed char, which the char branches of ValueToString
                    // and ValueToStringShort recognise. ValueToHexString and AreValuesEqual have
                    // no char branch and fall back for it.
                    returnValue = value.Value;
                    return true;
                }
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(byte))
            {
                var value = default(byte);
                var parsed = _byteKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(sbyte))
            {
                var value = default(sbyte);
                var parsed = _sbyteKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(short))
            {
                var value = default(short);
                var parsed = _shortKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(ushort))
            {
                var value = default(ushort);
                var parsed = _ushortKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition,
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(int))
            {
                var value = default(int);
                var parsed = _intKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(uint))
            {
                var value = default(uint);
                var parsed = _uintKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(long))
            {
                var value = default(long);
                var parsed = _longKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(ulong))
            {
                var value = default(ulong);
                var parsed = _ulongKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition,
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(float))
            {
                var value = default(float);
                var parsed = _floatKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(double))
            {
                var value = default(double);
                var parsed = _doubleKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition, 
                    possibilities, ci);
                if (parsed)
                {
                    returnValue = value;
                }

                return parsed;
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(EnumEntry))
            {
                // The EnumEntry local is seeded with the first entry of possibilities before it is
                // passed by ref; it is null when possibilities is null or empty. FirstOrDefault
                // over Cast casts only that first element, so that element must be an EnumEntry.
                var value = possibilities?.Cast<EnumEntry>().FirstOrDefault();
                var parsed = _enumEntryKnowledge.TryParse(text, ref value, selectedPhysicalUnitDefinition,
                    possibilities, ci);
                if (parsed)
                {
                    // Whatever the typed TryParse leaves in value, whether the seed or another
                    // entry, is copied out only when it reports success.
                    returnValue = value;
                }

                // On failure returnValue keeps the caller's value, and the seeded first entry is
                // never written out.
                return parsed;
            }

            // Shared failure exit for three cases: no selection, a selected type without a branch,
            // and char text that is not a single character. Unlike a failed typed parse, it
            // overwrites returnValue with null.
            returnValue = null;
            return false;
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public string ValueToString(object value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
        {
            // A null value returns null before the culture or the selection is looked at, so no
            // typed knowledge ever receives a null here.
            if (value == null) { return null; }
            ci = ci ?? CultureInfo.CurrentCulture;
            // With no selected definition the value is shown through its own ToString. For numbers
            // such as 1.5, that formats with the current culture rather than with ci.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return value.ToString(); }

            // Every branch requires both the selected Type and the runtime type of value to match.
            // A boxed int under a long selection therefore matches nothing and falls to
            // value.ToString(), instead of being widened and formatted by the long knowledge.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool) 
                && value is bool)
            {
                // allowExponent, getFullValue and the culture are forwarded unchanged; how they
                // shape the text is left to the typed knowledge.
                return _boolKnowledge.ValueToString((bool)value, selectedPhysicalUnitDefinition,
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte) 
                && value is byte)
            {
                return _byteKnowledge.ValueToString((byte)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte) 
                && value is sbyte)
            {
                return _sbyteKnowledge.ValueToString((sbyte)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short) 
                && value is short)
            {
                return _shortKnowledge.ValueToString((short)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort) 
                && value is ushort)
            {
                return _ushortKnowledge.ValueToString((ushort)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int) 
                && value is int)
            {
                return _intKnowledge.ValueToString((int)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint) 
                && value is uint)
            {
                return _uintKnowledge.ValueToString((uint)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long) 
                && value is long)
            {
                return _longKnowledge.ValueToString((long)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong) 
                && value is ulong)
            {
                return _ulongKnowledge.ValueToString((ulong)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float) 
                && value is float)
            {
                return _floatKnowledge.ValueToString((float)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double) 
                && value is double)
            {
                return _doubleKnowledge.ValueToString((double)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry) 
                && value is EnumEntry)
            {
                return _enumEntryKnowledge.ValueToString((EnumEntry)value, selectedPhysicalUnitDefinition, 
                    allowExponent, getFullValue, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(char) 
                && value is char)
            {
                // char has no typed knowledge, so the character becomes its one-character string
                // directly, matching what TryParse accepts for char.
                return ((char)value).ToString();
            }

            // Reached for any value whose type differs from the selection, or whose selected type
            // has no branch; the result is the value's own ToString.
            return value.ToString();
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public string ValueToStringShort(object value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null)
        {
            if (value == null) { return null; }
            ci = ci ?? CultureInfo.CurrentCulture;
            // Uses the same fallbacks and the same matching of selected type and runtime type as
            // ValueToString, but has no getFullValue to forward. Both branch lists must be kept in
            // step when a type is added, or a value will format differently depending on which
            // method is called.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return value.ToString(); }

            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool) && value is bool)
            {
                // The short form is produced by the typed knowledge with the defaulted culture and
                // the caller's allowExponent.
                return _boolKnowledge.ValueToStringShort((bool)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte) && value is byte)
            {
                return _byteKnowledge.ValueToStringShort((byte)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte) && value is sbyte)
            {
                return _sbyteKnowledge.ValueToStringShort((sbyte)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short) && value is short)
            {
                return _shortKnowledge.ValueToStringShort((short)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort) && value is ushort)
            {
                return _ushortKnowledge.ValueToStringShort((ushort)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int) && value is int)
            {
                return _intKnowledge.ValueToStringShort((int)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint) && value is uint)
            {
                return _uintKnowledge.ValueToStringShort((uint)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long) && value is long)
            {
                return _longKnowledge.ValueToStringShort((long)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong) && value is ulong)
            {
                return _ulongKnowledge.ValueToStringShort((ulong)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float) && value is float)
            {
                return _floatKnowledge.ValueToStringShort((float)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double) && value is double)
            {
                return _doubleKnowledge.ValueToStringShort((double)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry) && value is EnumEntry)
            {
                return _enumEntryKnowledge.ValueToStringShort((EnumEntry)value, selectedPhysicalUnitDefinition, allowExponent, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition?.Type == typeof(char) && value is char)
            {
                // As in ValueToString, a char under a char selection is turned into its
                // single-character string here.
                return ((char)value).ToString();
            }

            return value.ToString();
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public string ValueToHexString(object value)
        {
            // Null passes through as null, and no culture is involved in hex formatting.
            if (value == null) { return null; }
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return value.ToString(); }

            // Only the twelve typed knowledges produce hex text. There is no char branch, so a
            // char value, like any mismatched value, comes back from the final line as its plain
            // ToString rather than hex.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool) && value is bool)
            {
                return _boolKnowledge.ValueToHexString((bool)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte) && value is byte)
            {
                return _byteKnowledge.ValueToHexString((byte)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte) && value is sbyte)
            {
                return _sbyteKnowledge.ValueToHexString((sbyte)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short) && value is short)
            {
                return _shortKnowledge.ValueToHexString((short)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort) && value is ushort)
            {
                return _ushortKnowledge.ValueToHexString((ushort)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int) && value is int)
            {
                return _intKnowledge.ValueToHexString((int)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint) && value is uint)
            {
                return _uintKnowledge.ValueToHexString((uint)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long) && value is long)
            {
                return _longKnowledge.ValueToHexString((long)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong) && value is ulong)
            {
                return _ulongKnowledge.ValueToHexString((ulong)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float) && value is float)
            {
                return _floatKnowledge.ValueToHexString((float)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double) && value is double)
            {
                return _doubleKnowledge.ValueToHexString((double)value);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry) && value is EnumEntry)
            {
                return _enumEntryKnowledge.ValueToHexString((EnumEntry)value);
            }

            // For example, a boxed int under a uint selection is returned in decimal, because the
            // is uint test fails before any hex conversion.
            return value.ToString();
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null)
        {
            // With no selected definition this returns null, yet a selected type with no branch
            // returns the input unchanged at the end, so null does not mean "text unchanged".
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return null; }
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool))
            {
                // The culture is forwarded exactly as received and may be null here, because this
                // method does not default it as the other culture-taking methods do.
                return _boolKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte))
            {
                return _byteKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte))
            {
                return _sbyteKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short))
            {
                return _shortKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort))
            {
                return _ushortKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int))
            {
                return _intKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint))
            {
                return _uintKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long))
            {
                return _longKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong))
            {
                return _ulongKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float))
            {
                return _floatKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double))
            {
                return _doubleKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
            {
                return _enumEntryKnowledge.ClearText(value, selectedPhysicalUnitDefinition, ci);
            }
            // For example, under a char selection the text comes back exactly as passed in, with
            // nothing removed.
            return value;
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public object GetTypeMinimumValue(IEnumerable possibilities)
        {
            // possibilities is passed through untouched, and the typed knowledge decides whether
            // it limits the minimum. With no selection, or with a selected type that has no branch
            // such as char, the result is null, so callers must handle a null minimum.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return null; }
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool))
            {
                // The result comes back boxed as object, so its runtime type is the selected type,
                // for example a boxed byte under a byte selection. The formatting and comparing
                // methods above therefore recognise it.
                return _boolKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte))
            {
                return _byteKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte))
            {
                return _sbyteKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short))
            {
                return _shortKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort))
            {
                return _ushortKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int))
            {
                return _intKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint))
            {
                return _uintKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long))
            {
                return _longKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong))
            {
                return _ulongKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float))
            {
                return _floatKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double))
            {
                return _doubleKnowledge.GetTypeMinimumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
            {
                return _enumEntryKnowledge.GetTypeMinimumValue(possibilities);
            }
            return null;
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public object GetTypeMaximumValue(IEnumerable possibilities)
        {
            // Mirrors GetTypeMinimumValue: the same dispatch, the same pass-through of
            // possibilities and the same null fallback.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return null; }
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool))
            {
                return _boolKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte))
            {
                return _byteKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte))
            {
                return _sbyteKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short))
            {
                return _shortKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort))
            {
                return _ushortKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int))
            {
                return _intKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint))
            {
                return _uintKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long))
            {
                return _longKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong))
            {
                return _ulongKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float))
            {
                return _floatKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double))
            {
                return _doubleKnowledge.GetTypeMaximumValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
            {
                return _enumEntryKnowledge.GetTypeMaximumValue(possibilities);
            }

            return null;
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public object GetTypeDefaultValue(IEnumerable possibilities)
        {
            // Like the minimum and maximum, the default value is null when no definition is
            // selected or the selected type has no branch.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return null; }
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool))
            {
                return _boolKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte))
            {
                return _byteKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte))
            {
                return _sbyteKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short))
            {
                return _shortKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort))
            {
                return _ushortKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int))
            {
                return _intKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint))
            {
                return _uintKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long))
            {
                return _longKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong))
            {
                return _ulongKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float))
            {
                return _floatKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double))
            {
                return _doubleKnowledge.GetTypeDefaultValue(possibilities);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry))
            {
                return _enumEntryKnowledge.GetTypeDefaultValue(possibilities);
            }
            return null;
        }

        /// <summary>
        /// Calls the respective method depending on the data type of the union information container.
        /// </summary>
        public bool AreValuesEqual(object value1, object value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            // Both values must be boxed as the selected type for a typed comparison; otherwise the
            // result is false. This holds even for numerically equal values, such as an int 5 and
            // a long 5 under an int selection, and also when both values are null.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition == null) { return false; }
            // The unit definition is forwarded unchanged to the typed comparison. Because of the
            // casts, a float 1.0f and a double 1.0 never reach the float or double knowledge
            // together.
            if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(bool) && value1 is bool && value2 is bool)
            {
                return _boolKnowledge.AreValuesEqual((bool)value1, (bool)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(byte) && value1 is byte && value2 is byte)
            {
                return _byteKnowledge.AreValuesEqual((byte)value1, (byte)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(sbyte) && value1 is sbyte && value2 is sbyte)
            {
                return _sbyteKnowledge.AreValuesEqual((sbyte)value1, (sbyte)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(short) && value1 is short && value2 is short)
            {
                return _shortKnowledge.AreValuesEqual((short)value1, (short)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ushort) && value1 is ushort && value2 is ushort)
            {
                return _ushortKnowledge.AreValuesEqual((ushort)value1, (ushort)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(int) && value1 is int && value2 is int)
            {
                return _intKnowledge.AreValuesEqual((int)value1, (int)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(uint) && value1 is uint && value2 is uint)
            {
                return _uintKnowledge.AreValuesEqual((uint)value1, (uint)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(long) && value1 is long && value2 is long)
            {
                return _longKnowledge.AreValuesEqual((long)value1, (long)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(ulong) && value1 is ulong && value2 is ulong)
            {
                return _ulongKnowledge.AreValuesEqual((ulong)value1, (ulong)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(float) && value1 is float && value2 is float)
            {
                return _floatKnowledge.AreValuesEqual((float)value1, (float)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(double) && value1 is double && value2 is double)
            {
                return _doubleKnowledge.AreValuesEqual((double)value1, (double)value2, selectedPhysicalUnitDefinition);
            }
            else if (this.UnionParameterInfo?.SelectedDataTypeDefinition.Type == typeof(EnumEntry) && value1 is EnumEntry && value2 is EnumEntry)
            {
                return _enumEntryKnowledge.AreValuesEqual((EnumEntry)value1, (EnumEntry)value2, selectedPhysicalUnitDefinition);
            }
            // There is no char branch here, so two equal char values under a char selection also
            // compare as not equal.
            return false;
        }

        /// <summary>
        /// DataTypeKnowledge for possible bool types.
        /// </summary>
        private IDataTypeKnowledge<bool> _boolKnowledge = DataTypeKnowledgeFactory.GetKnowledge<bool>();

        /// <summary>
        /// DataTypeKnowledge for possible byte types.
        /// </summary>
        private IDataTypeKnowledge<byte> _byteKnowledge = DataTypeKnowledgeFactory.GetKnowledge<byte>();

        /// <summary>
        /// DataTypeKnowledge for possible sbyte types.
        /// </summary>
        private IDataTypeKnowledge<sbyte> _sbyteKnowledge = DataTypeKnowledgeFactory.GetKnowledge<sbyte>();

        /// <summary>
        /// DataTypeKnowledge for possible short types.
        /// </summary>
        private IDataTypeKnowledge<short> _shortKnowledge = DataTypeKnowledgeFactory.GetKnowledge<short>();

        /// <summary>
        /// DataTypeKnowledge for possible ushort types.
        /// </summary>
        private IDataTypeKnowledge<ushort> _ushortKnowledge = DataTypeKnowledgeFactory.GetKnowledge<ushort>();

        /// <summary>
        /// DataTypeKnowledge for possible int types.
        /// </summary>
        private IDataTypeKnowledge<int> _intKnowledge = DataTypeKnowledgeFactory.GetKnowledge<int>();

        /// <summary>
        /// DataTypeKnowledge for possible uint types.
        /// </summary>
        private IDataTypeKnowledge<uint> _uintKnowledge = DataTypeKnowledgeFactory.GetKnowledge<uint>();

        /// <summary>
        /// DataTypeKnowledge for possible long types.
        /// </summary>
        private IDataTypeKnowledge<long> _longKnowledge = DataTypeKnowledgeFactory.GetKnowledge<long>();

        /// <summary>
        /// DataTypeKnowledge for possible ulong types.
        /// </summary>
        private IDataTypeKnowledge<ulong> _ulongKnowledge = DataTypeKnowledgeFactory.GetKnowledge<ulong>();

        /// <summary>
        /// DataTypeKnowledge for possible float types.
        /// </summary>
        private IDataTypeKnowledge<float> _floatKnowledge = DataTypeKnowledgeFactory.GetKnowledge<float>();

        /// <summary>
        /// DataTypeKnowledge for possible double types.
        /// </summary>
        private IDataTypeKnowledge<double> _doubleKnowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();

        /// <summary>
        /// DataTypeKnowledge for possible enum types.
        /// </summary>
        private IDataTypeKnowledge<EnumEntry> _enumEntryKnowledge = DataTypeKnowledgeFactory.GetKnowledge<EnumEntry>();
    }
}
