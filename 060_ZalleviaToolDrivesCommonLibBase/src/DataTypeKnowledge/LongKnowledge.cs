/*
 * Converts between long values and text, where a physical unit can fix a number of decimal places
 * and the long then holds the value scaled by ten to that power. GetSeparatorPlace yields that
 * count, and the parsing, checking, formatting and clearing methods branch on whether it is above
 * zero. Parsing pads or rounds the fraction to the count and then removes the separator.
 * Formatting pads with leading zeros and inserts the separator again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
	public class LongKnowledge : IDataTypeKnowledge<long>
	{
		/// <summary>
		/// A CustomSeparatorPlacesPhysicalUnitDefinition gives the count directly. Otherwise the Id
		/// picks an index from 0 to 7 (Ids 12, 22, 32, 42 and 240 pick 2), and the result is the
		/// UserUnitConverter.UserUnitPositioNumberOfDecimalPlaces entry at that index, not the
		/// index itself.
		/// </summary>
		public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition)
		{
			// Starting at uint.MaxValue means a null unit (which matches no case because of ?.Id)
			// or an unlisted Id fails the length check below and returns 0.
			uint decimalPlacesValue = uint.MaxValue;

			switch (physicalUnitDefinition)
			{
				case CustomSeparatorPlacesPhysicalUnitDefinition p:
				{
					return p.SeparatorPlaces;
				}
				case var _ when physicalUnitDefinition?.Id == 10 || physicalUnitDefinition?.Id == 20 ||
				                physicalUnitDefinition?.Id == 30 || physicalUnitDefinition?.Id == 40:
				{
					decimalPlacesValue = 0;
					break;
				}
				case var _ when physicalUnitDefinition?.Id == 11 || physicalUnitDefinition?.Id == 21 ||
				                physicalUnitDefinition?.Id == 31 || physicalUnitDefinition?.Id == 41:
				{
					decimalPlacesValue = 1;
					break;
				}
				case var _ when physicalUnitDefinition?.Id == 12 || physicalUnitDefinition?.Id == 22 ||
				                physicalUnitDefinition?.Id == 32 || physicalUnitDefinition?.Id == 42 ||
				                physicalUnitDefinition?.Id == 240:
				{
					decimalPlacesValue = 2;
					break;
				}
				case var _ when physicalUnitDefinition?.Id == 13 || physicalUnitDefinition?.Id == 23 ||
				                physicalUnitDefinition?.Id == 33 || physicalUnitDefinition?.Id == 43:
				{
					decimalPlacesValue = 3;
					break;
				}
				case var _ when physicalUnitDefinition?.Id == 14 || physicalUnitDefinition?.Id == 24 ||
				                physicalUnitDefinition?.Id == 34 || physicalUnitDefinition?.Id == 44:
				{
					decimalPlacesValue = 4;
					break;
				}
				case var _ when physicalUnitDefinition?.Id == 15 || physicalUnitDefinition?.Id == 25 ||
				                physicalUnitDefinition?.Id == 35 || physicalUnitDefinition?.Id == 45:
				{
					decimalPlacesValue = 5;
					break;
				}
				case var _ when physicalUnitDefinition?.Id == 16 || physicalUnitDefinition?.Id == 26 ||
				                physicalUnitDefinition?.Id == 36 || physicalUnitDefinition?.Id == 46:
				{
					decimalPlacesValue = 6;
					break;
				}
				case var _ when physicalUnitDefinition?.Id == 17 || physicalUnitDefinition?.Id == 27 ||
				                physicalUnitDefinition?.Id == 37 || physicalUnitDefinition?.Id == 47:
				{
					decimalPlacesValue = 7;
					break;
				}
			}

			if (UserUnitConverter.UserUnitPositioNumberOfDecimalPlaces.Length > decimalPlacesValue)
			{
				return UserUnitConverter.UserUnitPositioNumberOfDecimalPlaces[decimalPlacesValue];
			}

			return 0;
		}

		public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                           CultureInfo ci = null)
		{
			ci = ci ?? CultureInfo.CurrentCulture;

			if (selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0)
			{
				return text.HasIllegalSignRegex(CommonDataTypeKnowledge.GetNumberWithMinusAndSeparatorRegex(ci));
			}

			return text.HasIllegalSignRegex(CommonDataTypeKnowledge.GetNumberWithMinusRegex(ci));
		}

		public bool TryParse(string text, ref long returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                     IEnumerable dontUse = null, CultureInfo ci = null)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				returnValue = (long)0;
				return false;
			}

			ci = ci ?? CultureInfo.CurrentCulture;
			// Normalizing makes the negative sign "-" and keeps it out of both separators, so
			// splitting on the decimal separator cannot cut a sign.
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			// Worked example with 2 places: "1.5" is padded to "1.50" and parses as 150, while
			// "1.2996" is rounded to "1.30" and parses as 130. Text with no separator is parsed as
			// already scaled.
			if (selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0)
			{
				if (text.Contains(ci.NumberFormat.NumberDecimalSeparator))
				{
					string[] splittedText = text.Split(new string[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

					if (splittedText.Length > 1)
					{
						// Zeros go on the right of the fraction and are appended to the end of the
						// whole text.
						while (splittedText[1].Length < GetSeparatorPlace(selectedPhysicalUnitDefinition))
						{
							splittedText[1] += ((long)0).ToString();
							text += ((long)0).ToString();
						}
					}

					text = RemoveOversizeText(text, selectedPhysicalUnitDefinition, ci.NumberFormat);
				}

				text = text.ReplaceEx(ci.NumberFormat.NumberDecimalSeparator, string.Empty);
			}

			long temp;

			// NumberStyles.Integer accepts only surrounding white space and a leading sign, so
			// leftover separators or values outside the long range fail and give 0.
			if (long.TryParse(text, NumberStyles.Integer, ci, out temp))
			{
				returnValue = temp;
				return true;
			}

			returnValue = (long)0;
			return false;
		}

		public string ValueToString(long value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                            bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
		{
			bool isNegative = false;
			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();


			string text = value.ToString(ci);

			if (selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0)
			{
				// The sign comes off before padding so the zeros go after it: with 2 places, -5
				// becomes "005", then "0.05", then "-0.05".
				if (text.StartsWith(ci.NumberFormat.NegativeSign))
				{
					isNegative = true;
					text = text.Substring(ci.NumberFormat.NegativeSign.Length);
				}

				//fill with zeros
				while (text.Length <= GetSeparatorPlace(selectedPhysicalUnitDefinition))
				{
					text = ((long)0).ToString() + text;
				}

				// The padding leaves at least one digit before the separator, which goes
				// GetSeparatorPlace characters from the end, so 1234 gives "12.34".
				text = text.Insert(text.Length - (int)GetSeparatorPlace(selectedPhysicalUnitDefinition),
				                   ci.NumberFormat.NumberDecimalSeparator);

				if (isNegative)
				{
					text = ci.NumberFormat.NegativeSign + text;
				}

				text = CommonDataTypeKnowledge.ClearFloatingNumberText(text, ci);
			}

			return text;
		}

		public string ValueToStringShort(long value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                                 bool allowExponent = false, CultureInfo ci = null)
		{
			return ValueToString(value, selectedPhysicalUnitDefinition, allowExponent, false, ci);
		}

		public string ValueToHexString(long value)
		{
			// Reversing the platform byte order puts the most significant byte first on
			// little-endian machines, so 258 gives "0000000000000102", which is 16 uppercase hex
			// digits.
			var bytes = BitConverter.GetBytes(value).Reverse().ToArray();
			return BitConverter.ToString(bytes).Replace("-", string.Empty);
		}

		public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                        CultureInfo ci = null)
		{
			ci = ci ?? CultureInfo.CurrentCulture;
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			if (selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0)
			{
				value = RemoveOversizeText(value, selectedPhysicalUnitDefinition, ci?.NumberFormat);
				return CommonDataTypeKnowledge.ClearFloatingNumberText(value, ci);
			}

			return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
		}

		/// <summary>
		/// Expects a place count of at least 1, as every caller checks, because the count minus 1
		/// is used as a substring index.
		/// </summary>
		private string RemoveOversizeText(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
		                                  NumberFormatInfo ni)
		{
			ni = ni ?? CultureInfo.CurrentCulture.NumberFormat;
			ni = ni.GetNonConflictingNumberFormatInfo();

			string[] texts = text?.Split(new string[] { ni.NumberDecimalSeparator }, StringSplitOptions.None);

			if (texts != null && texts.Length > 1
			                  && texts[1].Length > GetSeparatorPlace(selectedPhysicalUnitDefinition))
			{
				// The tail starts at the last kept digit, which the rounded value then replaces:
				// with 2 places, "1.2345" gives the tail "345".
				string trashText = texts[1].Substring((int)(GetSeparatorPlace(selectedPhysicalUnitDefinition) - 1));
				double trashDouble;

				// For "345" the loop gives 3.45, and Math.Round, which rounds halves to even,
				// gives 3, so the text becomes "1.23".
				if (double.TryParse(trashText, NumberStyles.Any, ni, out trashDouble))
				{
					// Divides the surplus by ten until it is below 10 so that only its leading
					// digit survives rounding.
					while (trashDouble >= 10)
					{
						trashDouble /= 10;
					}

					// A leading surplus digit of 9 followed by 5 or more rounds to 10. This
					// is carried into the kept digits instead.
					trashText = ((uint)Math.Round(trashDouble)).ToString();

					decimal kept;
					// On a carry, the kept digits parse as a decimal and one unit of the last
					// place is added away from zero, so "1.2996" gives 1.29 + 0.01 and "-1.2996"
					// gives -1.30.
					if (trashText == "10" && decimal.TryParse(texts[0] + ni.NumberDecimalSeparator +
					                                          texts[1].Substring(0, (int)GetSeparatorPlace(selectedPhysicalUnitDefinition)),
					                                          NumberStyles.Any, ni, out kept))
					{
						decimal step = 1m;
						for (uint i = 0; i < GetSeparatorPlace(selectedPhysicalUnitDefinition); i++)
						{
							step /= 10;
						}

						kept += kept < 0 ? -step : step;
						// The F format keeps trailing zeros, so "1.30" keeps exactly the place
						// count of fraction digits.
						return kept.ToString("F" + GetSeparatorPlace(selectedPhysicalUnitDefinition), ni);
					}
				}

				text = texts[0] + ni.NumberDecimalSeparator
				                + texts[1].Substring(0, (int)(GetSeparatorPlace(selectedPhysicalUnitDefinition) - 1)) +
				       trashText;
			}

			return text;
		}

		public long GetTypeMinimumValue(IEnumerable dontUse = null)
		{
			return long.MinValue;
		}

		public long GetTypeMaximumValue(IEnumerable dontUse = null)
		{
			return long.MaxValue;
		}

		public long GetTypeDefaultValue(IEnumerable dontUse = null)
		{
			return (long)0;
		}

		public bool AreValuesEqual(long value1, long value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
		{
			return Equals(value1, value2);
		}
	}
}
