/*
 * Reads and writes a boolean "SupportsReadingOfProcessData" flag on a parameter set by exporting
 * its data, checking or changing it, and importing it back.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public static class ParameterSetExtensions
    {
        /// <summary>
        /// Returns false when the set or its exported data is null, and true by default when the
        /// parameter is absent or not readable as bool.
        /// </summary>
        public static bool GetSupportsReadingOfProcessData(this IParameterSet apMasterParameterSet)
        {
            var apMasterData = apMasterParameterSet?.ExportData();
            if (apMasterData == null) return false;
            var result = true;
            if (apMasterData.ContainsParameter("SupportsReadingOfProcessData") &&
                                apMasterData.TryGetValue("SupportsReadingOfProcessData",
                                    out bool supportedProcessData))
            {
                result = supportedProcessData;
            }

            return result;
        }

        public static void SetSupportsReadingOfProcessData(this IParameterSet parameterSet, bool? supportsProcessData)
        {
            // Passing null removes the parameter, so later reads fall back to the default of true.
            if (supportsProcessData == null)
            {
                parameterSet.RemoveParameters("SupportsReadingOfProcessData");
                return;
            }

            // The value is written through an export-modify-import round trip, not set directly on
            // the parameter set.
            var data = parameterSet.ExportData();
            data.SetOrAddValue("SupportsReadingOfProcessData", supportsProcessData);
            parameterSet.ImportData(data);
        }
    }
}
