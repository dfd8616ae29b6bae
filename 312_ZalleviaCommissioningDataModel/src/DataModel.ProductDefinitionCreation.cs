using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger.Enums;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.Merge;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using System;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;

namespace Zallevia.Commissioning.DataModel
{
    /// <summary>
    /// Base class for all data models
    /// </summary>
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        #region Private methods

        #region Definition id

        /// <summary>
        /// If no entry has a product definition, FirstOrDefault returns a default KeyValuePair
        /// whose tuple holds a null Item2, so the method returns Guid.Empty. Every mapping key must
        /// also be in ProductDescriptionInitInfo, or the priority lookup throws
        /// KeyNotFoundException.
        /// </summary>
        private Guid GetHighestPriorityDefinitionId()
        {
            //Get the highest Priority in Dictionary
            var pdInfo = ProductDescriptionMapping
                .Where(x => x.Value.Item2 != null) // Only sort if there is already a ProductDefinition for this product description. If not continue...
                .OrderByDescending((x => ProductDescriptionInitInfo[x.Key])) // Sorting from highest to lowest priority
                .FirstOrDefault(); // Get first, which is the Item with the highest priority

            // If there is no item with a ProductDefinition, we return Guid.Empty
            return pdInfo.Value.Item2?.Id ?? Guid.Empty;
        }

        /// <summary>
        /// Register handling of received DataModelLoadedMessage.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="args">Message arguments</param>
        private void DataModelLoadedMethod(object sender, IMessageArgs args)
        {
            // Only a full-load message from the base data model is handled. Messages from any
            // other sender, or of another type, are ignored.
            if (sender is null || sender != BaseDataModel || !(args is FullDataModelLoadedMessageArgs _))
            {
                return;
            }

            // The mapping is copied first because UpdateProductDescriptionMapping writes into the
            // same dictionary, and changing a Dictionary while enumerating it throws
            // InvalidOperationException.
            foreach (var productDescription in ProductDescriptionMapping.ToList())
            {
                // Each description is rebuilt against the base model's product definition, so it
                // reflects the base model that has just been loaded.
                var productDefinition = _productDefinitionFactory.Create(productDescription.Value.Item1, BaseDataModel?.ProductDefinition);

                // If creation returns null, the entry keeps its previous product definition.
                if (productDefinition != null)
                {
                    UpdateProductDescriptionMapping((productDescription.Key, productDescription.Value.Item1), productDefinition);
                }
            }

            // The merged definition is rebuilt only after every entry has been refreshed, so it
            // sees all the new definitions at once.
            ProductDefinition = CreateProductDefinition();
        }

        /// <summary>
        /// Create the product definition which merges all product definitions which are referenced by data containers.
        /// </summary>
        internal IProductDefinition CreateProductDefinition()
        {
            //Create Version Device Mapping for every item
            UpdateVariantToProductDefinitions();

            // With exactly one entry its definition is returned as is, with no merge and no
            // filtering, so the result is null if that entry has no definition yet.
            if (ProductDescriptionMapping.Count == 1)
            {
                return ProductDescriptionMapping.First().Value.Item2; //Return the one and only product definition
            }

            if (ProductDescriptionMapping.Count > 1)
            {
                // Entries without a product definition are left out of the merge, and each
                // remaining one carries its priority from ProductDescriptionInitInfo. That lookup
                // throws if a mapping key has no init info.
                return _productDefinitionMerger.Merge(VariantDefinition, ProductDescriptionMapping.Where(x => x.Value.Item2 != null).Select(x => new MergeableProductDefinition(x.Value.Item2, ProductDescriptionInitInfo[x.Key])).ToArray());
            }

            // An empty mapping gives no product definition.
            return null;
        }

        private void FirstInitializeCurrentPhysicalUnitDefinition(IProductDefinition productDefinition)
        {
            var selectedPhysicalUnitDefinitions = GetInitialUnits(productDefinition);
            if (selectedPhysicalUnitDefinitions is not null)
            {
                foreach (var mWithVar in selectedPhysicalUnitDefinitions)
                {
                    // Units that are already selected are never overwritten. The initial units
                    // only fill quantities that have no selection yet, and null keys or values are
                    // skipped.
                    if (!_selectedUnitDefinitions.ContainsKey(mWithVar.Key) && mWithVar.Key != null && mWithVar.Value is not null)
                    {
                        SetCurrentPhysicalUnitDefinition(mWithVar.Key, mWithVar.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Set or replace the product definition of a mapped data container
        /// </summary>
        /// <param name="mappedDataContainer">The mapping key and the data container</param>
        /// <param name="productDefinition">The product definition</param>
        private void UpdateProductDescriptionMapping((string, DataContainer) mappedDataContainer, IProductDefinition productDefinition)
        {
            // The key is replaced if present and added if not, so a key is never added twice.
            if (ProductDescriptionMapping.ContainsKey(mappedDataContainer.Item1))
            {
                ProductDescriptionMapping[mappedDataContainer.Item1] = (mappedDataContainer.Item2, productDefinition);
                return;
            }

            ProductDescriptionMapping.Add(mappedDataContainer.Item1, (mappedDataContainer.Item2, productDefinition));
        }

        #endregion

        #region Create product definition method

        /// <summary>
        /// Fully refresh data model state related to product definition.
        /// </summary>
        /// <param name="refreshDataModelState">Indicates that the data model state should be refreshed</param>
        protected void RefreshProductDefinition(bool refreshDataModelState)
        {
            // Ticks count 100 ns each, so a difference of 10,000 ticks is 1 ms.
            var p1 = DateTimeOffset.UtcNow.Ticks;

            // States are collected while the lock is held, but the messages are sent only after it
            // is released, so message handlers never run while DeviceDataLock is held.
            var productDefinitionStateChanged = new List<(string productDefinitionPath, DataDescriptionState productDefinitionState)>();

            lock (DeviceDataLock)
            {
                //Save old Parameters and DictionaryCreators for possible rollback
                _oldParameters = _parameters;
                // The old parameter and creator lists are kept so the previous state can be
                // restored. This must happen before RemoveOldCacheLists clears the fields.
                _oldDynamicParameterCreators = _dynamicParameterCreators;

                // Handlers must be deregistered before RemoveOldCacheLists sets _parameters to
                // null. Otherwise the old parameters could no longer be reached and would keep
                // their handlers.
                DeregisterValueChanged(_parameters?.SelectMany(x => x).ToList());

                RemoveOldCacheLists();

                foreach (var pd in ProductDescriptionInitInfo)
                {
                    productDefinitionStateChanged.Add((pd.Key, GetProductDefinitionState(pd.Key)));
                }

                if (refreshDataModelState)
                {
                    // A model built from more than one description is marked dirty, because its
                    // definition is a merge.
                    if (ProductDescriptionMapping.Count > 1)
                    {
                        IsDataModelDirty = true;
                    }

                    if (!ProductDescriptionMapping.Any()) // Required for simulation with parameters that are not dirty (e.g. temp parameter)
                    {
                        // The list is copied so the loop runs over a fixed snapshot while
                        // parameters are removed.
                        var filter = _dynamicCreatedParametersList?.ToList();

                        if (filter is not null)
                        {
                            var disableToken = new DisableToken();

                            // Add-dictionary-parameter reporting is suspended with one token
                            // around the whole batch, and the same token must be passed to resume
                            // it.
                            SuspendAddDictionaryParameterReporting(disableToken);

                            foreach (var parameter in filter)
                            {
                                RemoveDictionaryParameter(parameter.ParameterAddress);
                            }

                            ResumeAddDictionaryParameterReporting(disableToken);
                        }
                    }

                    // Any refresh of the model state marks the model as unsaved.
                    IsDataModelSaved = false;
                }
            }

            foreach (var state in productDefinitionStateChanged)
            {
                Messenger?.Send(DataModelMessageTypeDefines.ProductDefinitionStateChanged, this, new DataMessageArgs<(string productDefinitionPath, DataDescriptionState productDefinitionState)>(state, LoggingLevel.Debug, $"{nameof(DataModelMessageTypeDefines.ProductDefinitionStateChanged)} = {state.productDefinitionState}"));
            }

            // p2 to p3 times only the DataModelLoaded send, including its synchronous handlers. p1
            // to p4 times the whole refresh up to that point.
            var p2 = DateTimeOffset.UtcNow.Ticks;
            Messenger?.Send<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, this, new FullDataModelLoadedMessageArgs(LoggingLevel.Debug, "Device description in data model has changed"));
            var p3 = DateTimeOffset.UtcNow.Ticks;
            var information = new TimeMeasureInformation(p2, p3, "DataModelLoaded Send");
            Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(information, LoggingLevel.Debug, information.DisplayText));
            var p4 = DateTimeOffset.UtcNow.Ticks;
            TimeMeasureInformation information1 = new TimeMeasureInformation(p1, p4, "DeviceDescriptionInterpreterMergerChanged");
            Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(information1, LoggingLevel.Debug, information1.DisplayText));

            //Role needs to be reassigned after the product definition has changed
            var tmp = GetRoleDefinitions()?.FirstOrDefault(x => Equals(x, RoleDefinition));
            RoleDefinition = tmp;
        }

        /// <summary>
        /// Removes the chache lists for lazy loading when productdescription has changed
        /// </summary>
        protected virtual void RemoveOldCacheLists()
        {
            // Each cache is set to null so that the next access rebuilds it from the new product
            // definition.
            _parameters = null;
            _parametersFilteredByRole = null;
            _parametersByAddressString = null;
            _parametersByAddressStringFilteredByRole = null;
            _parameterDefinitions = null;
            _parameterDefinitionsFilteredByRole = null;
            _methodDefinitions = null;
            _methodDefinitionsFilteredByRole = null;
            _dynamicParameterCreators = null;
            _dynamicParameterCreatorsFilteredByRole = null;
            _diagnosisDefinitions = null;
        }

        /// <summary>
        /// Report the time used for parameter merging
        /// </summary>
        /// <param name="information">The measured time</param>
        private void ReportProductDefinitionTimeMeasureInformation(TimeMeasureInformation information)
        {
            //Send message that time was measured
            Messenger.Send(DataModelMessageTypeDefines.DeviceDescriptionLoadingTime, this, new DataMessageArgs<TimeMeasureInformation>(information, LoggingLevel.Debug, information.MeasuredItem));
        }


        /// <summary>
        /// Get all parameter definitions from given product definition
        /// </summary>
        /// <param name="productDefinition">The product definition</param>
        /// <returns>Collection of parameter definition</returns>
        protected IReadOnlyList<IParameterDefinition> GetParameterDefinitions(IProductDefinition productDefinition)
        {
            // The general parameter definitions are preferred and the variant-specific ones are
            // the fallback. The result is null when productDefinition is null or neither property
            // exists.
            return productDefinition?.ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>().FirstOrDefault()?.GetParameterDefinitions() ?? productDefinition?.ProductPropertyDefinitions.OfType<IProductPropertyVariantSpecificParameterDefinitions>().FirstOrDefault()?.GetParameterDefinitions();
        }

        /// <summary>
        /// Initialize data model parameter specific data model implementation on create.
        /// </summary>
        /// <param name="address">The address</param>
        /// <param name="parameter">The created parameter</param>
        protected virtual void InitializeParameterOnCreate(IParameterAddress address, IParameter parameter)
        {
         
        }

        /// <summary>
        /// Initialize data model dynamic parameter creator specific data model implementation on create.
        /// </summary>
        /// <param name="address">The address</param>
        /// <param name="dynamicParameterCreator">The created dynamic parameter creator</param>
        protected virtual void InitializeDynamicParameterCreatorOnCreate(IParameterAddress address, IDynamicParameterCreator dynamicParameterCreator)
        {
        }

        /// <summary>
        /// Create unit converter for given parameter collection implemented by derived class
        /// </summary>
        /// <param name="parameters">The parameter collection</param>
        /// <returns>The unit converter or null</returns>
        protected virtual IUnitConverter CreateUnitConverter(ILookup<IParameterAddress, IParameter> parameters)
        {
            // Returning null means no unit converter, unless a derived class overrides this.
            return null;
        }

        /// <summary>
        /// Get parameter from lookup dictionary
        /// </summary>
        /// <param name="dataList">The lookup dictionary</param>
        /// <param name="address">The search address</param>
        /// <returns>The parameter or null</returns>
        protected static IParameter GetParameter(ILookup<IParameterAddress, IParameter> dataList, IParameterAddress address)
        {
            // An ILookup indexer returns an empty sequence for a missing key, so this is null when
            // dataList is null or the address is unknown.
            return dataList?[address]?.FirstOrDefault();
        }

        /// <summary>
        /// Update the unit converter  for unit handling specific features that need more context (like to be done after having set the selected units)
        /// </summary>
        /// <param name="unitConverter">The unit converter to be updated</param>
        /// <param name="physicalQuantityDefinition">The physical quantity definition</param>
        /// <param name="newPhysicalUnitDefinition">The new physical unit definition</param>
        protected virtual void UpdateSelectedUnitDefinitionSpecific(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantityDefinition, IPhysicalUnitDefinition newPhysicalUnitDefinition)
        {
            // Nothing to do by default.
        }

        /// <summary>
        /// Update the unit converter for unit handling specific features that need more context (like to be done after having set the selected units)
        /// </summary>
        /// <param name="unitConverter">The unit converter to be updated</param>
        /// <param name="physicalQuantityDefinition">The physical quantity definition</param>
        /// <param name="newPhysicalUnitDefinition">The new physical unit definition</param>
        protected virtual void UpdateSelectedUnitDefinitionWithOutCalculationSpecific(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantityDefinition, IPhysicalUnitDefinition newPhysicalUnitDefinition)
        {
            // Nothing to do by default.
        }

        /// <summary>
        /// Update the unit converter for specific features that don't need more context (need specific implementation by derived class)
        /// </summary>
        /// <remarks>
        /// This is needed for initialization of unit definitions during creation of unit converter
        /// </remarks>
        /// <param name="unitConverter">The unit converter</param>
        protected virtual void UpdateOnlyUnitConverterSpecific(IUnitConverter unitConverter)
        {
            // Nothing to do by default.
        }

        /// <summary>
        /// Create product definition merger factory.
        /// </summary>
        /// <returns>The product definition merger factory.</returns>
        protected virtual IProductDefinitionMergerFactory CreateProductDefinitionMergerFactory()
        {
            return new ProductDefinitionMergerFactory();
        }
        #endregion

        #endregion

        #region Protected

        /// <summary>
        /// Get the current selected physical unit for the specific physical quantity.
        /// </summary>
        /// <param name="parameterDefinition">The parameter definition</param>
        /// <param name="physicalQuantityDefinition">The physical quantity definition</param>
        /// <returns>The physical unit definition or null</returns>
        private IPhysicalUnitDefinition GetCurrentPhysicalUnitDefinitionForPhysicalQuantityForInit(IParameterDefinition parameterDefinition, IPhysicalQuantityDefinition physicalQuantityDefinition)
        {
            // A user-selected unit takes precedence over the parameter's default unit.
            var selectedPhysicalUnit = _selectedUnitDefinitions?.GetValueOrDefault(physicalQuantityDefinition);

            if (selectedPhysicalUnit is not null)
                return selectedPhysicalUnit;

            return parameterDefinition?.GetDefaultPhysicalUnitDefinition();
        }

        
        /// <summary>
        /// Set selected physical unit for the specific physical quantity
        /// </summary>
        /// <param name="physicalQuantityDefinition">The physical quantity definition</param>
        /// <param name="unitDefinition">The unit definition</param>
        private void SetCurrentPhysicalUnitDefinition(IPhysicalQuantityDefinition physicalQuantityDefinition, IPhysicalUnitDefinition unitDefinition)
        {
            var unitDefinitionsList = _selectedUnitDefinitions;

            // A null quantity, unit or selection dictionary makes this a no-op, and no change
            // event is raised.
            if (physicalQuantityDefinition == null || unitDefinition == null || unitDefinitionsList == null)
            {
                return;
            }

            //if parameter with a new selected unit is added to the dictionary update the selectedUnitDefinitions for an already existing physicalQuantityDefinition
            //otherwise add the new selectedUnit parameter too the list
            if (unitDefinitionsList.ContainsKey(physicalQuantityDefinition))
            {
                unitDefinitionsList[physicalQuantityDefinition] = unitDefinition;
            }
            else
            {
                unitDefinitionsList.Add(physicalQuantityDefinition, unitDefinition);
            }

            // The event is raised after storing, on every call, even when the same unit is set
            // again.
            CurrentPhysicalUnitChanged?.Invoke(this,(physicalQuantityDefinition, unitDefinition));
        }

        #region CurrentUnitHandling

        /// <summary>
        /// Handles the unit changed infos form other ducplicated dataModels
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arg</param>
        private void BaseDataModelOnCurrentPhysicalUnitChanged(object sender, (IPhysicalQuantityDefinition, IPhysicalUnitDefinition) e)
        {
            // The base model's selections are read before the branch, but they are only used when
            // the event carries no single pair.
            var selectedPhysicalUnits = BaseDataModel?.SelectedUnitDefinitions;

            //if the parameter with a new selected Unit is added then add the selected unit as well
            if (e.Item1 is not null && e.Item2 is not null)
            {
                //if parameter with a new selected unit is added to the dictionary update the selectedUnitDefinitions for an already existing physicalQuantityDefinition
                //otherwise add the new selectedUnit parameter too the list
                if (_selectedUnitDefinitions.ContainsKey(e.Item1))
                {
                    _selectedUnitDefinitions[e.Item1] = e.Item2;
                }
                else
                {
                    _selectedUnitDefinitions.Add(e.Item1, e.Item2);
                }

                // A complete pair updates just that one quantity. Otherwise the whole selection is
                // copied from the base model.
                return;
            }

            // Copy the current selected units

            if (selectedPhysicalUnits is not null)
            {
                // Quantities that exist only locally are kept, and every quantity that is also in
                // the base model takes the base model's unit.
                foreach (var unit in selectedPhysicalUnits)
                {
                    if (_selectedUnitDefinitions.ContainsKey(unit.Key))
                    {
                        _selectedUnitDefinitions[unit.Key] = unit.Value;
                    }
                    else
                    {
                        _selectedUnitDefinitions.Add(unit.Key, unit.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Optionally provide some initial selected units.
        /// </summary>
        protected virtual IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> GetInitialUnits(IProductDefinition productDefinition)
        {
            // Returning null means there are no initial units, and
            // FirstInitializeCurrentPhysicalUnitDefinition then does nothing.
            return null;
        }

        #endregion

        #endregion
    }
}
