using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;

namespace Zallevia.Plugin.CPX_AP.Logic.Helper
{
    internal static class ParameterComparisonEntryExtensions
    {
        /// <summary>
        /// The header the comparison entries of one device are grouped under (its display name).
        /// </summary>
        public static string CreateParameterComparisonEntryHeader(Zallevia.Plugin.CPX_AP.Interfaces.Data.IApDevice device)
        {
            return device?.DisplayName;
        }

        /// <summary>
        /// A mismatch is either absence from the highest priority definition or differing online
        /// and project texts; two null texts count as equal.
        /// </summary>
        public static bool HasMismatch(this IParameterComparisonEntry parameterComparisonEntry)
        {
            return parameterComparisonEntry.IsNotInHighestPriorityDefinition ||
                   !Equals(parameterComparisonEntry.OnlineValueText, parameterComparisonEntry.ProjectValueText);
        }
    }
}
