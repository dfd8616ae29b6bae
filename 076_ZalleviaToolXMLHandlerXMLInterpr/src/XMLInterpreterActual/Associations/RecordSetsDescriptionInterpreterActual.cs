/*
 * Turns one association node tree from a device description into a RecordSetsDescription, or into
 * null when the root node is rejected. The root is checked first: its name must match the base
 * class's AssociationName, and it may hold only DataTypeName and Value children. The DataTypeName
 * child must name an enum type. Each Value child then becomes one RecordSetDefinition, built in
 * one of three ways: a plain set when it has no children, a method-backed set when it has a
 * MethodDefinitionId child, or a set built from its ParameterAddressSelector and OptionalParameter
 * children. Those children are read in document order, so an optional parameter can only refer to
 * a selector that comes before it.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual.Associations
{
    /// <summary>
    /// Holds no instance state; the key constants used below come from the base class, and the
    /// static key lists here decide which child nodes each level of the tree may contain.
    /// </summary>
    public class RecordSetsDescriptionInterpreterActual : RecordSetsDescriptionInterpreterBase
    {
        /// <summary>
        /// Allowed child keys of an OptionalParameter node. Any other key drops the whole record
        /// set that holds the parameter, not just the parameter.
        /// </summary>
        private static readonly IEnumerable<string> _optionalParameterContentNodeKeys = new[]
            {
                Visible, Name, DataTypeName, Description, PhysicalQuantitySymbol, ParameterAddressSelector,
                DefaultUnitSymbol, DefaultParameterAxis,
                DefaultParameterDataId, DefaultParameterInstanceNumber, DefaultParameterArrayIndex,
                MinimumParameterAxis, MinimumParameterDataId, MinimumParameterInstanceNumber, MinimumParameterArrayIndex,
                MaximumParameterAxis, MaximumParameterDataId, MaximumParameterInstanceNumber, MaximumParameterArrayIndex,
                RefusePluginMinimumValue, RefusePluginMaximumValue
            };

        /// <summary>
        /// Allowed child keys of a ParameterAddressSelector node. Any other key drops the whole
        /// record set.
        /// </summary>
        private static readonly IEnumerable<string> _parameterAddressSelectorContentNodeKeys = new[]
            {
                AxisId, Id, Indexer, ListIndexer, Name, Description
            };

        /// <summary>
        /// Allowed child keys of a DefaultUnitSymbol node. Any other key skips that unit node; for
        /// the first or only unit node this skips the whole optional parameter.
        /// </summary>
        private static readonly IEnumerable<string> _defaultUnitSymbolContentNodeKeys = new[]
            {
                DefaultValue, MinimumValue, MaximumValue
            };

        /// <summary>
        /// Allowed child keys of a record set (Value) node. Any other key skips that record set,
        /// and the other record sets are still read.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetNodeKeys = new[]
            {
                MethodDefinitionId, OptionalParameter, ParameterAddressSelector
            };

        /// <summary>
        /// Allowed child keys of the root association node. Any other key makes the method return
        /// null.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[]
        {
            DataTypeName, Value
        };

        /// <summary>
        /// Returns null when the root is rejected; otherwise returns a description, possibly with
        /// no record sets. All lookups with SingleOrDefault throw InvalidOperationException when a
        /// key or a match occurs more than once, so duplicate child keys are not tolerated. The
        /// types, methodDefinitions, dataDefinitions and physicalQuantities sequences are only
        /// searched, and fileSourceEnum is passed unchanged into every object that is built.
        /// </summary>
        public static Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<DataTypeDefinition> types,
            IEnumerable<IMethodDefinition> methodDefinitions,
            IEnumerable<ZalleviaMotorcontrollerDescriptionCommonDataDefinition> dataDefinitions,
            IEnumerable<PhysicalQuantity> physicalQuantities,
            FileSourceEnum fileSourceEnum)
        {
            // A null association, a null node list or a different association name all give null,
            // so other association kinds can be passed in and simply ignored.
            if (!(association?.AssociationNode != null && Equals(association.AssociationName, AssociationName)))
            {
                return null;
            }

            // The root key check happens before anything else is read, so one unknown root child
            // rejects the whole association.
            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // Null when there is no DataTypeName child; the lookup below then finds no matching
            // type and the method returns null.
            var recordSetDataTypeKey = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

            // The record set type is matched on Name here, while optional parameter types further
            // down are matched on XmlName.
            var recordSetsDataType = types.SingleOrDefault(x => x.Name == recordSetDataTypeKey);
            // The pattern match also fails for null, so a missing or non-enum type gives null.
            if (!(recordSetsDataType is EnumDefinition enumRecordSetsDataType))
            {
                return null;
            }

            var recordSets = new List<RecordSetDefinition>();
            // Every Value child is one record set; the DataTypeName child is passed over here
            // because it was already used.
            foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // Only this record set is skipped on an unknown child key; a record set with no
                // children passes this check.
                if (recordSetNode?.AssociationNode1?.Length > 0 && recordSetNode.AssociationNode1.Any(x => !_recordSetNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                // The enum possibility whose Name equals the node value. When none matches this is
                // null and the record set is still added with a null possibility.
                var recordSetDefinition = enumRecordSetsDataType.EnumPossibilities?.FirstOrDefault(
                    x => x.Name == recordSetNode.Value);
                var methodCallParameter = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;

                // True when the child list is null, empty, or starts with a null entry; such a
                // record set carries only its id, type and possibility.
                if (recordSetNode.AssociationNode1?.FirstOrDefault() == null)
                {
                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, enumRecordSetsDataType, recordSetDefinition, fileSourceEnum));
                    continue;
                }

                // With a method id present the record set is method-backed and its other children
                // are not read. For example "12" looks up the method whose MethodIdentifier.Id is
                // 12, while "abc" fails to parse and the set is added with a null method.
                if (methodCallParameter != null)
                {
                    IMethodDefinition methodDefinition = null;
                    if (uint.TryParse(methodCallParameter, out var methodId))
                    {
                        methodDefinition = methodDefinitions.SingleOrDefault(x => x.MethodIdentifier.Id == methodId);
                    }

                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, enumRecordSetsDataType, recordSetDefinition, methodDefinition, fileSourceEnum));
                    continue;
                }

                // These two lists collect the results for this record set. A selector is added to
                // paramaAddressSelectors before later optional parameters search that list.
                var setAssociations = new List<AssociationParameterInfo>();
                var paramaAddressSelectors = new List<ParameterAddressSelectorInfo>();
                // Set when a selector or optional parameter holds an unknown key; the record set
                // is then left out entirely.
                var containsComplexRecordSetNode = false;
                // Children are handled in their document order. A selector must therefore come
                // before any optional parameter that names it.
                foreach (var innerAssociationTransitionNode in recordSetNode.AssociationNode1)
                {
                    // A child holds at most one of the two known keys; a key that is neither, such
                    // as MethodDefinitionId, matches no branch and adds nothing.
                    if (Equals(innerAssociationTransitionNode?.Key, ParameterAddressSelector))
                    {
                        // The break stops reading the remaining children, and the flag stops the
                        // record set from being added after the loop.
                        if (innerAssociationTransitionNode?.AssociationNode1 != null && innerAssociationTransitionNode.AssociationNode1.Any(x =>
                                !_parameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                        {
                            containsComplexRecordSetNode = true;
                            break;
                        }

                        // All four address parts are required. If any one is missing only this
                        // selector is skipped, and the record set is still built.
                        var axisId = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                        var objectId = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                        var indexer = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                        var listIndexer = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);
                        if (axisId == null || objectId == null || indexer == null || listIndexer == null)
                        {
                            continue;
                        }

                        // All four parts must parse as uint. For example an axis of "-1" or "1.5"
                        // fails, and only this selector is skipped.
                        if (!(uint.TryParse(axisId.Value, out var axisNumber) &&
                              uint.TryParse(objectId.Value, out var id) &&
                              uint.TryParse(indexer.Value, out var instance) &&
                              uint.TryParse(listIndexer.Value, out var arrayIndex)))
                        {
                            continue;
                        }

                        // Name and description are optional. Their node ids fall back to 0 when
                        // the key is absent.
                        var name = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                        var nameId =
                            innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;
                        var description = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)
                            ?.Value;
                        var descriptionId =
                            innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                        // The selector's own node value is stored here. Optional parameters match
                        // against that value when they look up their selector.
                        paramaAddressSelectors.Add(new ParameterAddressSelectorInfo(
                            innerAssociationTransitionNode.Id,
                            innerAssociationTransitionNode.Value,
                            axisNumber,
                            id,
                            instance,
                            arrayIndex,
                            name,
                            nameId,
                            description,
                            descriptionId,
                            fileSourceEnum
                        ));
                    }

                    // Every failed check in this branch uses continue, which drops only this
                    // optional parameter; the unknown-key check is the one case that drops the
                    // whole record set.
                    if (Equals(innerAssociationTransitionNode?.Key, OptionalParameter))
                    {
                        if (innerAssociationTransitionNode?.AssociationNode1 != null && innerAssociationTransitionNode.AssociationNode1.Any(x =>
                            !_optionalParameterContentNodeKeys.Contains(x.Key)))
                        {
                            containsComplexRecordSetNode = true;
                            break;
                        }

                        // The match compares text, so the node value must equal the definition
                        // Id's ToString form exactly, with no extra spaces or padding. A missing
                        // definition drops the parameter.
                        var dataDefinition =
                            dataDefinitions.FirstOrDefault(x => x.Id.ToString() == innerAssociationTransitionNode?.Value);
                        if (dataDefinition == null)
                        {
                            continue;
                        }

                        // The parameter is kept only when Visible reads "true" in any letter case.
                        // For example "TRUE" is accepted, while "1", "yes" or a missing key drops
                        // the parameter.
                        var visible = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)
                            ?.Value;
                        var visibleBoolean = visible != null && visible.ToLower() == bool.TrueString.ToLower();
                        if (!visibleBoolean)
                        {
                            continue;
                        }

                        // When the node gives no name or description of its own, the data
                        // definition's name and description are used. Missing node ids become 0,
                        // so the .Value reads in the final constructor call always have a value.
                        var name = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                        var nameId = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                        if (name == null)
                        {
                            name = dataDefinition.Name;
                        }
                        if (nameId == null)
                        {
                            nameId = 0;
                        }

                        // The data type name falls back to the data definition's name. The
                        // resolved name is also used for the three parameter addresses below.
                        var dataTypeName =
                            innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)
                                ?.Value;
                        if (dataTypeName == null)
                        {
                            dataTypeName = dataDefinition.DataTypeName;
                        }
                        // Null when no type has this XmlName; dataType is then passed as null to
                        // the value helpers and the constructor.
                        var dataType = types.SingleOrDefault(x => x.XmlName == dataTypeName);

                        // Only selectors gathered from earlier children of this record set can
                        // match. A name that matches none, or a selector that appears later,
                        // leaves this null.
                        var parameterAddressSelector = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                        var parameterAddressSelectorInfo =
                            paramaAddressSelectors.SingleOrDefault(x => Equals(x.Value, parameterAddressSelector));

                        var description =
                            innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)
                                ?.Value;
                        var descriptionId =
                            innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                        if (description == null)
                        {
                            description = dataDefinition.Description;
                        }
                        if (descriptionId == null)
                        {
                            descriptionId = 0;
                        }

                        // The symbol falls back to the data definition's symbol. The quantity is
                        // null when no known quantity carries that XmlSymbol, and that choice
                        // decides which unit branch runs below.
                        var physicalQuantitySymbol = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                        if (physicalQuantitySymbol == null)
                        {
                            physicalQuantitySymbol = dataDefinition.PhysicalQuantitySymbol;
                        }

                        var physicalQuantity =
                            physicalQuantities.SingleOrDefault(x => x.XmlSymbol == physicalQuantitySymbol);

                        // The count of unit nodes and the presence of a quantity select the
                        // branch. For one node and no quantity the unitless branch runs; for one
                        // or more nodes and a quantity the unit branch runs; in every other case,
                        // including two nodes with no quantity, the type defaults below are kept
                        // unchanged.
                        var defaultUnitSymbolNodes = innerAssociationTransitionNode.AssociationNode1
                            .Where(x => x.Key == DefaultUnitSymbol).ToList();
                        // Start values taken from the data type. Each branch below may replace
                        // them.
                        var defaultValue = DeviceXmlInterpreterActual.DefaultValueOfTypeDefinition(dataType);
                        var maximumValue = DeviceXmlInterpreterActual.MaxValueOfTypeDefinition(dataType);
                        var minimumValue = DeviceXmlInterpreterActual.MinValueOfTypeDefinition(dataType);
                        PhysicalUnitDefinition requestedUnit = null;
                        List<ValueExtremaPerUnit<object>> valueExtremaPerUnit = null;
                        // A second set of type-derived values that is not overwritten. These are
                        // passed as the fallback argument to every ParseValue call, so missing or
                        // unusable texts fall back to type values and not to another unit's
                        // values.
                        var quantityDefaultValue = DeviceXmlInterpreterActual.DefaultValueOfTypeDefinition(dataType);
                        var quantityMaximumValue = DeviceXmlInterpreterActual.MaxValueOfTypeDefinition(dataType);
                        var quantityMinimumValue = DeviceXmlInterpreterActual.MinValueOfTypeDefinition(dataType);
                        if (defaultUnitSymbolNodes.Count == 1 && physicalQuantity == null)
                        {
                            var defaultUnitSymbolNode = defaultUnitSymbolNodes.First();
                            // The unitless override needs child nodes with known keys only and an
                            // empty or whitespace node value. Otherwise the whole optional
                            // parameter is dropped.
                            if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any() ||
                                defaultUnitSymbolNode.AssociationNode1.Any(x => !_defaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                            {
                                continue;
                            }

                            var defaultValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                            var defaultValueCleanUp = DeviceXmlInterpreterActual.StringCleanup(defaultValueString);
                            // The text under the MinimumValue key is read into this variable and
                            // becomes minimumValue below.
                            var quantityDefaultValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                            var quantityDefaultValueCleanUp = DeviceXmlInterpreterActual.StringCleanup(quantityDefaultValueString);
                            var quantityMaximumValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                            var quantityMaximumValueCleanUp = DeviceXmlInterpreterActual.StringCleanup(quantityMaximumValueString);

                            minimumValue = DeviceXmlInterpreterActual.ParseValue(dataType, quantityDefaultValueCleanUp, quantityMinimumValue);
                            maximumValue = DeviceXmlInterpreterActual.ParseValue(dataType, quantityMaximumValueCleanUp, quantityMaximumValue);
                            defaultValue = DeviceXmlInterpreterActual.ParseValue(dataType, defaultValueCleanUp, quantityDefaultValue);

                            // No physical quantity exists in this branch, so the parameter carries
                            // no requested unit.
                            requestedUnit = null;
                        }

                        if (defaultUnitSymbolNodes.Count > 0 && physicalQuantity != null)
                        {
                            // The first unit node names the requested unit. Its value must equal
                            // the XmlSymbol of one of the quantity's units.
                            var firstDefaultUnitSymbolNode = defaultUnitSymbolNodes.First();
                            requestedUnit = physicalQuantity.UnitDefinitions.FirstOrDefault(x =>
                                Equals(x.XmlSymbol,
                                    firstDefaultUnitSymbolNode.Value));
                            // A first unit node with no children, an unknown key or an unknown
                            // symbol drops the whole optional parameter.
                            if (firstDefaultUnitSymbolNode.AssociationNode1 == null || !firstDefaultUnitSymbolNode.AssociationNode1.Any() ||
                                firstDefaultUnitSymbolNode.AssociationNode1.Any(x => !_defaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                requestedUnit == null)
                            {
                                continue;
                            }

                            var defaultValueString = firstDefaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                            var defaultValueCleanUp = DeviceXmlInterpreterActual.StringCleanup(defaultValueString);
                            var minimumValueString = firstDefaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                            var minimumValueCleanUp = DeviceXmlInterpreterActual.StringCleanup(minimumValueString);
                            var maximumValueString = firstDefaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                            var maximumValueCleanUp = DeviceXmlInterpreterActual.StringCleanup(maximumValueString);

                            // The first unit node's texts become the parameter's own minimum,
                            // maximum and default. Missing texts keep the type-derived fallbacks.
                            minimumValue = DeviceXmlInterpreterActual.ParseValue(dataType, minimumValueCleanUp, quantityMinimumValue);
                            maximumValue = DeviceXmlInterpreterActual.ParseValue(dataType, maximumValueCleanUp, quantityMaximumValue);
                            defaultValue = DeviceXmlInterpreterActual.ParseValue(dataType, defaultValueCleanUp, quantityDefaultValue);

                            // Unit nodes after the first each give extra limits for another unit.
                            // For example three nodes set the main values from the first and add
                            // up to two ValueExtremaPerUnit entries. With only one node
                            // valueExtremaPerUnit stays null, and it stays an empty list when
                            // every extra node is rejected.
                            var allDefaultUnitSymbolNodes = defaultUnitSymbolNodes.ToList();
                            allDefaultUnitSymbolNodes.RemoveAt(0);

                            if (allDefaultUnitSymbolNodes.Count > 0)
                            {
                                valueExtremaPerUnit = new List<ValueExtremaPerUnit<object>>();
                                foreach (var defaultUnitSymbolNode in allDefaultUnitSymbolNodes)
                                {
                                    var unitDefinition = physicalQuantity.UnitDefinitions.FirstOrDefault(x =>
                                        Equals(x.XmlSymbol,
                                            defaultUnitSymbolNode.Value));

                                    // Here continue skips only this extra unit node, not the
                                    // optional parameter.
                                    if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any() ||
                                        defaultUnitSymbolNode.AssociationNode1.Any(x => !_defaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                        unitDefinition == null)
                                    {
                                        continue;
                                    }

                                    var defaultValueString2 = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                    var defaultValueCleanUp2 = DeviceXmlInterpreterActual.StringCleanup(defaultValueString2);
                                    var minimumValueString2 = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                    var minimumValueCleanUp2 = DeviceXmlInterpreterActual.StringCleanup(minimumValueString2);
                                    var maximumValueString2 = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                    var maximumValueCleanUp2 = DeviceXmlInterpreterActual.StringCleanup(maximumValueString2);

                                    // Each extra unit falls back to the type-derived values, not
                                    // to the first unit's parsed values.
                                    var quantityMinimumValue2 = DeviceXmlInterpreterActual.ParseValue(dataType, minimumValueCleanUp2, quantityMinimumValue);
                                    var quantityMaximumValue2 = DeviceXmlInterpreterActual.ParseValue(dataType, maximumValueCleanUp2, quantityMaximumValue);
                                    var quantityDefaultValue2 = DeviceXmlInterpreterActual.ParseValue(dataType, defaultValueCleanUp2, quantityDefaultValue);

                                    valueExtremaPerUnit.Add(new ValueExtremaPerUnit<object>(quantityDefaultValue2,
                                        quantityMinimumValue2, quantityMaximumValue2, unitDefinition));
                                }
                            }
                        }

                        // Each of the default, minimum and maximum addresses is built only when
                        // all four of its parts parse. Axis, instance number and array index must
                        // fit a ushort (0 to 65535) and the data id must fit a uint. A missing key
                        // gives null text, TryParse fails, and the address stays null; for example
                        // an axis of "70000" also leaves it null.
                        var defaultParameterAxisString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                        var defaultParameterDataIdString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                        var defaultParameterInstanceNumberString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                        var defaultParameterArrayIndexString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;

                        ParameterAddress defaultParameterAddress = null;
                        if (ushort.TryParse(defaultParameterAxisString, out var defaultParameterAxis) &&
                            uint.TryParse(defaultParameterDataIdString, out var defaultParameterDataId) &&
                            ushort.TryParse(defaultParameterInstanceNumberString, out var defaultParameterInstanceNumber) &&
                            ushort.TryParse(defaultParameterArrayIndexString, out var defaultParameterArrayIndex))
                        {
                            defaultParameterAddress = new ParameterAddress(dataTypeName, defaultParameterAxis,
                                defaultParameterDataId,
                                defaultParameterInstanceNumber, defaultParameterArrayIndex);
                        }

                        // Same rule as the default address, read from the Minimum keys.
                        var minimumParameterAxisString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                        var minimumParameterDataIdString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                        var minimumParameterInstanceNumberString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                        var minimumParameterArrayIndexString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;

                        ParameterAddress minimumParameterAddress = null;
                        if (ushort.TryParse(minimumParameterAxisString, out var minimumParameterAxis) &&
                            uint.TryParse(minimumParameterDataIdString, out var minimumParameterDataId) &&
                            ushort.TryParse(minimumParameterInstanceNumberString, out var minimumParameterInstanceNumber) &&
                            ushort.TryParse(minimumParameterArrayIndexString, out var minimumParameterArrayIndex))
                        {
                            minimumParameterAddress = new ParameterAddress(dataTypeName, minimumParameterAxis,
                                minimumParameterDataId,
                                minimumParameterInstanceNumber, minimumParameterArrayIndex);
                        }

                        // Same rule as the default address, read from the Maximum keys.
                        var maximumParameterAxisString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                        var maximumParameterDataIdString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                        var maximumParameterInstanceNumberString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                        var maximumParameterArrayIndexString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;

                        ParameterAddress maximumParameterAddress = null;
                        if (ushort.TryParse(maximumParameterAxisString, out var maximumParameterAxis) &&
                            uint.TryParse(maximumParameterDataIdString, out var maximumParameterDataId) &&
                            ushort.TryParse(maximumParameterInstanceNumberString, out var maximumParameterInstanceNumber) &&
                            ushort.TryParse(maximumParameterArrayIndexString, out var maximumParameterArrayIndex))
                        {
                            maximumParameterAddress = new ParameterAddress(dataTypeName, maximumParameterAxis,
                                maximumParameterDataId,
                                maximumParameterInstanceNumber, maximumParameterArrayIndex);
                        }

                        // Each refuse flag is true only for the text "true" in any letter case. A
                        // missing key or any other text gives false.
                        var refusePluginMinimumValue = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                        var refusePluginMinimumValueTrueOnlyFalseNull = (refusePluginMinimumValue != null &&
                            refusePluginMinimumValue.ToLower() == bool.TrueString.ToLower());

                        var refusePluginMaximumValue = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;
                        var refusePluginMaximumValueTrueOnlyFalseNull = (refusePluginMaximumValue != null &&
                            refusePluginMaximumValue.ToLower() == bool.TrueString.ToLower());

                        // The parameter's own node id and the data definition's id are both
                        // stored. nameId and descriptionId have values here because both were set
                        // to 0 when missing.
                        setAssociations.Add(new AssociationParameterInfo(
                            innerAssociationTransitionNode.Id,
                            dataDefinition.Id,
                            dataType,
                            name,
                            nameId.Value,
                            description,
                            descriptionId.Value,
                            parameterAddressSelectorInfo,
                            physicalQuantity,
                            defaultValue,
                            minimumValue,
                            maximumValue,
                            requestedUnit,
                            valueExtremaPerUnit,
                            defaultParameterAddress,
                            minimumParameterAddress,
                            maximumParameterAddress,
                            refusePluginMinimumValueTrueOnlyFalseNull,
                            refusePluginMaximumValueTrueOnlyFalseNull, 
                            fileSourceEnum));
                    }
                }

                // A record set that met an unknown selector or parameter key is left out. A record
                // set whose selectors and parameters were all skipped is still added, with empty
                // lists.
                if (!containsComplexRecordSetNode)
                {
                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, enumRecordSetsDataType, recordSetDefinition, setAssociations, paramaAddressSelectors, fileSourceEnum));
                }
            }

            // Record sets keep their document order. The description is returned even when every
            // record set was skipped.
            return new RecordSetsDescription(association.Id, recordSets, fileSourceEnum);
        }
    }
}
