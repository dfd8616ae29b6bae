/*
 * Builds the top-level group tree entries in a fixed order. "MostCommonTrace" comes first, and
 * only when the trace definition has at least one DataId. The subclass's pages come next, and
 * "List" is always last. Each entry's definition comes from logic.GetParameterGroupDefinition.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions
{
    public abstract class ParameterGroupTreeFactory
    {
        protected abstract IEnumerable<IParameterGroupTreeEntry> GetSpecificPages(ILogic logic);

        public IEnumerable<IParameterGroupTreeEntry> Create(ILogic logic)
        {
            List<IParameterGroupTreeEntry> result = new List<IParameterGroupTreeEntry>();

            //MostCommonTrace
            var mostCommonTraceIds = logic?.GetTraceCommonSignalsDefinition()?.DataIds;
            if(mostCommonTraceIds != null && mostCommonTraceIds.Any())
            {
                var mostCommonTraceEntry = CreateParameterGroupTreeEntry(logic, "MostCommonTrace");
                result.Add(mostCommonTraceEntry);
            }

            // List.AddRange throws ArgumentNullException if the subclass returns null, so it must
            // return an empty sequence instead.
            result.AddRange(GetSpecificPages(logic));

            var listEntry = CreateParameterGroupTreeEntry(logic, "List");
            result.Add(listEntry);

            return result;
        }

        public static ParameterGroupTreeEntry CreateParameterGroupTreeEntry(ILogic logic, string groupKey, IEnumerable<IParameterGroupTreeEntry> children = null)
        {
            // Needs a non-null logic; Create tolerates a null logic for the trace check but throws
            // at the first entry built here.
            return new ParameterGroupTreeEntry(logic.GetParameterGroupDefinition(groupKey), children);
        }
    }
}
