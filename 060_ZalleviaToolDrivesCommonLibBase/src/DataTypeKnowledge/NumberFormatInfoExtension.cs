/*
 * Produces number formats whose negative sign is "-" with pattern 1 (a leading "-n"), and whose
 * separators contain no "-" and do not overlap each other, so callers can split on the decimal
 * separator and strip the sign by prefix. Formats and cultures that already qualify are returned
 * as the same instance. Otherwise a clone is changed and the original is left as it was.
 */
using System.Globalization;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
	public static class NumberFormatInfoExtension
	{
		/// <summary>
		/// A conflict means the separators are equal or either contains the other; an empty
		/// separator counts, since any string contains the empty string.
		/// </summary>
		public static bool HasSeparatorConflict(this NumberFormatInfo numberFormatInfo)
		{
			if (numberFormatInfo.NumberDecimalSeparator == numberFormatInfo.NumberGroupSeparator)
			{
				return true;
			}

			if (numberFormatInfo.NumberDecimalSeparator.Contains(numberFormatInfo.NumberGroupSeparator))
			{
				return true;
			}

			if (numberFormatInfo.NumberGroupSeparator.Contains(numberFormatInfo.NumberDecimalSeparator))
			{
				return true;
			}

			return false;
		}

		public static string GetNonConflictingGroupSeparator(this NumberFormatInfo numberFormatInfo)
		{
			if (!numberFormatInfo.HasSeparatorConflict())
			{
				return numberFormatInfo.NumberGroupSeparator;
			}

			// Falls back to comma, then period, then space, taking the first one not found in the
			// decimal separator. The empty string is returned only when all three are found.
			if (!numberFormatInfo.NumberDecimalSeparator.Contains(","))
			{
				return ",";
			}

			if (!numberFormatInfo.NumberDecimalSeparator.Contains("."))
			{
				return ".";
			}

			if (!numberFormatInfo.NumberDecimalSeparator.Contains(" "))
			{
				return " ";
			}

			return "";
		}

		public static NumberFormatInfo GetNonConflictingNumberFormatInfo(this NumberFormatInfo numberFormatInfo)
		{
			if (IsNumberFormatInfoClean(numberFormatInfo))
			{
				return numberFormatInfo;
			}

			var newNumberFormatInfo = (NumberFormatInfo)numberFormatInfo.Clone();

			//clean any - from separators
			if (newNumberFormatInfo.NumberDecimalSeparator.Contains("-"))
			{
				newNumberFormatInfo.NumberDecimalSeparator = ".";
			}

			if (numberFormatInfo.NumberGroupSeparator.Contains("-"))
			{
				newNumberFormatInfo.NumberGroupSeparator = ",";
			}

			//clean any conflicts
			newNumberFormatInfo.NumberGroupSeparator = newNumberFormatInfo.GetNonConflictingGroupSeparator();

			newNumberFormatInfo.NumberNegativePattern = 1;

			if (newNumberFormatInfo.NegativeSign != "-")
			{
				newNumberFormatInfo.NegativeSign = "-";
			}

			return newNumberFormatInfo;
		}

		public static CultureInfo GetNonConflictingCultureInfoInNumberFormatInfo(this CultureInfo cultureInfo)
		{
			if (IsNumberFormatInfoClean(cultureInfo.NumberFormat))
			{
				return cultureInfo;
			}

			var newCultureInfo = (CultureInfo)cultureInfo.Clone();

			newCultureInfo.NumberFormat = newCultureInfo.NumberFormat.GetNonConflictingNumberFormatInfo();

			return newCultureInfo;
		}

		private static bool IsNumberFormatInfoClean(NumberFormatInfo numberFormatInfo)
		{
			return !numberFormatInfo.HasSeparatorConflict() &&
			       numberFormatInfo.NegativeSign == "-" &&
			       !numberFormatInfo.NumberDecimalSeparator.Contains("-") &&
			       !numberFormatInfo.NumberGroupSeparator.Contains("-") &&
			       numberFormatInfo.NumberNegativePattern == 1;
		}
	}
}
