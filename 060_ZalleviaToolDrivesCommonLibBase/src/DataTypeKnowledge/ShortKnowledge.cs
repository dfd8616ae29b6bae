/*
 * Handles short values (-32768 to 32767) with no decimal places for any unit. Parsing and
 * formatting run on the normalized culture and ignore the unit. The hex output shows the two
 * bytes, most significant first on little-endian machines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
	public class ShortKnowledge : IDataTypeKnowledge<short>
	{
		public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
		{
			return 0;
		}

		public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                           CultureInfo ci)
		{
			ci = ci ?? CultureInfo.CurrentCulture;
			// Checks against the minus-and-digits pattern of the caller's culture and never one
			// with a decimal separator, since the separator place is always 0.
			return text.HasIllegalSignRegex(CommonDataTypeKnowledge.GetNumberWithMinusRegex(ci));
		}

		public bool TryParse(string text, ref short returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                     IEnumerable dontUse = null, CultureInfo ci = null)
		{
			// Null, empty or whitespace text fails, and the ref value is reset to 0.
			if (string.IsNullOrWhiteSpace(text))
			{
				returnValue = (short)0;
				return false;
			}

			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			short temp;

			// A leading sign and surrounding white space are accepted; "40000" overflows, fails
			// and gives 0.
			if (short.TryParse(text, NumberStyles.Integer, ci, out temp))
			{
				returnValue = temp;
				return true;
			}

			returnValue = (short)0;
			return false;
		}

		public string ValueToString(short value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                            bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
		{
			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
			return value.ToString(ci);
		}

		public string ValueToStringShort(short value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                                 bool allowExponent = false, CultureInfo ci = null)
		{
			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
			return value.ToString(ci);
		}

		public string ValueToHexString(short value)
		{
			// Reversing the platform byte order gives most-significant-first text on little-endian
			// machines, so -2 gives "FFFE" and 258 gives "0102".
			var bytes = BitConverter.GetBytes(value).Reverse().ToArray();
			return BitConverter.ToString(bytes).Replace("-", string.Empty);
		}

		public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                        CultureInfo ci = null)
		{
			// ci may be null here; it is passed on as given.
			return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
		}

		public short GetTypeMinimumValue(IEnumerable dontUse = null)
		{
			return short.MinValue;
		}

		public short GetTypeMaximumValue(IEnumerable dontUse = null)
		{
			return short.MaxValue;
		}

		public short GetTypeDefaultValue(IEnumerable dontUse = null)
		{
			return (short)0;
		}

		public bool AreValuesEqual(short value1, short value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
		{
			return Equals(value1, value2);
		}
	}
}
