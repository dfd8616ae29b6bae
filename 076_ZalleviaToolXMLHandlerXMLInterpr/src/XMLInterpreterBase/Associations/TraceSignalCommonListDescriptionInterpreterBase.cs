/*
 * Merges the data Ids of one trace common signal definition into another with the same Id and
 * Name. It adds each source Id the target lacks, so no duplicate is added. Type, Id and Name
 * checks return false or true as in the other merge methods, and a null or foreign source gives
 * true.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations
{
    public class TraceSignalCommonListDescriptionInterpreterBase
    {

        public static string AssociationName => "TraceSignalCommonListDescription";

        public static bool MergeAssociations(Association targetAssociation, FileSourceEnum targetFileSourceEnum,
            Association sourceAssociation, FileSourceEnum sourceFileSourceEnum)
        {
            if (!(targetAssociation is TraceCommonSignalsDefinition target))
            {
                return false;
            }
            if (!(sourceAssociation is TraceCommonSignalsDefinition source))
            {
                return true;
            }
            if (source.Id != target.Id)
            {
                return false;
            }
            if (source.Name != target.Name)
            {
                return false;
            }
            if (source.DataIds != null)
            {
                foreach (var sourceItem in source.DataIds)
                {
                    // The null-conditional call makes this a bool?; when the target has no DataIds
                    // list the result is null, the check below fails, and nothing is added.
                    var matchingItemInTarget =
                        target.DataIds?.Contains(sourceItem);
                    if (matchingItemInTarget == false)
                    {
                        target.DataIds.Add(sourceItem);
                    }
                }
            }

            return true;
        }
    }
}
