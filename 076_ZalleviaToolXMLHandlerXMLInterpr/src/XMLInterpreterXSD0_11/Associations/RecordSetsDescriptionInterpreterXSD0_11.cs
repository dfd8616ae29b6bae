/*
 * Turns one parsed association element into a RecordSetsDescription. It checks the association's
 * name and root keys, resolves the enum data type whose entries name the record sets, then builds
 * one RecordSetDefinition for each root child whose key equals Value. Each record set takes one of
 * three forms: a bare enum entry when it has no child nodes, a method-backed set when it carries a
 * method definition id, or a set of optional parameters together with parameter address selectors.
 * The static key arrays at the end list the allowed child keys at each level. Selectors are
 * collected in document order, and an optional parameter can only refer to a selector that appears
 * before it in the same record set.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11.Associations
{
    public class RecordSetsDescriptionInterpreterXSD0_11 : RecordSetsDescriptionInterpreterBase
    {
        /// <summary>
        /// Returns null when the association is not a record sets association, has an unknown root
        /// key, or names a data type that is not an enum. Otherwise it returns a description whose
        /// list may be empty. The lookups through SingleOrDefault throw if the source collections
        /// contain duplicate matches.
        /// </summary>
        public static Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, 
                                                            IEnumerable<DataTypeDefinition> types, 
                                                            IEnumerable<IMethodDefinition> methodDefinitions, 
                                                            IEnumerable<ZalleviaMotorcontrollerDescriptionCommonDataDefinition> dataDefinitions, 
                                                            IEnumerable<PhysicalQuantity> physicalQuantities, 
                                                            FileSourceEnum fileSourceEnum)
        {
            // The null-conditional check covers both a null association and a missing child node
            // array before the name is compared.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
                return null;

            // An unknown root key rejects the whole association rather than being ignored.
            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
                return null;

            // SingleOrDefault throws if more than one DataTypeName node exists; when there is
            // none, the key is null.
            string recordSetDataTypeKey = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var recordSetDataType = types.SingleOrDefault(x => x.Name == recordSetDataTypeKey);

            // The type pattern also fails for null, so an unresolved type name returns null here.
            if (!(recordSetDataType is EnumDefinition recordSetDataTypeAsEnum))
                return null;

            List<RecordSetDefinition> recordSetDefinition = new List<RecordSetDefinition>();

            foreach (AssociationNode recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // An unknown child key skips only this record set. Nodes with a null or empty
                // child array pass this check and are handled as bare record sets below.
                if (recordSetNode?.AssociationNode1?.Length > 0 && recordSetNode.AssociationNode1.Any(x => !_recordSetNodeKeys.Contains(x.Key)))
                    continue;

                // The enum entry is not required to exist; a value with no matching possibility is
                // stored with a null entry.
                var enumEntry = recordSetDataTypeAsEnum.EnumPossibilities?.FirstOrDefault(x => x.Name == recordSetNode.Value);
                var methodDefinitionId = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;

                // Used only as an emptiness test. It is default when the child array is null or
                // empty.
                var useRecordSetNodes = recordSetNode.AssociationNode1?.FirstOrDefault();
                
                if (useRecordSetNodes == default)
                {
                    recordSetDefinition.Add(new RecordSetDefinition(recordSetNode.Id, recordSetDataTypeAsEnum, enumEntry, fileSourceEnum));
                    continue;
                }

                // A method definition id takes precedence: any optional parameters or selectors in
                // the same node are ignored.
                if (methodDefinitionId != null)
                {
                    uint methodId = 0;
                    // A value that fails to parse, such as "abc" or "-1", leaves the method
                    // definition null, but the record set is still added.
                    bool isValidMethodId = UInt32.TryParse(methodDefinitionId, out methodId);

                    IMethodDefinition usedMethodDefinition = null;

                    if (isValidMethodId)
                        usedMethodDefinition = methodDefinitions.SingleOrDefault(x => x.MethodIdentifier.Id == methodId);

                    recordSetDefinition.Add(new RecordSetDefinition(recordSetNode.Id, recordSetDataTypeAsEnum, enumEntry, usedMethodDefinition, fileSourceEnum));
                    continue;
                }

                List<AssociationParameterInfo> recordSetAssociationParameterInfo = new List<AssociationParameterInfo>();
                List<ParameterAddressSelectorInfo> recordSetParameterAddressSelectors = new List<ParameterAddressSelectorInfo>();

                bool invalidFormat = false;

                // Each child is tested against both selector and optional parameter keys
                // independently. A MethodDefinitionId child cannot reach this loop, because such
                // nodes returned above.
                foreach (AssociationNode innerAssociationTransitionNode in recordSetNode?.AssociationNode1 ?? new AssociationNode[0])
                {
                    if (Equals(innerAssociationTransitionNode?.Key, ParameterAddressSelector))
                    {
                        // A single unknown key inside a selector discards the entire record set,
                        // including parameters already collected, through the invalidFormat check
                        // after the loop.
                        if (innerAssociationTransitionNode?.AssociationNode1 != null && innerAssociationTransitionNode.AssociationNode1.Any(x => !_parameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                        {
                            invalidFormat = true;
                            break;
                        }

                        var axisId = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                        var id = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                        var indexer = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                        var listIndexer = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);

                        // A selector missing any of the four numeric fields is dropped silently,
                        // while the record set itself survives.
                        if (axisId == null || id == null || indexer == null || listIndexer == null)
                            continue;

                        uint parsedAxisId = 0, parsedId = 0, parsedIndexer = 0, parsedListIndexer = 0;

                        // Parsing short-circuits, so the first value that is not a valid unsigned
                        // integer stops the rest from being parsed and drops the selector.
                        bool canBeParsed = UInt32.TryParse(axisId.Value, out parsedAxisId) &&
                                            UInt32.TryParse(id.Value, out parsedId) &&
                                            UInt32.TryParse(indexer.Value, out parsedIndexer) &&
                                            UInt32.TryParse(listIndexer.Value, out parsedListIndexer);

                        if (canBeParsed == false)
                            continue;

                        string name = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Name)?.Value;
                        // The Id of the Name node is kept alongside its text and falls back to 0
                        // when there is no Name node.
                        uint? nameId = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Name)?.Id;
                        if (nameId == null)
                            nameId = 0;
                        string description = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Description)?.Value;
                        uint? descriptionId = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Description)?.Id;
                        if (descriptionId == null)
                            descriptionId = 0;

                        // The selector's own Value is stored so that later optional parameters can
                        // find it by that value.
                        recordSetParameterAddressSelectors.Add(new ParameterAddressSelectorInfo(innerAssociationTransitionNode.Id, innerAssociationTransitionNode.Value, parsedAxisId, parsedId, parsedIndexer, parsedListIndexer, name, (uint)nameId, description, (uint)descriptionId, fileSourceEnum));
                    }

                    if (Equals(innerAssociationTransitionNode?.Key, OptionalParameter))
                    {
                        // As with selectors, an unknown key here invalidates the whole record set.
                        if (innerAssociationTransitionNode?.AssociationNode1 != null && innerAssociationTransitionNode.AssociationNode1.Any(x => !_optionalParameterContentNodeKeys.Contains(x.Key)))
                        {
                            invalidFormat = true;
                            break;
                        }

                        // The match compares the string form of each data definition Id with the
                        // node value, so Id 42 matches "42". The first match wins.
                        var relatedParameter = dataDefinitions.FirstOrDefault(x => x.Id.ToString() == innerAssociationTransitionNode?.Value);

                        if (relatedParameter == null)
                            continue;

                        string visibleEntry = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                        // Only a case-insensitive "true" makes the parameter visible. A missing
                        // entry or a value such as "1" counts as hidden.
                        bool visible = visibleEntry != null && visibleEntry.ToLower() == Boolean.TrueString.ToLower();
                        
                        if (visible == false)
                            continue;
                        
                        var parameterName = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Name)?.Value;
                        uint? parameterNameId = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Name)?.Id;
                        
                        // Name, data type, description and physical quantity symbol each fall back
                        // to the related data definition when the node leaves them out.
                        if (parameterName == null)
                            parameterName = relatedParameter.Name;
                        
                        if (parameterNameId == null)
                            parameterNameId = 0;
                        
                        var dataTypeName = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                        
                        if (dataTypeName == null)
                            dataTypeName = relatedParameter.DataTypeName;
                        
                        // The data type may stay null when no type has that name. It is still
                        // passed to the min, max and default helpers.
                        DataTypeDefinition dataTypeDefinition = types.SingleOrDefault(x => x.Name == dataTypeName);

                        var parameterAddressSelectorValue = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;

                        // Only selectors gathered earlier in this record set are searched. A
                        // selector that appears later in the document is not found, and duplicate
                        // selector values make SingleOrDefault throw.
                        ParameterAddressSelectorInfo parameterAddressSelector = recordSetParameterAddressSelectors.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));

                        var description = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Description)?.Value;
                        uint? descriptionId = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Description)?.Id;
                        
                        if (description == null)
                            description = relatedParameter.Description;
                        
                        if (descriptionId == null)
                            descriptionId = 0;

                        var physicalQuantitySymbol = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                        
                        if (physicalQuantitySymbol == null)
                            physicalQuantitySymbol = relatedParameter.PhysicalQuantitySymbol;
                        
                        // The physical quantity is matched on its XML symbol and may be null. In
                        // that case no physical unit is set either.
                        var physicalQuantity = physicalQuantities.SingleOrDefault(x => x.XmlSymbol == physicalQuantitySymbol);

                        var minValue = DeviceXmlInterpreterXSD0_11.MinValueOfTypeDefinition(dataTypeDefinition);
                        var maxValue = DeviceXmlInterpreterXSD0_11.MaxValueOfTypeDefinition(dataTypeDefinition);
                        var defaultValue = DeviceXmlInterpreterXSD0_11.DefaultValueOfTypeDefinition(dataTypeDefinition);


                        // The physical unit is the quantity's first unit definition. Per-unit
                        // extrema and the value, min and max parameter addresses are always null
                        // here, and both boolean flags are false.
                        recordSetAssociationParameterInfo.Add(new AssociationParameterInfo(
                                                                innerAssociationTransitionNode.Id,
                                                                relatedParameter.Id,
                                                                dataTypeDefinition,
                                                                parameterName,
                                                                (uint)parameterNameId,
                                                                description,
                                                                (uint)descriptionId,
                                                                parameterAddressSelector: parameterAddressSelector,
                                                                physicalQuantity,
                                                                defaultValue: defaultValue, 
                                                                minValue: minValue, 
                                                                maxValue: maxValue, 
                                                                physicalUnit: physicalQuantity?.UnitDefinitions?.FirstOrDefault(),
                                                                valueExtremaPerUnits: null,  
                                                                valueParameterAddress: null,
                                                                minValueParameterAddress: null,
                                                                maxValueParameterAddress:null,
                                                                false,
                                                                false,
                                                                fileSourceEnum)
                        );
                    }
                }

                // The break above only leaves the inner loop, so this check is what discards an
                // invalid record set.
                if (invalidFormat)
                    continue;

                recordSetDefinition.Add(new RecordSetDefinition(recordSetNode.Id, recordSetDataTypeAsEnum, enumEntry, recordSetAssociationParameterInfo, recordSetParameterAddressSelectors, fileSourceEnum));
            }

            // The description keeps the association's own Id together with every record set that
            // survived the checks.
            return new RecordSetsDescription(association.Id, recordSetDefinition, fileSourceEnum);
        }

        /// <summary>
        /// Keys allowed inside an optional parameter node. Any other key invalidates the record
        /// set.
        /// </summary>
        private static readonly IEnumerable<string> _optionalParameterContentNodeKeys = new string[]
        {
            Visible,
            Name,
            DataTypeName,
            Description,
            PhysicalQuantitySymbol,
            ParameterAddressSelector
        };

        /// <summary>
        /// Keys allowed inside a parameter address selector node. The four numeric keys are also
        /// required.
        /// </summary>
        private static readonly IEnumerable<string> _parameterAddressSelectorContentNodeKeys = new string[]
        {
            AxisId,
            Id,
            Indexer,
            ListIndexer,
            Name,
            Description
        };

        /// <summary>
        /// Keys allowed directly under a record set node.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetNodeKeys = new string[]
        {
            MethodDefinitionId,
            OptionalParameter,
            ParameterAddressSelector
        };

        /// <summary>
        /// Keys allowed directly under the association root.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new string[]
        {
            DataTypeName,
            Value
        };
    }
}
