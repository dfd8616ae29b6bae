/*
 * Reads APDD diagnosis data. ConvertDiagnosisId is a string extension that parses a hexadecimal id
 * into a uint. ParseGuideLine splits a guideline text into one trimmed entry per line, without the
 * leading dash, and returns an empty list for null input.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    internal static class DiagnosisHelper
    {
        public static uint ConvertDiagnosisId(this string hexDiagnosisId)
        {
            // Removes every "0x", not only a leading one, then parses as hex, so "0x1A" gives 26.
            // An upper-case "0X1A" keeps its X and throws FormatException.
            return uint.Parse(hexDiagnosisId.Replace("0x", ""), System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        public static IReadOnlyList<string> ParseGuideLine(string rawGuideLine)
        {
            var splittedGuideLine = rawGuideLine?.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            var guideLineInformation = new List<string>();

            if (splittedGuideLine != null)
            {
                foreach (var guideLineEntry in splittedGuideLine)
                {
                    // "- Check wiring" becomes "Check wiring". Empty lines are already dropped by
                    // the split, but a line of only spaces still adds an empty entry.
                    var cleanedGuideLineEntry = guideLineEntry.TrimStart(new [] { '\n', '-', ' ' }).Trim();
                    guideLineInformation.Add(cleanedGuideLineEntry);
                }
            }

            return guideLineInformation;
        }
    }
}
