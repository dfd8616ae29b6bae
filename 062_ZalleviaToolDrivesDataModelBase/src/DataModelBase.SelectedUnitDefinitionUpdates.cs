/*
 * Pushes a new user unit converter onto the unit-bearing items the data model holds: tool
 * parameters, tool values, method input and output variable definitions, and record set transition
 * association parameter infos. UpdateOnlyUserUnitConverter swaps just the converter on every such
 * item whose physical quantity is non-null. The per-quantity helpers touch only items whose
 * physical quantity equals the given one, assigning the converter and then a selected unit
 * definition from GetActualPhysicalUnitDefinitionForPhysicalQuantity, through a setter that either
 * does or does not request recalculation. UpdateAllMethodVarDefinitionSelectedUnitDefinitions
 * drives the recalculating method-variable helper once per key of SelectedUnitDefinitions and
 * reports its elapsed time through Messenger.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Enum;
using Zallevia.Tool.Drives.CommonLibBase.Extensions;
using Zallevia.Tool.Drives.CommonLibBase.ParameterContainerBase;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.DataModelBase.CodeAnalysis;
using Zallevia.Tool.Drives.DataModelBase.ParameterValues;
using Zallevia.Tool.Drives.DataModelBase.Xdb.Data;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.CommonLibrary;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Api;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Api;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using InternalTranslationsCSVInterpreter = Zallevia.Tool.XMLHandler.InternalTranslationsCSVInterpreter.TranslationsCSVInterpreter;
using InternalXMLInterpreter = Zallevia.Tool.XMLHandler.InternalXMLInterpreter.XMLInterpreter;
using DataModelMessages = Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.DataModelMessages;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel
    {
        /// <summary>
        /// method is used to update only the user unit converter with the new user unit
        /// </summary>
        /// <param name="userUnitConverter"></param>
        public void UpdateOnlyUserUnitConverter(UserUnitConverter userUnitConverter)
        {
            // ToList copies the returned sequence into a new list, so the loop runs over a fixed
            // snapshot; a null list skips tool parameters entirely and the method carries on with
            // the next group.
            var parameters = GetToolParameterList(false)?.ToList();
            if (parameters != null)
            {
                foreach (var toolParameter in parameters)
                {
                    // The null-conditional yields null both for a null entry and for a parameter
                    // without a physical quantity, so both are skipped and keep whatever converter
                    // they already have.
                    if (!object.Equals(toolParameter?.PhysicalQuantity, null))
                    {
                        (toolParameter as IToolParameter).UserUnitConverter = userUnitConverter;
                    }
                }
            }
            // Tool values get the same treatment as tool parameters, again over a snapshot list,
            // with null skipping only this group.
            var values = GetToolValueList()?.ToList();
            if (values != null)
            {
                foreach (var toolValue in values)
                {
                    // The value is read through IParameterValueBase because the physical quantity
                    // and converter are taken from that interface rather than from the list's
                    // element type.
                    if (toolValue != null && !object.Equals(((IParameterValueBase)toolValue).PhysicalQuantity, null))
                    {
                        ((IParameterValueBase)toolValue).UserUnitConverter = userUnitConverter;
                    }
                }
            }
            // Unlike the per-quantity helpers, a null _methodList does not end this method; the
            // record set transitions below are still updated.
            if (_methodList != null)
            {
                foreach (var methodDefinition in _methodList)
                {
                    // Input and output variables are separate collections with the same filter;
                    // the null-conditional also covers a null method definition in the list.
                    if (methodDefinition?.InputParameters != null)
                    {
                        foreach (var methodVarDefinition in methodDefinition.InputParameters)
                        {
                            // Only variables tied to some physical quantity receive the converter;
                            // which quantity it is does not matter here.
                            if (methodVarDefinition != null && !object.Equals(methodVarDefinition.PhysicalQuantity, null))
                            {
                                methodVarDefinition.UserUnitConverter = userUnitConverter;
                            }
                        }
                    }
                    // Same handling as the inputs, for the output variables of the same method
                    // definition.
                    if (methodDefinition?.OutputParameters != null)
                    {
                        foreach (var methodVarDefinition in methodDefinition.OutputParameters)
                        {
                            if (methodVarDefinition != null && !object.Equals(methodVarDefinition.PhysicalQuantity, null))
                            {
                                methodVarDefinition.UserUnitConverter = userUnitConverter;
                            }
                        }
                    }
                }
            }
            // A null description or a null transition list skips this last group; null transitions
            // or null association lists are skipped one by one.
            var recordSets = GetRecordTransitionsDescription();
            if (recordSets?.RecordSetTransitions != null)
            {
                foreach (var recordSetTransitionDefinition in recordSets.RecordSetTransitions)
                {
                    if (recordSetTransitionDefinition?.AssociationParameterInfos != null)
                    {
                        foreach (var associationParameterInfo in recordSetTransitionDefinition
                            .AssociationParameterInfos)
                        {
                            // Association parameters follow the same rule as the other groups: any
                            // non-null physical quantity qualifies.
                            if (associationParameterInfo != null &&
                                !object.Equals(associationParameterInfo.PhysicalQuantity, null))
                            {
                                associationParameterInfo.UserUnitConverter = userUnitConverter;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// method is used to update the user and selected unit converter with the new user unit
        /// and recalculate the values
        /// </summary>
        /// <param name="userUnitConverter"></param>
        private void UpdateAllMethodVarDefinitionSelectedUnitDefinitions(UserUnitConverter userUnitConverter)
        {
            // DateTime.Now.Ticks counts 100-nanosecond units, so a difference of 10,000,000 ticks
            // between start and end means one second.
            long t1Ticks = DateTime.Now.Ticks;

            // Each key triggers a full pass over every method's input and output variables, so the
            // cost is keys times variables: 3 quantities and 2 methods with 4 variables each give
            // 24 equality checks. Only method variable definitions are updated here, not tool
            // parameters, tool values or record sets.
            foreach (var physicalQuantity in SelectedUnitDefinitions.Keys)
            {
                UpdateMethodVarDefinitionSelectedUnitDefinition(userUnitConverter, physicalQuantity);
            }

            long t2Ticks = DateTime.Now.Ticks;
            // The measurement carries both tick counts and this method's name, which is where its
            // DisplayText comes from.
            TimeMeasureInformation measureInfo = new TimeMeasureInformation(t1Ticks, t2Ticks, nameof(UpdateAllMethodVarDefinitionSelectedUnitDefinitions));
            
            // With no Messenger the timing is silently dropped; otherwise it goes out as a
            // DataLoadingTime message at Debug level.
            Messenger?.Send(MessageTypeDefines.DataLoadingTime, new DataMessageArgs<TimeMeasureInformation>(measureInfo, LoggingLevel.Debug, measureInfo.DisplayText));
        }

        /// <summary>
        /// method is used to update the user and selected unit converter with the new user unit
        /// and recalculate the values
        /// </summary>
        /// <param name="userUnitConverter"></param>
        /// <param name="physicalQuantity"> current phycsical quantity</param>
        private void UpdateRecordSetTransitionsDescriptionSelectedUnitDefinition(
            UserUnitConverter userUnitConverter,
            IPhysicalQuantity physicalQuantity)
        {
            // Missing record transition data is not an error; the method simply has nothing to
            // update.
            var recordSets = GetRecordTransitionsDescription();
            if (recordSets?.RecordSetTransitions == null)
            {
                return;
            }

            foreach (var recordSetTransitionDefinition in recordSets.RecordSetTransitions)
            {
                if (recordSetTransitionDefinition?.AssociationParameterInfos != null)
                {
                    foreach (var associationParameterInfo in recordSetTransitionDefinition
                        .AssociationParameterInfos)
                    {
                        // object.Equals uses the quantity's own Equals override if it has one, so
                        // "same quantity" means equal, not necessarily the same instance; items of
                        // other quantities and null items are left untouched.
                        if (associationParameterInfo != null &&
                            object.Equals(associationParameterInfo.PhysicalQuantity, physicalQuantity))
                        {
                            // The converter is assigned before the selected unit definition, so
                            // the setter below runs with the new converter already in place.
                            associationParameterInfo.UserUnitConverter = userUnitConverter;
                            // The unit definition lookup is repeated for every matching item
                            // rather than done once per call; each match gets the value current at
                            // that moment.
                            associationParameterInfo.SetSelectedUnitDefinitionWithRecalculationRequest(
                                GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// method is used to update the user and selected unit converter with the new user unit
        /// and recalculate the values
        /// </summary>
        /// <param name="userUnitConverter"></param>
        /// <param name="physicalQuantity"> current phycsical quantity</param>
        private void UpdateMethodVarDefinitionSelectedUnitDefinition(
            UserUnitConverter userUnitConverter,
            IPhysicalQuantity physicalQuantity)
        {
            // With no method list there is nothing to update, so the helper returns at once.
            if (_methodList == null)
            {
                return;
            }

            foreach (var methodDefinition in _methodList)
            {
                if (methodDefinition?.InputParameters != null)
                {
                    foreach (var methodVarDefinition in methodDefinition.InputParameters)
                    {
                        // Only input variables whose quantity equals the requested one are
                        // changed; all others keep their converter and unit.
                        if (methodVarDefinition != null &&
                            object.Equals(methodVarDefinition.PhysicalQuantity, physicalQuantity))
                        {
                            methodVarDefinition.UserUnitConverter = userUnitConverter;
                            // The recalculating setter is used here, in contrast to the
                            // WithOutCalculation helper, which differs only in this call.
                            methodVarDefinition.SetSelectedUnitDefinitionWithRecalculationRequest(
                                GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                        }
                    }
                }

                // Output variables are matched and updated exactly like the inputs of the same
                // method definition.
                if (methodDefinition?.OutputParameters != null)
                {
                    foreach (var methodVarDefinition in methodDefinition.OutputParameters)
                    {
                        if (methodVarDefinition != null &&
                            object.Equals(methodVarDefinition.PhysicalQuantity, physicalQuantity))
                        {
                            // As with the inputs, the converter is set first and the selected unit
                            // definition second.
                            methodVarDefinition.UserUnitConverter = userUnitConverter;
                            methodVarDefinition.SetSelectedUnitDefinitionWithRecalculationRequest(
                                GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// method is used to update the user and selected unit converter with the new user unit
        /// without recalculating the values
        /// </summary>
        /// <param name="userUnitConverter"></param>
        /// <param name="physicalQuantity"> current phycsical quantity</param>
        private void UpdateRecordSetTransitionsDescriptionSelectedUnitDefinitionWithOutCalculation(
            UserUnitConverter userUnitConverter,
            IPhysicalQuantity physicalQuantity)
        {
            // This variant mirrors the recalculating record set helper step for step, including
            // the early return on missing data.
            var recordSets = GetRecordTransitionsDescription();
            if (recordSets?.RecordSetTransitions == null)
            {
                return;
            }

            foreach (var recordSetTransitionDefinition in recordSets.RecordSetTransitions)
            {
                if (recordSetTransitionDefinition?.AssociationParameterInfos != null)
                {
                    foreach (var associationParameterInfo in recordSetTransitionDefinition
                        .AssociationParameterInfos)
                    {
                        // Matching by equal physical quantity, as in the recalculating variant.
                        if (associationParameterInfo != null &&
                            object.Equals(associationParameterInfo.PhysicalQuantity, physicalQuantity))
                        {
                            associationParameterInfo.UserUnitConverter = userUnitConverter;
                            // The only difference from the recalculating variant is this setter,
                            // which sets the unit definition without a recalculation request.
                            associationParameterInfo.SetSelectedUnitDefinitionWithOutRecalculationRequest(
                                GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// method is used to update the user and selected unit converter with the new user unit
        /// without recalculating the values
        /// </summary>
        /// <param name="userUnitConverter"></param>
        /// <param name="physicalQuantity"> current phycsical quantity</param>
        private void UpdateMethodVarDefinitionSelectedUnitDefinitionWithOutCalculation(
            UserUnitConverter userUnitConverter,
            IPhysicalQuantity physicalQuantity)
        {
            // Same early exit as the recalculating method-variable helper when there is no method
            // list.
            if (_methodList == null)
            {
                return;
            }

            foreach (var methodDefinition in _methodList)
            {
                if (methodDefinition?.InputParameters != null)
                {
                    foreach (var methodVarDefinition in methodDefinition.InputParameters)
                    {
                        // Inputs are filtered by equal physical quantity, exactly as in the
                        // recalculating variant.
                        if (methodVarDefinition != null &&
                            object.Equals(methodVarDefinition.PhysicalQuantity, physicalQuantity))
                        {
                            methodVarDefinition.UserUnitConverter = userUnitConverter;
                            // The selected unit definition is set without a recalculation request,
                            // after the converter assignment.
                            methodVarDefinition.SetSelectedUnitDefinitionWithOutRecalculationRequest(
                                GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                        }
                    }
                }

                if (methodDefinition?.OutputParameters != null)
                {
                    foreach (var methodVarDefinition in methodDefinition.OutputParameters)
                    {
                        // Outputs use the same quantity filter as the inputs.
                        if (methodVarDefinition != null &&
                            object.Equals(methodVarDefinition.PhysicalQuantity, physicalQuantity))
                        {
                            methodVarDefinition.UserUnitConverter = userUnitConverter;
                            // Same non-recalculating setter as for the inputs, after the converter
                            // is set.
                            methodVarDefinition.SetSelectedUnitDefinitionWithOutRecalculationRequest(
                                GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                        }
                    }
                }
            }
        }
    }
}
