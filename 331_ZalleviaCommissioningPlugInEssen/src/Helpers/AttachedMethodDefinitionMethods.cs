/*
 * Reports whether a merged method definition is absent from the data model's highest-priority
 * product definition. It is true only when no origin entry both has that id and is marked
 * contained. An empty origin list gives true, while a definition that is not merged, or has no
 * origin list, gives false.
 */
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using System.Linq;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Helpers
{
    public static class AttachedMethodDefinitionMethods
    {
        public static bool IsNotInHighestPriorityDefinition(this IMethodDefinition methodDefinition, IDataModel dataModel)
        {
            return (methodDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos?.All(x => x.ProductDefinitionId != dataModel.HighestPriorityDefinitionId || !x.IsContained) ?? false;
        }
    }
}
