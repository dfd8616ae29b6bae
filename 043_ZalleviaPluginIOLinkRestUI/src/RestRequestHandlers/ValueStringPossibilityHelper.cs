using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers
{
    /// <summary>
    /// Constains some helper methods for possibility descriptions
    /// </summary>
    public static class ValueStringPossibilityHelper
    {
        /// <summary>
        /// Creates a string that describes the possible enum object names and values for the help
        /// </summary>
        /// <param name="enumPossibilities">The enum entries</param>
        /// <returns>Possibilities string</returns>
        public static string CreateEnumEntriesPossibilityString(IEnumerable<EnumEntry> enumPossibilities)
        {
            if (enumPossibilities == null)
            {
                return null;
            }
            // Indices and names are built separately and joined, for example entries 0 "Off" and 1
            // "On" give "'0'/'1' | 'Off'/'On'".
            StringBuilder possibilityStringIndex = new StringBuilder();
            StringBuilder possibilityStringName = new StringBuilder();
            foreach (EnumEntry entry in enumPossibilities)
            {
                possibilityStringIndex.Append("'" + entry.Index + "'/");
                possibilityStringName.Append("'" + entry.Name.DefaultValue + "'/");
            }

            // Drops the trailing "/" separator; with no entries both parts stay empty and the
            // result is " | ".
            if (possibilityStringIndex.Length > 1)
            {
                possibilityStringIndex.Remove(possibilityStringIndex.Length - 1, 1);
            }

            if (possibilityStringName.Length > 1)
            {
                possibilityStringName.Remove(possibilityStringName.Length - 1, 1);
            }

            return possibilityStringIndex + " | " + possibilityStringName;
        }

        /// <summary>
        /// Returns a string with the bool possibilities
        /// </summary>
        /// <returns>Bool possibilities string</returns>
        public static string GetBoolString()
        {
            // Uses bool.ToString, giving "False .. True".
            return false + " .. " + true;
        }

        /// <summary>
        /// Returns a string describing the open border zero integer possibilities
        /// </summary>
        /// <returns>Integer Possibilities string</returns>
        public static string GetIntegerOpenBorderZero()
        {
            return " .. " + 0 + " .. ";
        }

        /// <summary>
        /// Returns a string describing the lower border zero integer possibilities
        /// </summary>
        /// <returns>Integer Possibilities string</returns>
        public static string GetIntegerLowerBorderZero()
        {
            return " " + 0 + " .. ";
        }

        /// <summary>
        /// Returns a string describing the open border zero floating point possibilities
        /// </summary>
        /// <returns>Floating Point Possibilities string</returns>
        public static string GetFloatingPointOpenBorderZero()
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            // The decimal separator comes from the current culture, adjusted so it does not clash
            // with other number format symbols, so the zero reads "0.00" or "0,00".
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            return " .. " + 0 + ci.NumberFormat.NumberDecimalSeparator + "00" + " .. ";
        }

        /// <summary>
        /// Gets a string that describes the possible value for the help for a parameter
        /// </summary>
        /// <param name="parameter">Parameter for that the possibilities should be evaluated</param>
        /// <returns>Possibilities string</returns>
        public static string GetValueContentForHelp(IParameter parameter)
        {
            // Enums and booleans get a list of values instead of a range; everything else falls
            // through to the range text.
            if (parameter?.ValueType == typeof(EnumEntry))
            {
                return CreateEnumEntriesPossibilityString(parameter.LegalPossibilities?.Cast<EnumEntry>());
            }
            if (parameter?.ValueType == typeof(bool))
            {
                return GetBoolString();
            }
            
            // Range layout is "[min] .. (recommended min) .. default .. (recommended max) ..
            // [max]"; for example min 0, default 5, max 10 gives "[0] .. 5 .. [10]". Parts equal
            // to the data type's limits or absent are left out, leaving the ".." separators around
            // them.
            StringBuilder sb = new StringBuilder();
            if (parameter != null && !parameter.MinimumIsDataTypeMinimum)
            {
                sb.Append("[");
                sb.Append(parameter.MinimumText);
                sb.Append("]");
            }
            sb.Append(" ").Append("..").Append(" ");
            if (parameter is { AdditionalMinimumExists: true })
            {
                sb.Append("(");
                sb.Append(parameter.AdditionalMinimumText);
                sb.Append(")");
                sb.Append(" ").Append("..").Append(" ");
            }

            // A recommended default replaces the plain default here too, matching the default
            // chosen in the method parameter.
            if (parameter is { AdditionalDefaultExists: true })
            {
                sb.Append(parameter.AdditionalDefaultText);
            }
            else if (parameter != null)
            {
                sb.Append(parameter.DefaultText);
            }
            sb.Append(" ").Append("..").Append(" ");
            if (parameter is { AdditionalMaximumExists: true })
            {
                sb.Append("(");
                sb.Append(parameter.AdditionalMaximumText);
                sb.Append(")");
                sb.Append(" ").Append("..").Append(" ");
            }

            if (parameter != null && !parameter.MaximumIsDataTypeMaximum)
            {
                sb.Append("[");
                sb.Append(parameter.MaximumText);
                sb.Append("]");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets a string that describes the possible value for the help for a parameter
        /// </summary>
        /// <param name="parameterValueBase">Parameter Value Base object for the parameter for that the possibilities should be evaluated</param>
        /// <returns>Possibilities string</returns>
        public static string GetValueContentForHelp(IParameterValueBase parameterValueBase)
        {
            // Same layout as the IParameter overload; the two must be changed together to keep
            // help text identical.
            if (parameterValueBase?.ValueType == typeof(EnumEntry))
            {
                return CreateEnumEntriesPossibilityString(parameterValueBase.LegalPossibilities?.Cast<EnumEntry>());
            }
            if (parameterValueBase?.ValueType == typeof(bool))
            {
                return GetBoolString();
            }
            StringBuilder sb = new StringBuilder();

            if (parameterValueBase != null &&!parameterValueBase.MinimumIsDataTypeMinimum)
            {
                sb.Append("[");
                sb.Append(parameterValueBase.MinimumText);
                sb.Append("]");
            }

            sb.Append(" ").Append("..").Append(" ");
            if (parameterValueBase is { AdditionalMinimumExists: true })
            {
                sb.Append("(");
                sb.Append(parameterValueBase.AdditionalMinimumText);
                sb.Append(")");
                sb.Append(" ").Append("..").Append(" ");
            }

            if (parameterValueBase is { AdditionalDefaultExists: true })
            {
                sb.Append(parameterValueBase.AdditionalDefaultText);
            }
            else if (parameterValueBase != null)
            {
                sb.Append(parameterValueBase.DefaultText);
            }

            
            sb.Append(" ").Append("..").Append(" ");
            if (parameterValueBase is { AdditionalMaximumExists: true })
            {
                sb.Append("(");
                sb.Append(parameterValueBase.AdditionalMaximumText);
                sb.Append(")");
                sb.Append(" ").Append("..").Append(" ");
            }

            if (parameterValueBase != null && !parameterValueBase.MaximumIsDataTypeMaximum)
            {
                sb.Append("[");
                sb.Append(parameterValueBase.MaximumText);
                sb.Append("]");
            }

            return sb.ToString();
        }
    }
}
