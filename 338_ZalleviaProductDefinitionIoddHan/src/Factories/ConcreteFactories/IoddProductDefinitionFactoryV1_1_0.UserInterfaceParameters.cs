/*
 * Turns one IODD variable, or one subindex of a record variable, into parameter definitions for
 * each user interface menu that references it, and hands write-only entries to a callback as
 * method definition candidates instead. CreateParameterDefinitions first builds a shared attribute
 * list from the supplied attributes, the data type's attributes and a default value that
 * GetLimitsOfType or a ScalarValueLimitsDefinitionAttribute clamps into range. It then groups the
 * variable's UI classifications by menu and by data item reference, adds condition attributes per
 * reference, and passes everything to CreateParameterDefinition. The result collects one
 * definition per accepted menu and reference pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Item2 of dataTypeDefinitionInfos must be non-null or the method throws; subIndex is null
        /// for plain variables and selects the record item for RecordT types. Returns null, not an
        /// empty list, when getUserInterfaceVariableClassification finds nothing for the variable's
        /// Id, so callers must check for null as well as for an empty result.
        /// </summary>
        private static IEnumerable<IParameterDefinition> CreateParameterDefinitions(VariableT                                                                   variable,
                                                                                    DatatypeT                                                                   dataTypeT,
                                                                                    ExternalTextCollectionT                                                     externalTextCollection,
                                                                                    ushort                                                                      index,
                                                                                    byte?                                                                       subIndex,
                                                                                    ( DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> ) dataTypeDefinitionInfos,
                                                                                    IoddInterpretedObjectProvider                                               ioddInterpretedObjectProvider,
                                                                                    IEnumerable<IPropertyDefinitionAttribute>? additionalAttributesInput,
                                                                                    Func<string, IEnumerable<UserInterfaceVariableClassification>?> getUserInterfaceVariableClassification,
                                                                                    Action<MethodDefinitionCandidate>                                           addMethodDefinitionCandidate,
                                                                                    IDictionary<string, IoddParameterAddress>                                   parameterAddressMapping,
                                                                                    Func<string, VariableT>                                                     getVariable)
        {
            // Shared attribute list that every parameter definition produced below starts from;
            // per-reference additions go into a copy made inside the loop.
            List<IPropertyDefinitionAttribute> propertyDefinitionAttributes = new();

            // Fails before any attribute or text work so a variable with an unresolved data type
            // never yields a partial definition.
            if (dataTypeDefinitionInfos.Item2 == null) throw new ProductDefinitionInterpretException("DataType cannot be found for variable " + variable.Id);

            // Caller-supplied attributes go first, then those of the data type, so a later OfType
            // lookup finds a caller's limits before the data type's.
            if (additionalAttributesInput != null)
            {
                propertyDefinitionAttributes.AddRange(additionalAttributesInput);
            }

            if (dataTypeDefinitionInfos.Item3 != null)
            {
                propertyDefinitionAttributes.AddRange(dataTypeDefinitionInfos.Item3);
            }

            // The label and description are resolved once here and reused for every menu and data
            // item reference below.
            var name        = TextHelper.ResolveLocalizedText(variable.Name.TextId, externalTextCollection);
            var description = TextHelper.ResolveLocalizedText(variable.Description?.TextId, externalTextCollection);

            string? defaultValue = null;

            // For records the default value is looked up by subindex: first in the variable's own
            // RecordItemInfo override, then in the record type's RecordItem; plain variables use
            // their own DefaultValue.
            if (dataTypeT is RecordT recordT)
            {
                //Has subindex: find default value from subindex
                var itemInfo = variable.RecordItemInfo?.FirstOrDefault(x => x.Subindex == subIndex);
                //if not found info in Variable Subindex above: look in recorditem
                if (itemInfo != null)
                {
                    defaultValue = itemInfo.DefaultValue;
                }
                else
                {
                    // Stays null when no record item has the requested subindex, in which case no
                    // default value attribute is added later.
                    defaultValue = recordT.RecordItem.FirstOrDefault(x => x.Subindex == subIndex)?.DefaultValue;
                }
            }
            else
            {
                defaultValue = variable.DefaultValue;
            }

            (var minimumValue, var maximumValue) = GetLimitsOfType(dataTypeDefinitionInfos.Item2.Type); //set defined limits if any exist
            // Starts from the full range of the CLR type (for example 0 and 255 for byte) and
            // replaces both bounds with the first ScalarValueLimitsDefinitionAttribute when one is
            // present among the collected attributes.
            if (propertyDefinitionAttributes.OfType<ScalarValueLimitsDefinitionAttribute>()
                                            .FirstOrDefault() != null)
            {
                var scalarValueLimitsDefinitionAttribute = propertyDefinitionAttributes.OfType<ScalarValueLimitsDefinitionAttribute>()
                                                                                       .FirstOrDefault();
                if (scalarValueLimitsDefinitionAttribute != null)
                {
                    minimumValue = scalarValueLimitsDefinitionAttribute.MinimumValue;
                    maximumValue = scalarValueLimitsDefinitionAttribute.MaximumValue;
                }
            }

            // Converts the default value text into the data type's CLR value; the typed value,
            // which may be null, is what gets clamped and stored below.
            ConversionHelper.StringTryParseTo(dataTypeDefinitionInfos.Item2, defaultValue, out var defaultValueTyped);

            // Clamps the default into the limits, e.g. with a limits attribute of 0 to 100 a
            // default of "150" becomes 100 and "-5" becomes 0.
            if (NumericComparatorHelper.IsGreaterThan(defaultValueTyped, maximumValue))
            {
                defaultValueTyped = maximumValue;
            }
            else if (NumericComparatorHelper.IsLessThan(defaultValueTyped, minimumValue))
            {
                defaultValueTyped = minimumValue;
            }

            // Added to the shared list before the loops copy it, so every resulting parameter
            // definition carries the same default.
            if (defaultValueTyped != null) propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinitionInfos.Item2.Type, defaultValueTyped));

            // Classifications are looked up by the variable's Id; each carries a menu key, role,
            // data item reference, component address and optional condition.
            var buttonMethodUserInterfaceVariableClassification = getUserInterfaceVariableClassification(variable.Id);

            if(buttonMethodUserInterfaceVariableClassification == null)
                return null;

            var result = new List<IParameterDefinition>();

            // One pass of the outer loop per distinct menu key, so a variable shown in several
            // menus yields one definition per menu.
            var buttonMethodUserInterfaceVariableClassificationsGroupedByMenuKeys = buttonMethodUserInterfaceVariableClassification.ToLookup(x => x.MenuKey);

            // Variable-level rights; inside the loop they are combined with any record item
            // restriction so a restriction can only narrow them.
            var isReadable = IsReadable(variable.AccessRights);
            var isWritable = IsWritable(variable.AccessRights);
            
            foreach (var buttonMethodUserInterfaceVariableClassificationsForOneMenu in buttonMethodUserInterfaceVariableClassificationsGroupedByMenuKeys)
            {
                var isReadableLocal = isReadable;
                // Within one menu, classifications sharing a data item reference become one
                // definition; the first supplies the reference and component address, while all of
                // them contribute conditions.
                var uiVariableClassificationsGroupedByDataItemRefs = buttonMethodUserInterfaceVariableClassificationsForOneMenu.ToLookup(x => x.DataItemRef);

                // Roles are resolved per menu and deduplicated, so every definition of that menu
                // receives the same role list.
                var roleDefinitions = buttonMethodUserInterfaceVariableClassificationsForOneMenu.Select(x => ioddInterpretedObjectProvider.GetRoleDefinition(x.Role))
                                                                                                .Distinct()
                                                                                                .ToList();

                foreach (var uiVariableClassificationGroupedByDataItemRef in uiVariableClassificationsGroupedByDataItemRefs)
                {
                    // Copy of the shared attributes so a ConditionDefinitionsAttribute added for
                    // one data item reference does not appear on the others.
                    var additionalPropertyAttributes = new List<IPropertyDefinitionAttribute>(propertyDefinitionAttributes);

                    var actMethodUserInterfaceVariableClassification = uiVariableClassificationGroupedByDataItemRef.First();

                    var dataItemRef = actMethodUserInterfaceVariableClassification.DataItemRef;

                    var componentAddress = actMethodUserInterfaceVariableClassification.ComponentAddress;

                    var labelLocalizedText = name;

                    // A record item reference pointing at a different subindex belongs to another
                    // call of this method, so it is skipped here.
                    if (dataItemRef is UIRecordItemRefT recordItemRef &&
                        recordItemRef.Subindex != subIndex)
                    {
                        continue;
                    }

                    var accessRights = variable.AccessRights;

                    if (dataTypeT is RecordT dataRecordT)
                    {
                        // First throws InvalidOperationException if the record type has no item
                        // with this subindex; when a restriction is specified it replaces the
                        // variable's rights for this item.
                        var recordItem = dataRecordT.RecordItem.First(x => x.Subindex == subIndex);

                        if (recordItem.AccessRightRestrictionSpecified)
                        {
                            accessRights = recordItem.AccessRightRestriction;
                        }
                    }

                    // Write-only entries cannot be read back, so they are forwarded as method
                    // definition candidates (with any condition attributes already in the copy)
                    // instead of becoming parameter definitions.
                    if (accessRights == AccessRightsT.wo)
                    {
                        addMethodDefinitionCandidate(new MethodDefinitionCandidate(dataItemRef,
                                                                                   variable,
                                                                                   index,
                                                                                   subIndex,
                                                                                   dataTypeDefinitionInfos,
                                                                                   ioddInterpretedObjectProvider,
                                                                                   getUserInterfaceVariableClassification,
                                                                                   componentAddress,
                                                                                   additionalPropertyAttributes.OfType<ConditionDefinitionsAttribute>()));
                    }
                    else
                    {
                        // Only classifications with a ConditionT contribute; each condition names
                        // another variable, whose address is built from its Id, Index and the
                        // optional subindex, together with the value to compare and that value's
                        // runtime type.
                        if (uiVariableClassificationGroupedByDataItemRef.Any(x => x.ConditionT != null))
                        {
                            List<ConditionDefinition> conditions = new();

                            foreach (var uiVariableClassification in uiVariableClassificationGroupedByDataItemRef)
                            {
                                if (uiVariableClassification.ConditionT != null)
                                {
                                    var conditionVariable     = getVariable(uiVariableClassification.ConditionT.VariableId);
                                    // A condition without a specified subindex addresses the whole
                                    // condition variable, expressed as a null subindex.
                                    var conditionSubindex     = uiVariableClassification.ConditionT.SubindexSpecified ? uiVariableClassification.ConditionT.Subindex : new byte?();
                                    var parameterAddressValue = CreateParameterAddress(conditionVariable.Id, conditionVariable.Index, conditionSubindex, parameterAddressMapping);
                                    conditions.Add(new ConditionDefinition(parameterAddressValue, uiVariableClassification.ConditionT.Value,  uiVariableClassification.ConditionT.Value.GetType()));
                                }
                            }

                            // All conditions of this data item reference are collected into a
                            // single attribute on the per-reference copy.
                            additionalPropertyAttributes.Add(new ConditionDefinitionsAttribute(conditions));
                        }

                        var parameterDefinition = CreateParameterDefinition(variable,
                                                                            dataTypeT,
                                                                            index,
                                                                            subIndex,
                                                                            dataTypeDefinitionInfos,
                                                                            ioddInterpretedObjectProvider,
                                                                            parameterAddressMapping,
                                                                            propertyDefinitionAttributes,
                                                                            labelLocalizedText,
                                                                            description,
                                                                            componentAddress,
                                                                            additionalPropertyAttributes,
                                                                            isWritable && IsWritable(accessRights),
                                                                            isReadableLocal && IsReadable(accessRights),
                                                                            roleDefinitions,
                                                                            dataItemRef);

                        // A null result from CreateParameterDefinition is dropped rather than
                        // added to the list.
                        if (parameterDefinition != null) result.Add(parameterDefinition);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a CLR type to its full value range as boxed objects, used as default clamping
        /// limits; for Boolean the range is false to true.
        /// </summary>
        private static (object minimumValue, object maximumValue) GetLimitsOfType(Type type)
        {
            if (type == typeof(Boolean))
            {
                return (false, true);
            }

            if (type == typeof(byte))
            {
                return (byte.MinValue, byte.MaxValue);
            }
            
            if (type == typeof(sbyte))
            {
                return (sbyte.MinValue, sbyte.MaxValue);
            }

            if (type == typeof(short))
            {
                return (short.MinValue, short.MaxValue);
            }

            if (type == typeof(ushort))
            {
                return (ushort.MinValue, ushort.MaxValue);
            }

            if (type == typeof(int))
            {
                return (int.MinValue, int.MaxValue);
            }

            if (type == typeof(uint))
            {
                return (uint.MinValue, uint.MaxValue);
            }

            if (type == typeof(long))
            {
                return (long.MinValue, long.MaxValue);
            }

            if (type == typeof(ulong))
            {
                return (ulong.MinValue, ulong.MaxValue);
            }

            // For float and double, MinValue is the most negative finite value, not the smallest
            // positive one.
            if (type == typeof(float))
            {
                return (float.MinValue, float.MaxValue);
            }

            if (type == typeof(double))
            {
                return (double.MinValue, double.MaxValue);
            }

            // Types without a listed range, such as strings, get null bounds.
            return (null, null);
        }
    }
}
