/*
 * Turns parsed IODD data into product-definition objects: method definitions for single variables,
 * diagnosis definitions from events, error-type definitions and process-data definitions with
 * their input and output items. GetMethodDefinition wraps one variable as a method that takes one
 * "Value" argument and returns a bool "ReturnCode", then attaches buttons, a default value, role
 * restrictions and an optional condition to it. Every name and description text ID is resolved to
 * a localized string through TextHelper against the external text collection passed in. The
 * ParseAll methods call their single-item builders once per input entry, in input order. Method
 * and process-data conditions are turned into parameter addresses, and process data throws when
 * its condition parameter is missing from parameterAddressMapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory
    {
        #region Method Definitions

        /// <summary>
        /// Builds the method definition at the candidate's index and subindex. valueTuples supply
        /// the selectable values, which become the buttons, the valid enum entries for enum types
        /// and the fallback default value. Attributes gathered in
        /// methodDefinitionExtendedAttributes go on the "Value" argument, while buttons, role
        /// restriction and condition go in methodDefinitionAttributes on the method itself.
        /// </summary>
        private IMethodDefinition GetMethodDefinition(MethodDefinitionCandidate methodDefinitionCandidate,
            ExternalTextCollectionT externalTextCollection, IDataTypeDefinition boolDataTypeDefinition, IReadOnlyCollection<(object Value, LocalizedString Text, LocalizedString Description)> valueTuples,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping, Func<string, VariableT> getVariable)
        {
            // Collects the argument-level attributes; if it is still empty at construction time,
            // the argument gets null instead of an empty list.
            var methodDefinitionExtendedAttributes = new List<IPropertyDefinitionAttribute>();

            if (methodDefinitionCandidate.DataTypeDefinitionInfos.AdditionalPropertyDefinitionAttributes != null)
            {
                methodDefinitionExtendedAttributes.AddRange(methodDefinitionCandidate.DataTypeDefinitionInfos.AdditionalPropertyDefinitionAttributes);
            }

            var extractedVariable = methodDefinitionCandidate.Variable;

            var methodDefinitionName = extractedVariable.Name.TextId;
            var methodDefinitionDescription = extractedVariable.Description?.TextId;
            var dataTypeDefinition = methodDefinitionCandidate.DataTypeDefinitionInfos.DataTypeDefinition;

            // For enum data types, only the values in valueTuples are valid entries; the `as` cast
            // yields null for any value that is not an EnumEntry.
            if (dataTypeDefinition is IEnumDataTypeDefinition)
            {
                methodDefinitionExtendedAttributes.Add(new ValidEnumEntriesDefinitionAttribute(valueTuples.Select(x => x.Value as EnumEntry)));
            }

            // The buttons attribute is always built, even from an empty valueTuples, but it is
            // attached to the method only when it has items.
            var buttonsAttribute = new ButtonsAttribute(valueTuples);
            var resolvedMethodDefinitionName = TextHelper.ResolveLocalizedText(methodDefinitionName, externalTextCollection);
            var resolvedMethodDefinitionDescription = TextHelper.ResolveLocalizedText(methodDefinitionDescription, externalTextCollection);
            string? methodDefinitionDefaultValueString = null;

            // With record item info present, the default comes from the item whose Subindex equals
            // the candidate's SubIndex, e.g. items for subindexes 1 and 2 and SubIndex 2 give item
            // 2's default; if no item matches, the default stays null. Without record item info,
            // the variable's own DefaultValue is used.
            if (extractedVariable.RecordItemInfo?.Any() == true)
            {
                var recordItemInfos = extractedVariable.RecordItemInfo.FirstOrDefault(x => x.Subindex == methodDefinitionCandidate.SubIndex);

                if (recordItemInfos != null)
                {
                    methodDefinitionDefaultValueString = recordItemInfos.DefaultValue;
                }
            }
            else
            {
                methodDefinitionDefaultValueString = extractedVariable.DefaultValue;
            }

            // A default attribute is added only when the string parses to the data type. A parsed
            // value is kept only if it equals one of the button values; otherwise the first
            // button's value is used instead, and with no buttons no default is set at all.
            if (ConversionHelper.StringTryParseTo(dataTypeDefinition, methodDefinitionDefaultValueString, out var methodParameterDefaultValue))
            {
                if (buttonsAttribute.Items.Any(x => Equals(x.Value, methodParameterDefaultValue)))
                {
                    methodDefinitionExtendedAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, methodParameterDefaultValue));
                }
                else if (buttonsAttribute.Items.Any())
                {
                    methodDefinitionExtendedAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, buttonsAttribute.Items.First().Value));
                }
            }

            var methodDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

            if (buttonsAttribute.Items.Any())
            {
                methodDefinitionAttributes.Add(buttonsAttribute);
            }

            // The method always has exactly one argument, at method-parameter address 0, typed
            // with the variable's data type.
            var methodParameterDefinitions = new List<IMethodParameterDefinition>
            {
                new MethodParameterDefinition(dataTypeDefinition, new IoddMethodParameterAddress(0), "Value", "The value of the argument",
                    methodDefinitionExtendedAttributes.Any() ? methodDefinitionExtendedAttributes : null)
            };

            // The result is always one bool parameter, also at address 0, typed with the shared
            // bool definition passed in by the caller.
            var methodReturnTypeParameterDefinitions = new List<IMethodParameterDefinition>
            {
                new MethodParameterDefinition(boolDataTypeDefinition, new IoddMethodParameterAddress(0), "ReturnCode", "True if was successful, otherwise False")
            };

            // Only UI classifications of this variable whose component address equals the
            // candidate's count, so the same variable in another component does not contribute
            // roles here.
            var rolesInQuestion = methodDefinitionCandidate.GetUserInterfaceVariableClassification(methodDefinitionCandidate.Variable.Id)
                .Where(x => Equals(x.ComponentAddress, methodDefinitionCandidate.ComponentAddress)).ToList();

            // Several classifications can name the same role; Distinct keeps each role definition
            // once.
            var rolesDefinitions = rolesInQuestion.Select(x => methodDefinitionCandidate.IoddInterpretedObjectProvider.GetRoleDefinition(x.Role)).Distinct().ToList();

            // The execute restriction is added even when no role was found, in which case it
            // carries an empty list.
            methodDefinitionAttributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(rolesDefinitions));
            
            var etherNetIpConditions = new List<ConditionDefinition>();

            // Only the first classification carrying a condition is used; conditions on later
            // classifications are ignored.
            if (rolesInQuestion.Any(x => x.ConditionT != null))
            {
                var etherNetIpCondition = rolesInQuestion.First(x => x.ConditionT != null);

                if (etherNetIpCondition.ConditionT != null)
                {
                    var conditionVariable = getVariable(etherNetIpCondition.ConditionT.VariableId);

                    // The subindex goes into the address only when the condition specifies it;
                    // otherwise null is passed.
                    byte? subIndex = etherNetIpCondition.ConditionT.SubindexSpecified ? etherNetIpCondition.ConditionT.Subindex : (byte?)null;

                    var ioddParameterAddress =
                        CreateParameterAddress(conditionVariable.Id, conditionVariable.Index, subIndex, parameterAddressMapping);

                    // The condition stores its value together with that value's runtime type.
                    etherNetIpConditions.Add(new ConditionDefinition(ioddParameterAddress, etherNetIpCondition.ConditionT.Value,
                        etherNetIpCondition.ConditionT.Value.GetType()));
                }

                // The conditions attribute is added only when a condition was found, so methods
                // without one carry no empty conditions attribute.
                methodDefinitionAttributes.Add(new ConditionDefinitionsAttribute(etherNetIpConditions));
            }

            return new MethodDefinition(CreateMethodAddress(methodDefinitionCandidate.Index, methodDefinitionCandidate.SubIndex), resolvedMethodDefinitionName,
                resolvedMethodDefinitionDescription, methodDefinitionCandidate.ComponentAddress, false, methodParameterDefinitions, methodReturnTypeParameterDefinitions, methodDefinitionAttributes);
        }

        private static IoddMethodAddress CreateMethodAddress(ushort index, byte? subIndex)
        {
            return new IoddMethodAddress(index, subIndex);
        }

        #endregion Method Definitions

        /// <summary>
        /// Produces one diagnosis definition per event, in input order, with no filtering; the
        /// result is a fully built list.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(IEnumerable<EventDescT> events, ExternalTextCollectionT externalTextCollection)
        {
            var diagnoses = new List<IDiagnosisDefinition>();

            foreach (var eventDescT in events)
            {
                diagnoses.Add(GetDiagnosisDefinition(eventDescT, externalTextCollection));
            }

            return diagnoses;
        }

        /// <summary>
        /// The diagnosis is addressed by the event code, and its severity is carried as the only
        /// extended attribute.
        /// </summary>
        private IDiagnosisDefinition GetDiagnosisDefinition(EventDescT eventDescT, ExternalTextCollectionT externalTextCollection)
        {
            var diagnosisAddress = new IoddDiagnosisAddress(eventDescT.Code);

            LocalizedString? diagnosisDescription = (string?)null;

            // The description stays null when the event has no Description element.
            if (eventDescT.Description != null)
            {
                diagnosisDescription = TextHelper.ResolveLocalizedText(eventDescT.Description.TextId, externalTextCollection);
            }

            IEnumerable<IPropertyDefinitionAttribute> extendedAttributes = new List<IPropertyDefinitionAttribute>
            {
                new SeverityDefinitionAttribute(eventDescT.Severity)
            };

            // The name text ID is read without a null check, so every event needs a Name; the
            // fourth constructor argument is passed as null.
            var diagnosisDefinition = new DiagnosisDefinition(diagnosisAddress, TextHelper.ResolveLocalizedText(eventDescT.Name.TextId, externalTextCollection),
                diagnosisDescription, null, extendedAttributes);

            return diagnosisDefinition;
        }

        /// <summary>
        /// Produces one error-type definition per entry, keeping input order.
        /// </summary>
        private IEnumerable<IErrorTypeDefinition> ParseAllErrorTypeDefinitions(IEnumerable<ErrorTypeT> errorTypes,
            ExternalTextCollectionT externalTextCollection)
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
            // As with events, Name is dereferenced directly; the description text ID is null when
            // the error type has no Description.
            var resolvedName = TextHelper.ResolveLocalizedText(errorTypeT.Name.TextId, externalTextCollection);
            var resolvedDescription = TextHelper.ResolveLocalizedText(errorTypeT.Description?.TextId, externalTextCollection);

            // The address combines Code and AdditionalCode, so two entries sharing Code but
            // differing in AdditionalCode get distinct addresses.
            var errorTypeDefinition =
                new ErrorTypeDefinition(new IoddErrorTypeAddress(errorTypeT.Code, errorTypeT.AdditionalCode), resolvedName,
                    resolvedDescription);

            return errorTypeDefinition;
        }

        #region ProcessData

        /// <summary>
        /// Walks every ProcessData entry and passes the shared data-type lookups, text collection
        /// and parameter mapping through unchanged to each item; a null result would be skipped.
        /// </summary>
        private IReadOnlyList<IProcessDataDefinition> ParseAllProcessDataDefinitions(ProcessDataCollectionT processDataCollectionT,
            ExternalTextCollectionT externalTextCollectionT, IoddInterpretedObjectProvider ioddInterpretedObjectProvider, UserInterfaceClassifier userInterfaceClassifier,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT, ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey DataTypeDefinitionKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> Attributes)>
                dataTypeAttributesMapping, IDictionary<string, IoddParameterAddress> parameterAddressMapping)
        {
            var processDataDefinitions = new List<IProcessDataDefinition>();

            foreach (var processDataT in processDataCollectionT.ProcessData)
            {
                var processDataDefinition = GetProcessDataDefinition(processDataT, externalTextCollectionT, ioddInterpretedObjectProvider, userInterfaceClassifier,
                    determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping, parameterAddressMapping);

                if (processDataDefinition != null)
                {
                    processDataDefinitions.Add(processDataDefinition);
                }
            }

            return processDataDefinitions;
        }

        /// <summary>
        /// Builds one process-data definition addressed by its Id. The input and output item lists
        /// stay null when the matching direction is absent, rather than becoming empty lists.
        /// </summary>
        private IProcessDataDefinition GetProcessDataDefinition(ProcessDataT processDataT, ExternalTextCollectionT externalTextCollectionT,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider, UserInterfaceClassifier userInterfaceClassifier, Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey DataTypeDefinitionKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> Attributes)> dataTypeAttributesMapping,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping)
        {
            var addr = new IoddProcessDataAddress(processDataT.Id);
            List<IProcessDataItemDefinition>? inputPdDefinitions = null;
            List<IProcessDataItemDefinition>? outputPdDefinitions = null;
            var extendedAttributes = new List<IPropertyDefinitionAttribute>();

            if (processDataT.ProcessDataIn != null)
            {
                // Input and output items go through the same builder, distinguished only by the
                // ProcessDataItemType and the ProcessDataIn or ProcessDataOut element passed in.
                inputPdDefinitions = GetProcessDataItemDefinitions(ProcessDataItemType.Input, processDataT.ProcessDataIn, processDataT,
                    externalTextCollectionT, ioddInterpretedObjectProvider, userInterfaceClassifier, determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping);
            }

            if (processDataT.ProcessDataOut != null)
            {
                outputPdDefinitions = GetProcessDataItemDefinitions(ProcessDataItemType.Output, processDataT.ProcessDataOut, processDataT,
                    externalTextCollectionT, ioddInterpretedObjectProvider, userInterfaceClassifier, determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping);
            }

            if (processDataT.Condition != null)
            {
                // The lookup key is "VariableId.Subindex" when a subindex is specified, else the
                // variable ID alone, or an empty string when the ID is null. For example, variable
                // ID "V_Status" with subindex 2 gives "V_Status.2". parameterAddressMapping must
                // use the same key format for the lookup to succeed.
                var indexString = processDataT.Condition.SubindexSpecified
                    ? $"{processDataT.Condition.VariableId}.{processDataT.Condition.Subindex}"
                    : processDataT.Condition.VariableId ?? "";

                // An unknown condition parameter stops parsing with
                // ProductDefinitionInterpretException instead of dropping the condition.
                if (!parameterAddressMapping.TryGetValue(indexString, out var ioddParameterAddress))
                {
                    throw new ProductDefinitionInterpretException("Cannot find parameter " + indexString + " for condition of process data item " + processDataT.Id + ".");
                }

                // A process-data condition always becomes a conditions attribute holding exactly
                // one condition, with the value's runtime type stored alongside it.
                extendedAttributes.Add(new ConditionDefinitionsAttribute(new[] { new ConditionDefinition(ioddParameterAddress, processDataT.Condition.Value,
                    processDataT.Condition.Value.GetType()) }));
            }

            // Extended attributes are passed as null when no condition was added.
            return new ProcessDataDefinition(addr, inputPdDefinitions, outputPdDefinitions, extendedAttributes.Any() ? extendedAttributes : null);
        }

        #endregion ProcessData
    }
}
