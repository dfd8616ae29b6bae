/*
 * Builds definition objects from an importer for schema 0.12: physical quantities with their
 * units, tool groups, roles, associations and parameter definitions. Names and symbols start from
 * the XML text, and each language's translation from the translation interpreters is appended with
 * AppendTranslationToBuilder. Most parse methods return null when the importer yields no
 * collection at all. Parameter parsing walks the firmware topology, system node first and then
 * each axis node. It then checks that addresses are unique and links the referenced parameters
 * that GetParameterDefinitions records in a shared dictionary.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12.Associations;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
   /// <summary>
   ///    DeviceXmlInterpreterXSD0_12
   /// </summary>
   public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
   {
      /// <summary>
      /// Returns null when the importer has no quantities, and skips null entries; otherwise one
      /// definition per quantity, each carrying its units.
      /// </summary>
      private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
      {
         var physicalQuantities = importer.GetPhysicalQuantities();
         if (physicalQuantities == null)
         {
            return null;
         }

         var list = new List<PhysicalQuantityDefinition>();

         foreach (var physicalQuantity in physicalQuantities)
         {
            if (physicalQuantity != null)
            {
               // Groups the interpreters by language, with each element being that interpreter's
               // unit translation under key "U" plus the quantity Id (Id 5 gives "U5").
               // Interpreters that share a language fall into one group. The lookup is rebuilt for
               // every quantity.
               var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.UnitTranslations[string.Format("U{0}", physicalQuantity.Id)]);

               var name = new StringBuilder(physicalQuantity.Name);
               var symbol = new StringBuilder(physicalQuantity.Symbol);

               if (translations != null)
               {
                  foreach (var translation in translations)
                  {
                     // Takes the first interpreter's entry in this language group, then the first
                     // item in it. An empty group or entry gives null, which is passed on to
                     // AppendTranslationToBuilder.
                     var translationItem = translation.FirstOrDefault()?.FirstOrDefault();
                     name.AppendTranslationToBuilder(translation.Key, translationItem?.Name);
                     symbol.AppendTranslationToBuilder(translation.Key, translationItem?.Symbol);
                  }
               }

               // The quantity is created before its units because each unit's constructor takes
               // the quantity. Units are then added to this same list, which was handed to the
               // quantity's constructor.
               var unitDefinitions = new List<PhysicalUnitDefinition>();
               var physicalQuantityDefinition = new PhysicalQuantityDefinition(physicalQuantity.Id, name.ToString(), symbol.ToString(), unitDefinitions);


               // PhysicalUnitDefinition is iterated without a null check, so every quantity must
               // carry a unit array.
               foreach (var physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
               {
                  var unitName = new StringBuilder(physicalUnitDefinitionXml.Name);
                  var unitSymbol = new StringBuilder(physicalUnitDefinitionXml.Symbol);

                  if (translations != null)
                  {
                     foreach (var translation in translations)
                     {
                        // Finds the unit translation by identifier suffix: unit Id 3 matches an
                        // identifier ending in ".3" but not ".13". The first match wins, and a
                        // missing unit list or no match yields null.
                        var translationItem = translation.FirstOrDefault()?.FirstOrDefault()?.UnitList?.FirstOrDefault(x => x.Identifier.EndsWith(string.Format(".{0}", physicalUnitDefinitionXml.Id)));

                        unitName.AppendTranslationToBuilder(translation.Key, translationItem?.Name);
                        unitSymbol.AppendTranslationToBuilder(translation.Key, translationItem?.Symbol);
                     }
                  }

                  // Each unit starts with an empty attribute list.
                  unitDefinitions.Add(new PhysicalUnitDefinition(physicalUnitDefinitionXml.Id, unitName.ToString(), unitSymbol.ToString(), physicalQuantityDefinition, new List<IPropertyDefinitionAttribute>()));
               }

               list.Add(physicalQuantityDefinition);
            }
         }

         return list;
      }

      /// <summary>
      /// Same translation scheme as quantities, with key "T" plus the tool group Id. Null groups
      /// are skipped, and ToList makes the result eager.
      /// </summary>
      private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
      {
         var toolGroups = importer.GetToolGroups();
         if (toolGroups == null)
         {
            return null;
         }

         return toolGroups
         .Where(toolGroup => toolGroup != null)
         .Select(toolGroup =>
         {
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ToolGroupTranslations[string.Format("T{0}", toolGroup.Id)]);

            var name = new StringBuilder(toolGroup.Name);

            // Without translation interpreters, the name stays exactly the XML name.
            if (translations == null) return new ToolGroupDefinition(toolGroup.Id, name.ToString());
            foreach (var translation in translations)
            {
               var translationItem = translation.FirstOrDefault()?.FirstOrDefault();
               name.AppendTranslationToBuilder(translation.Key, translationItem?.Name);
            }

            return new ToolGroupDefinition(toolGroup.Id, name.ToString());


         })
         .ToList();
      }

      /// <summary>
      /// Roles get no translations: only Id and Name are copied, and null entries are dropped.
      /// </summary>
      private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(XMLImporterXSD0_12 importer)
      {
         var roles = importer.GetRoles();
         if (roles == null)
         {
            return null;
         }

         return roles
         .Where(role => role != null)
         .Select(role => new EngpXmlRoleDefinition(role.Id, role.Name))
         .ToList();
      }

      /// <summary>
      /// Dispatches on the exact AssociationName string to one of four interpreters. Names that
      /// match none of them are silently ignored, and null results are dropped. Returns null only
      /// when the importer returns null; otherwise the list may be empty.
      /// </summary>
      private IEnumerable<IAssociationDefinition> ParseAllAssociations(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
      {
         var result = new List<IAssociationDefinition>();
         var associations = importer.GetAssociations();

         if (associations != null)
         {
            // Entries are not null-checked before AssociationName is read.
            foreach (var association in associations)
            {
               if (association.AssociationName == "RecordSetTransitionDescription")
               {
                  var assoc = RecordSetTransitionsDescriptionInterpreterXSD0_12.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                  if (assoc != null)
                  {
                     result.Add(assoc);
                  }
               }
               else if (association.AssociationName == "RecordSetTypeToMethodDescription")
               {
                  var assoc=RecordSetsDescriptionInterpreterXSD0_12.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                  if (assoc != null)
                  {
                     result.Add(assoc);
                  }
               }
               else if (association.AssociationName == "RecordSetTypeToGroupDescription")
               {
                  var assoc =RecordSetGroupsDescriptionInterpreterXSD0_12.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                  if (assoc != null)
                  {
                     result.Add(assoc);
                  }
               }
               else if (association.AssociationName == "TraceSignalCommonListDescription")
               {
                 // The trace signal interpreter is the only one not given the interpreted object
                 // provider.
                 var assoc= TraceSignalCommonListDescriptionInterpreterXSD0_12.CreateAssociation(association, translationCsvInterpreters);
                 if (assoc != null)
                 {
                    result.Add(assoc);
                 }
               }
            }

            return result;
         }

         return null;
      }

      /// <summary>
      /// Returns null when there are no firmware versions, and an empty list when the collection
      /// exists but yields no first element.
      /// </summary>
      private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
      {
         var firmwareVersions = importer.GetFirmwareVersions();
         if (firmwareVersions == null)
         {
            return null;
         }

         var parameterDefinitions = new List<IParameterDefinition>();
         // Only the first firmware version is interpreted; any further versions are ignored.
         var firmwareVersion = firmwareVersions.FirstOrDefault();
         if (firmwareVersion == null)
         {
            return parameterDefinitions;
         }

         // Passed into every GetParameterDefinitions call. After all definitions exist, each key
         // is attached as a referenced-parameter attribute to the definition whose address equals
         // its value.
         var dummyParameterComponentHandlers = new Dictionary<IParameterAddress, IParameterAddress>();

         var dataItems = importer.GetDataItems();

         var components = importer.GetComponents();

         // Port 0 is the system node and axes follow from 1. With two axis nodes, the ports are 1
         // and 2 and the names are "Axis1" and "Axis2".
         ushort portAddress = 0;

         if (firmwareVersion.Topology.SystemNode.DataList?.DataInstance != null)
         {
            const string systemNodeName = "System";
            foreach (var dataInstance in firmwareVersion.Topology.SystemNode.DataList.DataInstance)
            {
               // Single throws when no data item, or more than one, has the instance Id.
               // SingleOrDefault allows a missing component (null) but still throws on duplicate
               // component Ids.
               var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
               var componentDefinition = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
               parameterDefinitions.AddRange(GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, dummyParameterComponentHandlers, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, componentDefinition, portAddress, systemNodeName));
            }
         }

         // Incremented even when the system node has no data, so the first axis is always port 1.
         portAddress++;

         // AxisNodeList is indexed directly, so it must not be null.
         for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.LongLength; i++)
         {
            // The name is derived from the port address rather than the loop index, so it is the
            // index plus one.
            var axisNodeName = "Axis" + portAddress;

            if (firmwareVersion.Topology.AxisNodeList[i].DataList?.DataInstance != null)
            {
               foreach (var dataInstance in firmwareVersion.Topology.AxisNodeList[i].DataList.DataInstance)
               {
                  var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
                  var componentDefinition = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
                  parameterDefinitions.AddRange(GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, dummyParameterComponentHandlers, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, componentDefinition, portAddress, axisNodeName));
               }
            }

            // Incremented for every axis, including axes without data, so port numbers stay
            // aligned with positions in AxisNodeList.
            portAddress++;
         }

         // ensure the parameter definitions are distinct
         if (parameterDefinitions.Select(x => x.Address).Distinct().Count() != parameterDefinitions.Count)
         {
            // Two definitions with equal addresses fail the whole parse, not just the offending
            // node.
            throw new ProductDefinitionInterpretException("Parameter is defined twice");
         }

         // A mapping whose target address has no definition aborts the parse. When the target is
         // not a concrete ParameterDefinition, the as-cast yields null and the attribute is
         // skipped without an error.
         foreach (var parameterAddressMapping in dummyParameterComponentHandlers)
         {
            // The static Equals call tolerates null addresses on either side.
            var activeParameterDefinition = parameterDefinitions.FirstOrDefault(x => Equals(x.Address, parameterAddressMapping.Value));
            if (activeParameterDefinition == null)
            {
               throw new ProductDefinitionInterpretException("Active parameter is not found");
            }

            (activeParameterDefinition as ParameterDefinition)
            ?.AddAdditionalPropertyDefinitionAttribute(new ReferencedParameterPreparedValueDefinitionAttribute(parameterAddressMapping.Key));
         }

         // Definitions are returned in topology order: system node first, then axes by ascending
         // port.
         return parameterDefinitions;
      }
   }
}
