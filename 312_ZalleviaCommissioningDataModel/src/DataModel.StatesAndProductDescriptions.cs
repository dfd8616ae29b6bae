/*
 * Manages a data model's parameter values and product definitions. It copies parameter values
 * between their online, project and saved states. It also keeps ProductDescriptionMapping, which
 * maps each product description key to a data container and the product definition built from it,
 * and rebuilds the combined ProductDefinition from those entries. Loads are bracketed by
 * DataModelLoadStarted and DataModelLoadFinished messages. Initialize must run first to create the
 * factories; containers set before that stay in the mapping and are loaded again by Initialize.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger.Enums;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.Merger;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.TimeMeasurement;

namespace Zallevia.Commissioning.DataModel
{
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        /// <inheritdoc />
        public void CopyOnlineToProjectParameters(bool onlyCopyWritableParameters = false)
        {
            // Parameters at these addresses are handled first, and only when their online and
            // project values differ. Each address is looked up in the parameter lookup first, then
            // in the dynamically created parameters.
            if (InitialCopyParameterAddresses != null)
            {
                foreach (var initialCopyParameterAddress in InitialCopyParameterAddresses)
                {
                    var parameter = GetParameter(GetParametersLookup(false), initialCopyParameterAddress)
                                    ?? _dynamicCreatedParametersList?.FirstOrDefault(x => Equals(x.ParameterAddress, initialCopyParameterAddress));
                    if (parameter != null && !Equals(parameter.OnlineValue, parameter.ProjectValue))
                    {
                        parameter.CopyOnlineToProjectValue();
                    }
                }
            }

            // Parameters are gathered before any copying, and the read-only addresses below are
            // added whatever the writable filter says. A parameter can therefore be in the list
            // twice, or be copied again after the initial pass above.
            var parametersToCopy = new List<IParameter>();
            // ToList takes a snapshot, so the copy loop walks a fixed list.
            var projectParameters = GetParameters(false)?.ToList();
            if (projectParameters != null)
            {
                if (onlyCopyWritableParameters)
                {
                    // With the filter on, a project parameter whose IsWritable is false is left
                    // out, unless its address is also in
                    // ReadOnlyParameterAddressesNeededInProjectDataModel.
                    parametersToCopy.AddRange(projectParameters.Where(x => x.IsWritable).ToList());
                }
                else
                {
                    parametersToCopy.AddRange(projectParameters);
                }
            }

            if (ReadOnlyParameterAddressesNeededInProjectDataModel != null)
            {
                // Addresses that resolve to no parameter are skipped.
                foreach (var additionalParameterAddress in ReadOnlyParameterAddressesNeededInProjectDataModel)
                {
                    var parameter = GetParameter(GetParametersLookup(false), additionalParameterAddress)
                                    ?? _dynamicCreatedParametersList?.FirstOrDefault(x => Equals(x.ParameterAddress, additionalParameterAddress));
                    if (parameter != null)
                    {
                        parametersToCopy.Add(parameter);
                    }
                }
            }

            foreach (var onlinePackageGetableParameter in parametersToCopy)
            {
                onlinePackageGetableParameter.CopyOnlineToProjectValue();
            }
        }

        /// <inheritdoc />
        public void CopyProjectToSavedParameters()
        {
            // Same lookup as in CopyOnlineToProjectParameters. These parameters are copied only
            // when their project and saved values differ.
            if (InitialCopyParameterAddresses != null)
            {
                foreach (IParameterAddress initialCopyParameterAddress in InitialCopyParameterAddresses)
                {
                    var parameter = GetParameter(GetParametersLookup(false), initialCopyParameterAddress)
                                    ?? _dynamicCreatedParametersList?.FirstOrDefault(x => Equals(x.ParameterAddress, initialCopyParameterAddress));
                    if (parameter != null && !Equals(parameter.ProjectValue, parameter.SavedValue))
                    {
                        parameter.CopyProjectToSavedValue();
                    }
                }
            }

            var parametersToCopy = GetParameters(false)?.ToList();
            if (parametersToCopy != null)
            {
                foreach (IParameter offlinePackageParameter in parametersToCopy)
                {
                    offlinePackageParameter.CopyProjectToSavedValue();
                }
            }
            // Set even when GetParameters returns null.
            IsDataModelSaved = true;
        }

        /// <inheritdoc />
        public void CopySavedToProjectParameters()
        {
            // The check compares project and saved values, and the copy runs from saved to
            // project.
            if (InitialCopyParameterAddresses != null)
            {
                foreach (IParameterAddress initialCopyParameterAddress in InitialCopyParameterAddresses)
                {
                    var parameter = GetParameter(GetParametersLookup(false), initialCopyParameterAddress)
                                    ?? _dynamicCreatedParametersList?.FirstOrDefault(x => Equals(x.ParameterAddress, initialCopyParameterAddress));
                    if (parameter != null && !Equals(parameter.ProjectValue, parameter.SavedValue))
                    {
                        parameter.CopySavedToProjectValue();
                    }
                }
            }

            var parametersToCopy = GetParameters(false)?.ToList();
            if (parametersToCopy != null)
            {
                foreach (IParameter offlinePackageParameter in parametersToCopy)
                {
                    // A null or false result counts as persisted; only an explicit true skips the
                    // copy. The initial-copy pass above does not apply this check.
                    if (offlinePackageParameter.GetDoNotPersist() != true)
                    {
                        offlinePackageParameter.CopySavedToProjectValue();
                    }
                }
            }
            // After this the project values match the saved ones, so the model counts as saved.
            IsDataModelSaved = true;
        }

        /// <inheritdoc />
        public IDataModel BaseDataModel
        {
            get => _baseDataModel;
            // Moves the unit-change subscription from the old base model to the new one, so the
            // handler listens to the current base only.
            protected set
            {
                if (_baseDataModel != null)
                {
                    _baseDataModel.CurrentPhysicalUnitChanged -= BaseDataModelOnCurrentPhysicalUnitChanged;
                }

                _baseDataModel = value;

                if (_baseDataModel != null)
                {
                    _baseDataModel.CurrentPhysicalUnitChanged += BaseDataModelOnCurrentPhysicalUnitChanged;
                }

                // Runs the handler once right away, also when the new base is null, so state that
                // depends on the base's unit follows the switch.
                BaseDataModelOnCurrentPhysicalUnitChanged(this, default);
            }
        }

        /// <inheritdoc />
        public bool SetProductDescriptionDataContainer(string initialOrderCode, string productDescriptionKey, DataContainer dataContainer)
        {
            // Stored before loading, even if the key turns out to be unknown.
            InitialOrderCode = initialOrderCode;
            return SetProductDescriptionDataContainer(productDescriptionKey, dataContainer);
        }

        /// <summary>
        /// Recomputed by the ProductDefinition setter whenever a new definition is assigned.
        /// </summary>
        public Guid HighestPriorityDefinitionId { get; private set; }

        /// <inheritdoc />
        public bool SetProductDescriptionDataContainer(string productDescriptionKey, DataContainer dataContainer)
        {
            Messenger?.Send<IMessageArgs>(DataModelMessageTypeDefines.DataModelLoadStarted, this,
                new MessageArgs(LoggingLevel.Info, "DataModelLoadStarted"));

            // An unknown key returns false after LoadStarted has been sent, and LoadFinished
            // is sent before returning.
            if (ProductDescriptionInitInfo.All(x => x.Key != productDescriptionKey))
            {
                Messenger?.Send<IMessageArgs>(DataModelMessageTypeDefines.DataModelLoadFinished, this,
                    new MessageArgs(LoggingLevel.Info, "DataModelLoadFinished"));
                return false;
            }

            // For a key not yet in the mapping, GetValueOrDefault gives a tuple whose container
            // and definition are both null. The early return below therefore only happens for a
            // key already loaded with this same container.
            var productDescriptionMapping = ProductDescriptionMapping.GetValueOrDefault(productDescriptionKey);
            if (Equals(productDescriptionMapping.dataContainer, dataContainer) && productDescriptionMapping.productDefinition != null)
            {
                //Mapping is already set
                return true;
            }

            // Unlike the multi-container overload, this call passes the base model's definition,
            // which may be null, to the factory.
            var productDefinition = _productDefinitionFactory.Create(dataContainer, BaseDataModel?.ProductDefinition);
            var creationFailed = productDefinition == null;

            // The mapping is updated even when creation failed, so GetProductDefinitionState
            // reports Faulty for this key.
            UpdateProductDescriptionMapping((productDescriptionKey, dataContainer), productDefinition);

            //dataContainer can be null on purpose in order to reset mapping
            if (dataContainer == null)
            {
                // A null container clears the mapping; the merged definition is still rebuilt
                // below and false is returned.
                creationFailed = true;
            }

            // Before Initialize only the mapping changes; the combined definition is built when
            // Initialize loads the mapping again.
            if (IsInitialized)
            {
                try
                {
                    var newProductDefinition = CreateProductDefinition();
                    // Runs with the new definition before it is assigned, so this happens before
                    // the setter calls RefreshProductDefinition.
                    FirstInitializeCurrentPhysicalUnitDefinition(newProductDefinition);
                    ProductDefinition = newProductDefinition;
                }
                catch (Exception)
                {
                    // A failed rebuild leaves the previous ProductDefinition in place and makes
                    // the method return false.
                    creationFailed = true;
                }

            }

            Messenger?.Send<IMessageArgs>(DataModelMessageTypeDefines.DataModelLoadFinished, this,
                new MessageArgs(LoggingLevel.Info, "DataModelLoadFinished"));
            return !creationFailed;
        }

        /// <inheritdoc />
        public bool SetProductDescriptionDataContainers(string initialOrderCode, params (string productDescriptionKey, DataContainer dataContainer)[] mappedDataContainers)
        {
            InitialOrderCode = initialOrderCode;
            return SetProductDescriptionDataContainers(mappedDataContainers);
        }

        /// <inheritdoc />
        public bool SetProductDescriptionDataContainers(params (string productDescriptionKey, DataContainer dataContainer)[] mappedDataContainers)
        {
            // A null array returns false without sending any load messages.
            if (mappedDataContainers == null)
            {
                return false;
            }

            var creationFailed = false;
            Messenger?.Send<IMessageArgs>(DataModelMessageTypeDefines.DataModelLoadStarted, this,
                new MessageArgs(LoggingLevel.Info, "DataModelLoadStarted"));

            // Returns early only when every key is unknown. For example, with a known key A and an
            // unknown key X, both go through the loop below.
            if (mappedDataContainers.All(mdc => ProductDescriptionInitInfo.All(x => x.Key != mdc.productDescriptionKey)))
            {
                Messenger?.Send<IMessageArgs>(DataModelMessageTypeDefines.DataModelLoadFinished, this,
                    new MessageArgs(LoggingLevel.Info, "DataModelLoadFinished"));
                return false;
            }

            //first set the productDefinition

            foreach (var mdc in mappedDataContainers)
            {
                try
                {
                    var oldMapping = ProductDescriptionMapping.GetValueOrDefault(mdc.productDescriptionKey);
                    // Skipped only for a non-null container equal to the stored one whose
                    // definition was built. A null container always goes on to the reset branch.
                    if (mdc.dataContainer != null && Equals(oldMapping.dataContainer, mdc.dataContainer) && oldMapping.productDefinition != null)
                    {
                        //Mapping is already set
                        continue;
                    }

                    // A null container resets the entry only when a definition exists, and unlike
                    // the single-key overload it does not count as a failure.
                    if (mdc.dataContainer == null)
                    {
                        if (oldMapping.productDefinition != null)
                        {
                            UpdateProductDescriptionMapping(mdc, null);
                        }
                        continue;
                    }

                    //if no factory exists, then we can't create a product definition
                    var factory = _productDefinitionFactory;
                    // Before Initialize there is no factory. The container is recorded with a null
                    // definition, not counted as a failure, and built later when Initialize loads
                    // the mapping again.
                    if (factory == null)
                    {
                        UpdateProductDescriptionMapping(mdc, null);
                        continue;
                    }

                    // No base definition is passed here, unlike the single-key overload.
                    var productDefinition = factory.Create(mdc.dataContainer);
                    if (productDefinition == null)
                    {
                        creationFailed = true;
                    }
                    UpdateProductDescriptionMapping(mdc, productDefinition);
                }
                catch (Exception)
                {
                    // A failure for one key nulls only that key's definition; the loop goes on
                    // with the remaining keys.
                    UpdateProductDescriptionMapping(mdc, null);
                    creationFailed = true;
                }
            }

            // The combined definition is rebuilt once, after all keys are processed, not once per
            // key.
            if (IsInitialized)
            {
                try
                {
                    var newProductDefinition = CreateProductDefinition();
                    FirstInitializeCurrentPhysicalUnitDefinition(newProductDefinition);
                    ProductDefinition = newProductDefinition;
                }
                catch (Exception)
                {
                    creationFailed = true;
                }

            }

            Messenger?.Send<IMessageArgs>(DataModelMessageTypeDefines.DataModelLoadFinished, this,
                new MessageArgs(LoggingLevel.Info, "DataModelLoadFinished"));

            // True only if no key failed and the rebuild did not throw.
            return !creationFailed;
        }

        /// <inheritdoc />
        public IProductDefinition ProductDefinition
        {
            get => _productDefinition;
            internal set
            {
                // Assigning the same instance again skips the ID recomputation and the refresh.
                if (_productDefinition == value)
                {
                    return;
                }

                _productDefinition = value;
                HighestPriorityDefinitionId = GetHighestPriorityDefinitionId();

                RefreshProductDefinition(true);
            }
        }

        /// <inheritdoc />
        public bool ResetProductDescription(string productDescriptionKey)
        {
            // An unknown key returns false and leaves ProductDefinition unchanged.
            if (!ProductDescriptionMapping.Remove(productDescriptionKey))
            {
                return false;
            }

            // Rebuilt without an IsInitialized check. The result tells whether the rebuild
            // produced a definition.
            ProductDefinition = CreateProductDefinition();
            return ProductDefinition != null;
        }

        /// <inheritdoc />
        public void SetDataState(DataState dataState)
        {
            // IsDataModelChanging is true while every parameter takes on the new state, so
            // listeners get a true and then a false message around the update. DataStateChanged is
            // sent after that.
            IsDataModelChanging = true;
            DataState = dataState;
            var parameters = GetParameters(false);
            if (parameters != null)
            {
                foreach (var param in parameters)
                {
                    param?.SetDataState(DataState);
                }
            }

            IsDataModelChanging = false;

            Messenger?.Send(DataModelMessageTypeDefines.DataStateChanged, this,
                new DataMessageArgs<DataState>(DataState, LoggingLevel.Info, "DataStateChanged"), nameof(SetDataState));
        }

        public void Initialize()
        {
            // Needs a Messenger, because the factory's logger is built on it; a second call does
            // nothing.
            if (IsInitialized || Messenger == null)
            {
                return;
            }

            _productDefinitionFactory = CreateProductDefinitionFactory(new ProductDefinitionHandlingLogger(Messenger), ReportProductDefinitionTimeMeasureInformation);
            _productDefinitionMergerFactory = CreateProductDefinitionMergerFactory();
            _productDefinitionMerger = _productDefinitionMergerFactory.CreateDefaultMerger();

            // This filtered list only decides whether to load again. The call below passes every
            // mapping entry, including those with null containers.
            var productDescriptionMappings = ProductDescriptionMapping?.Where(x => x.Value.dataContainer != null).ToList();
            // Set before loading again, so SetProductDescriptionDataContainers takes its
            // IsInitialized branch and builds the combined definition.
            IsInitialized = true;

            if (productDescriptionMappings?.Count > 0)
            {
                // Entries recorded with a null definition before Initialize now have a factory and
                // are built.
                SetProductDescriptionDataContainers(ProductDescriptionMapping.Select(x => (x.Key, x.Value.dataContainer)).ToArray());
            }

            // Runs after the mapping has been loaded again.
            PostInitialize();
        }

        public DataDescriptionState GetProductDefinitionState(string productDescriptionKey)
        {
            // A missing key is Undefined, a mapped key with a null definition is Faulty, and
            // otherwise the key is Defined.
            if (!ProductDescriptionMapping.TryGetValue(productDescriptionKey, out var value))
            {
                return DataDescriptionState.Undefined;
            }

            return value.productDefinition == null ? DataDescriptionState.Faulty : DataDescriptionState.Defined;
        }

        public DataContainer GetDataContainerByProductDescriptionKey(string productDescriptionKey)
        {
            // Null for an unknown key, or for a key mapped to a null container.
            return ProductDescriptionMapping.TryGetValue(productDescriptionKey, out var value) ? value.dataContainer : null;
        }

        public IProductDefinition GetProductDefinitionByProductDescriptionKey(string productDescriptionKey)
        {
            // Null for an unknown key, or when building the definition failed.
            return ProductDescriptionMapping.TryGetValue(productDescriptionKey, out var value) ? value.productDefinition : null;
        }

        /// <inheritdoc />
        public IProductDefinition GetProductDefinitionById(Guid id)
        {
            // Checks the merged definition itself first, then its sources; a null
            // ProductDefinition yields null.
            if (ProductDefinition?.Id == id)
            {
                // If ProductDefinition is null this check fails, and the method returns null.
                return ProductDefinition;
            }

            if (ProductDefinition is IMergedProductDefinition mergedProductDefinition)
            {
                // The first source definition whose Id matches is returned; the remaining ones are
                // not checked.
                foreach (var productDefinitionWithGuid in mergedProductDefinition.SourceProductDefinitions)
                {
                    if (productDefinitionWithGuid.ProductDefinition.Id == id)
                    {
                        return productDefinitionWithGuid.ProductDefinition;
                    }
                }
            }

            return null;
        }

        public bool IsDataModelChanging
        {
            get => _isDataModelChanging;
            private set
            {
                // A message is sent only when the value actually changes, so a repeated assignment
                // does not notify listeners again.
                if (_isDataModelChanging == value)
                {
                    return;
                }

                _isDataModelChanging = value;

                Messenger?.Send(DataModelMessageTypeDefines.IsDataModelChanging, this,
                    new DataMessageArgs<bool>(value, LoggingLevel.Info, "IsDataModelChanging"), nameof(IsDataModelChanging));
            }
        }
    }
}
