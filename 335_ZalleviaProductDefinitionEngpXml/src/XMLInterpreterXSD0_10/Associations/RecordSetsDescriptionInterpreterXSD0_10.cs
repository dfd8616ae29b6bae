/*
 * Builds a record-sets association whose root names an enum data type and lists Value nodes. Each
 * Value node becomes a record set for the enum entry with that name, optionally bound to the
 * method definition given by a MethodDefinitionId child. A name mismatch, an unknown root key or a
 * non-enum data type rejects the whole association with null, while a malformed Value node is only
 * skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10.Associations
{
	internal class RecordSetsDescriptionInterpreterXSD0_10 : RecordSetsDescriptionInterpreterBase
	{
		private static readonly IEnumerable<string> RootContentNodeKeys = new[]
		{
			 DataTypeName, Value
		};
		private static readonly IEnumerable<string> RecordSetNodeKeys = new[]
		{
			 MethodDefinitionId
		};
		public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
		{
			if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
				return null;

			if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
				return null;

			var dataTypeName = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
			var enumType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) as IEnumDataTypeDefinition;

			if (enumType == null)
				return null;

			var recordSetDefinitions = new List<RecordSetDefinition>();

			foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
			{
				// A Value node whose children include any key other than MethodDefinitionId is
				// skipped, not the whole association.
				if (recordSetNode.AssociationNode1?.Length > 0 && recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
					continue;

				// The entry stays null when no enum entry's default name matches, and the record
				// set is still added with it.
				var entry = enumType.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);
				
				// SingleOrDefault throws if a Value node has two MethodDefinitionId children.
				var methodDefIdString = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;
				var node = recordSetNode.AssociationNode1?.FirstOrDefault();

				if (node == null)
				{
					recordSetDefinitions.Add(new RecordSetDefinition(recordSetNode.Id, enumType, entry));
				}
				else
				{
					if (methodDefIdString != null)
					{
						// An id such as "0x0C" fails to parse and adds the record set with a null
						// method definition, while "12" looks up method 12.
						var methodParse = uint.TryParse(methodDefIdString, out var methodDefId);
						
						IMethodDefinition methodDefinition = null;
						if (methodParse)
							methodDefinition = engpXmlInterpretedObjectProvider.GetMethodDefinition(methodDefId);

						recordSetDefinitions.Add(new RecordSetDefinition(recordSetNode.Id, enumType, entry, methodDefinition));
					}
				}
			}

			return new RecordSetsDefinition(association.Id, recordSetDefinitions);
		}
	}
}
