/*
 * Switches a physical unit without recalculating values, pushes a unit converter into every
 * parameter and method argument, changes the active role, and lazily builds the cached parameter
 * lookup. GetParametersLookup builds _parameters once under DeviceDataLock, reusing entries from
 * _oldParameters, then disposes the old set, creates a converter from the new lookup, applies the
 * role and registers value-change handling. A role-filtered lookup is cached separately in
 * _parametersFilteredByRole. GetParameters(address) reads either lookup and falls back to
 * _dynamicCreatedParametersList. Each change is announced through Messenger when one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel
{
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        #region Methods

        #region Content

        /// <summary>
        /// Sets the model-wide unit for the quantity, then updates matching parameters, method
        /// variable definitions and the derived-class hook, and finally sends the old and new unit
        /// together with the converter.
        /// </summary>
        public void SelectUnitWithoutCalculation(IUnitConverter unitConverter,
            IPhysicalQuantityDefinition physicalQuantityDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Read before SetCurrentPhysicalUnitDefinition; reading it afterwards would make the
            // old and new units in the message the same.
            var oldUnit = GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition);
            SetCurrentPhysicalUnitDefinition(physicalQuantityDefinition, physicalUnitDefinition);

            // The unfiltered list is used so parameters hidden from the active role also get the
            // new unit; a null list skips the loop.
            var parametersList = GetParameters(false)?.ToList();
            parametersList?.ForEach(parameter =>
            {
                if (parameter != null && Equals(parameter.PhysicalQuantityDefinition, physicalQuantityDefinition))
                {
                    // The unit comes from the per-definition init lookup rather than from the
                    // argument directly, so it is resolved for each parameter definition.
                    parameter.SetSelectedPhysicalUnitDefinitionWithOutCalculation(
                        GetCurrentPhysicalUnitDefinitionForPhysicalQuantityForInit(parameter.ParameterDefinition,
                            physicalQuantityDefinition));
                }
            });

            UpdateMethodVarDefinitionSelectedUnitDefinitionWithOutCalculation(physicalQuantityDefinition);
            // The current unit is read back after the set instead of passing the argument on.
            UpdateSelectedUnitDefinitionWithOutCalculationSpecific(unitConverter, physicalQuantityDefinition,
                GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition));

            Messenger?.Send(DataModelMessageTypeDefines.NotifyUnitHasChangedWithoutCalculation,
                this,
                new DataMessageArgs<Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition,
                    IPhysicalUnitDefinition>>(
                    new Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition,
                        IPhysicalUnitDefinition>(unitConverter, physicalQuantityDefinition, oldUnit,
                        physicalUnitDefinition), LoggingLevel.Debug,
                    $"Old unit {oldUnit?.Name} to new unit {physicalUnitDefinition?.Name} changed without calculation"));

            Messenger?.Logger?.Info(
                $"Unit {physicalUnitDefinition?.Name} ({physicalUnitDefinition?.Id}) changed without calculation");
        }

        /// <summary>
        /// Assigns the converter to every parameter, unfiltered by role, and to the global
        /// selected-unit attribute of each method argument and return value, before the
        /// derived-class hook and the notification.
        /// </summary>
        public void UpdateOnlyUnitConverter(IUnitConverter unitConverter)
        {
            var parametersList = GetParameters(false)?.ToList();
            parametersList?.ForEach(parameter =>
            {
                parameter.UnitConverter = unitConverter;
            });

            var methodsList = GetMethodDefinitions(false)?.ToList();
            methodsList?.ForEach(method =>
            {
                if (method?.Arguments != null)
                {
                    foreach (var argument in method.Arguments)
                    {
                        // Arguments or return values without this attribute are left untouched.
                        var attribute =
                            argument.GetGlobalSelectedUnitDefinitionAttribute();
                        if (attribute != null)
                        {
                            attribute.UnitConverter = unitConverter;
                        }
                    }
                }

                if (method?.ReturnValues != null)
                {
                    foreach (var argument in method.ReturnValues)
                    {
                        var attribute =
                            argument.GetGlobalSelectedUnitDefinitionAttribute();
                        if (attribute != null)
                        {
                            attribute.UnitConverter = unitConverter;
                        }
                    }
                }
            });

            UpdateOnlyUnitConverterSpecific(unitConverter);

            Messenger?.Send(DataModelMessageTypeDefines.NotifyUnitConverterHasChanged, this,
                new DataMessageArgs<IUnitConverter>(unitConverter, LoggingLevel.Debug,
                    "Notify unit converter changed..."));
        }

        /// <summary>
        /// The setter compares by reference, so assigning the same instance does nothing and sends
        /// no message. A new role is applied to all unfiltered parameters, then to the rest of the
        /// model through the single-argument overload.
        /// </summary>
        public IRoleDefinition RoleDefinition
        {
            get { return _activeRoleDefinition; }
            set
            {
                var newValue = value;
                if (ReferenceEquals(_activeRoleDefinition, newValue))
                {
                    return;
                }
                _activeRoleDefinition = newValue;

                UpdateActiveUserRole(GetParameters(false), _activeRoleDefinition);
                UpdateActiveUserRole(_activeRoleDefinition);

                Messenger?.Send(DataModelMessageTypeDefines.ActiveRoleChanged, this,
                    new DataMessageArgs<IRoleDefinition>(newValue, LoggingLevel.Debug,
                        $"Active role changed. New Role: {newValue}"));
            }
        }

        public IReadOnlyList<IRoleDefinition> GetRoleDefinitions()
        {
            // Only the first property definition implementing IProductPropertyRoleDefinitions is
            // used; the result is null when ProductDefinition, its property list or such an entry
            // is missing.
            var roleDefinitionInterface = ProductDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyRoleDefinitions>().FirstOrDefault();
            
            return roleDefinitionInterface?.GetRoleDefinitions();
        }

        #endregion Content

        /// <summary>
        /// Empty virtual hooks that derived classes can override; the base class does nothing in
        /// them.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        { }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        { }

        protected virtual void PostInitialize()
        { }

        #endregion Methods

        #region Support methods

        #region Content
        /// <summary>
        /// Returns the full lookup, or the role-filtered one when filteredByRole is true and a role
        /// is active; the full lookup is built on the first call and reused afterwards.
        /// </summary>
        private ILookup<IParameterAddress, IParameter> GetParametersLookup(bool filteredByRole)
        {
            if (_parameters == null)
            {
                // Double-checked locking: the outer check skips the lock once the lookup exists,
                // and the inner one stops a thread that waited on the lock from building it a
                // second time.
                lock (DeviceDataLock)
                {
                    if (_parameters == null)
                    {
                        var startTimeTicks = DateTimeOffset.UtcNow.Ticks;

                        // Stays set while parameters are created, the converter and role are
                        // applied and handlers are registered, and is cleared before
                        // OnParametersLoaded is called.
                        _creatingParameterList = true;
                        var parameterDefinitionList = GetParameterDefinitions(ProductDefinition);

                        if (parameterDefinitionList == null)
                        {
                            // _parameters stays null here, so the next call tries to build the
                            // lookup again.
                            return null;
                        }

                        var productTypeParameterInformationList = new List<IParameter>();

                        // _parameters is still null at this point; once the lookup exists, a
                        // second converter is created from it and pushed everywhere through
                        // UpdateOnlyUnitConverter.
                        var unitConverter = CreateUnitConverter(_parameters);

                        foreach (var parameterDefinition in parameterDefinitionList)
                        {
                            IParameter oldParameter = null;
                            if (_oldParameters != null)
                            {
                                // A missing address yields an empty group, so FirstOrDefault gives
                                // null and a fresh parameter is created.
                                oldParameter = _oldParameters[parameterDefinition?.Address].FirstOrDefault();
                            }
                            if (oldParameter != null && !oldParameter.IsWritable)
                            {
                                // Check if the read only parameter is needed in project data model
                                var readOnlyParameterAddressesNeededInProjectDataModel = ReadOnlyParameterAddressesNeededInProjectDataModel;
                                // A read-only old parameter is dropped only when the
                                // needed-address list exists and lacks its address; with a null
                                // list, Contains yields null, ?? gives true, the negation is
                                // false, and the old parameter is kept.
                                if (!(readOnlyParameterAddressesNeededInProjectDataModel?.Contains(oldParameter.ParameterAddress) ?? true))
                                {
                                    // No the old parameter is not needed in the project data model
                                    oldParameter = null;
                                }
                            }
                            // A null result is skipped, so that definition gets no entry in the
                            // lookup.
                            var parameter = CreateNewParameter(HighestPriorityDefinitionId, parameterDefinition, oldParameter);
                            if (parameter != null)
                            {
                                productTypeParameterInformationList.Add(parameter);
                                // Only parameters created without an old one receive the first
                                // converter, a default value and InitializeParameterOnCreate.
                                if (oldParameter == null)
                                {
                                    parameter.UnitConverter = unitConverter;
                                    parameter.ResetValueToDefault(false);

                                    var parameterAddress = parameterDefinition?.Address;

                                    InitializeParameterOnCreate(parameterAddress, parameter);
                                }
                            }
                        }

                        // Keyed by ParameterAddress; parameters sharing an address are grouped
                        // under one key, and GetParameters returns all of them.
                        _parameters = productTypeParameterInformationList.ToLookup(x => x.ParameterAddress);

                        // Dispose old parameter list
                        if (_oldParameters != null)
                        {
                            // Runs only after the new lookup has been assigned, disposing every
                            // parameter from the previous lookup and then clearing it.
                            _oldParameters.SelectMany<IGrouping<IParameterAddress, IParameter>, IParameter>(x => x)
                                .ToList()
                                .ForEach(x => x?.Dispose());
                            _oldParameters = null;
                        }
                            
                        // Update unit converter
                        unitConverter = CreateUnitConverter(_parameters);

                        var parametersList = _parameters?.SelectMany(x => x)?.ToList();

                        UpdateOnlyUnitConverter(unitConverter);
                        // The role is applied to the full, unfiltered list.
                        UpdateActiveUserRole(parametersList, _activeRoleDefinition);

                        // Handlers are registered only after the converter and role are applied,
                        // then the build flag is cleared.
                        RegisterValueChanged(parametersList);

                        _creatingParameterList = false;

                        OnParametersLoaded(_parameters);

                        var endTimeTicks = DateTimeOffset.UtcNow.Ticks;
                        // Elapsed ticks between the start and the end of the build are sent as a
                        // time measurement.
                        var info = new TimeMeasureInformation(startTimeTicks, endTimeTicks, "CreateParameterList");
                        Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, 
                            new DataMessageArgs<ITimeMeasureInformation>(info, LoggingLevel.Info, info.DisplayText));
                    }
                } 
            }

            // Without an active role the full lookup is returned even when filtering is requested.
            if (filteredByRole && _activeRoleDefinition != null)
            {
                var userRoleParameterValue = _activeRoleDefinition;
                // The filtered lookup is built once from _parameters and then reused; when
                // _parameters is null the whole chain yields null and the cache stays empty.
                if (_parametersFilteredByRole == null)
                {
                    var startTimeTicks = DateTimeOffset.UtcNow.Ticks;

                    _parametersFilteredByRole =
                        _parameters?.SelectMany(x => x)
                            .Where(x =>
                            {
                                var readRoles = x?.ParameterDefinition?.GetReadRoles();
                                // A parameter is kept when its read roles contain the active role,
                                // or when it has no read-role list at all; for example, a null
                                // list gives null from Contains, and ?? turns that into true.
                                return readRoles?.Contains(userRoleParameterValue) ?? true;
                            })
                            .ToLookup(x => x.ParameterAddress);
                    var endTimeTicks = DateTimeOffset.UtcNow.Ticks;
                    var info = new TimeMeasureInformation(startTimeTicks, endTimeTicks, "CreateParameterFilteredList");
                    Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                        new DataMessageArgs<ITimeMeasureInformation>(info, LoggingLevel.Info, info.DisplayText));
                }
                return _parametersFilteredByRole;
            }
            
            return _parameters;
        }

        protected IEnumerable<IParameter> GetParameters(IParameterAddress parameterAddress, bool filteredByRole = true)
        {
            // Indexing an ILookup with a missing address yields an empty sequence, not null, so
            // the dynamic fallback below also runs when that sequence is empty.
            var parameterList = GetParametersLookup(filteredByRole)?[parameterAddress];

            if (parameterList == null || !parameterList.Any())
            {
                // Dynamic parameters are matched by Equals on the address and are not filtered by
                // role; with no lookup and no dynamic list, the result is null.
                if (_dynamicCreatedParametersList != null && _dynamicCreatedParametersList.Any())
                {
                    parameterList = _dynamicCreatedParametersList.Where(x => Equals(parameterAddress, x.ParameterAddress));
                }
            }
            return parameterList;
        }
        #endregion Content

        #endregion Support methods
    }
}
