/*
 * Builds a trace-signal definition from an association read from the XML: it first checks that the
 * nodes carry only "Name" and "DataID" keys, then collects the optional name node and every
 * parseable DataID value, and passes them with the association's Id and file source to the new
 * object.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11.Associations
{
    public class TraceSignalCommonListDescriptionInterpreterXSD0_11 : TraceSignalCommonListDescriptionInterpreterBase
    {
        #region properties

        public static string Name => nameof(Name);

        public static string DataId => "DataID";

        #endregion properties

        #region public methods

        /// <inheritdoc/>
        public static Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, FileSourceEnum fileSourceEnum)
        {
            // A node with any other key rejects the whole association, so the method returns null
            // instead of a partial result.
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName) ||
                association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws if there are two Name nodes; if there is none, name stays
            // null and nameId stays 0.
            var nameNode = association.AssociationNode.SingleOrDefault(x => x.Key == Name);
            var name = nameNode?.Value;
            uint nameId = 0u;
            if (nameNode != null)
            {
                nameId = nameNode.Id;
            }

            var dataIds = new List<uint>();
            var dataIdNodes = association.AssociationNode.Where(x => x.Key == DataId).ToList();
            foreach (var dataIdNode in dataIdNodes)
            {
                // Values that are not unsigned integers, such as "-1" or "12a", are skipped
                // without notice, so dataIds can be shorter than dataIdNodes.
                if (uint.TryParse(dataIdNode.Value, out var dataIdValue))
                {
                    dataIds.Add(dataIdValue);
                }
            }

            return new TraceCommonSignalsDefinition(association.Id, nameId, name, dataIds, fileSourceEnum);
        }

        #endregion public methods

        #region private properties

        /// <summary>
        /// Used by the key check above and holds "Name" and "DataID".
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[] { Name, DataId };

        #endregion private properties
    }
}
