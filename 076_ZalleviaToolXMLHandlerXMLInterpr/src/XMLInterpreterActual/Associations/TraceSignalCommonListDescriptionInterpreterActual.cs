using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual.Associations
{
    /// <summary>
    /// Reads the "TraceSignalCommonListDescription" association of a current-version device file:
    /// an optional "Name" node and one "DataID" node per offered trace signal.
    /// </summary>
    public class TraceSignalCommonListDescriptionInterpreterActual : TraceSignalCommonListDescriptionInterpreterBase
    {
        public static string Name => "Name";

        public static string DataId => "DataID";

        /// <summary>
        /// Null when the association has another name or a node with another key; DataID values
        /// that are no unsigned number are skipped.
        /// </summary>
        public static Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, FileSourceEnum fileSourceEnum)
        {
            if (association?.AssociationNode == null || association.AssociationName != AssociationName)
            {
                return null;
            }

            if (association.AssociationNode.Any(x => x.Key != Name && x.Key != DataId))
            {
                return null;
            }

            var nameNode = association.AssociationNode.SingleOrDefault(x => x.Key == Name);
            var dataIds = new List<uint>();
            foreach (var node in association.AssociationNode.Where(x => x.Key == DataId))
            {
                if (uint.TryParse(node.Value, out var dataId))
                {
                    dataIds.Add(dataId);
                }
            }

            return new TraceCommonSignalsDefinition(association.Id, nameNode?.Id ?? 0u, nameNode?.Value, dataIds, fileSourceEnum);
        }
    }
}
