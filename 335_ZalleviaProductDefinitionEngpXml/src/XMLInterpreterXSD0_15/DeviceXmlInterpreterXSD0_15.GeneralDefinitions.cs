/*
 * Turns the physical quantities, tool groups, roles and associations read by the XSD 0.15 importer
 * into definition objects. Names and symbols are built from the XML text, and
 * LocalizedStringHelper merges in per-language entries from the translation CSV results. Each
 * parser returns null when the importer yields no collection and otherwise returns a fully built
 * list. The first three parsers skip null entries, and association parsing hands each entry to a
 * per-kind interpreter chosen by its name.
 */
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
	public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
	{
		/*******************************************************************************/
		#region GeneralParsing

		private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(XMLImporterXSD0_15 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
		{
			var physicalQuantities = importer.GetPhysicalQuantities();

			if (physicalQuantities == null)
			{
				return null;
			}

			var result = new List<IPhysicalQuantityDefinition>();

			foreach (var physicalQuantity in physicalQuantities)
			{
				if (physicalQuantity != null)
				{
					// The lookup is rebuilt for each quantity because its key depends on the
					// quantity Id, so Id 7 reads UnitTranslations["U7"] from every language
					// result; it is null when no translation results are given, leaving names
					// untranslated.
					var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.UnitTranslations[$"U{physicalQuantity.Id}"]);

					// Both builders start from the XML's own text, and each language's translation
					// is appended to it.
					var name = new StringBuilder(physicalQuantity.Name);
					var symbol = new StringBuilder(physicalQuantity.Symbol);

					if (translations != null)
					{
						foreach (var translationPerLanguage in translations)
						{
							// Each lookup group holds that language's unit-translation value, and
							// only the first item of its first element is used.
							var translationItem = translationPerLanguage.FirstOrDefault()?.FirstOrDefault();

							LocalizedStringHelper.AppendTranslationToBuilder(name, translationPerLanguage.Key, translationItem?.Name);
							LocalizedStringHelper.AppendTranslationToBuilder(symbol, translationPerLanguage.Key, translationItem?.Symbol);
						}
					}

					// The list is created before the quantity and passed to its constructor; units
					// are added to this same instance afterwards, because each unit needs the
					// finished quantity as its parent.
					var physicalUnits = new List<PhysicalUnitDefinition>();

					var data = new PhysicalQuantityDefinition(
						physicalQuantity.Id,
						name.ToString(),
						symbol.ToString(),
						physicalUnits);

					{
						foreach (var physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
						{
							var unitName = new StringBuilder(physicalUnitDefinitionXml.Name);
							var unitSymbol = new StringBuilder(physicalUnitDefinitionXml.Symbol);

							if (translations != null)
							{
								foreach (var translationPerLanguage in translations)
								{
									// A unit's translation is the first entry in the quantity's
									// unit list whose identifier ends with "." plus the unit Id,
									// so unit Id 3 matches an identifier ending in ".3".
									var translationItem = translationPerLanguage.FirstOrDefault()?.FirstOrDefault()?.UnitList?.FirstOrDefault(x => x.Identifier.EndsWith($".{physicalUnitDefinitionXml.Id}"));

									LocalizedStringHelper.AppendTranslationToBuilder(unitName, translationPerLanguage.Key, translationItem?.Name);
									LocalizedStringHelper.AppendTranslationToBuilder(unitSymbol, translationPerLanguage.Key, translationItem?.Symbol);
								}
							}

							var physicalUnitDefinition = new PhysicalUnitDefinition(
								physicalUnitDefinitionXml.Id,
								unitName.ToString(),
								unitSymbol.ToString(),
								data,
								new List<IPropertyDefinitionAttribute>());

							physicalUnits.Add(physicalUnitDefinition);
						}

						// The quantity is added to the result only after all of its units have
						// been built.
						result.Add(data);
					}
				}
			}

			return result;
		}

		private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(XMLImporterXSD0_15 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
		{
			var toolGroups = importer.GetToolGroups();

			if (toolGroups == null)
			{
				return null;
			}

			return toolGroups.Where(toolGroup => toolGroup != null).Select(toolGroup =>
			{
				// The key is "T" plus the tool group Id, so Id 4 reads ToolGroupTranslations["T4"]
				// from each language result.
				var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ToolGroupTranslations[$"T{toolGroup.Id}"]);

				var name = new StringBuilder(toolGroup.Name);

				// Without translation results, the tool group keeps its plain XML name.
				if (translations == null)
				{
					return new Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition.ToolGroupDefinition(toolGroup.Id, name.ToString());
				}

				foreach (var translationPerLanguage in translations)
				{
					var translationItem = translationPerLanguage.FirstOrDefault()?.FirstOrDefault();

					LocalizedStringHelper.AppendTranslationToBuilder(name, translationPerLanguage.Key, translationItem?.Name);
				}

				return new Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition.ToolGroupDefinition(toolGroup.Id, name.ToString());
			}).ToList();
		}

		private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(XMLImporterXSD0_15 importer)
		{
			var roles = importer.GetRoles();

			if (roles == null)
			{
				return null;
			}

			// Roles take no translations; only their Id and Name are copied.
			return roles.Where(role => role != null).Select(role => new EngpXmlRoleDefinition(role.Id, role.Name)).ToList();
		}

		private IEnumerable<AssociationDefinition> ParseAllAssociations(XMLImporterXSD0_15 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
		{
			var result = new List<AssociationDefinition>();

			//AssociationDefinitions
			var associationDefinitions = importer.GetAssociations();
			// A null association collection gives null, whereas a present collection with no
			// usable entries gives an empty list.
			if (associationDefinitions != null)
			{
				foreach (var association in associationDefinitions)
				{
					// Names are compared exactly and case-sensitively, and entries with any other
					// name are dropped without notice. Each interpreter receives only the inputs
					// it needs: the trace signal list gets no object provider, and compatibility
					// flags get no translations.
					if (association.AssociationName == "RecordSetTransitionDescription")
					{
						var res = RecordSetTransitionsDescriptionInterpreterXSD0_15.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
						// When an interpreter returns null for an entry, that association is left
						// out of the result.
						if (res != null)
						{
							result.Add(res);
						}
					}
					else if (association.AssociationName == "RecordSetTypeToMethodDescription")
					{
						var res = RecordSetsDescriptionInterpreterXSD0_15.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
						if (res != null)
						{
							result.Add(res);
						}
					}
					else if (association.AssociationName == "RecordSetTypeToGroupDescription")
					{
						var res = RecordSetGroupsDescriptionInterpreterXSD0_15.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
						if (res != null)
						{
							result.Add(res);
						}
					}
					else if (association.AssociationName == "TraceSignalCommonListDescription")
					{
						var res = TraceSignalCommonListDescriptionInterpreterXSD0_15.CreateAssociation(association, translationCsvInterpreters);
						if (res != null)
						{
							result.Add(res);
						}
					}
					else if (association.AssociationName == "CompatibilityFlagsDescription")
					{
						var res = CompatibilityFlagsDescriptionInterpreterXSD0_15.CreateAssociation(association, engpXmlInterpretedObjectProvider);
						if (res != null)
						{
							result.Add(res);
						}
					}
				}

				return result;
			}

			return null;
		}

		#endregion GeneralParsing
	}
}
