/*
 * Builds the model's parameter objects from parameter definitions and keeps the selected units of
 * method arguments and return values in step with the model's unit choices. CreateNewParameter
 * dispatches on the definition's data type to a typed or union path, and each path builds three
 * value containers that resolve cross-references through the address-lookup helpers. A parameter
 * built from scratch has its unit set and its containers reset to defaults, while one built to
 * replace an old object takes that object's data instead. Dynamic parameter creators raise add and
 * remove requests, which become appendix-addressed dictionary parameters kept in
 * _dynamicCreatedParametersList and announced through the messenger.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueContainer;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

#endregion
namespace Zallevia.Commissioning.DataModel
{
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        #region Private Methods

        /// <summary>
        /// Applies the current unit choice for every physical quantity in SelectedUnitDefinitions
        /// to all method argument and return value definitions, with recalculation requested, and
        /// reports the elapsed time as an Info-level time measurement.
        /// </summary>
        private void UpdateAllMethodVarDefinitionSelectedUnitDefinitions()
        {
            // DateTimeOffset.UtcNow.Ticks counts 100-nanosecond units, so a gap of 10,000 ticks
            // between start and end is one millisecond.
            long startTicks = DateTimeOffset.UtcNow.Ticks;
            // Each key triggers a full pass over all method definitions, so with 3 selected
            // quantities the method definitions are fetched and scanned 3 times.
            foreach (IPhysicalQuantityDefinition physicalQuantityDefinition in SelectedUnitDefinitions.Keys)
            {
                UpdateMethodVarDefinitionSelectedUnitDefinition(physicalQuantityDefinition);
            }

            long endTicks = DateTimeOffset.UtcNow.Ticks;
            var timeMeasurement = new TimeMeasureInformation(startTicks, endTicks, nameof(UpdateAllMethodVarDefinitionSelectedUnitDefinitions));
            // The message is sent only when a messenger is set, and the work above runs either
            // way.
            Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(timeMeasurement, LoggingLevel.Info, timeMeasurement.DisplayText));
        }

        /// <summary>
        /// Scans every method definition and, for each argument and return value whose physical
        /// quantity equals the given one, pushes the currently chosen unit into its global
        /// selected-unit attribute with a recalculation request; definitions of other quantities
        /// are left untouched.
        /// </summary>
        private void UpdateMethodVarDefinitionSelectedUnitDefinition(IPhysicalQuantityDefinition physicalQuantityDefinition)
        {

            // A null list ends the update at once, and null entries, null argument or return
            // lists, and null parameter definitions are skipped below rather than raising errors.
            IReadOnlyList<IMethodDefinition> methodDefinitions = GetMethodDefinitions(false);

            if (methodDefinitions == null)
                return;

            foreach (IMethodDefinition methodDefinition in methodDefinitions)
            {
                if (methodDefinition?.Arguments != null)
                {

                    foreach (var methodParameterDefinition in methodDefinition.Arguments)
                    {
                        var methodParameterPhysicalQuantityDefinition = methodParameterDefinition?.GetPhysicalQuantityDefinition();

                        // Equals is the static object.Equals, so two null quantities count as a
                        // match, and a definition without a quantity is therefore updated when the
                        // given quantity is also null.
                        if (methodParameterDefinition != null && Equals(methodParameterPhysicalQuantityDefinition, physicalQuantityDefinition))
                        {
                            // The unit comes from
                            // GetCurrentPhysicalUnitDefinitionForPhysicalQuantity using this
                            // definition's own additional attributes, so two definitions of the
                            // same quantity can receive different units; if the definition has no
                            // global selected-unit attribute, nothing is set.
                            methodParameterDefinition.GetGlobalSelectedUnitDefinitionAttribute()?
                                .SetSelectedUnitDefinitionWithRecalculationRequest(
                                    GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(
                                        methodParameterDefinition.AdditionalPropertyDefinitionAttributes,
                                        physicalQuantityDefinition));
                        }
                    }
                }

                // Return values get the same treatment as arguments, so a method whose outputs
                // share the quantity has both sides switched together.
                if (methodDefinition?.ReturnValues != null)
                {

                    foreach (var methodParameterDefinition in methodDefinition.ReturnValues)
                    {

                        var methodParameterPhysicalQuantityDefinition = methodParameterDefinition?.GetPhysicalQuantityDefinition();

                        if (methodParameterDefinition != null && Equals(methodParameterPhysicalQuantityDefinition, physicalQuantityDefinition))
                            methodParameterDefinition.GetGlobalSelectedUnitDefinitionAttribute()?
                                .SetSelectedUnitDefinitionWithRecalculationRequest(GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(methodParameterDefinition.AdditionalPropertyDefinitionAttributes,
                                    physicalQuantityDefinition));
                    }
                }
            }
        }

        /// <summary>
        /// Same scan and matching as UpdateMethodVarDefinitionSelectedUnitDefinition, but the unit
        /// is set through SetSelectedUnitDefinitionWithOutRecalculationRequest, which does not
        /// request a recalculation.
        /// </summary>
        private void UpdateMethodVarDefinitionSelectedUnitDefinitionWithOutCalculation(IPhysicalQuantityDefinition physicalQuantityDefinition)
        {
            IReadOnlyList<IMethodDefinition> methodDefinitions = GetMethodDefinitions(false);

            if (methodDefinitions == null)
                return;

            foreach (IMethodDefinition methodDefinition in methodDefinitions)
            {
                if (methodDefinition?.Arguments != null)
                {
                    foreach (var methodParameterDefinition in methodDefinition.Arguments)
                    {
                        var methodParameterPhysicalQuantityDefinition = methodParameterDefinition?.GetPhysicalQuantityDefinition();

                        // A match needs a non-null definition whose quantity equals the given one
                        // by object.Equals.
                        if (methodParameterDefinition != null && Equals(methodParameterPhysicalQuantityDefinition, physicalQuantityDefinition))
                            methodParameterDefinition.GetGlobalSelectedUnitDefinitionAttribute()?
                                .SetSelectedUnitDefinitionWithOutRecalculationRequest(
                                    GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(
                                        methodParameterDefinition.AdditionalPropertyDefinitionAttributes,
                                        physicalQuantityDefinition));
                    }
                }

                if (methodDefinition?.ReturnValues != null)
                {
                    foreach (var methodParameterDefinition in methodDefinition.ReturnValues)
                    {
                        var methodParameterPhysicalQuantityDefinition = methodParameterDefinition?.GetPhysicalQuantityDefinition();

                        if (methodParameterDefinition != null && Equals(methodParameterPhysicalQuantityDefinition, physicalQuantityDefinition))
                            methodParameterDefinition.GetGlobalSelectedUnitDefinitionAttribute()?
                                .SetSelectedUnitDefinitionWithOutRecalculationRequest(GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(methodParameterDefinition.AdditionalPropertyDefinitionAttributes,
                                    physicalQuantityDefinition));
                    }
                }
            }
        }

        /// <summary>
        /// Used as a callback by the value containers to look up other parameters; a null address
        /// returns null instead of reaching GetParameter.
        /// </summary>
        private IParameter GetParameterFromAddress(IParameterAddress parameterAddress)
        {
            if (parameterAddress == null)
                return null;
            return GetParameter(parameterAddress, false);
        }

        /// <summary>
        /// Returns the online container of the parameter at the address, or null if the address is
        /// null or GetParameter finds nothing.
        /// </summary>
        private IParameterValueContainer GetParameterOnlineContainerFromAddress(IParameterAddress parameterAddress)
        {
            if (parameterAddress == null)
                return null;
            return GetParameter(parameterAddress, false)?.OnlineItem;
        }

        /// <summary>
        /// Returns the saved container of the parameter at the address, with the same null handling
        /// as the online lookup.
        /// </summary>
        private IParameterValueContainer GetParameterSavedContainerFromAddress(IParameterAddress parameterAddress)
        {
            if (parameterAddress == null)
                return null;
            return GetParameter(parameterAddress, false)?.SavedItem;
        }

        /// <summary>
        /// Returns the project container of the parameter at the address, with the same null
        /// handling as the other lookups.
        /// </summary>
        private IParameterValueContainer GetParameterProjectContainerFromAddress(IParameterAddress parameterAddress)
        {
            if (parameterAddress == null)
                return null;
            return GetParameter(parameterAddress, false)?.ProjectItem;
        }

        /// <summary>
        /// Returns a new parameter for the definition, or null when the definition is null or its
        /// data type matches no branch below; oldObject, when given, supplies data for the
        /// replacement.
        /// </summary>
        private IParameter CreateNewParameter(Guid highestPriorityDefinitionId, IParameterDefinition var, IParameter oldObject)
        {
            IParameter createdParameter = null;

            if (var == null)
                return null;

            // Branch order matters: the enum and union checks test the definition's interface
            // rather than Type, and they run only after the primitive Type comparisons above them
            // fail. A type not listed leaves createdParameter null, and the null-conditional calls
            // further down then do nothing.
            if (var.DataTypeDefinition.Type == typeof(byte))
                createdParameter = CreateNewParameter<byte>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(bool))
                createdParameter = CreateNewParameter<bool>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(float))
                createdParameter = CreateNewParameter<float>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(int))
                createdParameter = CreateNewParameter<int>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(long))
                createdParameter = CreateNewParameter<long>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(sbyte))
                createdParameter = CreateNewParameter<sbyte>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(short))
                createdParameter = CreateNewParameter<short>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(string))
                createdParameter = CreateNewParameter<string>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(uint))
                createdParameter = CreateNewParameter<uint>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(ulong))
                createdParameter = CreateNewParameter<ulong>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(ushort))
                createdParameter = CreateNewParameter<ushort>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition is IEnumDataTypeDefinition)
                createdParameter = CreateNewParameter<EnumEntry>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(double))
                createdParameter = CreateNewParameter<double>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                // The union path builds its containers here rather than in the generic helper
                // because union containers come from their own virtual factory.
                IPhysicalUnitDefinition currentPhysicalUnitDefinition =
                    GetCurrentPhysicalUnitDefinitionForPhysicalQuantityForInit(
                        var, var.GetPhysicalQuantityDefinition());

                // Each of the three containers gets a different lookup callback, online, saved and
                // project; follow the argument order, not the local names, to see which container
                // lands in which slot of CreateParameter.
                IUnionDefinitionParameterValueContainer unionUnionDefinitionParameterValueContainer = CreateUnionParameterValueContainer(
                     highestPriorityDefinitionId,
                     this.DataModelId,
                                       GetParameterFromAddress,
                                       GetParameterOnlineContainerFromAddress,
                                       var,
                                       currentPhysicalUnitDefinition);
                IUnionDefinitionParameterValueContainer unionOnlineParameterValueContainer = CreateUnionParameterValueContainer(
                     highestPriorityDefinitionId,
                     this.DataModelId,
                                              GetParameterFromAddress,
                                              GetParameterSavedContainerFromAddress,
                                              var,
                                              currentPhysicalUnitDefinition);
                IUnionDefinitionParameterValueContainer unionSaveParameterValueContainer = CreateUnionParameterValueContainer(
                     highestPriorityDefinitionId,
                     this.DataModelId,
                                            GetParameterFromAddress,
                                            GetParameterProjectContainerFromAddress,
                                            var,
                                            currentPhysicalUnitDefinition);

                // Positionally, the container built with the project lookup goes into
                // CreateParameter's parameterVar, the one built with the online lookup into
                // onlineVar, and the one built with the saved lookup into saveVar, so each slot's
                // container resolves references to containers of the same kind. Union containers
                // are passed as object-typed containers.
                var unionDefinitionParameter = (IParameter)CreateParameter<object>(
                    GetParameterFromAddress,
                    unionSaveParameterValueContainer,
                    unionUnionDefinitionParameterValueContainer,
                    unionOnlineParameterValueContainer,
                    IsUiWritable(var.Address));

                // Copying from the old item happens inside each creation path, so the early return
                // below can skip unit setup and default resets for replacements.
                unionDefinitionParameter.SetDataFromOldItem(oldObject);
                createdParameter = unionDefinitionParameter;
            }
            else if (var.DataTypeDefinition.Type == typeof(byte[]))
                createdParameter = CreateNewParameter<byte[]>(highestPriorityDefinitionId, var, oldObject);
            else if (var.DataTypeDefinition.Type == typeof(UtcDateTimeStamp))
                createdParameter = CreateNewParameter<UtcDateTimeStamp>(highestPriorityDefinitionId, var, oldObject);

            // A replacement keeps the values and unit it took from oldObject; resetting here would
            // overwrite them.
            if (oldObject != null)
            {
                return createdParameter;
            }

            // Fresh parameters get their unit from the definition's additional attributes, and
            // setting it without calculation keeps the default values below from being converted.
            IPhysicalQuantityDefinition physicalQuantityDefinition = var.GetPhysicalQuantityDefinition();
            IPhysicalUnitDefinition unitDefinition = GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(var.AdditionalPropertyDefinitionAttributes, physicalQuantityDefinition);

            createdParameter?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(unitDefinition);

            // All three containers are reset to their defaults, each with a false argument.
            createdParameter?.ProjectItem?.ResetValueToDefault(false);
            createdParameter?.OnlineItem?.ResetValueToDefault(false);
            createdParameter?.SavedItem?.ResetValueToDefault(false);

            return createdParameter;
        }

        /// <summary>
        /// Typed creation path used by every non-union branch of CreateNewParameter: it looks up
        /// the unit for initialisation, builds three containers of TType, wraps them in a parameter
        /// and copies data from oldObject.
        /// </summary>
        private IParameter CreateNewParameter<TType>(Guid highestPriorityDefinitionId, IParameterDefinition var, IParameter oldObject)
        {

            IPhysicalQuantityDefinition physicalQuantityDefinition = var.GetPhysicalQuantityDefinition();
            // The init lookup takes the whole definition, while CreateNewParameter's later unit
            // step uses only its additional attributes, so the two can choose different units.
            IPhysicalUnitDefinition currentPhysicalUnitDefinition =
                GetCurrentPhysicalUnitDefinitionForPhysicalQuantityForInit(
                    var, physicalQuantityDefinition);

            // Local names differ from argument order: this container gets the online lookup and is
            // passed to CreateParameter's onlineVar slot.
            IParameterValueContainer<TType> parameterVarProjectItem = CreateParameterValueContainer<TType>(
                 highestPriorityDefinitionId,
                 this.DataModelId, GetParameterFromAddress, GetParameterOnlineContainerFromAddress, var,
                currentPhysicalUnitDefinition);
            // This container gets the saved lookup and is passed to CreateParameter's saveVar
            // slot.
            IParameterValueContainer<TType> onlineVar = CreateParameterValueContainer<TType>(
                 highestPriorityDefinitionId,
                 this.DataModelId, GetParameterFromAddress, GetParameterSavedContainerFromAddress, var,
                currentPhysicalUnitDefinition);
            // This container gets the project lookup and is passed to CreateParameter's first
            // slot, parameterVar.
            IParameterValueContainer<TType> saveVar = CreateParameterValueContainer<TType>(
                 highestPriorityDefinitionId,
                 this.DataModelId, GetParameterFromAddress, GetParameterProjectContainerFromAddress, var,
                currentPhysicalUnitDefinition);

            // UI writability is decided by IsUiWritable for the definition's address when the
            // parameter is created.
            var createParameter = (IParameter)CreateParameter(GetParameterFromAddress,
                saveVar, parameterVarProjectItem, onlineVar, IsUiWritable(var.Address));

            // oldObject may be null here, since CreateNewParameter passes its own argument through
            // unchanged.
            createParameter.SetDataFromOldItem(oldObject);
            return createParameter;
        }


        /// <summary>
        /// Factory-Method for generating UnionDefinitionParameterValueContainer-Objects
        /// Override this method to modify the creation process
        /// </summary>
        protected virtual IUnionDefinitionParameterValueContainer CreateUnionParameterValueContainer(
            Guid highestPriorityDefinitionId, Guid dataModelId, Func<IParameterAddress, IParameter> getParameterFromAddress,
            Func<IParameterAddress, IParameterValueContainer> getParameterContainerFromAddress, IParameterDefinition parameterDefinition,
            IPhysicalUnitDefinition currentUnitDefinition)
        {
            // Default union container factory; a subclass can override it to return its own
            // container type for every union parameter this model creates.
            var value = new UnionDefinitionParameterValueContainer(highestPriorityDefinitionId,
                dataModelId,
            getParameterFromAddress,
            getParameterContainerFromAddress,
            parameterDefinition,
            currentUnitDefinition);

            return value;
        }

        /// <summary>
        /// Factory-Method for generating ParameterValueContainer-Objects
        /// Override this method to modify the creation process
        /// </summary>
        protected virtual IParameterValueContainer<TType> CreateParameterValueContainer<TType>(
            Guid highestPriorityDefinitionId, Guid dataModelId, Func<IParameterAddress, IParameter> getParameterFromAddress,
            Func<IParameterAddress, IParameterValueContainer> getParameterContainerFromAddress, IParameterDefinition parameterDefinition,
            IPhysicalUnitDefinition currentUnitDefinition)
        {
            // Default typed container factory, called three times per typed parameter, once for
            // each container kind.
            var value = new ParameterValueContainer<TType>(highestPriorityDefinitionId,
                dataModelId,
            getParameterFromAddress,
            getParameterContainerFromAddress,
            parameterDefinition,
            currentUnitDefinition);

            return value;
        }

        /// <summary>
        /// Factory-Method for generating Parameter-Objects
        /// Override this method to modify the creation process
        /// </summary>
        protected virtual IParameter<TType> CreateParameter<TType>(
            Func<IParameterAddress, IParameter> getParameterFromAddress,
            IParameterValueContainer<TType> parameterVar,
            IParameterValueContainer<TType> onlineVar,
            IParameterValueContainer<TType> saveVar,
            bool isUIWritable)
        {
            // The model's current DataState is handed to every new parameter, and IsUIWritable is
            // set in the object initializer.
            var value = new Parameter<TType>(getParameterFromAddress, parameterVar, onlineVar, saveVar, DataState)
            {
                IsUIWritable = isUIWritable
            };

            return value;
        }
        #endregion

        #region DynamicParameterCreatorDefinition
        /// <summary>
        /// Creates a dynamic parameter creator, wires its add and remove request events to this
        /// model, and either copies data from oldObject or, for a fresh creator, applies the
        /// model's data state and defaults; a null definition returns null.
        /// </summary>
        private IDynamicParameterCreator CreateNewDynamicParameterCreator(Guid highestPriorityDefinitionId, IDynamicParameterCreatorDefinition var, IDynamicParameterCreator oldObject)
        {
            if (var == null)
                return null;

            IDynamicParameterCreator returnValue = CreateDynamicParameterCreator(highestPriorityDefinitionId, DataModelId, var, Messenger);
            // Subscribing before SetDataFromOldItem means any add or remove requests raised while
            // copying old data already reach this model.
            returnValue.NewDictionaryValueRequestedContainer.Event += OnNewDictionaryValueRequestedContainerEvent;
            returnValue.RemoveDictionaryValueRequestedContainer.Event += OnRemoveDictionaryValueRequestedContainerEvent;
            returnValue.SetDataFromOldItem(oldObject);
            // A replacement skips SetDataState and ResetValueToDefault, so it keeps whatever state
            // it copied from the old creator.
            if (oldObject != null)
            {
                return returnValue;
            }

            returnValue.SetDataState(DataState);
            returnValue.ResetValueToDefault();
            return returnValue;
        }

        /// <summary>
        /// Virtual factory so a subclass can supply its own creator; the default builds
        /// DynamicParameterCreator with the model's messenger.
        /// </summary>
        protected virtual IDynamicParameterCreator CreateDynamicParameterCreator(Guid highestPriorityDefinitionId, Guid dataModelId, IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IMessenger messenger)
        {
            return new DynamicParameterCreator.DynamicParameterCreator(highestPriorityDefinitionId, dataModelId, dynamicParameterCreatorDefinition, messenger);
        }
        
        /// <summary>
        /// Forwards a creator's remove request as a dictionary parameter removal for the definition
        /// and appendix in the event data.
        /// </summary>
        private void OnRemoveDictionaryValueRequestedContainerEvent(object sender, DictionaryListEventArgs e)
        {
            RemoveDictionaryParameter(e.DynamicParameterCreatorDefinition, e.Appendix);
        }

        /// <summary>
        /// A false result from AddDictionaryParameter means a parameter already exists at the
        /// appendix address, and that case is only logged at Info level, not raised as an error.
        /// </summary>
        private void OnNewDictionaryValueRequestedContainerEvent(object sender, DictionaryListEventArgs e)
        {
            if (!AddDictionaryParameter(e.DynamicParameterCreatorDefinition, e.Appendix))
            {
                Messenger?.Logger?.Info($"New dictionary parameter ({e.DynamicParameterCreatorDefinition.ParameterBaseAddress}.{e.Appendix}) was not creatable because it already exists.");
            }
        }

        #endregion
        #region DynamicParameterCreatorDefinition -> Appendix collection (PDC Dictionaries)

        /// <summary>
        /// Adds one dictionary entry as a parameter at base address plus appendix; it returns false
        /// without changes if that address is already in _dynamicCreatedParametersList, and
        /// otherwise returns true.
        /// </summary>
        private bool AddDictionaryParameter(IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, string appendix)
        {
            var targetAddress = new AppendixParameterAddress(dynamicParameterCreatorDefinition.ParameterBaseAddress, appendix);
            // The duplicate check is a linear Any over the list using object.Equals on addresses;
            // asking twice for the same appendix creates the parameter once, and the second call
            // returns false and is logged by the caller.
            if (_dynamicCreatedParametersList.Any(x => Equals(x.ParameterAddress, targetAddress)))
            {
                return false;
            }

            // A null old object makes CreateNewParameter apply the current unit and reset all
            // containers to defaults, so each new entry starts from its definition's defaults.
            IParameter parameter = CreateNewParameter(HighestPriorityDefinitionId, new CreatorParameterDefinition(dynamicParameterCreatorDefinition, targetAddress), null);
            // Property changes on the entry are relayed to its creator through
            // OnDictionaryEntryPropertyChanged.
            parameter.PropertyChanged += OnDictionaryEntryPropertyChanged;
            RegisterValueChanged(parameter);

            _dynamicCreatedParametersList.Add(parameter);

            // While the disabler is active, added addresses are handed to it instead of a
            // DataModelLoaded message being sent per entry.
            if (!_dictionaryParameterMessengerEventDisabler.IsDisabled)
            {
                _messenger?.Send<DataModelLoadedMessageArgs>(
                    DataModelMessageTypeDefines.DataModelLoaded,
                    this,
                    new ParametersAddedDataModelLoadedMessageArgs(new[] { targetAddress }, LoggingLevel.Info, "DataModel: Dictionary parameter added"));
            }
            else
            {
                _dictionaryParameterMessengerEventDisabler.AddedParameterAddressesIfDisabled(new IParameterAddress[] {targetAddress});
            }

            return true;
        }

        /// <summary>
        /// Only parameters with appendix addresses are relayed; the creator is found by the base
        /// address and gets the property name and full address through its
        /// DictionaryValueChangedContainer, if both exist.
        /// </summary>
        private void OnDictionaryEntryPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var parameter = sender as IParameter;
            if (parameter?.ParameterAddress is AppendixParameterAddress appendixParameterAddress)
            {
                GetDynamicParameterCreator(appendixParameterAddress.BaseParameterAddress, false)?.DictionaryValueChangedContainer?.InvokeEvent(this,
                    new DictionaryItemChangedEventArgs(propertyChangedEventArgs.PropertyName,
                        appendixParameterAddress));
            }
        }

        /// <summary>
        /// Turns a definition and appendix into the entry's address and hands it to the
        /// address-based removal; a null definition, base address or appendix returns with nothing
        /// removed.
        /// </summary>
        private void RemoveDictionaryParameter(IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, string appendix)
        {
            IParameterAddress parameterAddress = dynamicParameterCreatorDefinition?.ParameterBaseAddress;
            
            if(parameterAddress == null || appendix == null)
                return;

            // The address is rebuilt the same way as in AddDictionaryParameter, so the
            // address-based overload sees the address the entry was added under.
            var targetAddress = new AppendixParameterAddress(parameterAddress, appendix);
            RemoveDictionaryParameter(targetAddress);
        }
        #endregion
    }
}
