/*
 * Turns one association definition into a RecordSetTransitionsDescription, or null when the
 * definition does not fit the expected shape. The root must name an enum data type and list
 * transition nodes under the Value key. Each transition may carry optional parameter nodes, which
 * are matched to data definitions by Id and given names, types, descriptions and physical
 * quantities, with any missing values taken from the data definition. The three static key sets
 * fix which child keys are allowed at each level of the tree.
 */
using System;
using System.Xml.Serialization;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9.Associations
{
    /// <summary>
    /// Reads the record set transition association for schema 0.9, using the key names and
    /// AssociationName inherited from the base class.
    /// </summary>
    public class RecordSetTransitionsDescriptionInterpreterXSD0_9 : RecordSetTransitionsDescriptionInterpreterBase
    {
        #region Methods
        public static Data.Associations.Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<DataTypeDefinition> types, IEnumerable<ZalleviaMotorcontrollerDescriptionCommonDataDefinition> dataDefinitions, IEnumerable<PhysicalQuantity> physicalQuantities, FileSourceEnum fileSourceEnum)
        {
            // Any root child key other than DataTypeName or Value rejects the whole association,
            // as does a different association name.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName) || association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws if the root holds more than one DataTypeName node; with none,
            // the key is null and no type name will match.
            var recordSetTransitionDataTypeKey = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var dataType = types.SingleOrDefault(x => x.Name == recordSetTransitionDataTypeKey);
            // Transitions are entries of an enum type, so any other kind of type, or no type at
            // all, yields null.
            if (!(dataType is EnumDefinition enumType)) return null;

            var recordSetTransitionDefinitions = new List<RecordSetTransitionDefinition>();
            // Each Value child of the root is one transition; its Value is looked up as an enum
            // entry name below.
            foreach (var recordSetTransitionNode in from x in association.AssociationNode where x?.Key == Value select x)
            {
                // A transition whose children use any key other than OptionalParameter is dropped
                // silently, and the other transitions are still read.
                if (recordSetTransitionNode?.AssociationNode1 != null && recordSetTransitionNode.AssociationNode1.Any(x => !_recordSetTransitionNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                var recordSetTransitionOptionalParameterInfoList = new List<AssociationParameterInfo>();
                var isParameterRS0 = false;
                // Stays null when no enum entry has this name; the definition is still built with
                // a null entry.
                var recordSetTransitionEnumEntry = enumType.EnumPossibilities?.FirstOrDefault(x => x.Name == recordSetTransitionNode?.Value);
                // Set when an optional parameter has an unknown child key; it drops the whole
                // transition, not just that parameter.
                var isParameterOutOfEnum = false;

                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    foreach (var optionalParameterNode in from x in recordSetTransitionNode.AssociationNode1 where x?.Key == OptionalParameter select x)
                    {
                        if (optionalParameterNode?.AssociationNode1 != null && optionalParameterNode.AssociationNode1.Any(x => !_optionalParameterContentNodeKeys.Contains(x.Key)))
                        {
                            isParameterOutOfEnum = true;
                            break;
                        }

                        // Ids are compared as decimal strings, so a node value of "42" matches a
                        // definition with Id 42, while " 42" or "042" match nothing and the
                        // parameter is skipped.
                        var optionalParameterDataDefinition = dataDefinitions.FirstOrDefault(x => x.Id.ToString() == optionalParameterNode.Value);
                        if (optionalParameterDataDefinition == null)
                        {
                            continue;
                        }

                        var optionalParameterVisibilityString = optionalParameterNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                        // true.ToString() is "True", so the check is case-insensitive: "True" or
                        // "TRUE" count as visible, while "1", "yes" or a missing Visible node
                        // count as hidden.
                        var optionalParameterIsVisible = optionalParameterVisibilityString != null && optionalParameterVisibilityString.ToLower() == true.ToString().ToLower();

                        // Data definition 1834 is never added as a parameter; its visibility only
                        // sets the flag passed to the transition definition.
                        if (optionalParameterDataDefinition.Id == 1834)
                        {
                            // If several optional parameters refer to 1834, the last one read
                            // wins.
                            isParameterRS0 = optionalParameterIsVisible;
                        }
                        else
                        {
                            // Only visible parameters reach the parameter list; hidden ones are
                            // left out, not stored as hidden.
                            if (!optionalParameterIsVisible) continue;

                            var optionalParameterName = optionalParameterNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                            // The Id of the Name node serves as the customized marker, and it is 0
                            // when the node is missing and the name comes from the data
                            // definition.
                            var optionalParameterNameCustomized = optionalParameterNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                            if (optionalParameterName == null) optionalParameterName = optionalParameterDataDefinition.Name;
                            if (optionalParameterNameCustomized == null) optionalParameterNameCustomized = 0; // 0 for false
                            var optionalParameterDataTypeName = optionalParameterNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                            if (optionalParameterDataTypeName == null) optionalParameterDataTypeName = optionalParameterDataDefinition.DataTypeName;
                            // The type may come from the node or from the data definition; when no
                            // type has that name the lookup is null, and duplicate names make
                            // SingleOrDefault throw.
                            var selectedDataType = types.SingleOrDefault(x => x.Name == optionalParameterDataTypeName);
                            var optionalParameterDescription = optionalParameterNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                            // Works like the name marker: the Description node's Id, or 0 when the
                            // description falls back to the data definition.
                            var optionalParameterDescriptionCustomized = optionalParameterNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                            if (optionalParameterDescription == null) optionalParameterDescription = optionalParameterDataDefinition.Description;
                            if (optionalParameterDescriptionCustomized == null) optionalParameterDescriptionCustomized = 0; // 0 for false
                            var optionalParameterPhysicalQuantitySymbol = optionalParameterNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                            if (optionalParameterPhysicalQuantitySymbol == null) optionalParameterPhysicalQuantitySymbol = optionalParameterDataDefinition.PhysicalQuantitySymbol;
                            // Symbols are matched to XmlSymbol, and only the first unit definition
                            // of the found quantity is used.
                            var selectedPhysicalQuantity = physicalQuantities.SingleOrDefault(x => x.XmlSymbol == optionalParameterPhysicalQuantitySymbol);
                            var selectedPhysicalUnitDefinition = selectedPhysicalQuantity?.UnitDefinitions?.FirstOrDefault();
                            // Min, max and default come from the selected data type alone, not
                            // from anything in the node.
                            var selectedMinValue = DeviceXmlInterpreterXSD0_9.MinValueOfTypeDefinition(selectedDataType);
                            var selectedMaxValue = DeviceXmlInterpreterXSD0_9.MaxValueOfTypeDefinition(selectedDataType);
                            var selectedDefaultValue = DeviceXmlInterpreterXSD0_9.DefaultValueOfTypeDefinition(selectedDataType);

                            // The node Id and the data definition Id are stored separately, so one
                            // data definition can appear in several transitions.
                            recordSetTransitionOptionalParameterInfoList.Add(new AssociationParameterInfo(optionalParameterNode.Id,
                                                                                                          optionalParameterDataDefinition.Id,
                                                                                                          selectedDataType,
                                                                                                          optionalParameterName,
                                                                                                          optionalParameterNameCustomized.GetValueOrDefault(),
                                                                                                          optionalParameterDescription,
                                                                                                          optionalParameterDescriptionCustomized.GetValueOrDefault(),
                                                                                                          null,
                                                                                                          selectedPhysicalQuantity,
                                                                                                          defaultValueOnAssigment: selectedDefaultValue, // initial value in GUI
                                                                                                          valueLimitationMin: selectedMinValue, // min. initial value
                                                                                                          valueLimitationMax: selectedMaxValue, // max. initial value
                                                                                                          selectedPhysicalUnitDefinition,
                                                                                                          originalData: null,
                                                                                                          parameterAddress: null,
                                                                                                          parameterAddressMin: null,
                                                                                                          parameterAddressMax: null,
                                                                                                          useValueFromBlockGroup: false,
                                                                                                          useValueFromCommunicationServer: false,
                                                                                                          fileSourceEnum));
                        }
                    }
                }
                // Transitions with a malformed optional parameter are left out after the inner
                // loop, and the parameters already collected for them are discarded.
                if (isParameterOutOfEnum) continue;

                // No parameter address selectors are read in this schema, so null is passed.
                recordSetTransitionDefinitions.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id, enumType, recordSetTransitionEnumEntry, isParameterRS0, recordSetTransitionOptionalParameterInfoList, parameterAddressSelectorInfos: null, fileSourceEnum));
            }

            // The description is returned even when the list is empty, for example when every
            // Value node was rejected.
            return new RecordSetTransitionsDescription(association.Id, recordSetTransitionDefinitions, fileSourceEnum);
        }
        #endregion

        /// <summary>
        /// Allowed child keys of an optional parameter node; any other key makes its transition be
        /// dropped.
        /// </summary>
        private static readonly IEnumerable<string> _optionalParameterContentNodeKeys = new[] { Visible,
                                                                                               Name,
                                                                                               DataTypeName,
                                                                                               Description,
                                                                                               PhysicalQuantitySymbol };
        /// <summary>
        /// A transition node may hold only OptionalParameter children.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetTransitionNodeKeys = new[] { OptionalParameter };
        /// <summary>
        /// The root may hold only the data type name and the transition Value nodes.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[] { DataTypeName,
                                                                                 Value };
    }
}
