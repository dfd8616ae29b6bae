using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel
{
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        #region Public Methods

        /// <summary>
        ///     Returns List of IDynamicParameterCreator of this DataModel.
        ///     The Expire time is set true for all DynamicParameterCreators
        /// </summary>
        /// <returns>IDynamicParameterCreators</returns>
        /// <param name="filteredByRole">
        ///     Filters for the List by using the ActiveRoleDefinition
        ///     (usually this is necessary)
        /// </param>
        public IReadOnlyList<IDynamicParameterCreator> GetDynamicParameterCreators(bool filteredByRole = true)
        {
            // Double-checked creation: the unlocked test avoids taking DeviceDataLock on every
            // call once the list exists, and the second test inside the lock stops two threads
            // from both building it.
            if (_dynamicParameterCreators == null)
            {
                lock (DeviceDataLock)
                {
                    if (_dynamicParameterCreators == null)
                    {
                        // Only for measuring time needed to create complete List of DynamicParameterCreators
                        var startTimeTicks = DateTimeOffset.UtcNow.Ticks;

                        // This flag stays true for the whole build so other members can tell a
                        // list is being created; every exit from the block must reset it, as the
                        // early return below does.
                        _creatingDynamicParameterCreatorList = true;

                        // Only the first IProductPropertyDynamicParameterCreatorDefinitions should be used.
                        var dynamicParameterCreatorDefinitions =
                            ProductDefinition?
                           .ProductPropertyDefinitions
                           .OfType<IProductPropertyDynamicParameterCreatorDefinitions>()
                           .FirstOrDefault()
                           ?.GetDynamicParameterCreatorDefinitions()
                            ??
                            ProductDefinition?
                           .ProductPropertyDefinitions
                           .OfType<IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions>()
                           .FirstOrDefault()
                           ?.GetDynamicParameterCreatorDefinitions();

                        if (dynamicParameterCreatorDefinitions == null)
                        {
                            _creatingDynamicParameterCreatorList = false;
                            // A missing product definition or no creator definitions leaves the
                            // cache null, so the next call tries to build it again and callers
                            // must handle a null result.
                            return null;
                        }

                        var tempDynamicParameterCreators = new List<IDynamicParameterCreator>();

                        // A copy is taken so matched creators can be removed from it; whatever
                        // remains at the end had no matching definition and is disposed.
                        var tmpOldDynamicParameterCreators = _oldDynamicParameterCreators?.ToList();

                        foreach (var dynamicParameterCreatorDefinition in dynamicParameterCreatorDefinitions)
                        {
                            // Old creators are matched to definitions by base address; the first
                            // match wins, and removing it stops a second definition with the same
                            // address from reusing it.
                            var oldDynamicParameterCreator = tmpOldDynamicParameterCreators?.FirstOrDefault(x => Equals(x?.ParameterBaseAddress, dynamicParameterCreatorDefinition?.ParameterBaseAddress));
                            if (oldDynamicParameterCreator != null)
                            {
                                tmpOldDynamicParameterCreators.Remove(oldDynamicParameterCreator);
                                // A non-executable old creator is reused only if the project data
                                // model still needs its address; when that address set is null,
                                // the creator is kept.
                                if (oldDynamicParameterCreator.IsExecutable == false)
                                {
                                    var currentProjectAddresses = ReadOnlyParameterAddressesNeededInProjectDataModel;
                                    if (currentProjectAddresses != null && currentProjectAddresses.Contains(oldDynamicParameterCreator.ParameterBaseAddress) == false)
                                    {
                                        oldDynamicParameterCreator.Dispose();
                                        oldDynamicParameterCreator = null;
                                    }
                                }
                            }

                            // When an old creator is passed in, it can be carried over; only
                            // creators built without one get the on-create initialization below.
                            var dynamicParameterCreator = CreateNewDynamicParameterCreator(HighestPriorityDefinitionId, dynamicParameterCreatorDefinition, oldDynamicParameterCreator);

                            // A null result drops this definition from the list without an error.
                            if (dynamicParameterCreator != null)
                            {
                                tempDynamicParameterCreators.Add(dynamicParameterCreator);
                                if (oldDynamicParameterCreator == null)
                                {
                                    IParameterAddress parameterBaseAddress = dynamicParameterCreatorDefinition?.ParameterBaseAddress;
                                    InitializeDynamicParameterCreatorOnCreate(parameterBaseAddress, dynamicParameterCreator);
                                }
                            }
                        }

                        // The new list is published only after it is complete, so a caller that
                        // skips the lock never sees a partly filled list.
                        _dynamicParameterCreators = tempDynamicParameterCreators;

                        // Unmatched old creators are disposed only after the new list is in place,
                        // and only those that were not reused.
                        if (tmpOldDynamicParameterCreators != null)
                        {
                            foreach (IDynamicParameterCreator oldCreator in tmpOldDynamicParameterCreators)
                            {
                                oldCreator?.Dispose();
                            }

                            // Set null, so cached Creators could be cleared by GarbageCollector
                            _oldDynamicParameterCreators = null;
                        }

                        // The unit converter is rebuilt from the parameters after all creators
                        // exist, before the loaded event fires.
                        UpdateOnlyUnitConverter(CreateUnitConverter(_parameters));
                        _creatingDynamicParameterCreatorList = false;

                        // Event after creating of _dynamicParameterCreators is finised to fill it 
                        // during initial creation of all DynamicParameterCreators
                        OnDynamicParameterCreatorsLoaded(_dynamicParameterCreators);

                        // The measured span includes the event handlers run by
                        // OnDynamicParameterCreatorsLoaded.
                        var endTimeTicks = DateTimeOffset.UtcNow.Ticks;

                        var timeMeasureInformation = new TimeMeasureInformation(startTimeTicks, endTimeTicks, "CreateParameterList");
                        Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));
                    }
                }
            }

            // Without an active role, filteredByRole has no effect and the full list is returned.
            if (filteredByRole && _activeRoleDefinition != null)
            {
                // This cache is built once and reused; it is built only when filteredByRole is
                // true and a role is active, and later changes to the full list are not reflected
                // in it here.
                if (_dynamicParameterCreatorsFilteredByRole == null)
                {
                    // Only for measuring time needed to create complete List for active role
                    var startTimeTicks = DateTimeOffset.UtcNow.Ticks;

                    // The predicate tests only that an active role definition is set, not a
                    // property of each creator, so the cached list holds every creator that exists
                    // when it is first built.
                    _dynamicParameterCreatorsFilteredByRole = _dynamicParameterCreators?.Where(x => _activeRoleDefinition != null).ToList();

                    var endTimeTicks = DateTimeOffset.UtcNow.Ticks;
                    var timeMeasureInformation = new TimeMeasureInformation(startTimeTicks, endTimeTicks, "CreateDynamicParameterCreatorsFilteredList");
                    Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug, timeMeasureInformation.DisplayText));
                }

                return _dynamicParameterCreatorsFilteredByRole;
            }

            return _dynamicParameterCreators;
        }

        /// <summary>
        ///     Returns the requested specific DynamicParameterCreator from the List of all DynamicParameterCreators
        /// </summary>
        /// <param name="parameterBaseAddress">
        ///     IParameterAddress or AppendixParameterAddress to find the
        ///     DynamicParameterCreator
        /// </param>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role; <c>null</c> to not use the
        ///     <see cref="ActiveRoleDefinition" />
        /// </param>
        /// <returns>IDynamicParameterCreator</returns>
        public IDynamicParameterCreator GetDynamicParameterCreator(IParameterAddress parameterBaseAddress, bool filteredByRole = true)
        {
            // An appendix address is resolved through its base parameter address, because creators
            // are keyed by base address.
            if (parameterBaseAddress is AppendixParameterAddress appendixParameterAddress)
            {
                return GetDynamicParameterCreators(filteredByRole)
                   ?.FirstOrDefault(x => Equals(x?.ParameterBaseAddress, appendixParameterAddress.BaseParameterAddress));
            }

            return GetDynamicParameterCreators(filteredByRole)
                  ?.FirstOrDefault(x => Equals(x?.ParameterBaseAddress, parameterBaseAddress));
        }

        /// <summary>
        ///     Return a list of all <see cref="IParameter" />s which are registered by
        ///     <see cref="IParameter.ParameterAddress" />.
        /// </summary>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role; <c>null</c> to not use the
        ///     <see cref="ActiveRoleDefinition" />
        /// </param>
        /// <returns>A list of all <see cref="IParameter" />s which are registered; <c>null</c> if no data model available</returns>
        public virtual IReadOnlyList<IParameter> GetParameters(bool filteredByRole = true)
        {
            var parameterLookup = GetParametersLookup(filteredByRole);
            // SelectMany flattens the lookup groups, so one address can give more than one
            // parameter.
            var parameters = parameterLookup?.SelectMany(x => x);
            if (parameters == null)
            {
                // With no lookup, the dynamically created parameters are returned alone; an empty
                // set gives null, not an empty list.
                return _dynamicCreatedParametersList?.Any() == true ? new List<IParameter>(_dynamicCreatedParametersList) : null;
            }

            var bothParameters = new List<IParameter>(parameters);
            // Dynamically created parameters are appended after the lookup parameters and are not
            // filtered by role here.
            bothParameters.AddRange(_dynamicCreatedParametersList);
            return bothParameters;
        }

        /// <summary>
        ///     Return a list of all <see cref="IParameter" />s which are registered by <see cref="IParameter.ParameterAddress" />
        ///     and have the given <see cref="componentAddress" /> (<see cref="IParameter.ParameterDefinition" />).
        /// </summary>
        /// <param name="componentAddress">Component address of all parameters to return (<see cref="IParameter.ParameterDefinition" />)</param>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role; <c>null</c> to not use the
        ///     <see cref="ActiveRoleDefinition" />
        /// </param>
        /// <returns>
        ///     A list of all <see cref="IParameter" />s which are registered and match componentAddress; <c>null</c> if no
        ///     data model available
        /// </returns>
        public IReadOnlyList<IParameter> GetParameters(IComponentAddress componentAddress, bool filteredByRole = true)
        {
            var allParameters = GetParameters(filteredByRole);
            return allParameters?.Where(x => Equals(x?.ComponentAddress, componentAddress)).ToList();
        }

        /// <summary>
        ///     Return a list of all <see cref="IParameter" />s which are registered by <see cref="IParameter.ParameterAddress" />
        ///     and have the given <see cref="arrayAddress" /> (<see cref="IParameter.ParameterDefinition" />).
        /// </summary>
        /// <param name="arrayAddress">Array address of all parameters to return (<see cref="IParameter.ParameterDefinition" />)</param>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role; <c>null</c> to not use the
        ///     <see cref="ActiveRoleDefinition" />
        /// </param>
        /// <returns>
        ///     A list of all <see cref="IParameter" />s which are registered and match componentAddress; <c>null</c> if no
        ///     data model available
        /// </returns>
        public IReadOnlyList<IParameter> GetParameters(IParameterArrayAddress arrayAddress, bool filteredByRole = true)
        {
            var allParameters = GetParameters(filteredByRole);
            // Matches on the first item of the array definition; parameters without a definition
            // never match a non-null address.
            return allParameters?.Where(x => Equals(x?.ParameterDefinition?.GetArrayDefinition().Item1, arrayAddress)).ToList();
        }

        /// <summary>
        ///     Return a list of all <see cref="IParameter" />s which are registered by <see cref="IParameter.ParameterAddress" />
        ///     and have the given <see cref="addressText" />, in cause of an vector parameter additionally the vector child
        ///     parameters with the given <see cref="addressText" /> (<see cref="IParameter.ParameterDefinition" />).
        /// </summary>
        /// <param name="addressText">Address of all parameters to return (<see cref="IParameter.ParameterDefinition" />)</param>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role; <c>null</c> to not use the
        ///     <see cref="ActiveRoleDefinition" />
        /// </param>
        /// <returns>
        ///     A list of all <see cref="IParameter" />s which are registered and match componentAddress; <c>null</c> if no
        ///     data model available
        /// </returns>
        public IReadOnlyList<IParameter> GetParameters(string addressText, bool filteredByRole = true)
        {
            IReadOnlyList<IParameter> addressTextMatchingParameters = null;

            var parameterList = GetParameters(filteredByRole);
            if (parameterList != null)
            {
                // The array address text is tried first; the component address text is used only
                // when nothing matches it.
                addressTextMatchingParameters = parameterList.Where(x => Equals(x?.ParameterDefinition?.GetArrayDefinition().Item1?.ToString(), addressText)).ToList();
            }

            if (addressTextMatchingParameters == null || !addressTextMatchingParameters.Any())
            {
                // This calls GetParameters a second time rather than reusing parameterList.
                addressTextMatchingParameters = GetParameters(filteredByRole)?.Where(x => Equals(x?.ComponentAddress?.ToString(), addressText)).ToList();
            }

            return addressTextMatchingParameters;
        }

        /// <summary>
        ///     Gets a <see cref="IParameter " />by it's <see cref="IParameterAddress " />
        /// </summary>
        /// <param name="parameterAddress">Address of the <see cref="IParameter " />.</param>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role; <c>null</c> to not use the
        ///     <see cref="ActiveRoleDefinition" />
        /// </param>
        /// <returns><see cref="IParameter " /> matching the given address or null</returns>
        public IParameter GetParameter(IParameterAddress parameterAddress, bool filteredByRole = true)
        {
            var parameterLookup = GetParametersLookup(filteredByRole);
            // Indexing a lookup with an unknown key gives an empty group, so FirstOrDefault
            // returns null instead of throwing.
            var parameter = parameterLookup?[parameterAddress].FirstOrDefault();

            if (parameter == null)
            {
                // The fallback searches dynamically created parameters; the first with an equal
                // address is returned.
                var dynamicParameterList = _dynamicCreatedParametersList?.ToList();
                if (dynamicParameterList != null && dynamicParameterList.Any())
                {
                    parameter = dynamicParameterList.FirstOrDefault(x => Equals(parameterAddress, x.ParameterAddress));
                }
            }

            return parameter;
        }

        /// <summary>
        ///     Gets a <see cref="IParameter " /> by it's <see cref="parameterAddressText" />
        /// </summary>
        /// <param name="parameterAddressText">AddressText of the <see cref="IParameter " />.</param>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role; <c>null</c> to not use the
        ///     <see cref="ActiveRoleDefinition" />
        /// </param>
        /// <returns><see cref="IParameter " /> matching the given address or null</returns>
        public IParameter GetParameter(string parameterAddressText, bool filteredByRole = true)
        {
            var parameterLookup = GetParametersByAddressStringLookup(filteredByRole);
            var parameter = parameterLookup?[parameterAddressText].FirstOrDefault();

            if (parameter != null)
            {
                return parameter;
            }

            var dynamicParameterList = _dynamicCreatedParametersList;
            if (dynamicParameterList != null && dynamicParameterList.Any())
            {
                // Text comparison uses each address's ToString, so the text must match that format
                // exactly.
                parameter = dynamicParameterList.FirstOrDefault(x => Equals(parameterAddressText, x.ParameterAddress.ToString()));
            }

            return parameter;
        }

        /// <summary>
        ///     Return a list of all <see cref="IMethodDefinition" />s which are registered.
        /// </summary>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those methods are returned which
        ///     are visible with the currently active role.
        /// </param>
        /// <returns>A list of all <see cref="IMethodDefinition" />s which are registered; <c>null</c> if no data model available</returns>
        public virtual IReadOnlyList<IMethodDefinition> GetMethodDefinitions(bool filteredByRole = true)
        {
            var methodDefinitionsLookup = GetMethodDefinitionsLookup(filteredByRole);

            // Null when no lookup is available; otherwise all definitions from every group in one
            // list.
            return methodDefinitionsLookup?.SelectMany(x => x).ToList();
        }

        /// <summary>
        ///     Gets a <see cref="IMethodDefinition" /> by it's <paramref name="methodAddress" />.
        /// </summary>
        /// <param name="methodAddress">Address of the <see cref="IMethodDefinition" />.</param>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those methods are returned which
        ///     are visible with the currently active role.
        /// </param>
        /// <returns><see cref="IMethodDefinition" /> matching the given address or null.</returns>
        public IMethodDefinition GetMethodDefinition(IMethodAddress methodAddress, bool filteredByRole = true)
        {
            var methodDefinitionsLookup = GetMethodDefinitionsLookup(filteredByRole);

            // If several definitions share an address, only the first is returned.
            return methodDefinitionsLookup?[methodAddress].FirstOrDefault();
        }

        /// <summary>
        ///     Return a list of all <see cref="IParameterDefinition" />s which are registered by
        ///     <see cref="IParameter.ParameterAddress" />.
        /// </summary>
        /// <param name="filteredByRole">
        ///     If <see langword="true" /> only those parameters are returned which are
        ///     visible with the currently active role.
        /// </param>
        /// <returns>
        ///     A list of all <see cref="IParameterDefinition" />s which are registered; <c>null</c> if no data model available
        /// </returns>
        public IReadOnlyList<IParameterDefinition> GetParameterDefinitions(bool filteredByRole = true)
        {
            var parameterDefinitionsLookup = GetParameterDefinitionsLookup(filteredByRole);

            return parameterDefinitionsLookup?.SelectMany(x => x).ToList();
        }

        #endregion Public Methods
    }
}
