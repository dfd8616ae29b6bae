/*
 * Chooses one reinit group from several tool parameters: key 1 takes precedence, then key 4, and
 * otherwise the highest key present.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.LogicBase.Helpers
{
    public static class ReInitGroupHelper
    {
        /// <summary>
        /// Null entries and parameters without a reinit group are ignored; a null array, or no
        /// groups at all, returns null. For keys {2, 4, 3} the result is 4, for {2, 3} it is 3, and
        /// for {3, 1} it is 1.
        /// </summary>
        public static KeyValueFileInfoWrapper<uint, string> GetStrongestReInitGroup(params IToolParameter[] sourceParameters)
        {
            if (sourceParameters is null)
            {
                return null;
            }

            List<KeyValueFileInfoWrapper<uint, string>> reInitGroups = new List<KeyValueFileInfoWrapper<uint, string>>();

            foreach (var sourceParameter in sourceParameters)
            {
                if (sourceParameter?.ReinitGroup != null)
                {
                    reInitGroups.Add(sourceParameter.ReinitGroup);
                }
            }

            // OrderBy is stable, so among equal keys FirstOrDefault returns the earliest
            // parameter's group and LastOrDefault the latest one's.
            IOrderedEnumerable<KeyValueFileInfoWrapper<uint, string>> reinitGroupsOrderByKey = reInitGroups.OrderBy(x => x.Key);


            var reinitGroup01Immediately = reinitGroupsOrderByKey.FirstOrDefault(x => x.Key == 1);  // sofort
            if (reinitGroup01Immediately != null)
            {
                return reinitGroup01Immediately;
            }

            var reinitGroup04AfterDisable = reinitGroupsOrderByKey.FirstOrDefault(x => x.Key == 4);  // Antrieb deaktivieren
            if (reinitGroup04AfterDisable != null)
            {
                return reinitGroup04AfterDisable;
            }

            return reinitGroupsOrderByKey.LastOrDefault();
        }
    }
}
