/*
 * Builds parameter definitions for one IODD variable, or for one record item of it when a subindex
 * is given. CreateParameterDefinitions merges attribute lists, resolves the localized name and
 * description, and derives a default value that it bounds by limits from GetLimitsOfType or from a
 * ScalarValueLimitsDefinitionAttribute. It then groups the variable's user-interface
 * classifications by menu and by data item reference. Write-only entries are handed to the
 * method-candidate callback. Each other entry gets condition attributes built through getVariable
 * and CreateParameterAddress and is passed to CreateParameterDefinition.
 */
namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.Exceptions;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.IoddHandling.Addresses;
    using Zallevia.ProductDefinition.IoddHandling.Helper;
    using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.Interfaces.Interpreters;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using System;

    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Requires a resolved data type definition in Item2 and throws otherwise. Returns null
        /// when the variable has no user-interface classification, and otherwise returns a list
        /// that may be empty.
        /// </summary>
        private static IEnumerable<IParameterDefinition> CreateParameterDefinitions(VariableT variable,
            DatatypeT dataTypeT,
            ExternalTextCollectionT externalTextCollection,
            ushort index,
            byte? subIndex,
            (DataTypeDefinitionKey Key, IDataTypeDefinition Item2, IEnumerable<IPropertyDefinitionAttribute> Item3) dataTypeDefinitionInfos,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
            IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput,
            Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
            Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping,
            Func<string, VariableT> getVariable)
        {
            // Caller-supplied attributes are added before the data type's own, so any
            // FirstOrDefault lookup below prefers the caller's.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();
            if (dataTypeDefinitionInfos.Item2 == null)
            {
                throw new ProductDefinitionInterpretException("DataType cannot be found for variable " + variable.Id);
            }
            if (additionalAttributesInput != null)
            {
                additionalAttributes.AddRange(additionalAttributesInput);
            }
            if (dataTypeDefinitionInfos.Item3 != null)
            {
                additionalAttributes.AddRange(dataTypeDefinitionInfos.Item3);
            }

            LocalizedString variableName = variable.Name.TextId.ResolveLocalizedText(externalTextCollection);
            // The description is optional, so a missing one passes a null text id on to the
            // resolver.
            LocalizedString variableDescription = (variable.Description?.TextId).ResolveLocalizedText(externalTextCollection);
            string defaultValue = null;
            // For records, a default set in the variable's RecordItemInfo for this subindex wins
            // over the data type's record item default. For example, RecordItemInfo "5" and data
            // type default "0" give "5".
            if (dataTypeT is RecordT dataTypeRecordT)
            {
                //the default value must be explicitly mentioned in the recordItem
                var recordItemInfoDefaultValue = variable.RecordItemInfo?.FirstOrDefault(x => x.Subindex == subIndex)?.DefaultValue;
                if (recordItemInfoDefaultValue != null)
                {
                    defaultValue = recordItemInfoDefaultValue;
                }
                else
                {
                    // If no record item has this subindex, the default stays null.
                    defaultValue = dataTypeRecordT.RecordItem.FirstOrDefault(x => x.Subindex == subIndex)?.DefaultValue;
                }
            }
            else
            {
                defaultValue = variable.DefaultValue;
            }

            (object minimumValue, object maximumValue) = GetLimitsOfType(dataTypeDefinitionInfos.Item2.Type);
            // Only the first limits attribute counts. Because of the order above, a
            // caller-supplied one takes precedence over one from the data type.
            if (additionalAttributes.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault() is { } scalarValueLimitsInfo)
            {
                minimumValue = scalarValueLimitsInfo.MinimumValue;
                maximumValue = scalarValueLimitsInfo.MaximumValue;
            }

            // The parse result is ignored, so the out value is used as it comes back.
            ConversionHelper.StringTryParseTo(dataTypeDefinitionInfos.Item2, defaultValue, out object defaultValueObject);
            // The maximum is checked first, then the minimum, and the value is replaced by the
            // bound it crosses. With limits 10..100, a default of 150 becomes 100 and a default of
            // 5 becomes 10.
            if (defaultValueObject.IsGreaterThan(maximumValue))
            {
                defaultValueObject = maximumValue;
            }
            else if (defaultValueObject.IsLessThan(minimumValue))
            {
                defaultValueObject = minimumValue;
            }
            // The attribute is only added when a default value remains after parsing and bounding.
            if (defaultValueObject != null)
            {
                additionalAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinitionInfos.Item2.Type, defaultValueObject));
            }

            // The default value attribute built above is discarded when this returns null.
            var userInterfaceVariableClassifications = getUserInterfaceVariableClassification(variable.Id);
            if (userInterfaceVariableClassifications == null)
            {
                return null;
            }

            // These come from the variable-level rights. A record item's restriction is applied
            // per entry below.
            var isReadable = IsReadable(variable.AccessRights);
            var isWritable = IsWritable(variable.AccessRights);

            var roleDefinitions = new List<IParameterDefinition>();
            // One group per menu, so a variable shown in two menus can yield two definitions.
            foreach (var group in userInterfaceVariableClassifications.ToLookup(x => x.MenuKey))
            {
                // Visibility follows the variable's read right, not a record item restriction.
                var isVisible = isReadable;

                var dataItemRefGroups = group.ToLookup(x => x.DataItemRef);
                // Roles of every classification in the menu are collected and deduplicated, and
                // each definition built for that menu shares the list.
                var menuLevelRoleDefinitions = group.Select(x => ioddInterpretedObjectProvider.GetRoleDefinition(x.Role)).ToList().Distinct().ToList();
                foreach (var dataItemRefGroup in dataItemRefGroups)
                {
                    // A copy per entry keeps condition attributes added for one data item
                    // reference out of the others.
                    var newAdditionalAttributes = new List<IPropertyDefinitionAttribute>(additionalAttributes);
                    // The first classification of the group supplies the reference and component
                    // address for the whole group.
                    var userInterfaceVariableClassification = dataItemRefGroup.First();
                    var dataItemRef = userInterfaceVariableClassification.DataItemRef;
                    var componentAddress = userInterfaceVariableClassification.ComponentAddress;
                    var displayName = variableName;
                    // With subIndex 2, a record item reference for subindex 1 is skipped here.
                    if (dataItemRef is UIRecordItemRefT userInterfaceItemRecordItemRefT && userInterfaceItemRecordItemRefT.Subindex != subIndex)
                    {
                        //For this record item another user interface data item is responsible.
                        continue;
                    }
                    var accessRight = variable.AccessRights;
                    if (dataTypeT is RecordT recordT)
                    {
                        // Throws if the record type has no item with this subindex.
                        var recordItem = recordT.RecordItem.First(x => x.Subindex == subIndex);
                        if (recordItem.AccessRightRestrictionSpecified)
                        {
                            accessRight = recordItem.AccessRightRestriction;
                        }
                    }

                    // Write-only entries become method candidates instead of parameters. Only
                    // condition attributes already present in the copied list go with them,
                    // because this group's own conditions are built after this point.
                    if (accessRight == AccessRightsT.wo)
                    {
                        addMethodDefinitionCandidate(new MethodDefinitionCandidate(dataItemRef, variable, index, subIndex, dataTypeDefinitionInfos, ioddInterpretedObjectProvider, getUserInterfaceVariableClassification, componentAddress, newAdditionalAttributes.OfType<ConditionDefinitionsAttribute>()));
                        continue;
                    }

                    // Each classification in the group that carries a condition adds one
                    // ConditionDefinition, and all of them go into a single attribute.
                    if (dataItemRefGroup.Any(x => x.ConditionT != null))
                    {
                        var conditionDefinitions = new List<ConditionDefinition>();
                        foreach (var condition in dataItemRefGroup)
                        {
                            if (condition.ConditionT == null)
                            {
                                continue;
                            }

                            var parameterVariable = getVariable(condition.ConditionT.VariableId);
                            // The condition's subindex is only used when it is marked as
                            // specified. Otherwise the address refers to the whole variable.
                            byte? parameterVariableSubIndex = condition.ConditionT.SubindexSpecified ? condition.ConditionT.Subindex : (byte?)null;
                            var parameterAddress = CreateParameterAddress(parameterVariable.Id, parameterVariable.Index, parameterVariableSubIndex, parameterAddressMapping);
                            // The expected value type is taken from the runtime type of the
                            // condition value.
                            conditionDefinitions.Add(new ConditionDefinition(parameterAddress, condition.ConditionT.Value, condition.ConditionT.Value.GetType()));
                        }

                        newAdditionalAttributes.Add(new ConditionDefinitionsAttribute(conditionDefinitions));
                    }

                    // Writable only when both the variable and any record item restriction allow
                    // writing. The shared list and the per-entry copy are both passed on.
                    var alteredParameterDefinition = CreateParameterDefinition(variable, dataTypeT, index, subIndex, dataTypeDefinitionInfos, ioddInterpretedObjectProvider, parameterAddressMapping, additionalAttributes, displayName, variableDescription, componentAddress, newAdditionalAttributes, isWritable && IsWritable(accessRight), isVisible, menuLevelRoleDefinitions, dataItemRef);
                    // Entries for which no definition is created are dropped.
                    if (alteredParameterDefinition != null)
                    {
                        roleDefinitions.Add(alteredParameterDefinition);
                    }
                }
            }

            return roleDefinitions;
        }

        /// <summary>
        /// Returns boxed bounds for bool and the built-in integer and floating-point types, so the
        /// values compare against parsed defaults of the same type.
        /// </summary>
        private static (object minimumValue, object maximumValue) GetLimitsOfType(System.Type type)
        {
            if (type == typeof(bool))
            {
                return (minimumValue: false, maximumValue: true);
            }
            if (type == typeof(byte))
            {
                return (minimumValue: byte.MinValue, maximumValue: byte.MaxValue);
            }
            if (type == typeof(sbyte))
            {
                return (minimumValue: sbyte.MinValue, maximumValue: sbyte.MaxValue);
            }
            if (type == typeof(short))
            {
                return (minimumValue: short.MinValue, maximumValue: short.MaxValue);
            }
            if (type == typeof(ushort))
            {
                return (minimumValue: ushort.MinValue, maximumValue: ushort.MaxValue);
            }
            if (type == typeof(int))
            {
                return (minimumValue: int.MinValue, maximumValue: int.MaxValue);
            }
            if (type == typeof(uint))
            {
                return (minimumValue: uint.MinValue, maximumValue: uint.MaxValue);
            }
            if (type == typeof(long))
            {
                return (minimumValue: long.MinValue, maximumValue: long.MaxValue);
            }
            if (type == typeof(ulong))
            {
                return (minimumValue: ulong.MinValue, maximumValue: ulong.MaxValue);
            }
            if (type == typeof(float))
            {
                return (minimumValue: float.MinValue, maximumValue: float.MaxValue);
            }
            if (type == typeof(double))
            {
                return (minimumValue: double.MinValue, maximumValue: double.MaxValue);
            }

            // Other types, such as strings, get null bounds unless a limits attribute supplies
            // them.
            return (minimumValue: null, maximumValue: null);
        }
    }
}
