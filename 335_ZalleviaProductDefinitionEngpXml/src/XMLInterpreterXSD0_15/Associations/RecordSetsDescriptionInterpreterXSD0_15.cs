/*
 * Turns one parsed record-set association from an EngpXml device description into a
 * RecordSetsDefinition, or returns null when the association is missing, has another name, has
 * root children other than DataTypeName and Value, or does not name an enum data type. Each
 * "Value" child becomes one record set matched to an enum entry: a bare one, one bound to a method
 * through MethodDefinitionId, or one built from its ParameterAddressSelector and OptionalParameter
 * children. Those children are read in document order into lists shared within the record set, so
 * an optional parameter can only use a selector that came before it. Names and descriptions get
 * per-language translations appended, and the key arrays fix which child nodes are accepted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using static Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.DeviceXmlInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Associations
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // The node keys are the member names of the description node classes (OptionalParameter, ...), given as text: the
    // base class's constants hide those class names here.
    internal class RecordSetsDescriptionInterpreterXSD0_15 : RecordSetsDescriptionInterpreterBase
    {
        /// <summary>
        /// Allowed child keys of an OptionalParameter node; if any child carries another key, the
        /// flag for unknown nodes is set and the whole enclosing record set is dropped, not just
        /// that parameter.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new[]
        {
            "Visible" ,
            "Name" ,
            "DataTypeName" ,
            "Description" ,
            "PhysicalQuantitySymbol" ,
            "ParameterAddressSelector" ,
            "DefaultUnitSymbol" ,
            "DefaultParameterAxis" ,
            "DefaultParameterDataId" ,
            "DefaultParameterInstanceNumber" ,
            "DefaultParameterArrayIndex" ,
            "MinimumParameterAxis" ,
            "MinimumParameterDataId" ,
            "MinimumParameterInstanceNumber" ,
            "MinimumParameterArrayIndex" ,
            "MaximumParameterAxis" ,
            "MaximumParameterDataId" ,
            "MaximumParameterInstanceNumber" ,
            "MaximumParameterArrayIndex" ,
            "RefusePluginMinimumValue" ,
            "RefusePluginMaximumValue"
        };

        /// <summary>
        /// Allowed child keys of a ParameterAddressSelector node; any other key drops the whole
        /// enclosing record set, the same as an unknown key under an OptionalParameter.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys = new[]
        {
            "AxisId" ,
            "Id" ,
            "Indexer" ,
            "ListIndexer" ,
            "Name" ,
            "Description"
        };

        /// <summary>
        /// Allowed child keys under a DefaultUnitSymbol node; an unknown key skips the whole
        /// optional parameter in the unitless case, but only that one unit entry when a physical
        /// quantity is known.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys = new[]
        {
            "DefaultValue" ,
            "MinimumValue" ,
            "MaximumValue"
        };

        /// <summary>
        /// Allowed child keys of a record set ("Value") node; a record set with any other child key
        /// is skipped on its own while the other record sets are still read.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetNodeKeys = new[]
        {
            "MethodDefinitionId" ,
            "OptionalParameter" ,
            "ParameterAddressSelector"
        };

        /// <summary>
        /// Allowed child keys directly under the association node; any other key makes
        /// CreateAssociation return null for the whole association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "DataTypeName" ,
            "Value"
        };

        /// <summary>
        /// Validates the association root, resolves its enum data type, then walks every "Value"
        /// child and builds one RecordSetDefinition per accepted record set. The result holds only
        /// the accepted record sets, so it can be empty while still not null. Null is returned only
        /// for root-level problems. Problems inside a record set skip that record set, or a single
        /// selector or parameter, and reading goes on. LINQ SingleOrDefault is used for every keyed
        /// lookup, so two children with the same key under one node throw InvalidOperationException
        /// rather than being ignored.
        /// </summary>
        public static PropertyDefinitions.AssociationDefinition.AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, 
        IReadOnlyList<TranslationCsvInterpreter.Interfaces.ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // A null association and an association without child nodes are treated alike: there
            // is nothing to read, so no definition is produced.
            switch (association?.AssociationNode)
            {
                case null:
                    return null;
            }

            // AssociationName comes from the base class; only associations carrying exactly that
            // name are handled here, and any other name yields null so other interpreters can
            // handle it.
            switch (object.Equals(association.AssociationName, AssociationName))
            {
                case false:
                    return null;
            }

            // A single unknown root child rejects the whole association, unlike unknown children
            // deeper down, which only drop a record set or parameter.
            switch (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                case true:
                    return null;
            }

            // The root's DataTypeName value names the enum whose entries identify the record sets;
            // a missing node gives null, which the provider lookup below then has to handle.
            var dataType = association.AssociationNode.SingleOrDefault(x => x.Key == "DataTypeName")?.Value;
            // The resolved data type must be an enum, and it is held in methodDefinition from here
            // on; a type of any other kind, or one that is not found, yields null for the whole
            // association.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataType) is IEnumDataTypeDefinition methodDefinition))
            {
                return null;
            }
            
            // Collects the accepted record sets in document order; this list becomes the contents
            // of the returned RecordSetsDefinition.
            var list = new List<RecordSetDefinition>();
            // Only "Value" children are record sets; the DataTypeName child was already used above
            // and is skipped here.
            foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == "Value"))
            {
                // The child-key check runs only when the record set has at least one child; a null
                // or empty child array falls through to the bare record set case further down.
                switch (recordSetNode?.AssociationNode1?.Length)
                {
                    case > 0:
                    {
                        // An unknown child key skips only this record set through continue, for
                        // example a "Comment" child next to MethodDefinitionId.
                        switch (recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
                        {
                            case true:
                                continue;
                        }
                    }
                        break;
                }

                // The record set's text value is matched against the default-language name of each
                // enum entry; when nothing matches, enumEntry stays null and the record set is
                // still built with it.
                var enumEntry = methodDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);
                // A present MethodDefinitionId makes this a method-bound record set, and its other
                // children are then not read at all.
                var commandId = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == "MethodDefinitionId")?.Value;
                
                // With no children at all, whether the array is null or empty, the record set is
                // added bare, with just its id, the enum and the matched entry.
                switch (recordSetNode.AssociationNode1?.FirstOrDefault())
                {
                    case null:
                        list.Add(new RecordSetDefinition(recordSetNode.Id, methodDefinition, enumEntry));
                        continue;
                }

                // A null commandId means the record set is described by its
                // ParameterAddressSelector and OptionalParameter children; any other value goes to
                // the method-bound branch at the end.
                switch (commandId)
                {
                    case null:
                    {
                        // Selectors are collected first in document order, because each
                        // OptionalParameter looks up its selector in this list by Value when it is
                        // read.
                        var parameterAddressSelectors = new List<ParameterAddressSelectorDefinition>();
                        var associationParameterDefinitions = new List<AssociationParameterDefinition>();
                        // Shared by all children of this record set: once any selector or optional
                        // parameter has an unknown child key, the remaining children are not read
                        // and the record set is not added.
                        var recordSetNodeHasUnknownNodes = false;
                        
                        switch (recordSetNode?.AssociationNode1)
                        {
                            case { } associationNodes:
                            {
                                // Groups the translation results by language, each value being
                                // that result's translations for key "A" plus the association id,
                                // for example "A7" for association 7. The lookup is rebuilt for
                                // each record set and is null when no translation results were
                                // passed.
                                var translationCsvInterpreterForAssociation = translationCsvInterpreters?
                                    .ToLookup(
                                        x => x.Language, 
                                        y => y.AssociationTranslations[$"A{association.Id}"]);

                                // Children are handled one at a time in document order; continue
                                // skips just the current child, and the flag check at the bottom
                                // of the loop ends the loop early.
                                foreach (var associationNode in associationNodes)
                                {
                                    // Only the two descriptive keys are handled; any other allowed
                                    // key, such as MethodDefinitionId with a null value, falls
                                    // through and is ignored.
                                    switch (associationNode?.Key)
                                    {
                                        case "ParameterAddressSelector":
                                        {
                                            // A selector whose children are null passes this check
                                            // unchanged, then fails the AxisId lookup below and is
                                            // skipped.
                                            var associationNode1 = associationNode?.AssociationNode1;
                                            switch (associationNode1)
                                            {
                                                case { }:
                                                {
                                                    switch (associationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                                    {
                                                        case true:
                                                            // This break only leaves the inner switch; the flag
                                                            // is acted on straight after and again at the bottom
                                                            // of the loop.
                                                            recordSetNodeHasUnknownNodes = true;
                                                            break;
                                                    }
                                                }
                                                    break;
                                            }

                                            // Leaves the case for this selector; the check after
                                            // the key switch then ends the loop over the record
                                            // set's children.
                                            if (recordSetNodeHasUnknownNodes)
                                            {
                                                break;
                                            }

                                            // All four address parts must exist and parse as
                                            // unsigned integers; a selector missing any of them is
                                            // skipped on its own without dropping the record set.
                                            var axisIdNode = associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == "AxisId");
                                            var idNode = associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == "Id");
                                            var indexerNode = associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == "Indexer");
                                            var listIndexerNode = associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == "ListIndexer");
                                            switch (axisIdNode)
                                            {
                                                case null:
                                                    continue;
                                            }

                                            switch (idNode)
                                            {
                                                case null:
                                                    continue;
                                            }

                                            switch (indexerNode)
                                            {
                                                case null:
                                                    continue;
                                            }

                                            switch (listIndexerNode)
                                            {
                                                case null:
                                                    continue;
                                            }

                                            // uint.TryParse rejects negative, decimal and empty
                                            // text, so for example "-1" or "1.5" skips the
                                            // selector, while "0" is accepted.
                                            switch (uint.TryParse(axisIdNode.Value, out var axisIdValue))
                                            {
                                                case false:
                                                    continue;
                                            }

                                            switch (uint.TryParse(idNode.Value, out var idValue))
                                            {
                                                case false:
                                                    continue;
                                            }

                                            switch (uint.TryParse(indexerNode.Value, out var indexerValue))
                                            {
                                                case false:
                                                    continue;
                                            }

                                            switch (uint.TryParse(listIndexerNode.Value, out var listIndexerValue))
                                            {
                                                case false:
                                                    continue;
                                            }
                                            
                                            // Name and Description are optional; their node ids
                                            // fall back to 0 and are later used to find the
                                            // matching translation identifiers.
                                            var name = associationNode1.SingleOrDefault(x => x.Key == "Name")?.Value;
                                            var nameId = associationNode1.SingleOrDefault(x => x.Key == "Name")?.Id ?? default;

                                            var description = associationNode1.SingleOrDefault(x => x.Key == "Description")?.Value;
                                            var descriptionId = associationNode1.SingleOrDefault(x => x.Key == "Description")?.Id ?? default;

                                            // A StringBuilder made from null text starts empty, so
                                            // a missing name or description gives an empty base
                                            // string that translations can still be appended to.
                                            var nameOutput = new StringBuilder(name);
                                            var descriptionOutput = new StringBuilder(description);
                                            switch (translationCsvInterpreterForAssociation)
                                            {
                                                case null:
                                                    break;
                                                default:
                                                {
                                                    // Each lookup group is one language; its first
                                                    // translation set's list is searched for identifiers
                                                    // ending in "." plus the node id, for example ".12"
                                                    // for name id 12, and the hits are appended under
                                                    // that language key.
                                                    foreach (var translationToBeApplied in translationCsvInterpreterForAssociation)
                                                    {
                                                        var item = translationToBeApplied.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                                        var nameTranslation = item?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                        var descriptionTranslation = item?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                                        
                                                        LocalizedStringHelper.AppendTranslationToBuilder(nameOutput, translationToBeApplied.Key, nameTranslation);
                                                        LocalizedStringHelper.AppendTranslationToBuilder(descriptionOutput, translationToBeApplied.Key, descriptionTranslation);
                                                    }
                                                }
                                                    break;
                                            }

                                            // The selector keeps its own node Value, which
                                            // optional parameters later give in their
                                            // ParameterAddressSelector child to link to it.
                                            parameterAddressSelectors.Add(new ParameterAddressSelectorDefinition(
                                                associationNode.Id, 
                                                associationNode.Value, 
                                                axisIdValue,
                                                idValue,
                                                indexerValue,
                                                listIndexerValue,
                                                nameOutput.ToString(),
                                                nameId,
                                                descriptionOutput.ToString(),
                                                descriptionId));
                                        }
                                            break;
                                        
                                        case "OptionalParameter":
                                        {
                                            // Per-parameter results: name and description stay
                                            // null when the XML supplies its own text, so that the
                                            // translation builders below are used; otherwise they
                                            // take the referenced parameter's localized strings.
                                            LocalizedString name = null;
                                            LocalizedString description = null;
                                            string parameterAddressSelectorValue;
                                            uint? nameId;
                                            uint? descriptionId;

                                            // Collects every extra attribute for this parameter
                                            // (selected union content, selector link, defaults,
                                            // limits, units, referenced addresses, refuse flags),
                                            // in the order they are found below.
                                            var parameterExtraDefinitions = new List<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes.IPropertyDefinitionAttribute>();
                                            
                                            // The same unknown-key rule as for selectors applies,
                                            // and it drops the whole record set rather than only
                                            // this parameter.
                                            var associationNode1 = associationNode?.AssociationNode1;
                                            switch (associationNode1)
                                            {
                                                case { }:
                                                {
                                                    switch (associationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                                    {
                                                        case true:
                                                            recordSetNodeHasUnknownNodes = true;
                                                            break;
                                                    }
                                                }
                                                    break;
                                            }

                                            if (recordSetNodeHasUnknownNodes)
                                            {
                                                break;
                                            }
                                            
                                            // The OptionalParameter node's own value is the id of
                                            // the parameter it refers to; text that is not
                                            // numeric, or an id the provider cannot resolve, means
                                            // nothing is added for this node.
                                            switch (uint.TryParse(associationNode?.Value, out var parameterId))
                                            {
                                                case true:
                                                {
                                                    var referencedParameter = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterId);
                                                    switch (referencedParameter)
                                                    {
                                                        case { }:
                                                        {
                                                            // Only parameters whose Visible child reads "true"
                                                            // in any letter case are added; a missing Visible
                                                            // node or any other text such as "false" or "1"
                                                            // leaves the parameter out silently.
                                                            var visible = associationNode1?.SingleOrDefault(x => x.Key == "Visible")?.Value;
                                                            switch (visible)
                                                            {
                                                                case { } when visible.ToLower() == bool.TrueString.ToLower():
                                                                {
                                                                    // Without a Name child the referenced parameter's
                                                                    // own localized name is reused; with one, name stays
                                                                    // null so that the XML text plus its translations is
                                                                    // built further down.
                                                                    name = null;
                                                                    var assocationDescriptionName = associationNode1.SingleOrDefault(x => x.Key == "Name")?.Value;
                                                                    nameId = associationNode1.SingleOrDefault(x => x.Key == "Name")?.Id;
                                                                    switch (assocationDescriptionName)
                                                                    {
                                                                        case null:
                                                                            name = referencedParameter.Name;
                                                                            break;
                                                                    }

                                                                    // The name id defaults to 0 when there is no Name
                                                                    // child, so the translation search below looks for
                                                                    // identifiers ending in ".0".
                                                                    switch (nameId)
                                                                    {
                                                                        case null:
                                                                            nameId = 0;
                                                                            break;
                                                                    }

                                                                    // A DataTypeName child overrides the referenced
                                                                    // parameter's data type; when the named type cannot
                                                                    // be resolved, continue skips this parameter but the
                                                                    // record set is still kept.
                                                                    var dataTypeName = associationNode1.SingleOrDefault(x => x.Key == "DataTypeName")?.Value;
                                                                    var overwrittenDataType = dataTypeName != null ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) : referencedParameter.DataTypeDefinition;
                                                                    if (overwrittenDataType == null)
                                                                    {
                                                                        continue;
                                                                    }

                                                                    // For a union type the union's default content type
                                                                    // is recorded as the selected one, so the parameter
                                                                    // starts with a concrete content type.
                                                                    switch (overwrittenDataType)
                                                                    {
                                                                        case IUnionDataTypeDefinition unionDataType:
                                                                            parameterExtraDefinitions.Add(new Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.GlobalSelectedDataTypeDefinitionAttribute(unionDataType.DefaultContentType));
                                                                            break;
                                                                    }

                                                                    // Links the parameter to a selector by matching its
                                                                    // ParameterAddressSelector value against the Value
                                                                    // of selectors already collected for this record
                                                                    // set. A selector written after this parameter is
                                                                    // not found, and two selectors with the same Value
                                                                    // make SingleOrDefault throw.
                                                                    parameterAddressSelectorValue = associationNode1.SingleOrDefault(x => x.Key == "ParameterAddressSelector")?.Value;
                                                                    var parameterAddressSelectorDefinition = parameterAddressSelectors
                                                                        .SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));
                                                                    switch (parameterAddressSelectorDefinition)
                                                                    {
                                                                        case not null:
                                                                            parameterExtraDefinitions.Add(new PropertyDefinitions.AdditionalAttributes.ParameterAddressSelectorDefinitionAttribute(parameterAddressSelectorDefinition));
                                                                             break;
                                                                    }
                                                                    
                                                                    // Description follows the same rule as the name:
                                                                    // inherited from the referenced parameter only when
                                                                    // the XML has no Description child.
                                                                    description = null;
                                                                    var associationDescriptionDescription = associationNode1.SingleOrDefault(x => x.Key == "Description")?.Value;
                                                                    descriptionId = associationNode1.SingleOrDefault(x => x.Key == "Description")?.Id;
                                                                    switch (associationDescriptionDescription)
                                                                    {
                                                                        case null:
                                                                            description = referencedParameter.Description;
                                                                            break;
                                                                    }

                                                                    switch (descriptionId)
                                                                    {
                                                                        case null:
                                                                            descriptionId = 0;
                                                                            break;
                                                                    }

                                                                    // Without a PhysicalQuantitySymbol child, the
                                                                    // physical quantity comes from the referenced
                                                                    // parameter's link attribute if it has one; with
                                                                    // one, the symbol is resolved by the provider and
                                                                    // may yield null.
                                                                    var physicalQuantitySymbol = associationNode1.SingleOrDefault(x => x.Key == "PhysicalQuantitySymbol")?.Value;
                                                                    var physicalQuantityDefinition = physicalQuantitySymbol switch
                                                                    {
                                                                        null => referencedParameter.AdditionalPropertyDefinitionAttributes
                                                                            ?.OfType<Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes.PhysicalQuantityDefinitionLinkAttribute>()
                                                                            .SingleOrDefault()?.PhysicalQuantityDefinition,
                                                                        _ => engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol)
                                                                    };

                                                                    // Several DefaultUnitSymbol nodes are allowed, one
                                                                    // per unit of the physical quantity; in the unitless
                                                                    // case exactly one is expected.
                                                                    var defaultUnitSymbolItems = associationNode1.Where(x => x.Key == "DefaultUnitSymbol")
                                                                        .ToList();
                                                                    
                                                                    // The extremes and the default of the effective data
                                                                    // type are handed to ParseValue as its third
                                                                    // argument alongside the cleaned text of each
                                                                    // default, minimum and maximum.
                                                                    var minimumValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(overwrittenDataType);
                                                                    var maximumValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(overwrittenDataType);
                                                                    var defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(overwrittenDataType);
                                                                    
                                                                    // Unitless case: a single DefaultUnitSymbol node
                                                                    // with no physical quantity gives one plain default
                                                                    // and one plain limits attribute. With two such
                                                                    // nodes, or none, nothing is added for defaults and
                                                                    // limits here.
                                                                    if (defaultUnitSymbolItems.Count == 1 && physicalQuantityDefinition == null)
                                                                    {
                                                                        var defaultUnitSymbol = defaultUnitSymbolItems.First();
                                                                        // The single unitless node must have children, only
                                                                        // the three known keys, and an empty or whitespace
                                                                        // value, since no unit symbol can apply; otherwise
                                                                        // the whole optional parameter is skipped through
                                                                        // continue.
                                                                        if (defaultUnitSymbol.AssociationNode1 == null || !defaultUnitSymbol.AssociationNode1.Any() || defaultUnitSymbol.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || !string.IsNullOrWhiteSpace(defaultUnitSymbol.Value))
                                                                        {
                                                                            continue;
                                                                        }
                                                                        
                                                                        var parameterDefaultValue = defaultUnitSymbol.AssociationNode1.SingleOrDefault(x => x.Key == "DefaultValue")?.Value;
                                                                        
                                                                        var parameterMinimumValue = defaultUnitSymbol.AssociationNode1.SingleOrDefault(x => x.Key == "MinimumValue")?.Value;
                                                                        
                                                                        var parameterMaximumValue = defaultUnitSymbol.AssociationNode1.SingleOrDefault(x => x.Key == "MaximumValue")?.Value;
                                                                        
                                                                        // Each of the three texts is cleaned with
                                                                        // StringCleanup and parsed against the effective
                                                                        // data type; an absent child passes null text
                                                                        // together with the type's matching default or
                                                                        // extreme.
                                                                        parameterExtraDefinitions.Add(new DefaultValueDefinitionAttribute(overwrittenDataType.Type, DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterDefaultValue), defaultValue)));
                                                                        parameterExtraDefinitions.Add(new ScalarValueLimitsDefinitionAttribute(overwrittenDataType.Type, DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterMinimumValue), minimumValue), DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterMaximumValue), maximumValue)));
                                                                    }

                                                                    // With a known physical quantity the parameter is
                                                                    // linked to it, and the quantity's first unit is
                                                                    // recorded as the selected unit; that unit is null
                                                                    // when the quantity lists none.
                                                                    switch (physicalQuantityDefinition)
                                                                    {
                                                                        case { }:
                                                                        {
                                                                            parameterExtraDefinitions.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                                                            parameterExtraDefinitions.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinition.UnitDefinitions.FirstOrDefault()));

                                                                            // Per-unit defaults and limits are built only when
                                                                            // at least one DefaultUnitSymbol node exists;
                                                                            // otherwise just the link and the selected unit are
                                                                            // added.
                                                                            switch (defaultUnitSymbolItems.Count)
                                                                            {
                                                                                case > 0:
                                                                                {
                                                                                    var defaultValueDefinitionAttributes = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                                                                    var scalarValueLimitsDefinitionAttributes = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                                                                                    
                                                                                    foreach (var defaultUnitSymbolNode in defaultUnitSymbolItems)
                                                                                    {
                                                                                        // The node's value is matched against each unit's
                                                                                        // default-language symbol; a node naming no known
                                                                                        // unit is skipped, and so is one with no children or
                                                                                        // with an unknown child key.
                                                                                        var unitDefinition = physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));
                                                                                        switch (defaultUnitSymbolNode.AssociationNode1)
                                                                                        {
                                                                                            case not null:
                                                                                            {
                                                                                                switch (defaultUnitSymbolNode.AssociationNode1.Any())
                                                                                                {
                                                                                                    case true:
                                                                                                    {
                                                                                                        // Only nodes that name a known unit and use the
                                                                                                        // three known child keys produce entries; the rest
                                                                                                        // are skipped silently.
                                                                                                        switch (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || unitDefinition == null)
                                                                                                        {
                                                                                                            case false:
                                                                                                            {
                                                                                                                var parameterDefaultValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == "DefaultValue")?.Value;
                                                                                                                // The default text is parsed here against the type
                                                                                                                // default, and the result is then used as the third
                                                                                                                // argument when the same text is parsed again for
                                                                                                                // the stored attribute; the minimum and maximum
                                                                                                                // follow the same pattern.
                                                                                                                var unitDefaultValue = DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterDefaultValue), defaultValue);
                                                                        
                                                                                                                var parameterMinimumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == "MinimumValue")?.Value;
                                                                                                                var unitMinimumValue = DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterMinimumValue), minimumValue);
                                                                        
                                                                                                                var parameterMaximumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == "MaximumValue")?.Value;
                                                                                                                var unitMaximumValue = DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterMaximumValue), maximumValue);
                                                                                                                
                                                                                                                // Dictionary.Add throws ArgumentException when two
                                                                                                                // DefaultUnitSymbol nodes name the same unit, so
                                                                                                                // each unit may appear only once per parameter.
                                                                                                                defaultValueDefinitionAttributes.Add(unitDefinition, new DefaultValueDefinitionAttribute(overwrittenDataType.Type, DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterDefaultValue), unitDefaultValue)));
                                                                                                                scalarValueLimitsDefinitionAttributes.Add(unitDefinition, new ScalarValueLimitsDefinitionAttribute(overwrittenDataType.Type, DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterMinimumValue), unitMinimumValue), DeviceXmlInterpreterXSD0_15.ParseValue(overwrittenDataType, DeviceXmlInterpreterXSD0_15.StringCleanup(parameterMaximumValue), unitMaximumValue)));
                                                                                                            }
                                                                                                                break;
                                                                                                        }
                                                                                                    }
                                                                                                        break;
                                                                                                }
                                                                                            }
                                                                                                break;
                                                                                        }
                                                                                    }
                                                                                    // Both per-unit attributes are added once there is
                                                                                    // any DefaultUnitSymbol node, even if none of them
                                                                                    // matched a unit and the dictionaries are empty.
                                                                                    parameterExtraDefinitions.Add(new ScalarQuantityDefaultValueDefinitionAttribute(overwrittenDataType.Type, defaultValueDefinitionAttributes));
                                                                                    parameterExtraDefinitions.Add(new ScalarQuantityValueLimitsDefinitionAttribute(overwrittenDataType.Type, scalarValueLimitsDefinitionAttributes));
                                                                                }
                                                                                    break;
                                                                            }
                                                                            
                                                                            break;
                                                                        }
                                                                    }

                                                                    // A default value taken from another parameter needs
                                                                    // all four address parts; if any is missing or fails
                                                                    // to parse, no such attribute is added.
                                                                    var defaultParameterAxisString = associationNode1.SingleOrDefault(x => x.Key == "DefaultParameterAxis")?.Value;
                                                                    var defaultParameterDataIdString = associationNode1.SingleOrDefault(x => x.Key == "DefaultParameterDataId")?.Value;
                                                                    var defaultParameterInstanceNumberString = associationNode1.SingleOrDefault(x => x.Key == "DefaultParameterInstanceNumber")?.Value;
                                                                    var defaultParameterArrayIndexString = associationNode1.SingleOrDefault(x => x.Key == "DefaultParameterArrayIndex")?.Value;
                                                                    
                                                                    // The axis, instance number and array index must fit
                                                                    // in a ushort (0 to 65535) and the data id in a
                                                                    // uint; for example an axis of "70000" fails and no
                                                                    // default address is made.
                                                                    switch (ushort.TryParse(defaultParameterAxisString, out var defaultParameterAxis))
                                                                    {
                                                                        case true:
                                                                        {
                                                                            switch (uint.TryParse(defaultParameterDataIdString, out var defaultParameterDataId))
                                                                            {
                                                                                case true:
                                                                                {
                                                                                    switch (ushort.TryParse(defaultParameterInstanceNumberString, out var defaultParameterInstanceNumber))
                                                                                    {
                                                                                        case true:
                                                                                        {
                                                                                            switch (ushort.TryParse(defaultParameterArrayIndexString, out var defaultParameterArrayIndex))
                                                                                            {
                                                                                                case true:
                                                                                                {
                                                                                                    // CreateParameterAddress receives the effective data
                                                                                                    // type together with the four parsed parts, for
                                                                                                    // example axis 1, data id 8192, instance 0 and index
                                                                                                    // 0.
                                                                                                    var parameterAddress = CreateParameterAddress(overwrittenDataType, defaultParameterAxis, defaultParameterDataId, defaultParameterInstanceNumber, defaultParameterArrayIndex);
                                                                                                    parameterExtraDefinitions.Add(new ReferencedParameterDefaultValueDefinitionAttribute(parameterAddress));
                                                                                                }
                                                                                                    break;
                                                                                            }
                                                                                        }
                                                                                            break;
                                                                                    }
                                                                                }
                                                                                    break;
                                                                            }
                                                                        }
                                                                            break;
                                                                    }

                                                                    // The minimum limit address is parsed the same way
                                                                    // as the default address above, with the same
                                                                    // ranges, but it is kept in a variable so it can be
                                                                    // combined with the maximum.
                                                                    var minimumParameterAxisString = associationNode1.SingleOrDefault(x => x.Key == "MinimumParameterAxis")?.Value;
                                                                    var minimumParameterDataIdString = associationNode1.SingleOrDefault(x => x.Key == "MinimumParameterDataId")?.Value;
                                                                    var minimumParameterInstanceNumberString = associationNode1.SingleOrDefault(x => x.Key == "MinimumParameterInstanceNumber")?.Value;
                                                                    var minimumParameterArrayIndexString = associationNode1.SingleOrDefault(x => x.Key == "MinimumParameterArrayIndex")?.Value;
                                                                    
                                                                    // Stays null unless all four minimum parts parse, so
                                                                    // a partly given minimum address counts as absent.
                                                                    IParameterAddress minimumParameterAddress = null;
                                                                    switch (ushort.TryParse(minimumParameterAxisString, out var minimumParameterAxis))
                                                                    {
                                                                        case true:
                                                                        {
                                                                            switch (uint.TryParse(minimumParameterDataIdString, out var minimumParameterDataId))
                                                                            {
                                                                                case true:
                                                                                {
                                                                                    switch (ushort.TryParse(minimumParameterInstanceNumberString, out var minimumParameterInstanceNumber))
                                                                                    {
                                                                                        case true:
                                                                                        {
                                                                                            switch (ushort.TryParse(minimumParameterArrayIndexString, out var minimumParameterArrayIndex))
                                                                                            {
                                                                                                case true:
                                                                                                    minimumParameterAddress = CreateParameterAddress(overwrittenDataType, minimumParameterAxis, minimumParameterDataId, minimumParameterInstanceNumber, minimumParameterArrayIndex);
                                                                                                    break;
                                                                                            }
                                                                                        }
                                                                                            break;
                                                                                    }
                                                                                }
                                                                                    break;
                                                                            }
                                                                        }
                                                                            break;
                                                                    }
                                                                    
                                                                    // The maximum limit address uses the same four-part
                                                                    // rule and ranges as the minimum.
                                                                    var maximumParameterAxisString = associationNode1.SingleOrDefault(x => x.Key == "MaximumParameterAxis")?.Value;
                                                                    var maximumParameterDataIdString = associationNode1.SingleOrDefault(x => x.Key == "MaximumParameterDataId")?.Value;
                                                                    var maximumParameterInstanceNumberString = associationNode1.SingleOrDefault(x => x.Key == "MaximumParameterInstanceNumber")?.Value;
                                                                    var maximumParameterArrayIndexString = associationNode1.SingleOrDefault(x => x.Key == "MaximumParameterArrayIndex")?.Value;
                                                                    
                                                                    IParameterAddress maximumParameterAddress = null;
                                                                    switch (ushort.TryParse(maximumParameterAxisString, out var maximumParameterAxis))
                                                                    {
                                                                        case true:
                                                                        {
                                                                            switch (uint.TryParse(maximumParameterDataIdString, out var maximumParameterDataId))
                                                                            {
                                                                                case true:
                                                                                {
                                                                                    switch (ushort.TryParse(maximumParameterInstanceNumberString, out var maximumParameterInstanceNumber))
                                                                                    {
                                                                                        case true:
                                                                                        {
                                                                                            switch (ushort.TryParse(maximumParameterArrayIndexString, out var maximumParameterArrayIndex))
                                                                                            {
                                                                                                case true:
                                                                                                    maximumParameterAddress = CreateParameterAddress(overwrittenDataType, maximumParameterAxis, maximumParameterDataId, maximumParameterInstanceNumber, maximumParameterArrayIndex);
                                                                                                    break;
                                                                                            }
                                                                                        }
                                                                                            break;
                                                                                    }
                                                                                }
                                                                                    break;
                                                                            }
                                                                        }
                                                                            break;
                                                                    }

                                                                    // A single limits attribute is added when at least
                                                                    // one of the two addresses exists; the missing side
                                                                    // is passed as null.
                                                                    switch ((minimumParameterAddress, maximumParameterAddress))
                                                                    {
                                                                        case ({}, _):
                                                                        case (_, {}):
                                                                            parameterExtraDefinitions.Add(
                                                                                new ReferencedParameterValueLimitsDefinitionAttribute(
                                                                                    minimumParameterAddress, 
                                                                                    maximumParameterAddress));
                                                                            break;
                                                                    }

                                                                    // The refuse flags are added as one attribute when
                                                                    // either child is present; a missing child gives
                                                                    // false for its side.
                                                                    var refusePluginMinimumValueString = associationNode1.SingleOrDefault(x => x.Key == "RefusePluginMinimumValue")?.Value;
                                                                    var refusePluginMaximumValueString = associationNode1.SingleOrDefault(x => x.Key == "RefusePluginMaximumValue")?.Value;
                                                                    switch ((refusePluginMinimumValueString, refusePluginMaximumValueString))
                                                                    {
                                                                        case ({}, _):
                                                                        case (_, {}):
                                                                            // Only the text "true" in any letter case counts as
                                                                            // set; for example "True" gives true, while "yes" or
                                                                            // "1" gives false.
                                                                            var refusePluginMinimumValue = refusePluginMinimumValueString != null && (refusePluginMinimumValueString.ToLower() == bool.TrueString.ToLower());
                                                                            var refusePluginMaximumValue = refusePluginMaximumValueString != null && (refusePluginMaximumValueString.ToLower() == bool.TrueString.ToLower());
                                                                            parameterExtraDefinitions.Add(
                                                                                new RefusePluginExtremaFlagsDefinitionAttribute(
                                                                                    refusePluginMinimumValue,
                                                                                    refusePluginMaximumValue));
                                                                            break;
                                                                    }

                                                                    // Builders exist only for texts taken from the XML;
                                                                    // inherited localized strings from the referenced
                                                                    // parameter are used unchanged and get no
                                                                    // translations appended.
                                                                    var nameOutput = name == null 
                                                                        ? new StringBuilder(assocationDescriptionName)
                                                                        : null;
                                                                    var descriptionOutput = description == null 
                                                                        ? new StringBuilder(associationDescriptionDescription)
                                                                        : null;
                                                                    switch (translationCsvInterpreterForAssociation)
                                                                    {
                                                                        case null:
                                                                            break;
                                                                        default:
                                                                        {
                                                                            // Same per-language lookup as for selectors;
                                                                            // identifiers ending in "." plus the name or
                                                                            // description id are appended under the language key
                                                                            // of the group.
                                                                            foreach (var translationToBeApplied in translationCsvInterpreterForAssociation)
                                                                            {
                                                                                var item = translationToBeApplied.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                                                                var nameTranslation = item?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                                                var descriptionTranslation = item?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                                                                if (nameOutput != null)
                                                                                {
                                                                                    LocalizedStringHelper.AppendTranslationToBuilder(nameOutput, translationToBeApplied.Key, nameTranslation);
                                                                                }

                                                                                if (descriptionOutput != null)
                                                                                {
                                                                                    LocalizedStringHelper.AppendTranslationToBuilder(descriptionOutput, translationToBeApplied.Key, descriptionTranslation);
                                                                                }
                                                                            }
                                                                        }
                                                                            break;
                                                                    }

                                                                    // The built text replaces the null name only where a
                                                                    // builder was made, so an inherited name is never
                                                                    // overwritten.
                                                                    if (nameOutput != null)
                                                                    {
                                                                        name = nameOutput.ToString();
                                                                    }

                                                                    if (descriptionOutput != null)
                                                                    {
                                                                        description = descriptionOutput.ToString();
                                                                    }
                                                                    
                                                                    // The parameter's address is made from its own node
                                                                    // id, and the resolved id, effective data type,
                                                                    // texts, text ids and all collected attributes are
                                                                    // stored with it; both text ids are already 0 or
                                                                    // higher at this point.
                                                                    associationParameterDefinitions.Add(new AssociationParameterDefinition(
                                                                        new EngpXmlAssociationParameterAddress(associationNode.Id), 
                                                                        parameterId, 
                                                                        overwrittenDataType, 
                                                                        name, 
                                                                        nameId ?? default, 
                                                                        description, 
                                                                        descriptionId ?? default, 
                                                                        parameterExtraDefinitions));
                                                                }
                                                                    break;
                                                            }
                                                        }
                                                            break;
                                                    }
                                                }
                                                    break;
                                            }
                                        }
                                            break;
                                    }

                                    // Once any selector or optional parameter has shown an unknown
                                    // child key, the rest of this record set's children are not
                                    // read.
                                    if (recordSetNodeHasUnknownNodes)
                                    {
                                        break;
                                    }
                                }
                            }
                                break;
                        }
                        
                        // The record set is added only when every child passed the key checks;
                        // otherwise it is dropped, while earlier and later record sets are
                        // unaffected.
                        switch (recordSetNodeHasUnknownNodes)
                        {
                            case false:
                            {
                                // This overload keeps the collected optional parameters and
                                // selectors; selectors that were skipped for missing or unparsable
                                // parts are simply not in the list.
                                list.Add(new RecordSetDefinition(
                                    recordSetNode.Id, 
                                    methodDefinition, 
                                    enumEntry, 
                                    associationParameterDefinitions, 
                                    parameterAddressSelectors));
                            }
                                break;
                        }
                    }
                        break;
                    default:
                    {
                        // Method-bound record set: a numeric MethodDefinitionId is resolved
                        // through the provider, and text that is not numeric leaves the method
                        // null while the record set is still added.
                        IMethodDefinition methodDefinitionAddress = null;
                        switch (uint.TryParse(commandId, out var id))
                        {
                            case true:
                                methodDefinitionAddress = engpXmlInterpretedObjectProvider.GetMethodDefinition(id);
                                break;
                        }

                        list.Add(new RecordSetDefinition(
                            recordSetNode.Id, 
                            methodDefinition, 
                            enumEntry, 
                            methodDefinitionAddress));
                    }
                        break;
                }
            }

            // The returned definition carries the association's id and the record sets accepted
            // above, which may be none.
            return new RecordSetsDefinition(association.Id, list);
        }
    }
}
