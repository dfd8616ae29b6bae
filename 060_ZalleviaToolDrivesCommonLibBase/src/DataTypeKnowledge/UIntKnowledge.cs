/*
 * Handles uint values (0 to 4294967295) with no decimal places for any unit. Parsing and
 * formatting normalize the culture and ignore the unit, while the sign check uses a fixed
 * digits-only pattern. The hex output shows the four bytes, most significant first on
 * little-endian machines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
	public class UIntKnowledge : IDataTypeKnowledge<uint>
	{
		public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
		{
			return 0;
		}

		public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                           CultureInfo ci)
		{
			// The pattern does not depend on culture and allows only ASCII digits, so it never
			// admits a minus sign or a separator. The empty string also matches it.
			return text.HasIllegalSignRegex("^[0-9]*$");
		}

		public bool TryParse(string text, ref uint returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                     IEnumerable dontUse = null, CultureInfo ci = null)
		{
			// Null, empty or whitespace text fails, and the ref value is reset to 0.
			if (string.IsNullOrWhiteSpace(text))
			{
				returnValue = (uint)0;
				return false;
			}

			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			uint temp;

			// NumberStyles.Integer admits a leading sign, but negative values such as "-1" and
			// values above 4294967295 fail and give 0.
			if (uint.TryParse(text, NumberStyles.Integer, ci, out temp))
			{
				returnValue = temp;
				return true;
			}

			returnValue = (uint)0;
			return false;
		}

		public string ValueToString(uint value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                            bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
		{
			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
			return value.ToString(ci);
		}

		public string ValueToStringShort(uint value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                                 bool allowExponent = false, CultureInfo ci = null)
		{
			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
			return value.ToString(ci);
		}

		public string ValueToHexString(uint value)
		{
			// 255 gives "000000FF": the reversed bytes are printed as eight uppercase hex digits.
			var bytes = BitConverter.GetBytes(value).Reverse().ToArray();
			return BitConverter.ToString(bytes).Replace("-", string.Empty);
		}

		public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                        CultureInfo ci = null)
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
			return (uint)0;
		}

		public bool AreValuesEqual(uint value1, uint value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
		{
			return Equals(value1, value2);
		}
	}
}
