/*
 * Reads one record-set-transitions association from an already interpreted EngpXml node tree and
 * builds a RecordSetTransitionsDefinition from it. CreateAssociation checks the root's child keys
 * and resolves the named enum data type through the object provider. It then treats each Value
 * child as one transition. Inside a transition, ParameterAddressSelector children become selector
 * definitions and OptionalParameter children become AssociationParameterDefinition objects, each
 * carrying an attribute list for data type, units, limits, defaults and referenced parameters. An
 * optional parameter can only use a selector that appears before it, because the lookup searches
 * just the selectors collected so far; names and descriptions get per-language translations
 * appended from the CSV results.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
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
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent.Associations
{
    /// <summary>
    ///     Class to read the Association type RecordSetTransitionsDescription from the engp xml
    /// </summary>
    internal class RecordSetTransitionsDescriptionInterpreterCurrent : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        ///     Create a <see cref="IAssociationDefinition" />
        /// </summary>
        /// <param name="association">EngpXml association definition</param>
        /// <param name="translationCsvInterpreters">Translations provider</param>
        /// <param name="engpXmlInterpretedObjectProvider">The object to read already processed elements from</param>
        /// <returns>A RecordSetTransitionsDefinition object</returns>
        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
                                                              IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
                                                              EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Null input, a missing node array or a name other than this interpreter's
            // AssociationName all yield null rather than an exception, so no partial definition is
            // ever returned for a foreign association.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // The root is rejected as a whole when any child key lies outside RootContentNodeKeys;
            // unknown children are not skipped. For example, children keyed DataTypeName, Value,
            // Value pass, while one more child keyed Comment makes the method return null.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws InvalidOperationException when two DataTypeName children
            // exist; with none it gives null, which is then passed on to GetDataTypeDefinition.
            var dataTypeName            = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            // The as cast turns a type that is found but is not an enum into null as well, so a
            // missing type and a non-enum type both end the read with null below.
            var enumDataTypeDefinitions = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) as IEnumDataTypeDefinition;

            if (enumDataTypeDefinitions == null)
            {
                return null;
            }

            // Holds one definition per accepted Value node; transitions that are rejected are left
            // out while the association as a whole is still returned.
            var recordSetTransitions = new List<RecordSetTransitionDefinition>();

            // Every child keyed Value is one transition, and its own Value text names the enum
            // entry the transition belongs to.
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A transition whose children include a key outside RecordSetTransitionNodeKeys is
                // skipped entirely; a transition with no children passes and ends up with empty
                // parameter and selector lists.
                if (recordSetTransitionNode?.AssociationNode1?.Length > 0)
                {
                    if (recordSetTransitionNode.AssociationNode1.Any(x => !RecordSetTransitionNodeKeys.Contains(x.Key)))
                    {
                        continue;
                    }
                }

                // Only the special optional parameter handled further down can set this; every
                // other transition keeps false.
                var removeTransition = false;

                // The enum entry is matched by its default-language name; when nothing matches, or
                // EnumEntries is null, enumEntry stays null and is still stored in the transition.
                var enumEntry = enumDataTypeDefinitions.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetTransitionNode.Value);

                var parameterDefinitions = new List<AssociationParameterDefinition>();

                var parameterAddressSelectorDefinitions = new List<ParameterAddressSelectorDefinition>();

                // Set when a selector or optional parameter holds an unknown child key; the break
                // then leaves the child loop, and the check before the Add drops the whole
                // transition, including selectors and parameters already collected for it.
                var faultRead = false;

                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // Groups translation collections by language, each taken under the key "A"
                    // plus the association id, so an association with Id 12 reads the entry "A12".
                    // It is rebuilt for every transition that has children and stays null when no
                    // translation interpreters are given.
                    var translationLookup = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);

                    foreach (var parameterAddressSelectorNode in recordSetTransitionNode.AssociationNode1)
                    {
                        // Selector children are handled first; the check is not an else branch, so
                        // the OptionalParameter check below is also evaluated for the same child.
                        if (Equals(parameterAddressSelectorNode?.Key, ParameterAddressSelector))
                        {
                            if (parameterAddressSelectorNode?.AssociationNode1 != null)
                            {
                                // An unknown key inside a selector marks the transition as faulty
                                // instead of skipping just this selector.
                                if (parameterAddressSelectorNode.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                {
                                    faultRead = true;
                                    break;
                                }
                            }

                            // A selector without children yields null for each lookup; SingleOrDefault
                            // throws if a key occurs twice among them.
                            var axisIdNode       = parameterAddressSelectorNode.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                            var idNode           = parameterAddressSelectorNode.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                            var indexerNode      = parameterAddressSelectorNode.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                            var listIndexerNode  = parameterAddressSelectorNode.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);

                            // All four address parts must be present and parse as uint; otherwise
                            // only this selector is skipped and the loop moves on to the next
                            // child, while the transition itself is kept.
                            if (axisIdNode == null || idNode == null || indexerNode == null || listIndexerNode == null
                            || !uint.TryParse(axisIdNode.Value, out var axisId)
                            || !uint.TryParse(idNode.Value, out var id)
                            || !uint.TryParse(indexerNode.Value, out var indexer)
                            || !uint.TryParse(listIndexerNode.Value, out var listIndexer))
                            {
                                continue;
                            }

                            // Reaching this line means the four address nodes were found, so
                            // AssociationNode1 is not null here. A missing Name child leaves the
                            // name text null and its id 0.
                            var nameValue = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                            var nameId    = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;

                            var descriptionValue = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                            var descriptionId    = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                            // A builder made from a null string starts empty, so a selector
                            // without Name or Description still yields an empty base text to which
                            // translations are appended.
                            var name        = new StringBuilder(nameValue);
                            var description = new StringBuilder(descriptionValue);

                            if (translationLookup != null)
                            {
                                foreach (var translationGroup in translationLookup)
                                {
                                    // For each language the first collection of the group is
                                    // searched for an identifier ending in "." plus the id; with
                                    // nameId 7, "A12.7" matches but "A12.17" does not. An id of 0
                                    // from a missing Name child searches for identifiers ending in
                                    // ".0".
                                    var translation = translationGroup.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                    var descriptionTranslation = translationGroup.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                    // The language key and the found text, which can be null when
                                    // no identifier matched, are handed to the builder extension
                                    // for name and description alike.
                                    name.AppendTranslationToBuilder(translationGroup.Key, translation);
                                    description.AppendTranslationToBuilder(translationGroup.Key, descriptionTranslation);
                                }
                            }

                            // The node's Value is stored with the selector, and optional
                            // parameters later find their selector by comparing their
                            // ParameterAddressSelector text with it.
                            parameterAddressSelectorDefinitions.Add(new ParameterAddressSelectorDefinition(
                                                                        parameterAddressSelectorNode.Id,
                                                                        parameterAddressSelectorNode.Value,
                                                                        axisId,
                                                                        id,
                                                                        indexer,
                                                                        listIndexer,
                                                                        name.ToString(),
                                                                        nameId,
                                                                        description.ToString(),
                                                                        descriptionId));
                        }

                        // Optional parameters are turned into AssociationParameterDefinition
                        // objects; each continue below skips only this one child and leaves the
                        // transition intact.
                        if (Equals(parameterAddressSelectorNode?.Key, OptionalParameter))
                        {
                            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

                            if (parameterAddressSelectorNode?.AssociationNode1 != null)
                            {
                                // As with selectors, an unknown key here marks the transition as
                                // faulty and drops it.
                                if (parameterAddressSelectorNode.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                {
                                    faultRead = true;
                                    break;
                                }
                            }

                            // The node's own Value is the parameter id; text that does not parse
                            // as uint skips the parameter.
                            if (!uint.TryParse(parameterAddressSelectorNode?.Value, out var parameterId))
                            {
                                continue;
                            }

                            // Ids that the provider does not know are skipped as well.
                            var parameterDefinition = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterId);

                            if (parameterDefinition == null)
                            {
                                continue;
                            }

                            // Visible counts only when it equals "true" ignoring case, because
                            // both sides are lowered; "True" and "TRUE" are visible, while "1",
                            // "yes" or a missing child are not.
                            var visibleValue = parameterAddressSelectorNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                            var visible      = visibleValue != null && visibleValue.ToLower() == (true).ToString().ToLower();

                            // Parameter id 1834 never produces a parameter definition; its Visible
                            // flag becomes the transition's removeTransition value instead, and
                            // when several such children occur the last one wins.
                            if (parameterId == 1834)
                            {
                                removeTransition = visible;
                                continue;
                            }

                            // Invisible parameters are dropped, so they get no definition and no
                            // attributes.
                            if (!visible)
                            {
                                continue;
                            }

                            // name stays null when the node carries a Name child, and that child's
                            // text plus its translations fill it later; without a Name child the
                            // parameter definition's own Name is used and no translations are
                            // appended.
                            LocalizedString name        = null;
                            var             nameValue   = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                            // The id is nullable because the Name child may be missing; it is set
                            // to 0 just below, so the translation search and the final
                            // GetValueOrDefault both see 0 in that case.
                            var             nameId      = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;

                            if (nameValue == null)
                            {
                                name = parameterDefinition.Name;
                            }

                            if (!nameId.HasValue)
                            {
                                nameId = 0;
                            }

                            var dataTypeNameValue   = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                            // A DataTypeName child overrides the parameter's own data type; an
                            // unknown name skips the optional parameter.
                            var dataTypeDefinition  = dataTypeNameValue != null ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeNameValue) : parameterDefinition.DataTypeDefinition;

                            if (dataTypeDefinition == null)
                            {
                                continue;
                            }

                            // Union types get an attribute that preselects the union's
                            // DefaultContentType as the globally selected content type.
                            if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
                            {
                                additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
                            }

                            // The selector is matched by text against the selectors collected so
                            // far in this transition; SingleOrDefault throws when two of them
                            // share the same Value, and when none matches no selector attribute is
                            // added.
                            var parameterAddressSelectorValue = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                            var parameterAddressSelector = parameterAddressSelectorDefinitions.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));

                            if (parameterAddressSelector != null)
                            {
                                additionalAttributes.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelector));
                            }

                            // Description follows the same rule as name: inherited from the
                            // parameter definition without translations when no Description child
                            // exists, built from the child's text otherwise.
                            LocalizedString description = null;
                            var             descriptionValue = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                            var             descriptionId    = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;

                            if (descriptionValue == null)
                            {
                                description = parameterDefinition.Description;
                            }

                            if (!descriptionId.HasValue)
                            {
                                descriptionId = 0;
                            }

                            // An explicit PhysicalQuantitySymbol child wins over the quantity
                            // linked to the parameter definition, even if the provider returns
                            // null for the symbol.
                            var physicalQuantitySymbol = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;

                            IPhysicalQuantityDefinition physicalQuantityDefinition;

                            if (physicalQuantitySymbol != null)
                            {
                                physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol);
                            }
                            else
                            {
                                // Without a symbol the quantity comes from the parameter's own
                                // link attribute; SingleOrDefault throws if the parameter carries
                                // two such attributes.
                                physicalQuantityDefinition = parameterDefinition
                                                             .AdditionalPropertyDefinitionAttributes?
                                                             .OfType<PhysicalQuantityDefinitionLinkAttribute>()
                                                             .SingleOrDefault()?
                                                             .PhysicalQuantityDefinition;
                            }

                            // There can be several DefaultUnitSymbol children, one per unit, so
                            // all of them are collected.
                            var defaultUnitSymbolNodes = parameterAddressSelectorNode.AssociationNode1.Where(x => x.Key == DefaultUnitSymbol).ToList();

                            // The type's own minimum, maximum and default are computed once and
                            // passed as the last argument of every ParseValue call below.
                            var typedMinimumValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
                            var typedMaximumValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
                            var defaultTypedValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

                            // The unitless case applies only to exactly one DefaultUnitSymbol
                            // child and no physical quantity; with none or with several of them
                            // and no quantity, no default or limit attribute is added while the
                            // parameter is still kept.
                            if (defaultUnitSymbolNodes.Count == 1 && physicalQuantityDefinition == null)
                            {
                                var defaultUnitSymbolNode = defaultUnitSymbolNodes.First();

                                // Here continue drops the entire optional parameter, not just its
                                // limits, because it advances the outer child loop and the
                                // parameter is never added.
                                if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any())
                                {
                                    continue;
                                }

                                // A unitless entry may only hold DefaultValue, MinimumValue and
                                // MaximumValue children and must have an empty or whitespace
                                // Value, as it names no unit; anything else also drops the whole
                                // parameter.
                                if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                                {
                                    continue;
                                }

                                // Each raw text is passed through StringCleanup before ParseValue
                                // turns it into a value of the parameter's data type.
                                var defaultValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                var cleanDefaultValue = DeviceXmlInterpreterCurrent.StringCleanup(defaultValue);

                                var minimumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                var cleanMinimumValue = DeviceXmlInterpreterCurrent.StringCleanup(minimumValue);

                                var maximumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                var cleanMaximumValue = DeviceXmlInterpreterCurrent.StringCleanup(maximumValue);

                                // Without units, one default and one pair of limits apply to the
                                // parameter as a whole.
                                additionalAttributes.Add(new DefaultValueDefinitionAttribute(
                                                              dataTypeDefinition.Type,
                                                              DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanDefaultValue, defaultTypedValue)));

                                additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(
                                                              dataTypeDefinition.Type,
                                                              DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanMinimumValue, typedMinimumValue),
                                                              DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanMaximumValue, typedMaximumValue)));
                            }

                            // When a quantity is known, its link is stored and its first unit
                            // becomes the globally selected unit; FirstOrDefault yields null if
                            // the quantity lists no units.
                            if (physicalQuantityDefinition != null)
                            {
                                additionalAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                                var defaultUnitDefinition = physicalQuantityDefinition.UnitDefinitions.FirstOrDefault();

                                additionalAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(defaultUnitDefinition));

                                if (defaultUnitSymbolNodes.Count > 0)
                                {
                                    // Defaults and limits are kept per unit, keyed by the unit
                                    // definition that each DefaultUnitSymbol node names.
                                    var defaultValueDefinitionDictionary   = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                    var scalarValueLimitsDefinitionDictiony = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                                    foreach (var defaultUnitSymbolNode in defaultUnitSymbolNodes)
                                    {
                                        // The node's Value is matched against each unit's
                                        // default-language symbol.
                                        var unitDefinition = physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));

                                        // Unlike the unitless case, a node without children, with
                                        // unknown keys or with an unknown symbol skips only that
                                        // unit and leaves the parameter in place.
                                        if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any())
                                        {
                                            continue;
                                        }

                                        if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || unitDefinition == null)
                                        {
                                            continue;
                                        }

                                        var defaultValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                        var unitDefaultValue = defaultTypedValue;
                                        var cleanDefaultValue = DeviceXmlInterpreterCurrent.StringCleanup(defaultValue);

                                        var minimumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                        var unitMinimumValue = typedMinimumValue;
                                        var cleanMinimumValue = DeviceXmlInterpreterCurrent.StringCleanup(minimumValue);

                                        var maximumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                        var unitMaximumValue = typedMaximumValue;
                                        var cleanMaximumValue = DeviceXmlInterpreterCurrent.StringCleanup(maximumValue);

                                        // The parsed values then serve as the last argument when
                                        // the same cleaned strings are parsed again for the
                                        // dictionary entries.
                                        unitMinimumValue = DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanMinimumValue, unitMinimumValue);
                                        unitMaximumValue = DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanMaximumValue, unitMaximumValue);
                                        unitDefaultValue = DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanDefaultValue, unitDefaultValue);

                                        // Dictionary.Add throws ArgumentException when two
                                        // DefaultUnitSymbol nodes resolve to the same unit.
                                        defaultValueDefinitionDictionary.Add(unitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanDefaultValue, unitDefaultValue)));
                                        scalarValueLimitsDefinitionDictiony.Add(unitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanMinimumValue, unitMinimumValue), DeviceXmlInterpreterCurrent.ParseValue(dataTypeDefinition, cleanMaximumValue, unitMaximumValue)));
                                    }

                                    // Both attributes are added even when every unit node was
                                    // skipped and the dictionaries are empty.
                                    additionalAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValueDefinitionDictionary));
                                    additionalAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, scalarValueLimitsDefinitionDictiony));
                                }
                            }

                            // A referenced default parameter needs all four parts; axis, instance
                            // number and array index must parse as ushort in the range 0 to 65535
                            // and the data id as uint, so an axis of "70000" adds no reference.
                            var defaultParameterAxis       = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                            var defaultParameterDataId     = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                            var defaultParameterInstanceId = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                            var defaultParameterArrayIndex = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;

                            if (ushort.TryParse(defaultParameterAxis, out var defaultAxisId) &&
                            uint.TryParse(defaultParameterDataId, out var defaultDataId) &&
                            ushort.TryParse(defaultParameterInstanceId, out var defaultParamterInstanceNumber) &&
                            ushort.TryParse(defaultParameterArrayIndex, out var defaultArrayIndex))
                            {
                                additionalAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(
                                                              DeviceXmlInterpreter.CreateParameterAddress(dataTypeDefinition, defaultAxisId, defaultDataId, defaultParamterInstanceNumber, defaultArrayIndex)));
                            }

                            var minimumParameterAxis       = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                            var minimumParameterDataId     = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                            var minimumParameterInstanceId = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                            var minimumParameterArrayIndex = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;

                            // The minimum and maximum references are parsed independently under
                            // the same rules as the default reference, each staying null when any
                            // part is missing or out of range.
                            IParameterAddress minimumDependency = null;

                            if (ushort.TryParse(minimumParameterAxis, out var minimumAxisId) &&
                                uint.TryParse(minimumParameterDataId, out var minimumDataId) &&
                                ushort.TryParse(minimumParameterInstanceId, out var minimumParameterInstanceNumber) &&
                                ushort.TryParse(minimumParameterArrayIndex, out var minimumArrayIndex))
                            {
                                minimumDependency = DeviceXmlInterpreter.CreateParameterAddress(dataTypeDefinition, minimumAxisId, minimumDataId, minimumParameterInstanceNumber, minimumArrayIndex);
                            }

                            var maximumParameterAxis       = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                            var maximumParameterDataId     = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                            var maximumParameterInstanceId = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                            var maximumParameterArrayIndex = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;

                            IParameterAddress maximumDependency = null;

                            if (ushort.TryParse(maximumParameterAxis, out var maximumAxisId) &&
                            uint.TryParse(maximumParameterDataId, out var maximumDataId) &&
                            ushort.TryParse(maximumParameterInstanceId, out var maximumParameterInstanceNumber) &&
                            ushort.TryParse(maximumParameterArrayIndex, out var maximumArrayIndex))
                            {
                                maximumDependency = DeviceXmlInterpreter.CreateParameterAddress(dataTypeDefinition, maximumAxisId, maximumDataId, maximumParameterInstanceNumber, maximumArrayIndex);
                            }

                            // One limits attribute holds both references, and one of them may be
                            // null when only the other was given.
                            if (minimumDependency != null || maximumDependency != null)
                            {
                                additionalAttributes.Add(new ReferencedParameterValueLimitsDefinitionAttribute(minimumDependency, maximumDependency));
                            }

                            var refusePluginMinimumValue = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                            var refusePluginMaximumValue = parameterAddressSelectorNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;

                            // The flags attribute exists only when at least one refuse child is
                            // present; a missing flag counts as false, and "true" is matched
                            // ignoring case as with Visible.
                            if (refusePluginMinimumValue != null || refusePluginMaximumValue != null)
                            {
                                var hasRefusePluginMinimumValue = refusePluginMinimumValue != null && refusePluginMinimumValue.ToLower() == (true).ToString().ToLower();
                                var hasRefusePluginMaximumValue = refusePluginMaximumValue != null && refusePluginMaximumValue.ToLower() == (true).ToString().ToLower();
                                additionalAttributes.Add(new RefusePluginExtremaFlagsDefinitionAttribute(hasRefusePluginMinimumValue, hasRefusePluginMaximumValue));
                            }

                            // Builders are created only for texts taken from the node, so
                            // inherited names and descriptions keep their own localization and
                            // receive no appended translations.
                            StringBuilder nameBuilder = null;
                            StringBuilder descriptionBuilder = null;

                            if (name == null)
                            {
                                nameBuilder = new StringBuilder(nameValue);
                            }

                            if (description == null)
                            {
                                descriptionBuilder = new StringBuilder(descriptionValue);
                            }

                            // Translations are searched by nameId and descriptionId in the same
                            // way as for selectors; the null-conditional calls skip a text whose
                            // builder was not created.
                            if (translationLookup != null)
                            {
                                foreach (var translationGroup in translationLookup)
                                {
                                    var translation            = translationGroup.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                    var descriptionTranslation = translationGroup.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                    nameBuilder?.AppendTranslationToBuilder(translationGroup.Key, translation);
                                    descriptionBuilder?.AppendTranslationToBuilder(translationGroup.Key, descriptionTranslation);
                                }
                            }

                            if (nameBuilder != null)
                            {
                                // The built string is assigned to a LocalizedString, which relies
                                // on a conversion from string.
                                name = nameBuilder.ToString();
                            }

                            if (descriptionBuilder != null)
                            {
                                description = descriptionBuilder.ToString();
                            }

                            // The parameter's address is made from the OptionalParameter node's
                            // own Id, while parameterId holds the numeric id parsed from its
                            // Value.
                            parameterDefinitions.Add(new AssociationParameterDefinition(
                                                                                        new EngpXmlAssociationParameterAddress(parameterAddressSelectorNode.Id),
                                                                                        parameterId,
                                                                                        dataTypeDefinition,
                                                                                        name,
                                                                                        nameId.GetValueOrDefault(),
                                                                                        description,
                                                                                        descriptionId.GetValueOrDefault(),
                                                                                        additionalAttributes));
                        }
                    }
                }

                // A faulty child discards the transition but not the association; processing
                // continues with the next Value node.
                if (faultRead)
                {
                    continue;
                }

                // Each transition keeps the enum type, the matched entry, which may be null, the
                // removal flag and the lists collected above.
                recordSetTransitions.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id, enumDataTypeDefinitions, enumEntry, removeTransition, parameterDefinitions, parameterAddressSelectorDefinitions));
            }

            // The definition is returned even when every transition was rejected and the list is
            // empty.
            return new RecordSetTransitionsDefinition(association.Id, recordSetTransitions);
        }

        /// <summary>
        /// Every child key an OptionalParameter node may hold; any other key marks the whole
        /// transition as faulty.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new[] { "Visible", "Name", "DataTypeName", "Description", "PhysicalQuantitySymbol", "ParameterAddressSelector", "DefaultUnitSymbol", "DefaultParameterAxis", "DefaultParameterDataId", "DefaultParameterInstanceNumber", "DefaultParameterArrayIndex", "MinimumParameterAxis", "MinimumParameterDataId", "MinimumParameterInstanceNumber", "MinimumParameterArrayIndex", "MaximumParameterAxis", "MaximumParameterDataId", "MaximumParameterInstanceNumber", "MaximumParameterArrayIndex", "RefusePluginMinimumValue", "RefusePluginMaximumValue" };

        /// <summary>
        /// Allowed children of a ParameterAddressSelector node: the four address parts plus name
        /// and description.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys = new[] { "AxisId", "Id", "Indexer", "ListIndexer", "Name", "Description" };

        /// <summary>
        /// Allowed children of a DefaultUnitSymbol node, used both for unitless and for per-unit
        /// entries.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys = new[] { "DefaultValue", "MinimumValue", "MaximumValue" };

        /// <summary>
        /// A transition may only hold selector and optional parameter children; any other key skips
        /// it.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetTransitionNodeKeys = new[] { "OptionalParameter", "ParameterAddressSelector" };

        /// <summary>
        /// The root may only hold the data type name and Value children; any other key makes
        /// CreateAssociation return null.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[] { "DataTypeName", "Value" };
    }
}
