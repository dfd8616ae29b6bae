/*
 * Builds a record sets association definition from one parsed association node tree, and returns
 * null when the root node is missing, is for another association or holds unexpected keys. The
 * root must name an enum data type, and each "Value" child becomes one record set tied to the enum
 * entry whose default name equals the child's value. A record set is plain, linked to a method
 * definition, or made of parameter address selectors and optional parameters. Optional parameters
 * are enriched with attributes such as limits, defaults, units, referenced addresses and
 * translated names. Lookups go through the interpreted object provider, and translations come from
 * the CSV interpretation results, grouped by language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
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
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
// ReSharper disable SuggestBaseTypeForParameter
// ReSharper disable LoopCanBeConvertedToQuery

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12.Associations
{
    /// <summary>
    /// The <see cref="RecordSetsDescriptionInterpreterXSD0_12"/> class.
    /// </summary>
    internal class RecordSetsDescriptionInterpreterXSD0_12 : RecordSetsDescriptionInterpreterBase
    {
        #region + Fields + -------------------------------------------------------------------------------------------

        /// <summary>
        /// The optional parameter content node keys.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys =
            new[]
            {
                "Visible",
                "Name",
                "DataTypeName",
                "Description",
                "PhysicalQuantitySymbol",
                "ParameterAddressSelector",
                "DefaultUnitSymbol",
                "DefaultParameterAxis",
                "DefaultParameterDataId",
                "DefaultParameterInstanceNumber",
                "DefaultParameterArrayIndex",
                "MinimumParameterAxis",
                "MinimumParameterDataId",
                "MinimumParameterInstanceNumber",
                "MinimumParameterArrayIndex",
                "MaximumParameterAxis",
                "MaximumParameterDataId",
                "MaximumParameterInstanceNumber",
                "MaximumParameterArrayIndex",
                "RefusePluginMinimumValue",
                "RefusePluginMaximumValue"
            };

        /// <summary>
        /// The parameter address selector content node keys.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys =
            new[]
            {
                "AxisId",
                "Id",
                "Indexer",
                "ListIndexer",
                "Name",
                "Description",
            };

        /// <summary>
        /// The default unit symbol content node keys.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys =
            new[]
            {
                "DefaultValue",
                "MinimumValue",
                "MaximumValue",
            };

        /// <summary>
        /// The record set node keys.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetNodeKeys =
            new[]
            {
                "MethodDefinitionId",
                "OptionalParameter",
                "ParameterAddressSelector"
            };

        /// <summary>
        /// The root content node keys.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys =
            new[]
            {
                "DataTypeName",
                "Value"
            };

        #endregion

        #region + Methods + -------------------------------------------------------------------------------------------

        /// <summary>
        /// Creates the record sets description.
        /// </summary>
        /// <param name="association">The association.</param>
        /// <param name="translationCsvInterpreters">The translation CSV interpretation results.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The provider of the interpreted objects.</param>
        /// <returns>The record sets description.</returns>
        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // The result is null when the association or its node list is missing, or when its
            // name differs from the association name this interpreter handles, so callers can try
            // each interpreter in turn.
            if ((association?.AssociationNode == null) || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // Any root child whose key is neither the data type name key nor the value key rejects
            // the whole association, rather than just ignoring that child.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault yields null when no data type node exists, and throws
            // InvalidOperationException when two exist. A null or unknown name, or a name that
            // resolves to a non-enum type, makes the pattern match fail and returns null.
            string dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition dataTypeDefinition))
            {
                return null;
            }

            // Collects the record sets in document order. Record sets that are skipped or rejected
            // are left out, so the list can end up empty.
            List<RecordSetDefinition> recordSets = new List<RecordSetDefinition>();
            // Only root children keyed as values are record sets. The null-conditional key check
            // drops null entries.
            foreach (AssociationNode recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A record set whose children use any key other than method definition id,
                // optional parameter or parameter address selector is skipped entirely, while the
                // other record sets are still processed.
                if ((recordSetNode?.AssociationNode1 != null) && recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                // Matches on the enum entry's default-language name. When no entry's name equals
                // the node text, or the enum has no entries, enumEntry stays null and the record
                // set is still created.
                EnumEntry enumEntry = dataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);

                // Read before the branch so the method case can test it. SingleOrDefault throws if
                // the record set has two method definition id children.
                string methodDefinitionId = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;
                // A record set with no children, or with a null child list, becomes a plain record
                // set holding only its id, the enum type and the matched entry.
                if (recordSetNode.AssociationNode1?.FirstOrDefault() == null)
                {
                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, enumEntry));
                }
                else
                {
                    // A method definition id takes precedence. Any sibling selector or optional
                    // parameter nodes are then ignored, and the record set refers to a method
                    // instead of parameters.
                    if (methodDefinitionId != null)
                    {
                        // A value that is not a non-negative integer, for example "-1" or "abc",
                        // leaves methodDefinition null, and the record set is still added with
                        // that null method.
                        bool success = uint.TryParse(methodDefinitionId, out uint parsedMethodDefinitionId);
                        IMethodDefinition methodDefinition = null;
                        if (success)
                        {
                            methodDefinition = engpXmlInterpretedObjectProvider.GetMethodDefinition(parsedMethodDefinitionId);
                        }
                        recordSets.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, enumEntry, methodDefinition));
                    }
                    else
                    {
                        // These two lists are filled while walking the children and are only used
                        // if the record set survives the key checks below.
                        List<AssociationParameterDefinition> parameterDefinitions = new List<AssociationParameterDefinition>();
                        List<ParameterAddressSelectorDefinition> parameterAddressSelectorDefinitions = new List<ParameterAddressSelectorDefinition>();
                        // Despite its name, this flag becomes true only when a selector or
                        // optional parameter child carries an unexpected key. A true value keeps
                        // the whole record set out of the result.
                        bool recordSetValid = false;
                        if (recordSetNode?.AssociationNode1 != null)
                        {
                            // Groups each translation result by language and maps it to the
                            // translations stored under "A" plus the association id. For example,
                            // association id 7 uses the key "A7". When no translation interpreters
                            // are given, the lookup is null and names keep only their default
                            // text.
                            ILookup<string, IEnumerable<AssociationDefinitionTranslationItem>> translationsByAssociationLookup = translationCsvInterpreters?.ToLookup(
                                x => x.Language,
                                y => y.AssociationTranslations[$"A{association.Id}"]);

                            // Children are handled in document order. This matters because
                            // optional parameters can only refer to selectors that appear earlier.
                            foreach (AssociationNode recordSetContentNode in recordSetNode.AssociationNode1)
                            {
                                // add parameter address selector
                                if (Equals(recordSetContentNode?.Key, ParameterAddressSelector))
                                {
                                    // An unknown key inside a selector aborts the scan of this
                                    // record set. Selectors and parameters already collected for
                                    // it are discarded with it.
                                    if (recordSetContentNode?.AssociationNode1 != null)
                                    {
                                        if (recordSetContentNode.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                        {
                                            recordSetValid = true;
                                            break;
                                        }
                                    }

                                    // Each of the four address parts must appear at most once,
                                    // because SingleOrDefault throws on duplicates.
                                    AssociationNode axisIdNode = recordSetContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                                    AssociationNode idNode = recordSetContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                                    AssociationNode indexNode = recordSetContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                                    AssociationNode listIndexNode = recordSetContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);

                                    // All four parts must be present and parse as uint. Otherwise
                                    // only this selector is skipped and the scan moves on to the
                                    // next child. For example, an axis id of "-2" fails the parse
                                    // and drops the selector silently.
                                    if ((axisIdNode == null) || (idNode == null) || (indexNode == null) || (listIndexNode == null) || !(uint.TryParse(axisIdNode.Value, out uint axisId) &&
                                                                                                                                        uint.TryParse(idNode.Value, out uint id) &&
                                                                                                                                        uint.TryParse(indexNode.Value, out uint index) &&
                                                                                                                                        uint.TryParse(listIndexNode.Value, out uint listIndex)))
                                    {
                                        continue;
                                    }

                                    // The name and description children are optional. Their text
                                    // becomes the default-language value.
                                    string nameDefault = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                    // A missing name node gives id 0, which is later used as the
                                    // ".0" suffix when searching for translations.
                                    uint nameId = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;

                                    string descriptionDefault = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                    uint descriptionId = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                                    // StringBuilder accepts a null initial string, so a missing
                                    // default name starts as empty text before translations are
                                    // appended.
                                    StringBuilder nameBuilder = new StringBuilder(nameDefault);
                                    StringBuilder descriptionBuilder = new StringBuilder(descriptionDefault);
                                    if (translationsByAssociationLookup != null)
                                    {
                                        // Each grouping is one language. Its key is passed along
                                        // so every appended translation is tagged with its
                                        // language.
                                        foreach (IGrouping<string, IEnumerable<AssociationDefinitionTranslationItem>> configurationIdGrouping in translationsByAssociationLookup)
                                        {
                                            // Only the first translation set of each language is
                                            // searched. The entry used is the first one whose
                                            // identifier ends with a dot followed by the name id.
                                            // For example, id 12 matches an identifier ending in
                                            // ".12" but not one ending in ".112".
                                            string nameTranslated = configurationIdGrouping.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                            string descriptionTranslated = configurationIdGrouping.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                            nameBuilder.AppendTranslationToBuilder(configurationIdGrouping.Key, nameTranslated);
                                            descriptionBuilder.AppendTranslationToBuilder(configurationIdGrouping.Key, descriptionTranslated);
                                        }
                                    }

                                    // The selector keeps the node's own text as its value. Later
                                    // optional parameters find it by comparing their selector
                                    // reference with this value.
                                    parameterAddressSelectorDefinitions.Add(new ParameterAddressSelectorDefinition(recordSetContentNode.Id, recordSetContentNode.Value, axisId, id, index, listIndex, nameBuilder.ToString(), nameId, descriptionBuilder.ToString(), descriptionId));
                                }


                                // add optional parameter
                                if (Equals(recordSetContentNode?.Key, OptionalParameter))
                                {
                                    // Gathers the extra attributes for this optional parameter. A
                                    // new list is started for every child, so attributes never
                                    // leak from one parameter to the next.
                                    List<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();
                                    if (recordSetContentNode?.AssociationNode1 != null)
                                    {
                                        // As with selectors, one unknown key inside an optional
                                        // parameter drops the entire record set.
                                        if (recordSetContentNode.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                        {
                                            recordSetValid = true;
                                            break;
                                        }
                                    }

                                    // The node text is the id of an already interpreted parameter
                                    // definition. Text that does not parse, or an id that the
                                    // provider does not know, silently skips this optional
                                    // parameter.
                                    if (uint.TryParse(recordSetContentNode?.Value, out uint parameterAddressSelectorValue))
                                    {
                                        // The found definition supplies fallbacks for the name,
                                        // description, data type and physical quantity whenever
                                        // this node does not override them.
                                        IParameterDefinition parameterDefinition = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterAddressSelectorValue);
                                        if (parameterDefinition != null)
                                        {
                                            // parameter visible
                                            string visible = recordSetContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                                            // Only parameters explicitly marked visible with
                                            // "true", compared without regard to case, are
                                            // included. A missing flag or any other text, such as
                                            // "false" or "1", skips the parameter.
                                            if ((visible != null) && (visible.ToLower() == true.ToString().ToLower()))
                                            {
                                                // When a name text is given, name stays null here
                                                // and is built later from that text plus its
                                                // translations. Otherwise the parameter definition's
                                                // localized name is reused as it is.
                                                LocalizedString name = null;
                                                string nameDefault = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                                uint? nameId = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                                if (nameDefault == null)
                                                {
                                                    name = parameterDefinition.Name;
                                                }

                                                // A missing name id becomes 0, so the parameter
                                                // definition below always receives a concrete id.
                                                if (!nameId.HasValue)
                                                {
                                                    nameId = 0;
                                                }

                                                string dataTypeNameParam = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                                // A DataTypeName child overrides the parameter's own
                                                // data type. Everything below, including the extrema
                                                // and the address creation, uses the resulting type.
                                                // An unknown name skips the optional parameter.
                                                IDataTypeDefinition parameterDataTypeDefinition = dataTypeNameParam != null ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeNameParam) : parameterDefinition.DataTypeDefinition;
                                                if (parameterDataTypeDefinition == null)
                                                {
                                                    continue;
                                                }

                                                // A union type gets an attribute that selects its
                                                // default content type. This happens whether the
                                                // type came from the parameter or from an override.
                                                if (parameterDataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
                                                {
                                                    additionalPropertyDefinitionAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
                                                }

                                                // This references a selector by its value text.
                                                // Because the selector list grows during the same
                                                // loop, a selector placed after this optional
                                                // parameter in the document is not found.
                                                string parameterAddressSelectorValueParam = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                                // When no selector matches, no selector attribute is
                                                // added. When two selectors share the same value,
                                                // SingleOrDefault throws.
                                                ParameterAddressSelectorDefinition parameterAddressSelectorDefinition = parameterAddressSelectorDefinitions.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValueParam));
                                                if (parameterAddressSelectorDefinition != null)
                                                {
                                                    additionalPropertyDefinitionAttributes.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelectorDefinition));
                                                }

                                                // Follows the same rule as the name: a given
                                                // description text is built later with translations,
                                                // while a missing one reuses the parameter
                                                // definition's description.
                                                LocalizedString description = null;
                                                string descriptionDefault = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                                uint? descriptionId = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                                                if (descriptionDefault == null)
                                                {
                                                    description = parameterDefinition.Description;
                                                }
                                                if (!descriptionId.HasValue)
                                                {
                                                    descriptionId = 0;
                                                }

                                                string physicalQuantitySymbol = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                                                // Without a symbol, the quantity is inherited from
                                                // the parameter's own quantity link attribute, if it
                                                // has one. With a symbol, the provider lookup
                                                // decides, and an unknown symbol yields null. This
                                                // turns the node into a plain, unit-less parameter
                                                // below.
                                                IPhysicalQuantityDefinition physicalQuantityDefinition = physicalQuantitySymbol == null
                                                    ? parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault()?.PhysicalQuantityDefinition
                                                    : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol);

                                                // All default unit symbol children are collected.
                                                // How they are read depends on whether a physical
                                                // quantity is known.
                                                List<AssociationNode> defaultUnitSymbolNodes = recordSetContentNode.AssociationNode1.Where(x => x.Key == DefaultUnitSymbol).ToList();
                                                // The type's minimum, maximum and default are
                                                // computed once and passed to ParseValue alongside
                                                // each parsed text below.
                                                object minimumValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(parameterDataTypeDefinition);
                                                object maximumValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(parameterDataTypeDefinition);
                                                object defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(parameterDataTypeDefinition);
                                                // Without a physical quantity, exactly one default
                                                // unit symbol node is read as plain default and
                                                // limit values. When there are two or more such
                                                // nodes and no quantity, no default or limit
                                                // attribute is added at all.
                                                if (defaultUnitSymbolNodes.Count == 1 && physicalQuantityDefinition == null)
                                                {
                                                    AssociationNode defaultUnitSymbolNode = defaultUnitSymbolNodes.First();
                                                    // In the unit-less case, an empty symbol node skips
                                                    // the whole optional parameter. In the quantity case
                                                    // further down, an empty node only skips that one
                                                    // unit.
                                                    if ((defaultUnitSymbolNode.AssociationNode1 == null) || !defaultUnitSymbolNode.AssociationNode1.Any())
                                                    {
                                                        continue;
                                                    }

                                                    // A unit-less value block must not name a unit.
                                                    // Non-blank symbol text, or a key other than
                                                    // default, minimum or maximum value, skips the whole
                                                    // optional parameter.
                                                    if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                                                    {
                                                        continue;
                                                    }

                                                    string defaultValueStringDataType = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                    string minimumValueStringDataType = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                    string maximumValueStringDataType = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;

                                                    // Each text is cleaned into a number kind and a
                                                    // string before parsing. Missing children give null
                                                    // texts, which are still passed through.
                                                    KeyValuePair<NumberType, string> defaultValueClean = DeviceXmlInterpreterXSD0_12.StringCleanup(defaultValueStringDataType);
                                                    KeyValuePair<NumberType, string> minimumValueClean = DeviceXmlInterpreterXSD0_12.StringCleanup(minimumValueStringDataType);
                                                    KeyValuePair<NumberType, string> maximumValueClean = DeviceXmlInterpreterXSD0_12.StringCleanup(maximumValueStringDataType);

                                                    // The default value and the limits are created
                                                    // together, so a unit-less parameter that gets one
                                                    // of these attributes always gets both.
                                                    additionalPropertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(parameterDataTypeDefinition.Type, DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, defaultValueClean, defaultValue)));
                                                    additionalPropertyDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(parameterDataTypeDefinition.Type, DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, minimumValueClean, minimumValue), DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, maximumValueClean, maximumValue)));
                                                }

                                                // A known quantity adds its link, and selects the
                                                // quantity's first unit definition as the global
                                                // unit. That unit is null when the quantity lists no
                                                // units.
                                                if (physicalQuantityDefinition != null)
                                                {
                                                    additionalPropertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                                    additionalPropertyDefinitionAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(), null));
                                                    // Per-unit values are read only when at least one
                                                    // default unit symbol node exists. Otherwise the
                                                    // parameter carries the quantity and unit without
                                                    // per-unit defaults.
                                                    if (defaultUnitSymbolNodes.Count > 0)
                                                    {
                                                        Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> defaultValueDictionary = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                                        Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> limitValueDictionary = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                                                        // Each node names a unit by its default-language
                                                        // symbol. Empty nodes, unknown keys and unknown
                                                        // symbols skip only that unit, unlike the unit-less
                                                        // branch.
                                                        foreach (AssociationNode defaultUnitSymbolNode in defaultUnitSymbolNodes)
                                                        {
                                                            IPhysicalUnitDefinition unitDefinition = physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));
                                                            if ((defaultUnitSymbolNode.AssociationNode1 == null) || !defaultUnitSymbolNode.AssociationNode1.Any())
                                                            {
                                                                continue;
                                                            }

                                                            if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || (unitDefinition == null))
                                                            {
                                                                continue;
                                                            }

                                                            string defaultValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                            string minimumValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                            string maximumValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;

                                                            // These start from the type's extrema and then take
                                                            // the parsed node values, so each unit gets its own
                                                            // limits.
                                                            object minimumValueParsed = minimumValue;
                                                            object maximumValueParsed = maximumValue;

                                                            KeyValuePair<NumberType, string> minimumValueClean = DeviceXmlInterpreterXSD0_12.StringCleanup(minimumValueString);
                                                            KeyValuePair<NumberType, string> maximumValueClean = DeviceXmlInterpreterXSD0_12.StringCleanup(maximumValueString);

                                                            minimumValueParsed = DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, minimumValueClean, minimumValueParsed);
                                                            maximumValueParsed = DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, maximumValueClean, maximumValueParsed);
                                                            object defaultValueParsed = defaultValue;
                                                            KeyValuePair<NumberType, string> defaultValueClean = DeviceXmlInterpreterXSD0_12.StringCleanup(defaultValueString);
                                                            defaultValueParsed = DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, defaultValueClean, defaultValueParsed);
                                                            // Dictionary.Add throws ArgumentException when two
                                                            // nodes name the same unit symbol. The default text
                                                            // is parsed once more here, with the value already
                                                            // parsed from it passed as the third argument.
                                                            defaultValueDictionary.Add(unitDefinition, new DefaultValueDefinitionAttribute(parameterDataTypeDefinition.Type, DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, defaultValueClean, defaultValueParsed)));
                                                            limitValueDictionary.Add(unitDefinition, new ScalarValueLimitsDefinitionAttribute(parameterDataTypeDefinition.Type, DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, minimumValueClean, minimumValueParsed), DeviceXmlInterpreterXSD0_12.ParseValue(parameterDataTypeDefinition, maximumValueClean, maximumValueParsed)));
                                                        }

                                                        // Both per-unit attributes are added even when every
                                                        // unit node was skipped, and then they hold empty
                                                        // dictionaries.
                                                        additionalPropertyDefinitionAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(parameterDataTypeDefinition.Type, defaultValueDictionary));
                                                        additionalPropertyDefinitionAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(parameterDataTypeDefinition.Type, limitValueDictionary));
                                                    }
                                                }

                                                string defaultParameterAxis = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                                                string defaultParameterDataId = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                                string defaultParameterInstanceNumber = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                                                string defaultParameterArrayIndex = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;
                                                // A referenced default needs all four parts: axis,
                                                // instance number and array index as ushort, and
                                                // data id as uint. For example, an axis of "70000"
                                                // exceeds ushort and drops the attribute.
                                                if (ushort.TryParse(defaultParameterAxis, out ushort defaultAxis)
                                                    && uint.TryParse(defaultParameterDataId, out uint defaultId)
                                                    && ushort.TryParse(defaultParameterInstanceNumber, out ushort defaultInstanceNumber)
                                                    && ushort.TryParse(defaultParameterArrayIndex, out ushort defaultArrayIndex))
                                                {
                                                    // The address is created from the resolved data
                                                    // type, so a data type override also changes the
                                                    // type of the referenced address.
                                                    additionalPropertyDefinitionAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(DeviceXmlInterpreter.CreateParameterAddress(parameterDataTypeDefinition, defaultAxis, defaultId, defaultInstanceNumber, defaultArrayIndex)));
                                                }

                                                string minimumParameterAxis = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                                                string minimumParameterDataId = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                                                string minimumParameterInstanceNumber = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                                                string minimumParameterArrayIndex = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;
                                                IParameterAddress minimumAddress = null;
                                                // The minimum reference is optional. Any missing or
                                                // unparsable part leaves it null without affecting
                                                // the maximum reference.
                                                if (ushort.TryParse(minimumParameterAxis, out ushort minAxis)
                                                    && uint.TryParse(minimumParameterDataId, out uint minId)
                                                    && ushort.TryParse(minimumParameterInstanceNumber, out ushort minInstanceNumber)
                                                    && ushort.TryParse(minimumParameterArrayIndex, out ushort minArrayIndex))
                                                {
                                                    minimumAddress = DeviceXmlInterpreter.CreateParameterAddress(parameterDataTypeDefinition, minAxis, minId, minInstanceNumber, minArrayIndex);
                                                }

                                                string maximumParameterAxis = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                                                string maximumParameterDataId = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                                                string maximumParameterInstanceNumber = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                                                string maximumParameterArrayIndex = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;
                                                IParameterAddress maximumAddress = null;
                                                if (ushort.TryParse(maximumParameterAxis, out ushort maxAxis)
                                                    && uint.TryParse(maximumParameterDataId, out uint maxId)
                                                    && ushort.TryParse(maximumParameterInstanceNumber, out ushort maxInstanceNumber)
                                                    && ushort.TryParse(maximumParameterArrayIndex, out ushort maxArrayIndex))
                                                {
                                                    maximumAddress = DeviceXmlInterpreter.CreateParameterAddress(parameterDataTypeDefinition, maxAxis, maxId, maxInstanceNumber, maxArrayIndex);
                                                }

                                                // One limits attribute carries both references. It
                                                // is added when at least one of them resolved, and
                                                // the other one may be null.
                                                if ((minimumAddress != null) || (maximumAddress != null))
                                                {
                                                    additionalPropertyDefinitionAttributes.Add(new ReferencedParameterValueLimitsDefinitionAttribute(minimumAddress, maximumAddress));
                                                }

                                                string refusePluginMinimumValue = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                                                string refusePluginMaximumValue = recordSetContentNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;
                                                // The flags attribute appears only if at least one
                                                // refuse flag node exists. Each flag is true only
                                                // for "true", compared without regard to case, so a
                                                // missing or other text counts as false.
                                                if ((refusePluginMinimumValue != null) || (refusePluginMaximumValue != null))
                                                {
                                                    bool refusePluginMinimum = (refusePluginMinimumValue != null) && (refusePluginMinimumValue.ToLower() == true.ToString().ToLower());
                                                    bool refusePluginMaximum = (refusePluginMaximumValue != null) && (refusePluginMaximumValue.ToLower() == true.ToString().ToLower());
                                                    additionalPropertyDefinitionAttributes.Add(new RefusePluginExtremaFlagsDefinitionAttribute(refusePluginMinimum, refusePluginMaximum));
                                                }

                                                // Builders exist only for texts given on the node.
                                                // Fields that fell back to the parameter definition
                                                // stay as they are and receive no translations.
                                                StringBuilder nameBuilder = null;
                                                if (name == null)
                                                {
                                                    nameBuilder = new StringBuilder(nameDefault);
                                                }

                                                StringBuilder descriptionBuilder = null;
                                                if (description == null)
                                                {
                                                    descriptionBuilder = new StringBuilder(descriptionDefault);
                                                }

                                                // Uses the same per-language search as selectors,
                                                // keyed by the name and description ids. Those ids
                                                // are 0 when the nodes are missing.
                                                if (translationsByAssociationLookup != null)
                                                {
                                                    foreach (IGrouping<string, IEnumerable<AssociationDefinitionTranslationItem>> configurationIdGrouping in translationsByAssociationLookup)
                                                    {
                                                        string nameTranslated = configurationIdGrouping.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                        string descriptionTranslated = configurationIdGrouping.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                                        // The null-conditional calls skip whichever field
                                                        // has no builder, so translations are never mixed
                                                        // into an inherited name or description.
                                                        nameBuilder?.AppendTranslationToBuilder(configurationIdGrouping.Key, nameTranslated);
                                                        descriptionBuilder?.AppendTranslationToBuilder(configurationIdGrouping.Key, descriptionTranslated);
                                                    }
                                                }

                                                // Each string is converted to a localized name here,
                                                // and only for fields that were built from node
                                                // text.
                                                if (nameBuilder != null)
                                                {
                                                    name = nameBuilder.ToString();
                                                }

                                                if (descriptionBuilder != null)
                                                {
                                                    description = descriptionBuilder.ToString();
                                                }

                                                // The parameter gets an address made from its own
                                                // node id, the referenced parameter definition id,
                                                // the resolved type, localized texts, ids, and the
                                                // collected attributes.
                                                parameterDefinitions.Add(new AssociationParameterDefinition(new EngpXmlAssociationParameterAddress(recordSetContentNode.Id), parameterAddressSelectorValue, parameterDataTypeDefinition, name, nameId ?? 0, description, descriptionId ?? 0, additionalPropertyDefinitionAttributes));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The record set is kept unless an unexpected key was found. It may hold
                        // no parameters or selectors at all.
                        if (!recordSetValid)
                        {
                            recordSets.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, enumEntry, parameterDefinitions, parameterAddressSelectorDefinitions));
                        }
                    }
                }
            }

            // A definition is returned even when no record set survived, and then it holds an
            // empty list under the association id.
            return new RecordSetsDefinition(association.Id, recordSets);
        }

        #endregion
    }
}
