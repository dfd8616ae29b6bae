/*
 * Turns one record-sets association node from the interpreted XML into a RecordSetsDefinition, or
 * into null when the node's shape or its enum data type does not fit. Each child keyed Value
 * becomes one record set, matched to an entry of the enum data type, and takes one of three forms:
 * no children, a method definition looked up by id, or a list of members built from its
 * OptionalParameter children plus the ParameterAddressSelector children they may refer to. Every
 * level checks its child keys against one of the static key arrays at the end before use.
 * Parameters, data types, methods and physical quantities come from the
 * EngpXmlInterpretedObjectProvider, and names and descriptions gain per-language text from the
 * translation CSV results through LocalizedStringHelper.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14.Associations
{
    /// <summary>
    /// Has only static members; the key constants it compares against (AssociationName, Value, Name
    /// and the rest) are not declared here and come from the base class.
    /// </summary>
    internal class RecordSetsDescriptionInterpreterXSD0_14 : RecordSetsDescriptionInterpreterBase
    {
        #region Public Method
        /// <summary>
        /// Returns null for a wrong or malformed association and otherwise returns a
        /// RecordSetsDefinition, possibly with an empty list; bad record sets, selectors or
        /// parameters are dropped one by one instead of failing the whole call. The provider is
        /// used without a null check, so it must be supplied; translationCsvInterpreters may be
        /// null, which only leaves texts untranslated. The SingleOrDefault lookups throw
        /// InvalidOperationException when a key that should appear once occurs twice.
        /// </summary>
        public static PropertyDefinitions.AssociationDefinition.AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // A missing node tree or a different association name both mean the node is not a
            // record-sets association, and null reports that.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // The root may only hold DataTypeName and Value children; a single unknown key rejects
            // the whole association, not just that child.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault yields null when DataTypeName is absent; that null name is then
            // handed to the provider lookup below.
            string dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

            // Raus wenn Interpete fehlt
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition recordSetsDataType))
            {
                return null;
            }

            // Collects the record sets in XML order; the result is built from it even when it
            // stays empty.
            var recordSetDefinitions = new List<RecordSetDefinition>();

            // Every root child keyed Value is one record set; its Value text names the enum entry
            // and its Id becomes the record set's id.
            foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A record set with an unexpected child key is skipped on its own, unlike the root
                // check above, which drops the whole association.
                if (recordSetNode?.AssociationNode1 != null && recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                // Find RecordSetEnum in DataType Definition
                EnumEntry recordSetEnum = recordSetsDataType.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);

                // The enum entry above is matched by its default-language name; when none matches,
                // recordSetEnum stays null and the record set is still created with it. The method
                // id is kept as text here and only parsed in the method branch.
                var methodDefinitionId = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;

                // No parameter 
                if (recordSetNode.AssociationNode1?.FirstOrDefault() == null)
                {
                    // Reached when the record set has no child list, an empty one, or a null first
                    // child; the record set then carries neither method nor members.
                    recordSetDefinitions.Add(new RecordSetDefinition(recordSetNode.Id, recordSetsDataType, recordSetEnum));
                }
                else
                {
                    // With Method and without Parameter
                    if (methodDefinitionId != null)
                    {
                        // A MethodDefinitionId child takes precedence over all other children:
                        // OptionalParameter and ParameterAddressSelector siblings are not read in
                        // this branch.
                        IMethodDefinition methodDefinition = null;
                        // An id that does not parse as uint, such as "-1" or "abc", leaves
                        // methodDefinition null, and the record set is still added with a null
                        // method instead of being skipped.
                        bool isConvertedToUint = uint.TryParse(methodDefinitionId, out uint id);
                        if (isConvertedToUint)
                        {
                            methodDefinition = engpXmlInterpretedObjectProvider.GetMethodDefinition(id);
                        }

                        recordSetDefinitions.Add(new RecordSetDefinition(recordSetNode.Id, recordSetsDataType, recordSetEnum, methodDefinition));
                        // continue skips the member-building block below, which would otherwise
                        // also run for this record set.
                        continue;
                    }

                    // With Parameter as Members
                    {
                        // Both lists fill up as the children are walked in order, so an
                        // OptionalParameter can only link to a selector that appears before it in
                        // the XML.
                        var members = new List<AssociationParameterDefinition>();
                        var parameterAddressSelector = new List<ParameterAddressSelectorDefinition>();
                        // Set by a child with an unknown key; it stops the walk and keeps the
                        // whole record set out of the result, discarding any members already
                        // built.
                        var isInvalidXmlInterpretation = false;

                        if (recordSetNode?.AssociationNode1 != null)
                        {
                            // Groups the translation results by language, taking from each the
                            // translations stored under "A" plus the association id, for example
                            // "A12" for id 12. With a null translation list the lookup is null and
                            // no text is appended anywhere below. The lookup is rebuilt for every
                            // record set node.
                            ILookup<string, IEnumerable<AssociationDefinitionTranslationItem>> associationDefinitionTranslation = translationCsvInterpreters
                                             ?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);

                            foreach (var child in recordSetNode.AssociationNode1)
                            {
                                // A selector defines an address from four unsigned numbers plus a
                                // name and description, which OptionalParameter children of the
                                // same record set refer to by the selector's Value text.
                                if (Equals(child?.Key, ParameterAddressSelector))
                                {
                                    if (child?.AssociationNode1 != null)
                                    {
                                        // An unknown key marks the XML invalid; break leaves the
                                        // child loop, so later children of this record set are not
                                        // read at all.
                                        if (child.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                        {
                                            isInvalidXmlInterpretation = true;
                                            break;
                                        }
                                    }

                                    var axisId = child.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                                    var id = child.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                                    var indexer = child.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                                    var listIndexer = child.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);
                                    // All four address parts must be present and parse as uint,
                                    // otherwise only this selector is skipped; for example
                                    // ListIndexer "-1" fails uint parsing and drops the selector
                                    // while the record set itself stays valid.
                                    if (axisId?.Value == null || id?.Value == null || indexer?.Value == null || listIndexer?.Value == null || !uint.TryParse(axisId.Value, out uint axisIdResult) || !uint.TryParse(id.Value, out uint idResult) || !uint.TryParse(indexer.Value, out uint indexerResult) || !uint.TryParse(listIndexer.Value, out uint listIndexerResult))
                                    {
                                        continue;
                                    }

                                    string defaultName = child.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                    // A missing Name or Description node gives id 0 through the
                                    // default fallback, and that 0 is then used to look for
                                    // translations ending in ".0".
                                    uint nameId = child.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? default;
                                    string defaultDescription = child.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                    uint descriptionId = child.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? default;

                                    // A StringBuilder built from a null string starts empty, so an
                                    // absent default name or description gives an empty base text.
                                    var name = new StringBuilder(defaultName);
                                    var description = new StringBuilder(defaultDescription);

                                    // Set Translations
                                    if (associationDefinitionTranslation != null)
                                    {
                                        foreach (var translation in associationDefinitionTranslation)
                                        {
                                            // From each language group the first item of the first
                                            // translation collection is used, and its entry whose
                                            // identifier ends with a dot and the id; for nameId 7
                                            // this matches "X.7" but not "X.17". A null result is
                                            // passed on to the helper as it is.
                                            string enName = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                            string enDescription = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                            // The builders are extended per language key through
                                            // LocalizedStringHelper and only converted to strings
                                            // once every language has been processed.
                                            LocalizedStringHelper.AppendTranslationToBuilder(name, translation.Key, enName);
                                            LocalizedStringHelper.AppendTranslationToBuilder(description, translation.Key, enDescription);
                                        }
                                    }

                                    // The selector keeps both the parsed address numbers and its
                                    // raw Value text, which is what OptionalParameter children
                                    // compare against.
                                    parameterAddressSelector.Add(new ParameterAddressSelectorDefinition(child.Id, child.Value, axisIdResult, idResult, indexerResult, listIndexerResult, name.ToString(), nameId, description.ToString(), descriptionId));
                                }

                                // Each OptionalParameter becomes one member only if its Value
                                // parses as a parameter definition id, the provider returns a
                                // definition for it and its Visible child reads true; otherwise it
                                // is dropped without marking the XML invalid.
                                if (Equals(child?.Key, OptionalParameter))
                                {
                                    // Attributes gathered for this member in order; they are
                                    // handed to the AssociationParameterDefinition at the end.
                                    var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

                                    if (child?.AssociationNode1 != null)
                                    {
                                        // Same rule as for selectors: one unknown key invalidates
                                        // the entire record set, not just this parameter.
                                        if (child.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                        {
                                            isInvalidXmlInterpretation = true;
                                            break;
                                        }
                                    }

                                    // TryParse on a null Value simply returns false, so a child
                                    // without a value is skipped.
                                    if (uint.TryParse(child?.Value, out uint parameterDefinitionDescriptionId))
                                    {
                                        IParameterDefinition parameterDefinition = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterDefinitionDescriptionId);
                                        if (parameterDefinition != null)
                                        {
                                            string visible = child.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                                            // Compared case-insensitively with "True", so "true"
                                            // and "TRUE" make the parameter visible, while a
                                            // missing Visible node, "1" or "yes" leave it out
                                            // entirely.
                                            if (visible != null && visible.ToLower() == bool.TrueString.ToLower())
                                            {
                                                // name stays null while an XML Name node exists and
                                                // is filled from the builder further down; only
                                                // without a Name node is the parameter definition's
                                                // own name taken, and then no translations are added
                                                // to it.
                                                LocalizedString name = null;
                                                string defaultName = child.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                                uint? nameId = child.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                                if (defaultName == null)
                                                {
                                                    name = parameterDefinition.Name;

                                                }

                                                // A missing Name id becomes 0, which is both stored
                                                // on the member and used as the suffix in the
                                                // translation lookup.
                                                if (!nameId.HasValue)
                                                {
                                                    nameId = 0;
                                                }

                                                string parameterDataTypeName = child.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                                // An explicit DataTypeName overrides the parameter
                                                // definition's type; an unknown name skips the
                                                // optional parameter.
                                                IDataTypeDefinition globalDataType = parameterDataTypeName != null
                                                    ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(parameterDataTypeName)
                                                    : parameterDefinition.DataTypeDefinition;
                                                // continue skips just this OptionalParameter; no
                                                // member is added and the record set stays valid.
                                                if (globalDataType == null)
                                                {
                                                    continue;
                                                }
                                                // A union type carries several content types; the
                                                // attribute fixes the union's DefaultContentType as
                                                // the selected one.
                                                if (globalDataType is IUnionDataTypeDefinition unionDataTypeDefinition)
                                                {
                                                    propertyDefinitionAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
                                                }

                                                // The parameter refers to a selector through the
                                                // selector's Value text; a missing key yields null,
                                                // which matches only a selector whose Value is also
                                                // null.
                                                string parameterAddressSelectorValue = child.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;

                                                // SingleOrDefault throws InvalidOperationException
                                                // if two earlier selectors share the same Value;
                                                // with no match no selector attribute is added.
                                                ParameterAddressSelectorDefinition parameterAddressSelectorDefinition = parameterAddressSelector.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));
                                                if (parameterAddressSelectorDefinition != null)
                                                {
                                                    propertyDefinitionAttributes.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelectorDefinition));
                                                }

                                                // Description follows the same rules as name: null
                                                // while an XML Description node exists, otherwise
                                                // taken from the parameter definition.
                                                LocalizedString description = null;
                                                string defaultDescription = child.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                                uint? descriptionId = child.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                                                if (defaultDescription == null)
                                                {
                                                    description = parameterDefinition.Description;
                                                }

                                                if (!descriptionId.HasValue)
                                                {
                                                    descriptionId = 0;
                                                }

                                                // An explicit PhysicalQuantitySymbol replaces the
                                                // quantity linked on the parameter definition, and
                                                // whatever the provider returns for it, including
                                                // null, is used as it is.
                                                string physicalQuantitySymbol = child.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;

                                                // Physical Quantity für Values
                                                IPhysicalQuantityDefinition physicalQuantityDefinition;
                                                if (physicalQuantitySymbol == null)
                                                {
                                                    // Physical Quantity von den Parameter Definitions wird zugewiesen
                                                    physicalQuantityDefinition = parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault()?.PhysicalQuantityDefinition;
                                                }
                                                else
                                                {
                                                    // Physical Quantity von der XML wird zugewiesen
                                                    physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol);
                                                }

                                                // All DefaultUnitSymbol children are collected,
                                                // since a physical quantity may define defaults and
                                                // limits for several units.
                                                List<AssociationNode> defaultUnitSymbolNodes = child.AssociationNode1.Where(x => x.Key == DefaultUnitSymbol).ToList();

                                                // These type-derived values are passed as the
                                                // fallback to every ParseValue call below, so they
                                                // stand wherever the XML gives no value.
                                                object min = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(globalDataType);
                                                object max = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(globalDataType);
                                                object @default = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(globalDataType);

                                                // If no SelectedUnit exists
                                                if (defaultUnitSymbolNodes.Count == 1 && physicalQuantityDefinition == null)
                                                {
                                                    // Without a physical quantity exactly one
                                                    // DefaultUnitSymbol node is read, as a plain default
                                                    // and limit set; with two or more such nodes and no
                                                    // quantity none of them is read.
                                                    var defaultUnitSymbolNode = defaultUnitSymbolNodes.First();

                                                    // Unlike in the quantity branch, the continue
                                                    // statements here skip the whole OptionalParameter,
                                                    // so an empty node, an unknown key or any unit text
                                                    // on the node drops the member.
                                                    if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any())
                                                    {
                                                        continue;
                                                    }

                                                    // DefaultUnitSymbol is only in <defaultUnitSymbol/> is allowed
                                                    if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                                                    {
                                                        continue;
                                                    }

                                                    string defaultDefaultValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                    // Each value is cleaned up and parsed for the data
                                                    // type with the type-derived value as fallback, so a
                                                    // missing MinimumValue keeps the type minimum from
                                                    // above.
                                                    @default = DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultDefaultValue), @default);

                                                    string defaultMinimum = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                    min = DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultMinimum), min);

                                                    string defaultMaximum = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                                    max = DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultMaximum), max);

                                                    // These plain attributes are added only in this
                                                    // no-quantity case; with a quantity the per-unit
                                                    // attributes below take their place.
                                                    propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(globalDataType.Type, @default));
                                                    propertyDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(globalDataType.Type, min, max));
                                                }

                                                if (physicalQuantityDefinition != null)
                                                {
                                                    // Für alle IUnitValueDefinitionAttribute wird ein IPhysicalQuantityDefinitionAttribute benötigt
                                                    propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                                    // The first unit of the quantity becomes the
                                                    // selected unit; a quantity with no units passes
                                                    // null here.
                                                    propertyDefinitionAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinition.UnitDefinitions.FirstOrDefault()));

                                                    // Per-unit defaults and limits are only built when
                                                    // at least one DefaultUnitSymbol node exists;
                                                    // otherwise only the link and the selected unit are
                                                    // added.
                                                    if (defaultUnitSymbolNodes.Count > 0)
                                                    {
                                                        // Keyed by unit definition; Dictionary.Add throws
                                                        // ArgumentException when two DefaultUnitSymbol nodes
                                                        // name the same unit.
                                                        var definedDefaultValues = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                                        var definedValueLimits = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                                                        foreach (var defaultUnitSymbolNode in defaultUnitSymbolNodes)
                                                        {
                                                            // The node's Value must equal a unit's default
                                                            // symbol; a node valued "mm" only matches a unit
                                                            // whose default symbol is "mm", and no match leaves
                                                            // physicalUnitDefinition null.
                                                            IPhysicalUnitDefinition physicalUnitDefinition = physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));

                                                            // Here continue only skips this unit node: an empty
                                                            // node, an unknown key or an unmatched symbol leaves
                                                            // that unit without an entry while the parameter
                                                            // itself is still added.
                                                            if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any())
                                                            {
                                                                continue;
                                                            }

                                                            // DefaultUnitSymbol is only in <defaultUnitSymbol/> is allowed
                                                            if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || physicalUnitDefinition == null)
                                                            {
                                                                continue;
                                                            }

                                                            // Set Default value, if it is not overwritten
                                                            string defaultDefaultValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                            // Per unit, ParseValue is given the type-derived
                                                            // value computed before this branch as its fallback,
                                                            // never another unit's value.
                                                            object unitDefault = DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultDefaultValue), @default);

                                                            // Set Minimum value, if it is not overwritten
                                                            string defaultMinimum = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                            object unitMin = DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultMinimum), min);

                                                            // Set Maximum value, if it is not overwritten
                                                            string defaultMaximum = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                                            object unitMax = DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultMaximum), max);

                                                            // The stored attributes parse the same strings once
                                                            // more, with the per-unit results as fallback.
                                                            definedDefaultValues.Add(physicalUnitDefinition, new DefaultValueDefinitionAttribute(globalDataType.Type, DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultDefaultValue), unitDefault)));
                                                            definedValueLimits.Add(physicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(globalDataType.Type, DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultMinimum), unitMin), DeviceXmlInterpreterXSD0_14.ParseValue(globalDataType, DeviceXmlInterpreterXSD0_14.StringCleanup(defaultMaximum), unitMax)));
                                                        }

                                                        // Both dictionaries are attached even if every unit
                                                        // node was skipped and they stayed empty.
                                                        propertyDefinitionAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(globalDataType.Type, definedDefaultValues));
                                                        propertyDefinitionAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(globalDataType.Type, definedValueLimits));
                                                    }
                                                }

                                                // Default reference
                                                string defaultParameterAxis = child.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                                                string defaultParameterDataId = child.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                                string defaultParameterInstanceNumber = child.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                                                string defaultParameterArrayIndex = child.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;

                                                // A default taken from another parameter needs all
                                                // four address parts; axis, instance number and
                                                // array index must fit ushort and the data id uint,
                                                // so an axis of "70000" (above 65535) fails to parse
                                                // and no reference attribute is added.
                                                if (ushort.TryParse(defaultParameterAxis, out ushort defaultParameterAxisPars) && uint.TryParse(defaultParameterDataId, out uint defaultParameterDataIdPars)
                                                    && ushort.TryParse(defaultParameterInstanceNumber, out ushort defaultParameterInstanceNumberPars) && ushort.TryParse(defaultParameterArrayIndex, out ushort defaultParameterArrayIndexPars))
                                                {
                                                    // The referenced address is built with this member's
                                                    // data type, the overriding one if DataTypeName was
                                                    // given.
                                                    propertyDefinitionAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(DeviceXmlInterpreter.CreateParameterAddress(globalDataType, defaultParameterAxisPars, defaultParameterDataIdPars, defaultParameterInstanceNumberPars, defaultParameterArrayIndexPars)));
                                                }

                                                // ReferecenSelector limits
                                                string minimumParameterAxis = child.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                                                string minimumParameterDataId = child.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                                                string minimumParameterInstanceNumber = child.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                                                string minimumParameterArrayIndex = child.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;

                                                IParameterAddress parameterAddressMin = null;
                                                // The minimum reference follows the same four-part
                                                // parse; if any part fails it stays null.
                                                if (ushort.TryParse(minimumParameterAxis, out ushort minimumParameterAxisPars) && uint.TryParse(minimumParameterDataId, out uint minimumParameterDataIdPars)
                                                    && ushort.TryParse(minimumParameterInstanceNumber, out ushort minimumParameterInstanceNumberPars) && ushort.TryParse(minimumParameterArrayIndex, out ushort minimumParameterArrayIndexPars))
                                                {
                                                    parameterAddressMin = DeviceXmlInterpreter.CreateParameterAddress(globalDataType, minimumParameterAxisPars, minimumParameterDataIdPars, minimumParameterInstanceNumberPars, minimumParameterArrayIndexPars);
                                                }

                                                string maximumParameterAxis = child.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                                                string maximumParameterDataId = child.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                                                string maximumParameterInstanceNumber = child.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                                                string maximumParameterArrayIndex = child.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;

                                                IParameterAddress parameterAddressMax = null;
                                                if (ushort.TryParse(maximumParameterAxis, out ushort maximumParameterAxisPars) && uint.TryParse(maximumParameterDataId, out uint maximumParameterDataIdPars)
                                                    && ushort.TryParse(maximumParameterInstanceNumber, out ushort maximumParameterInstanceNumberPars) && ushort.TryParse(maximumParameterArrayIndex, out ushort maximumParameterArrayIndexPars))
                                                {
                                                    parameterAddressMax = DeviceXmlInterpreter.CreateParameterAddress(globalDataType, maximumParameterAxisPars, maximumParameterDataIdPars, maximumParameterInstanceNumberPars, maximumParameterArrayIndexPars);
                                                }

                                                // One attribute holds both references and is added
                                                // when at least one of them parsed, with the other
                                                // side passed as null.
                                                if (parameterAddressMin != null || parameterAddressMax != null)
                                                {
                                                    propertyDefinitionAttributes.Add(new ReferencedParameterValueLimitsDefinitionAttribute(parameterAddressMin, parameterAddressMax));
                                                }

                                                // Refuse to be Plugin
                                                string refusePluginMinimumValue = child.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                                                string refusePluginMaximumValue = child.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;
                                                // The flags attribute is added as soon as either key
                                                // is present; each flag is true only for a
                                                // case-insensitive "true", so
                                                // RefusePluginMinimumValue "True" with no maximum
                                                // node gives the flags true and false.
                                                if (refusePluginMinimumValue != null || refusePluginMaximumValue != null)
                                                {
                                                    var isRefusePluginMinimumValue = refusePluginMinimumValue != null && refusePluginMinimumValue.ToLower() == bool.TrueString.ToLower();
                                                    var isRefusePluginMaximumValue = refusePluginMaximumValue != null && refusePluginMaximumValue.ToLower() == bool.TrueString.ToLower();

                                                    propertyDefinitionAttributes.Add(new RefusePluginExtremaFlagsDefinitionAttribute(isRefusePluginMinimumValue, isRefusePluginMaximumValue));
                                                }

                                                // A builder exists only for texts that came from XML
                                                // nodes; texts inherited from the parameter
                                                // definition stay as they are and get no
                                                // translations below.
                                                StringBuilder parameterName = null;
                                                if (name == null)
                                                {
                                                    parameterName = new StringBuilder(defaultName);
                                                }

                                                StringBuilder parameterDescription = null;

                                                if (description == null)
                                                {
                                                    parameterDescription = new StringBuilder(defaultDescription);
                                                }

                                                // Set Translations
                                                if (associationDefinitionTranslation != null)
                                                {
                                                    foreach (var translation in associationDefinitionTranslation)
                                                    {
                                                        // Same lookup as for selectors: the first
                                                        // translation item of each language and its entry
                                                        // whose identifier ends with a dot and the name or
                                                        // description id.
                                                        string enName = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                        string enDescription = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                                        if (parameterName != null)
                                                        {
                                                            LocalizedStringHelper.AppendTranslationToBuilder(parameterName, translation.Key, enName);
                                                        }

                                                        if (parameterDescription != null)
                                                        {
                                                            LocalizedStringHelper.AppendTranslationToBuilder(parameterDescription, translation.Key, enDescription);
                                                        }
                                                    }
                                                }

                                                // Converting the builders turns the XML text plus
                                                // its translations into the member's name and
                                                // description through LocalizedString's conversion
                                                // from string; inherited values were already set
                                                // above.
                                                if (parameterName != null)
                                                {
                                                    name = parameterName.ToString();
                                                }

                                                if (parameterDescription != null)
                                                {
                                                    description = parameterDescription.ToString();
                                                }

                                                // The member's address is the OptionalParameter
                                                // node's own id, while the parameter definition id
                                                // from its Value tells which parameter it stands
                                                // for; ids missing from the XML are stored as 0.
                                                members.Add(new AssociationParameterDefinition(new EngpXmlAssociationParameterAddress(child.Id), parameterDefinitionDescriptionId, globalDataType, name, nameId.GetValueOrDefault(), description, descriptionId.GetValueOrDefault(), propertyDefinitionAttributes));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // If no xml error exists
                        if (!isInvalidXmlInterpretation)
                        {
                            // Added only when no child had an unknown key; a record set whose
                            // children were all skipped is still added, with empty members and
                            // selectors.
                            recordSetDefinitions.Add(new RecordSetDefinition(recordSetNode.Id, recordSetsDataType, recordSetEnum, members, parameterAddressSelector));
                        }
                    }
                }
            }

            // The association id from the XML identifies the result, and the record sets keep the
            // order of their Value nodes.
            return new RecordSetsDefinition(association.Id, recordSetDefinitions);
        }
        #endregion

        #region Private Variables

        /// <summary>
        /// Allowed child keys of an OptionalParameter; any other key invalidates the whole record
        /// set. ParameterAddressSelector here is a reference to a selector's Value, not a selector
        /// definition.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new string[]
        {
            Visible,
            Name,
            DataTypeName,
            Description,
            PhysicalQuantitySymbol,
            ParameterAddressSelector,
            DefaultUnitSymbol,
            DefaultParameterAxis,
            DefaultParameterDataId,
            DefaultParameterInstanceNumber,
            DefaultParameterArrayIndex,
            MinimumParameterAxis,
            MinimumParameterDataId,
            MinimumParameterInstanceNumber,
            MinimumParameterArrayIndex,
            MaximumParameterAxis,
            MaximumParameterDataId,
            MaximumParameterInstanceNumber,
            MaximumParameterArrayIndex,
            RefusePluginMinimumValue,
            RefusePluginMaximumValue
        };

        /// <summary>
        /// Allowed child keys of a ParameterAddressSelector: the four address numbers plus name and
        /// description.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys = new string[]
        {
            AxisId,
            Id,
            Indexer,
            ListIndexer,
            Name,
            Description
        };

        /// <summary>
        /// Allowed child keys of a DefaultUnitSymbol node, the three values that can be set per
        /// unit.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys = new string[]
        {
            DefaultValue,
            MinimumValue,
            MaximumValue
        };

        /// <summary>
        /// Allowed child keys of a record set node; checked before the node is read, and a mismatch
        /// only skips that record set.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetNodeKeys = new string[]
        {
            MethodDefinitionId,
            OptionalParameter,
            ParameterAddressSelector
        };

        /// <summary>
        /// Allowed child keys of the association root; a mismatch makes CreateAssociation return
        /// null.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new string[]
        {
            DataTypeName,
            Value
        };
        #endregion
    }
}
