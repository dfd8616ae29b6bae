using System;
using System.Globalization;
using Zallevia.Commissioning.Common.ValueHandling;

namespace Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase
{
	/// <summary>
	/// Static helper class for parameter's value operations.
	/// </summary>
	public static class ParameterValueBaseHelper
	{
		/// <summary>
		/// Checks if string based text of number is smaller than string based minimum.
		/// </summary>
		/// <param name="bindableValueText">The number text to check.</param>
		/// <param name="minimumString">The minimum to test against.</param>
		/// <returns></returns>
		public static bool HasTextNumberSmallerThanMinimumText(string bindableValueText, string minimumString)
		{
			// Empty text or an empty limit is never reported as out of range, so a half-typed
			// value passes until it has digits.
			if (string.IsNullOrEmpty(bindableValueText) || string.IsNullOrEmpty(minimumString)) return false;

			// get current culture settings and seperate number text by decimal separator
			var cultureInfo = CommonValueKnowledge.GetCleanCurrentCultureInfo();
			// Both texts are split on the culture's decimal separator, so "12.5" in a comma
			// culture stays one part and is compared as an integer part.
			var minimumStringParts = minimumString.Split(new[] {cultureInfo.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
			var bindableValueTextParts = bindableValueText.Split(new[] {cultureInfo.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
			var willBeSmallerThanMinimum = false;
			var fractionalWillBeSmallerThanMinimum = false;
			var isSigned = false;

			// Split always returns at least one element, so this check always holds; it only
			// guards indexing.
			if (bindableValueTextParts.Length > 0 && minimumStringParts.Length > 0)
			{
				// comparing pre-decimal separator number strings 
				if (minimumStringParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign) 
				    && bindableValueTextParts[0].Length > 0 && bindableValueTextParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
				{
					// With both numbers negative the magnitudes are compared with arguments
					// swapped: "-15" is below "-12" because 15 is the larger magnitude.
					isSigned = true;
					willBeSmallerThanMinimum = CharacterWiseCompare(minimumStringParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length), bindableValueTextParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length));
				}
				else
				{
					// A negative minimum with a non-negative value means the value cannot be below
					// it.
					if (minimumStringParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
					{
						return false;
					}
					// A negative value against a non-negative minimum is always below it.
					if (bindableValueTextParts[0].Length > 0 && bindableValueTextParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
					{
						return true;
					}
					// Integer parts are compared by length first, then digit by digit, so "9" is
					// below "10" without parsing the whole number.
					willBeSmallerThanMinimum = CharacterWiseCompare(bindableValueTextParts[0], minimumStringParts[0]);
				}
			}
			// comparing after-decimal separator number string if pre-decimal separator number are the same
			if ((bindableValueTextParts.Length > 1 || minimumStringParts.Length > 1) &&  minimumStringParts[0] == bindableValueTextParts[0])
			{
				// Fractions are only compared when the integer parts, sign included, are textually
				// equal; for negatives the arguments are swapped again so a larger fraction counts
				// as smaller.
				if(isSigned)
				{
					fractionalWillBeSmallerThanMinimum = CharacterWiseFractionalPartCompare(GetFractionalPart(minimumStringParts),GetFractionalPart(bindableValueTextParts));
				}
				else
				{
					fractionalWillBeSmallerThanMinimum = CharacterWiseFractionalPartCompare(GetFractionalPart(bindableValueTextParts),GetFractionalPart(minimumStringParts));
				}
			}
			// Either part alone being smaller is enough to report the value below the minimum.
			return willBeSmallerThanMinimum || fractionalWillBeSmallerThanMinimum;
		}

		/// <summary>
		/// Character compare of number strings, the smaller number string will be returned as true.
		/// If biggerValueText is larger than bindableValueText the string lengths and actual characters are compared. But
		/// if bindableValueText is larger the strings number is larger then biggerValueText is for sure the smaller one of both.
		/// </summary>
		/// <param name="biggerValueText"></param>
		/// <param name="bindableValueText"></param>
		/// <returns></returns>
		private static bool CharacterWiseFractionalPartCompare(string biggerValueText, string bindableValueText)
		{
			var i = 0;
			// Fractions are compared digit by digit from the left without padding, so "5" and "50"
			// compare equal up to the shorter length.
			for (; i < Math.Min(bindableValueText.Length, biggerValueText.Length); i++)
			{
				// numbers can only be 0-9
				var valueMajor = byte.Parse(biggerValueText[i].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);
				// byte.Parse throws FormatException on any non-digit character, so both texts must
				// hold only digits 0-9 here.
				var valueMinor = byte.Parse(bindableValueText[i].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);
				if (valueMajor < valueMinor)
				{
					// string chars are smaller the number string is larger
					return true;
				}
				if (valueMajor > valueMinor)
				{
					// string chars are larger the number string is smaller
					return false;
				}
				// string chars are same state on string 
			}

			// When the shared digits match, the longer fraction returns true, e.g. bigger "5",
			// bindable "51" gives true.
			if (bindableValueText.Length > i && bindableValueText.Substring(i).TrimEnd('0').Length > 0)
			{
				// if everything is still the same but this number is longer its smaller
				return true;
			}

			return false;
		}

		/// <summary>
		/// Character compare of number strings, the smaller number string will be returned as true.
		/// If biggerValueText is larger than bindableValueText the string lengths and actual characters are compared. But
		/// if bindableValueText is larger the strings number is larger then biggerValueText is for sure the smaller one of both.
		/// </summary>
		/// <param name="biggerValueText"></param>
		/// <param name="bindableValueText"></param>
		/// <returns></returns>
		private static bool CharacterWiseCompare(string biggerValueText, string bindableValueText)
		{
			// Length decides first, which assumes no leading zeros: "012" would count as larger
			// than "99".
			if (biggerValueText.Length > bindableValueText.Length)
			{
				// all strings that are shorter are smaller to all strings that are longer for case of only decimal number string
				return false; 
			}

			if (biggerValueText.Length < bindableValueText.Length)
			{
				// all strings that are shorter are smaller than all strings that are longer for case of only decimal number string
				return true;
			}

			// Equal lengths reach the digit loop; this is a lexical compare of same-length digit
			// strings.
			for (var i = 0; i < bindableValueText.Length; i++)
			{
				// numbers can only be 0-9 so parse the letters to their respective number (byte)
				var valueMajor = byte.Parse(biggerValueText[i].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);
				var valueMinor = byte.Parse(bindableValueText[i].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);
				if (valueMajor > valueMinor)
				{
					// string chars are larger the number string is smaller
					return false;
				}
				if(valueMajor < valueMinor)
				{
					// string chars are smaller the number string is larger
					return true;
				}
				// string chars are same state on string 
			}
			// Identical strings are not strictly smaller, so equal values stay within the limit.
			return false; // for case of identical strings
		}

		/// <summary>
		/// Checks if string based text of number is larger than string based maximum.
		/// </summary>
		/// <param name="bindableValueText">The number text to check.</param>
		/// <param name="maximumString">The maximum to test against.</param>
		/// <returns></returns>
		public static bool HasTextNumberBiggerThanMaximumText(string bindableValueText, string maximumString)
		{
			// get current culture settings and seperate number text by decimal separator
			if (string.IsNullOrEmpty(bindableValueText) || string.IsNullOrEmpty(maximumString)) return false;

			var cultureInfo = CommonValueKnowledge.GetCleanCurrentCultureInfo();
			var maximumStringParts = maximumString.Split(new[] {cultureInfo.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
			var bindableValueTextParts = bindableValueText.Split(new[] {cultureInfo.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
			var willBeBiggerThanMaximum = false;
			var fractionalWillBeBiggerThanMaximum = false;
			var isSigned = false;

			if (bindableValueTextParts.Length > 0 && maximumStringParts.Length > 0)
			{
				// comparing pre-decimal separator number strings 
				if (maximumStringParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign) 
				    && bindableValueTextParts[0].Length > 0 && bindableValueTextParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
				{
					isSigned = true;
					// For two negatives the magnitudes are compared in swapped order, so "-3" is
					// bigger than "-7".
					willBeBiggerThanMaximum = CharacterWiseCompare(bindableValueTextParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length), maximumStringParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length));
				}
				else
				{
					// A negative maximum with a non-negative value means the value is over the
					// maximum.
					if (maximumStringParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
					{
						return true;
					}

					// A negative value under a non-negative maximum can never exceed it.
					if (bindableValueTextParts[0].Length > 0 && bindableValueTextParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
					{
						return false;
					}

					willBeBiggerThanMaximum = CharacterWiseCompare(maximumStringParts[0], bindableValueTextParts[0]);
				}
			}
			// comparing after-decimal separator number string if pre-decimal separator number are the same
			if ((bindableValueTextParts.Length > 1 || maximumStringParts.Length > 1) && maximumStringParts[0] == bindableValueTextParts[0])
			{
				// Only reached when the integer texts match exactly; negatives swap arguments so a
				// smaller fraction counts as bigger.
				if(isSigned)
				{
					fractionalWillBeBiggerThanMaximum = CharacterWiseFractionalPartCompare(GetFractionalPart(bindableValueTextParts),GetFractionalPart(maximumStringParts));
				}
				else
				{
					fractionalWillBeBiggerThanMaximum = CharacterWiseFractionalPartCompare(GetFractionalPart(maximumStringParts),GetFractionalPart(bindableValueTextParts));
				}
			}
			return willBeBiggerThanMaximum || fractionalWillBeBiggerThanMaximum;
		}

		private static string GetFractionalPart(string[] parts)
		{
			return parts.Length > 1 ? parts[1] : string.Empty;
		}
	}
}
