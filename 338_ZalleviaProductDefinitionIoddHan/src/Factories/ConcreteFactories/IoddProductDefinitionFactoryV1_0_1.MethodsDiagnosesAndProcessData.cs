/*
 * Turns parsed IODD description objects into product-definition objects: method definitions built
 * from method candidates, diagnosis definitions from events, error type definitions, and process
 * data definitions with input and output items. Names and descriptions are looked up by text id in
 * the external text collection. Each method definition gets exactly one "Value" argument and one
 * boolean "ReturnCode" result, plus attributes for buttons, a default value, role restrictions and
 * conditions. Process data conditions are looked up in a mapping from variable id (with an
 * optional subindex) to parameter address, and a missing entry throws. Each ParseAll method walks
 * its input in order and builds one definition per element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Builds the method definition for one candidate variable. Argument-level attributes
        /// (range, enum entries, default) go on the "Value" argument, while method-level attributes
        /// (buttons, roles, conditions) go on the method itself.
        /// </summary>
        private IMethodDefinition GetMethodDefinition(MethodDefinitionCandidate methodDefinitionCandidate, ExternalTextCollectionT externalTextCollection, IDataTypeDefinition boolDataTypeDefinition, IReadOnlyCollection<(object Value, LocalizedString ValueName, LocalizedString ValueDescription)> valueTuples, IDictionary<string, IoddParameterAddress> parameterAddressMapping, Func<string, VariableT> getVariable)
        {
            // Attributes for the single "Value" argument, starting with any the candidate's data
            // type info already carries.
            var parameterAdditionalAttributes = new List<IPropertyDefinitionAttribute>();
            // Handle spec of candidate range
            if (methodDefinitionCandidate.DataTypeDefinitionInfos.AdditionalPropertyDefinitionAttributes != null)
            {
                parameterAdditionalAttributes.AddRange(methodDefinitionCandidate.DataTypeDefinitionInfos.AdditionalPropertyDefinitionAttributes);
            }

            var v = methodDefinitionCandidate.Variable;
            // Handle Name and Description
            var nameTextId = v.Name.TextId;
            var descriptionTextId = v.Description?.TextId;

            var dataType = methodDefinitionCandidate.DataTypeDefinitionInfos.DataTypeDefinition;

            // Enum Description
            if (dataType is IEnumDataTypeDefinition)
            {
                // The "as" cast turns any value tuple whose Value is not an EnumEntry into a null
                // entry rather than throwing.
                parameterAdditionalAttributes.Add(new ValidEnumEntriesDefinitionAttribute(valueTuples.Select(x => x.Value as EnumEntry)));
            }

            // Button Description
            var buttonAttributes = new ButtonsAttribute(valueTuples);

            var name = nameTextId.ResolveLocalizedText(externalTextCollection);
            var description = descriptionTextId.ResolveLocalizedText(externalTextCollection);

            string defaultValueAsString = null;
            // For a record variable the default comes from the record item whose Subindex equals
            // the candidate's SubIndex; if no item matches, the default string stays null.
            if (v.RecordItemInfo?.Any() == true)
            {
                var recordItemInfo = v.RecordItemInfo.FirstOrDefault(x => x.Subindex == methodDefinitionCandidate.SubIndex);
                if (recordItemInfo != null)
                {
                    defaultValueAsString = recordItemInfo.DefaultValue;
                }
            }
            else
            {
                // For a plain variable the default comes from the variable itself.
                defaultValueAsString = v.DefaultValue;
            }

            // attention defaultValue could be null!
            if (dataType.StringTryParseTo(defaultValueAsString, out var defaultValue))
            {
                // existing value is Code or contained in ValueList --> set as default
                if (buttonAttributes.Items.Any(x => Equals(x.Value, defaultValue)))
                {
                    // A parsed default is kept only if it equals one of the button values. For
                    // example, default 3 with buttons 1, 2, 3 gives default 3. If parsing fails,
                    // no default is added, even when buttons exist.
                    parameterAdditionalAttributes.Add(new DefaultValueDefinitionAttribute(dataType.Type, defaultValue));
                }

                // If value for default is not contained in ValueList but exist a first element in ValueList --> use it as default!
                else if (buttonAttributes.Items.Any())
                {
                    // The default is not among the buttons, so the first button is used instead.
                    // For example, default 5 with buttons 1, 2 gives default 1. With no buttons,
                    // no default attribute is added.
                    parameterAdditionalAttributes.Add(new DefaultValueDefinitionAttribute(dataType.Type, buttonAttributes.Items.First().Value));
                }
            }

            // Attributes for the method definition itself, kept separate from the argument
            // attributes above.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();
            // The buttons attribute is attached only when the value list produced at least one
            // item.
            if (buttonAttributes.Items.Any())
            {
                additionalAttributes.Add(buttonAttributes);
            }

            // The single argument sits at method parameter address 0. Its attribute list is passed
            // as null rather than empty when nothing was collected.
            var methodParameterDefinitions = new List<IMethodParameterDefinition>()
                                             {
                                                 new MethodParameterDefinition(dataType,
                                                                               new IoddMethodParameterAddress(0),
                                                                               "Value",
                                                                               "The value of the argument",
                                                                               parameterAdditionalAttributes.Any() ? parameterAdditionalAttributes : null)
                                             };
            // The result list has its own entry at address 0, separate from the argument list. It
            // has no attributes.
            var methodResult = new List<IMethodParameterDefinition>()
                               {
                                   new MethodParameterDefinition(boolDataTypeDefinition,
                                                                 new IoddMethodParameterAddress(0),
                                                                 "ReturnCode",
                                                                 "True if was successful, otherwise False")
                               };

            // Keeps only the classifications of this variable that belong to the candidate's
            // component address, so classifications for other components do not affect this
            // method.
            var userInterfaceVariableClassifications = methodDefinitionCandidate.GetUserInterfaceVariableClassification(methodDefinitionCandidate.Variable.Id).Where(x => Equals(x.ComponentAddress, methodDefinitionCandidate.ComponentAddress)).ToList();
            // Each classification's role is mapped to a role definition, and Distinct removes
            // duplicates when several classifications name the same role.
            var roleDefinitions = userInterfaceVariableClassifications.Select(x => methodDefinitionCandidate.IoddInterpretedObjectProvider.GetRoleDefinition(x.Role)).Distinct().ToList();
            // The role restriction attribute is added on every call, even when the role list is
            // empty.
            additionalAttributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(roleDefinitions));

            if (userInterfaceVariableClassifications.Any(x => x.ConditionT != null))
            {
                var conditionDefinitions = new List<ConditionDefinition>();
                // Only the first classification that carries a condition is used, even when several
                // classifications match this component.
                var userInterfaceVariableClassification = userInterfaceVariableClassifications.First(x => x.ConditionT != null);
                if (userInterfaceVariableClassification.ConditionT != null)
                {
                    // The condition variable is resolved by its id through the supplied lookup.
                    // Its subindex is passed only when the condition marks it as specified and is
                    // null otherwise.
                    var conditionVariableT = getVariable(userInterfaceVariableClassification.ConditionT.VariableId);
                    var subIndex = userInterfaceVariableClassification.ConditionT.SubindexSpecified ? (byte?)userInterfaceVariableClassification.ConditionT.Subindex : default(byte?);
                    var conditionAddress = CreateParameterAddress(conditionVariableT.Id, conditionVariableT.Index, subIndex, parameterAddressMapping);
                    // The condition's value type is taken from the runtime type of its Value.
                    conditionDefinitions.Add(new ConditionDefinition(conditionAddress, userInterfaceVariableClassification.ConditionT.Value, (userInterfaceVariableClassification.ConditionT.Value).GetType()));
                }

                additionalAttributes.Add(new ConditionDefinitionsAttribute(conditionDefinitions));
            }

            // The method address combines the candidate's index and optional subindex.
            return new MethodDefinition(CreateMethodAddress(methodDefinitionCandidate.Index, methodDefinitionCandidate.SubIndex), name, description, methodDefinitionCandidate.ComponentAddress, false, methodParameterDefinitions, methodResult, additionalAttributes);
        }

        /// <summary>
        /// Wraps index and optional subindex into an IODD method address.
        /// </summary>
        private static IoddMethodAddress CreateMethodAddress(ushort index, byte? subIndex)
        {
            return new IoddMethodAddress(index, subIndex);
        }

        /// <summary>
        /// Builds one diagnosis definition per event in input order. The result is a fully built
        /// list, not a lazy sequence.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(IEnumerable<EventDescT> events, ExternalTextCollectionT externalTextCollection)
        {
            var diagnosisDefinitions = new List<IDiagnosisDefinition>();
            foreach (var eventDescT in events)
            {
                diagnosisDefinitions.Add(GetDiagnosisDefinition(eventDescT, externalTextCollection));
            }

            return diagnosisDefinitions;
        }

        private IDiagnosisDefinition GetDiagnosisDefinition(EventDescT eventDescT, ExternalTextCollectionT externalTextCollection)
        {
            // Each diagnosis is addressed by its event code.
            var diagnosisAddress = new IoddDiagnosisAddress(eventDescT.Code);
            // Starts as a null LocalizedString, so events without a description produce a
            // definition with a null description.
            LocalizedString description = (LocalizedString)(string)null;
            if (eventDescT.Description != null)
            {
                description = eventDescT.Description.TextId.ResolveLocalizedText(externalTextCollection);
            }

            // The name is always resolved, so every event needs a Name. Severity is attached as
            // the only attribute.
            return new DiagnosisDefinition(diagnosisAddress, eventDescT.Name.TextId.ResolveLocalizedText(externalTextCollection), description, null, new List<IPropertyDefinitionAttribute>
                                                                                                                                                  {
                                                                                                                                                      new SeverityDefinitionAttribute(eventDescT.Severity)
                                                                                                                                                  });
        }

        /// <summary>
        /// Builds one error type definition per element, in input order, into a fully built list.
        /// </summary>
        private IEnumerable<IErrorTypeDefinition> ParseAllErrorTypeDefinitions(IEnumerable<ErrorTypeT> errorTypes, ExternalTextCollectionT externalTextCollection)
        {
            var errorTypeDefinitions = new List<IErrorTypeDefinition>();
            foreach (var errorTypeT in errorTypes)
            {
                errorTypeDefinitions.Add(GetErrorTypeDefinition(errorTypeT, externalTextCollection));
            }

            return errorTypeDefinitions;
        }

        private IErrorTypeDefinition GetErrorTypeDefinition(ErrorTypeT errorTypeT, ExternalTextCollectionT externalTextCollection)
        {
            var name = errorTypeT.Name.TextId.ResolveLocalizedText(externalTextCollection);
            // The null-conditional operator leaves the description null when the error type has
            // none.
            var description = errorTypeT.Description?.TextId.ResolveLocalizedText(externalTextCollection);

            // The address combines the code and the additional code.
            var errorTypeAddress = new IoddErrorTypeAddress(errorTypeT.Code, errorTypeT.AdditionalCode);
            return new ErrorTypeDefinition(errorTypeAddress, name, description);
        }

        /// <summary>
        /// Collects each process data entry's definition in source order and adds only non-null
        /// results to the returned list.
        /// </summary>
        private IReadOnlyList<IProcessDataDefinition> ParseAllProcessDataDefinitions(ProcessDataCollectionT processDataCollectionT, ExternalTextCollectionT externalTextCollectionT, Func<DatatypeRefT, DatatypeT> determineDataTypeT, ICollection<IDataTypeDefinition> dataTypeDefinitions, IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey Key, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> AdditionalAttributes)> dataTypeAttributesMapping, IDictionary<string, IoddParameterAddress> parameterAddressMapping)
        {
            var processDataDefinitions = new List<IProcessDataDefinition>();
            foreach (var processDataT in processDataCollectionT.ProcessData)
            {
                var processDataDefinition = GetProcessDataDefinition(processDataT, externalTextCollectionT, determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping, parameterAddressMapping);
                if (processDataDefinition != null)
                {
                    processDataDefinitions.Add(processDataDefinition);
                }
            }

            return processDataDefinitions;
        }

        private IProcessDataDefinition GetProcessDataDefinition(ProcessDataT processDataT, ExternalTextCollectionT externalTextCollectionT, Func<DatatypeRefT, DatatypeT> determineDataTypeT, ICollection<IDataTypeDefinition> dataTypeDefinitions, IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey Key, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> AdditionalAttributes)> dataTypeAttributesMapping, IDictionary<string, IoddParameterAddress> parameterAddressMapping)
        {
            // The process data definition is addressed by the entry's Id.
            var processDataAddress = new IoddProcessDataAddress(processDataT.Id);
            // The input and output item lists stay null when the entry has no data in that
            // direction, and they are passed on as null.
            List<IProcessDataItemDefinition>? processDataItemDefinitionsIn     = null;
            List<IProcessDataItemDefinition>? processDataItemDefinitionsOut    = null;
            var                               processDataAdditionalAttributes = new List<IPropertyDefinitionAttribute>();

            if (processDataT.ProcessDataIn != null)
            {
                // The direction tag tells the item builder whether the items are input or output.
                // The same entry and lookups are used for both directions.
                processDataItemDefinitionsIn = GetProcessDataItemDefinitions(ProcessDataItemType.Input, processDataT.ProcessDataIn, processDataT, externalTextCollectionT, determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping);
            }

            if (processDataT.ProcessDataOut != null)
            {
                // Output items are built the same way as input items, but with the Output tag.
                processDataItemDefinitionsOut = GetProcessDataItemDefinitions(ProcessDataItemType.Output, processDataT.ProcessDataOut, processDataT, externalTextCollectionT, determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping);
            }

            if (processDataT.Condition != null)
            {
                // Format of variable id and subindex is for example 202.08.
                var variableName = processDataT.Condition.SubindexSpecified
                                       ? $"{processDataT.Condition.VariableId}.{processDataT.Condition.Subindex}"
                                       : processDataT.Condition.VariableId ?? "";

                // The condition's lookup key must exist in the parameter address mapping.
                // Otherwise interpretation stops with an exception naming both the key and the
                // process data Id.
                if (!parameterAddressMapping.TryGetValue(variableName, out var conditionAddress))
                {
                    throw new ProductDefinitionInterpretException("Cannot find parameter " + variableName + " for condition of process data item " + processDataT.Id + ".");
                }

                // A process data entry carries at most one condition. Its value type is taken from
                // the runtime type of Value, as for method conditions.
                processDataAdditionalAttributes.Add(new ConditionDefinitionsAttribute(new[] { new ConditionDefinition(conditionAddress, processDataT.Condition.Value, processDataT.Condition.Value.GetType()) }));
            }

            // Attributes are passed as null when no condition was present, matching how argument
            // attributes are passed for methods.
            return new ProcessDataDefinition(processDataAddress, processDataItemDefinitionsIn, processDataItemDefinitionsOut, processDataAdditionalAttributes.Any() ? processDataAdditionalAttributes : null);
        }
    }
}
