/*
 * Converts text into a boxed value of the CLR type that a data type definition reports, picking
 * the parse by the first matching type check and returning whether parsing worked. Integer types
 * read bare hexadecimal digits in hexadecimal mode and any number style otherwise, both under the
 * invariant culture. Floating-point types refuse hexadecimal, and enum types look up an entry by
 * name.
 */
using System;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
	public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
	{
		#region private methods

		/// <summary>
		/// On a failed numeric parse, value is the type's default boxed as that type, such as a
		/// byte 0, and the result is false; types not checked here, or an EnumEntry type whose
		/// definition is not an enum definition, give null and false.
		/// </summary>
		private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
		{
			if (type.Type == typeof(bool))
			{
				// bool.TryParse accepts "true" or "false" in any case with surrounding white
				// space, but not "1" or "0".
				var result = bool.TryParse(text, out var bValue);
				value = bValue;
				return result;
			}

			if (type.Type == typeof(byte))
			{
				// HexNumber takes bare digits, so "FF" gives 255 while "0xFF" fails;
				// NumberStyles.Any allows signs, group separators and parentheses, so "1,000"
				// gives 1000 and "(5)" fails for byte as -5.
				var result = numberType == NumberType.Hexadecimal
					? byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}

			if (type.Type == typeof(sbyte))
			{
				// Hexadecimal text is read as a bit pattern, so "FF" gives -1 and "80" gives -128
				// for sbyte.
				var result = numberType == NumberType.Hexadecimal
					? sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}

			if (type.Type == typeof(short))
			{
				var result = numberType == NumberType.Hexadecimal
					? short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}
			if (type.Type == typeof(ushort))
			{
				var result = numberType == NumberType.Hexadecimal
					? ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}

			if (type.Type == typeof(int))
			{
				var result = numberType == NumberType.Hexadecimal
					? int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}
			if (type.Type == typeof(uint))
			{
				var result = numberType == NumberType.Hexadecimal
					? uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}

			if (type.Type == typeof(long))
			{
				var result = numberType == NumberType.Hexadecimal
					? long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}
			if (type.Type == typeof(ulong))
			{
				var result = numberType == NumberType.Hexadecimal
					? ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var bValue)
					: ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}

			if (type.Type == typeof(float))
			{
				// NumberStyles.HexNumber is rejected by float and double parsing with an
				// ArgumentException, so the hexadecimal number type is reported as a failed parse
				// for floating-point types.
				var bValue = 0f;
				// With NumberStyles.Any the comma is a group separator in the invariant culture,
				// so "1,5" parses as 15 and "1.5" as 1.5.
				var result = numberType != NumberType.Hexadecimal
					&& float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}
			if (type.Type == typeof(double))
			{
				var bValue = 0d;
				var result = numberType != NumberType.Hexadecimal
					&& double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bValue);
				value = bValue;
				return result;
			}
			
			if (type.Type == typeof(EnumEntry))
			{
				var enumType = type as IEnumDataTypeDefinition;
				if (enumType != null)
				{
					// Returns false when no entry matches, with value set to null.
					// SingleOrDefault throws if two entries match the same name.
					value = enumType.EnumEntries.SingleOrDefault(x => x.Name.Equals((LocalizedString)text));
					return value != null;
				}
			}

			value = null;
			return false;
		}
		#endregion private methods
	}
}
