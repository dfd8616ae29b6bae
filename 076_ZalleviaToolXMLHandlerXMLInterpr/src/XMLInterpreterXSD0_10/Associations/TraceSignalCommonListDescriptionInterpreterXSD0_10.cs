/*
 * Builds a TraceCommonSignalsDefinition from an association whose root holds only Name and DataID
 * nodes, and returns null for any other association name or key. The optional Name node supplies
 * both the name text and its node Id. Each DataID node contributes its value when that value
 * parses as a uint.
 */
using System.Collections.Generic;
using System.Linq;

using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10.Associations
{
    public class TraceSignalCommonListDescriptionInterpreterXSD0_10 : TraceSignalCommonListDescriptionInterpreterBase
    {
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[]
        {
            Name,
            DataId
        };

        public static string Name
        {
            get => "Name";
        }

        public static string DataId
        {
            get => "DataID";
        }

        public static Association CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            FileSourceEnum fileSourceEnum)
        {
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws on two Name nodes. With no Name node, the name is null and
            // its node Id stays 0.
            var nameAssociationNodes = association.AssociationNode.SingleOrDefault(x => x.Key == Name);
            var nameValue = nameAssociationNodes?.Value;

            var nameValueType = 0u;

            if (nameAssociationNodes != null)
            {
                nameValueType = nameAssociationNodes.Id;
            }

            var dataIds = new List<uint>();

            var dataIdNodes = association.AssociationNode.Where(x => x.Key == DataId).ToList();

            foreach (var dataNode in dataIdNodes)
            {
                // Values that do not parse are dropped silently, e.g. "17" is kept but "-1" or
                // "abc" are not. Duplicates are kept in document order.
                var isParseableToUint = uint.TryParse(dataNode.Value, out var parsedUint);

                if (isParseableToUint)
                {
                    dataIds.Add(parsedUint);
                }
            }

            var traceCommonSignalDefinition = new TraceCommonSignalsDefinition(
                association.Id,
                nameValueType,
                nameValue,
                dataIds,
                fileSourceEnum);

            return traceCommonSignalDefinition;
        }
    }
}
