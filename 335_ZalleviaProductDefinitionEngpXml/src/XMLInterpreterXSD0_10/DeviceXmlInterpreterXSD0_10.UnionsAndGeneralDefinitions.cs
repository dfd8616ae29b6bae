/*
 * Turns the arrays read by an XMLImporterXSD0_10 into definition objects: union data types, reinit
 * groups, physical quantities with their units, tool groups, roles and associations. Each parser
 * reads one importer array and returns null when that array is null, instead of an empty list.
 * Where the code checks for null entries, it skips them. Display names and symbols start from the
 * XML text, and AppendTranslationToBuilder then adds one translation per language taken from the
 * translation CSV results. ParseAllUnions needs the simple and enum type definitions that were
 * parsed before it, and ParseAllAssociations passes each association to a separate interpreter
 * chosen by its name.
 */
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10.Associations;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
#region --- Disable Resharper warnings ---

// ReSharper disable RedundantNameQualifier

#endregion

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
    /// <summary>
    /// Class for interpreting device description xml files of xsd version 0.10.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
    {
        #region --- parsing DataType definitions ---

        /// <summary>
        /// Only data type entries whose Item is a union type produce a result; any other kind of
        /// data type definition is skipped here. The possible members of each union are the already
        /// parsed simple types and enum types passed in by the caller.
        /// </summary>
        private IEnumerable<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition.IUnionDataTypeDefinition> ParseAllUnions(XMLImporterXSD0_10 importer, IReadOnlyList<Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces.ITranslationCsvInterpretationResult> translationCsvInterpreters, IEnumerable<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.IDataTypeDefinition> simpleTypesList, IEnumerable<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.IEnumDataTypeDefinition> enumDefinitionList)
        {
            // ToList builds a new list, so the AddRange below adds the enums to that copy and
            // leaves the caller's simpleTypesList unchanged.
            var innerDataTypes = simpleTypesList.ToList();
            innerDataTypes.AddRange(enumDefinitionList);

            var unions = importer.GetDataTypes();

            if (unions == null)
            {
                return null;
            }

            List<IUnionDataTypeDefinition> unionDefinitions = new List<IUnionDataTypeDefinition>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition definition in unions)
            {
                var uniontypes = definition.Item;
                var unionType = uniontypes as ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType;
                if (unionType != null)
                {
                    // determine the unioned types
                    List<IDataTypeDefinition> singleDataTypes = innerDataTypes.ToList();
                    if (unionType.UnionDataTypes != null)
                    {
                        // Members are matched by comparing each XML member name with the inner
                        // type's Name.DefaultValue. For example, if the XML lists "A" and "B",
                        // only inner types with default names A or B are kept. A listed name that
                        // matches no inner type is dropped without error, and the members keep the
                        // order of innerDataTypes, not the order in the XML.
                        singleDataTypes = innerDataTypes.Where(x => unionType.UnionDataTypes.Any(y => y.Name == x.Name.DefaultValue)).ToList();
                    }

                    // Translations are collected per data type definition, and the localized name
                    // is built from them, so the union name can differ from the raw XML name.
                    var translations = GetAllDataTypeTranslationItems(definition, translationCsvInterpreters);

                    string name = GetDataTypeDefinitionLocalizedName(definition, translations);

                    // The union gets an empty attribute list. Its default member is looked up only
                    // among the selected members by DefaultUnionDataTypeName, so a default name
                    // that is missing or unmatched passes null.
                    unionDefinitions.Add(new UnionDataTypeDefinition(
                        definition.Id,
                        name,
                        new List<IPropertyDefinitionAttribute>(),
                        singleDataTypes,
                        singleDataTypes.FirstOrDefault(x => x.Name.DefaultValue == unionType.DefaultUnionDataTypeName)));
                }
            }

            return unionDefinitions;
        }

        #endregion

        #region --- parsing ReInit definitions ---

        /// <summary>
        /// Builds one reinit group definition per non-null XML entry, choosing the first
        /// constructor argument from the Id alone. The XML Name is passed as the second argument.
        /// </summary>
        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(XMLImporterXSD0_10 importer)
        {
            var reinitGroups = importer.GetReInitGroups();

            if (reinitGroups == null)
            {
                return null;
            }

            // ToList evaluates the projection now, so the returned sequence holds fixed objects
            // and does not rerun the lambda on each enumeration.
            return reinitGroups.Where(reInitGroup => reInitGroup != null).Select(reInitGroup =>
            {
                string name = String.Empty;
                // Id 1 gives "Reboot" and any Id above 1 gives "DefaultReInit". For example, Id 3
                // gives "DefaultReInit", while Id 0 or a negative Id keeps the empty string.
                if (reInitGroup.Id == 1)
                {
                    name = "Reboot";
                }
                if (reInitGroup.Id > 1)
                {
                    name = "DefaultReInit";
                }
                return new ReInitGroupDefinition(name, reInitGroup.Name, reInitGroup.Id);
            }).ToList();
        }

        #endregion

        #region --- parsing PhysicalQuantities definitions ---

        /// <summary>
        /// Builds each physical quantity with its units, translating the names and symbols of both
        /// the quantity and its units.
        /// </summary>
        private IEnumerable<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(XMLImporterXSD0_10 importer, IReadOnlyList<Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces.ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] physicalQuantities = importer.GetPhysicalQuantities();
            if (physicalQuantities == null)
            {
                return null;
            }

            List<IPhysicalQuantityDefinition> physicalQuantityDefList = new List<IPhysicalQuantityDefinition>();
            foreach (ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition physicalQuantity in physicalQuantities)
            {
                if (physicalQuantity != null)
                {
                    // Groups the translation results by language, and each element is the
                    // UnitTranslations value for the key "U" followed by the quantity Id (for
                    // example "U5" for Id 5). When no translation results are passed,
                    // transLanguages is null and only the XML name and symbol are used.
                    var transLanguages = translationCsvInterpreters ?.ToLookup(x => x.Language, y => y.UnitTranslations[$"U{physicalQuantity.Id}"]);
                    var pqName = new StringBuilder(physicalQuantity.Name);
                    var pqSymbol = new StringBuilder(physicalQuantity.Symbol);
                    if (transLanguages != null)
                    {
                        foreach (var language in transLanguages)
                        {
                            // Only the first translation result per language is used, and within
                            // it only the first item, so later duplicates for the same language
                            // are ignored.
                            var trans = language.FirstOrDefault()?.FirstOrDefault();
                            pqName.AppendTranslationToBuilder(language.Key, trans?.Name);
                            pqSymbol.AppendTranslationToBuilder(language.Key, trans?.Symbol);
                        }
                    }

                    List<IPhysicalUnitDefinition> physicalUnitsList = new List<IPhysicalUnitDefinition>();
                    // The quantity is constructed first, with the still empty unit list, so that
                    // each unit created below can receive pqDefinitionItem as its parent quantity.
                    var pqDefinitionItem = new PhysicalQuantityDefinition(physicalQuantity.Id, pqName.ToString(), pqSymbol.ToString(), physicalUnitsList);
                    foreach (ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinitionPhysicalUnitDefinition physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
                    {
                        var unitName = new StringBuilder(physicalUnitDefinitionXml.Name);
                        var unitSymbol = new StringBuilder(physicalUnitDefinitionXml.Symbol);
                        if (transLanguages != null)
                        {
                            foreach (var language in transLanguages)
                            {
                                // A unit's translation is found inside the quantity's first
                                // translation item, as the UnitList entry whose Identifier ends
                                // with a dot and the unit Id. For example, unit Id 2 matches an
                                // identifier ending in ".2" but not one ending in "12". If nothing
                                // matches, trans is null and a null name and symbol are passed on.
                                var trans = language.FirstOrDefault()?.FirstOrDefault()?.UnitList?.FirstOrDefault(x => x.Identifier.EndsWith($".{physicalUnitDefinitionXml.Id}"));
                                unitName.AppendTranslationToBuilder(language.Key, trans?.Name);
                                unitSymbol.AppendTranslationToBuilder(language.Key, trans?.Symbol);
                            }
                        }

                        // Each unit gets an empty attribute list and is added to the same list
                        // object that was handed to the quantity constructor.
                        physicalUnitsList.Add(new PhysicalUnitDefinition(physicalUnitDefinitionXml.Id, unitName.ToString(), unitSymbol.ToString(), pqDefinitionItem, new List<IPropertyDefinitionAttribute>()));
                    }

                    physicalQuantityDefList.Add(pqDefinitionItem);
                }
            }

            return physicalQuantityDefList;
        }

        #endregion

        #region --- parsing ToolGroup definitions ---
        /// <summary>
        /// Builds one tool group definition per non-null XML entry, with its name translated per
        /// language. The translation key is "T" followed by the group Id, for example "T7", and
        /// only the name is translated.
        /// </summary>
        private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(XMLImporterXSD0_10 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var toolGroups = importer.GetToolGroups();

            if (toolGroups == null)
            {
                return null;
            }

            return toolGroups.Where(toolGroup => toolGroup != null).Select(toolGroup =>
            {
                var items = translationCsvInterpreters ?.ToLookup(x => x.Language, y => y.ToolGroupTranslations[$"T{toolGroup.Id}"]);
                var name = new StringBuilder(toolGroup.Name);
                if (items != null)
                {
                    foreach (var language in items)
                    {
                        // As with units, only the first result's first item per language is used;
                        // a null match passes a null name to AppendTranslationToBuilder.
                        var match = language.FirstOrDefault()?.FirstOrDefault();
                        name.AppendTranslationToBuilder(language.Key, match?.Name);
                    }
                }            

                return new ToolGroupDefinition(toolGroup.Id, name.ToString());
            }).ToList();
        }
        #endregion

        #region --- parsing EngpXmlRoleDefinition definitions ---

        /// <summary>
        /// Copies each non-null XML role into an EngpXmlRoleDefinition with the same Id and Name.
        /// </summary>
        private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(XMLImporterXSD0_10 importer)
        {
            var roles = importer.GetRoles();

            if (roles == null)
            {
                return null;
            }

            return roles.Where(role => role != null).Select(role => new EngpXmlRoleDefinition(role.Id, role.Name)).ToList();
        }

        #endregion

        #region --- parsing Associations ---

        /// <summary>
        /// Chooses the interpreter for each prototype association by its AssociationName. It
        /// recognizes four names, and any other name is ignored. The interpreters take different
        /// arguments: the TraceSignal one gets no object provider, and the RecordSetTypeToMethod
        /// one gets no translations.
        /// </summary>
        private IEnumerable<AssociationDefinition> ParseAllAssociations(XMLImporterXSD0_10 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            List<AssociationDefinition> associationIds = new List<AssociationDefinition>();

            var prototypeAssociations = importer.GetAssociations();
            // Unlike the other parsers, a non-null but empty importer result gives an empty list,
            // and only a null result gives null.
            if (prototypeAssociations != null)
            {
                foreach (var protoTypeAssociation in prototypeAssociations)
                {
                    // Interpret and store RecordSetTransitionsDescriptions
                    if (protoTypeAssociation.AssociationName == "RecordSetTransitionDescription")
                    {
                        // The interpreter may return null, for example when it cannot build the
                        // association. Such results are left out of the list rather than stored.
                        var association = RecordSetTransitionsDescriptionInterpreterXSD0_10.CreateAssociation(protoTypeAssociation,  translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if (association != null)
                        {
                            associationIds.Add(association);
                        }
                    }
                    // Interpret and store RecordSetTypeToMethodDescription
                    else if (protoTypeAssociation.AssociationName == "RecordSetTypeToMethodDescription")
                    {
                        // Builds the record set type to method association from the interpreted
                        // objects alone, without translations.
                        var association = RecordSetsDescriptionInterpreterXSD0_10.CreateAssociation(protoTypeAssociation, engpXmlInterpretedObjectProvider);
                        if (association != null)
                        {
                            associationIds.Add(association);
                        }
                    }
                    // Interpret and store RecordSetTypeToGroupDescription
                    else if (protoTypeAssociation.AssociationName == "RecordSetTypeToGroupDescription")
                    {
                        // Builds the record set type to group association; it is given both the
                        // translations and the interpreted objects.
                        var association = RecordSetGroupsDescriptionInterpreterXSD0_10.CreateAssociation(protoTypeAssociation, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if (association != null)
                        {
                            associationIds.Add(association);
                        }
                    }
                    // Interpret and store TraceSignalCommonList
                    else if (protoTypeAssociation.AssociationName == "TraceSignalCommonListDescription")
                    {
                        // The trace signal list association is built from the association and
                        // translations only, without the interpreted object provider.
                        var association = TraceSignalCommonListDescriptionInterpreterXSD0_10.CreateAssociation(protoTypeAssociation, translationCsvInterpreters);
                        if (association != null)
                        {
                            associationIds.Add(association);
                        }
                    }
                }

                return associationIds;
            }

            return null;
        }
        #endregion
    }
}
