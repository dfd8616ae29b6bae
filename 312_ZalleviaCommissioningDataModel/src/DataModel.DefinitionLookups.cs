/*
 * Builds and caches lookups from the product definition: parameters keyed by address string, and
 * method, parameter and diagnosis definitions keyed by address, some of them optionally narrowed
 * to the active role. Each unfiltered lookup is built on first use under DeviceDataLock with a
 * null test before and after taking the lock, so concurrent first callers build it once.
 * Definitions come from the first general property definition of their kind, falling back to the
 * variant-specific one when the general one is absent or yields null. Each build reports its
 * duration through Messenger as trace-level time information. UpdateVariantToProductDefinitions
 * pushes the current VariantDefinition into the variant-specific property definitions of the
 * mapped product definitions.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.Parameters;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Newtonsoft.Json;
using Parameter = Zallevia.Commissioning.DataModel.Parameters.Parameter;

namespace Zallevia.Commissioning.DataModel
{
    /// <summary>
    ///     Base DataModel.
    /// </summary>
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        /// <summary>
        /// Flattens the groups from GetParametersLookup and regroups them by
        /// ParameterAddress.ToString(), so parameters whose addresses print the same text share one
        /// group. If GetParametersLookup returns null, the field stays null and the next call tries
        /// to build it again.
        /// </summary>
        private ILookup<string, IParameter> GetParametersByAddressStringLookup(bool filteredByRole)
        {
            //Return filtered Lookup if filtered by Role and create it if it doesn't exist
            if (filteredByRole)
            {
                // The outer null test skips the lock once the lookup exists. The inner test stops
                // a second thread that waited on the lock from rebuilding it.
                if (_parametersByAddressStringFilteredByRole == null)
                    lock (DeviceDataLock)
                    {
                        if (_parametersByAddressStringFilteredByRole == null)
                            _parametersByAddressStringFilteredByRole =
                                GetParametersLookup(true)?.SelectMany(x => x)
                                    .ToLookup(x => x.ParameterAddress.ToString());
                    }

                return _parametersByAddressStringFilteredByRole;
            }

            //Return normal parametersByAddress lookup and create it if it doesn't exit yet.

            if (_parametersByAddressString == null)
                lock (DeviceDataLock)
                {
                    if (_parametersByAddressString == null)
                        _parametersByAddressString = GetParametersLookup(false)?.SelectMany(x => x)
                            .ToLookup(x => x.ParameterAddress.ToString());
                }

            return _parametersByAddressString;
        }

        /// <summary>
        /// The unfiltered lookup is built once under the lock. The role-filtered lookup is derived
        /// from it on the first filtered request and cached in its own field. With no active role,
        /// a filtered request gets the unfiltered lookup.
        /// </summary>
        private ILookup<IMethodAddress, IMethodDefinition> GetMethodDefinitionsLookup(bool filteredByRole)
        {
            if (_methodDefinitions == null)
                lock (DeviceDataLock)
                {
                    if (_methodDefinitions == null)
                    {
                        // Ticks are 100-nanosecond units. The measured span covers the lookup
                        // build, the unit converter update and the loaded callback.
                        var startDateOverallMethodLookup = DateTimeOffset.UtcNow.Ticks;

                        var methodDefinitions =
                            ProductDefinition?.ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>()
                                .FirstOrDefault()?.GetMethodDefinitions() ??
                            ProductDefinition?.ProductPropertyDefinitions
                                .OfType<IProductPropertyVariantSpecificMethodDefinitions>().FirstOrDefault()
                                ?.GetMethodDefinitions();


                        // Returning here leaves _methodDefinitions null, so nothing is cached, no
                        // converter update or message happens, and a later call retries.
                        if (methodDefinitions == null)
                            return null;


                        _methodDefinitions = methodDefinitions.ToLookup(x => x.Address);

                        // The converter is built from the unfiltered parameters lookup, so it does
                        // not depend on the active role. Both updates run while DeviceDataLock is
                        // still held and after _methodDefinitions has been assigned.
                        UpdateOnlyUnitConverter(CreateUnitConverter(GetParametersLookup(false)));
                        UpdateAllMethodVarDefinitionSelectedUnitDefinitions();

                        // The callback receives the full, unfiltered lookup and runs inside the
                        // lock.
                        OnMethodDefinitionsLoaded(_methodDefinitions);

                        var endDateOverallMethodLookup = DateTimeOffset.UtcNow.Ticks;

                        var timeMeasureInformation = new TimeMeasureInformation(startDateOverallMethodLookup,
                            endDateOverallMethodLookup, "CreateMethodList");

                        // When Messenger is null, the build still completes and only the report is
                        // skipped.
                        Messenger?.Send(
                            CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                            new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Trace,
                                timeMeasureInformation.DisplayText));
                    }
                }

            // A definition is kept when its execute roles contain the active role, or when it has
            // no role list (the "?? true"). For example, roles {A, B} with active role C drop the
            // definition, while a null role list keeps it.
            if (filteredByRole && _activeRoleDefinition != null)
            {
                var userRoleMethodValue = _activeRoleDefinition;

                // Once built, the cached filtered lookup is returned as is. It is not compared
                // with the current _activeRoleDefinition here.
                if (_methodDefinitionsFilteredByRole != null)
                    return _methodDefinitionsFilteredByRole;

                var startDate = DateTimeOffset.UtcNow.Ticks;

                // This filtering runs outside DeviceDataLock. The surviving definitions are
                // regrouped by Address.
                _methodDefinitionsFilteredByRole = _methodDefinitions?.SelectMany(x => x).Where(x =>
                    x?.GetExecuteRoles()?.Contains(userRoleMethodValue) ?? true).ToLookup(x => x.Address);

                var endDate = DateTimeOffset.UtcNow.Ticks;

                var timeMeasureInformation = new TimeMeasureInformation(startDate, endDate,
                    "CreateDeviceMethodFilteredList");
                Messenger?.Send(
                    CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                    new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Trace,
                        timeMeasureInformation.DisplayText));

                return _methodDefinitionsFilteredByRole;
            }

            return _methodDefinitions;
        }

        /// <summary>
        /// Follows the same pattern as GetMethodDefinitionsLookup, but without the unit converter
        /// work or the loaded callback. Role filtering uses read roles instead of execute roles.
        /// </summary>
        private ILookup<IParameterAddress, IParameterDefinition> GetParameterDefinitionsLookup(bool filteredByRole)
        {
            if (_parameterDefinitions == null)
                lock (DeviceDataLock)
                {
                    if (_parameterDefinitions == null)
                    {
                        var startDateOverAllParameterLookup = DateTimeOffset.UtcNow.Ticks;

                        var parameterDefinitions = ProductDefinition?.ProductPropertyDefinitions
                            .OfType<IProductPropertyParameterDefinitions>().FirstOrDefault()?.GetParameterDefinitions() ?? ProductDefinition?.ProductPropertyDefinitions
                            .OfType<IProductPropertyVariantSpecificParameterDefinitions>().FirstOrDefault()
                            ?.GetParameterDefinitions();

                        // A null result is not cached, so the next call retries the build and
                        // sends no time report.
                        if (parameterDefinitions == null)
                            return null;

                        _parameterDefinitions = parameterDefinitions.ToLookup(x => x.Address);

                        var endDateOverallParameterLookup = DateTimeOffset.UtcNow.Ticks;
                        var timeMeasureInformation = new TimeMeasureInformation(startDateOverAllParameterLookup,
                            endDateOverallParameterLookup, "CreateParameterList");

                        Messenger?.Send(
                            CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                            new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Trace,
                                timeMeasureInformation.DisplayText));
                    }
                }

            // With no active role, filtered and unfiltered requests both return
            // _parameterDefinitions.
            if (filteredByRole && _activeRoleDefinition != null)
            {
                var userRoleValue = _activeRoleDefinition;

                // The first filtered result is kept for later calls regardless of any later role
                // change seen here.
                if (_parameterDefinitionsFilteredByRole != null)
                    return _parameterDefinitionsFilteredByRole;

                var startDate = DateTimeOffset.UtcNow.Ticks;

                // Keeps definitions whose read roles include the active role, or that have no read
                // role list. It then regroups them by Address.
                _parameterDefinitionsFilteredByRole = _parameterDefinitions.SelectMany(x => x).Where(x =>
                    x?.GetReadRoles()?.Contains(userRoleValue) ?? true).ToLookup(x => x.Address);

                var endDate = DateTimeOffset.UtcNow.Ticks;

                var timeMeasureInformation = new TimeMeasureInformation(startDate, endDate,
                    "CreateDeviceParameterFilteredList");

                Messenger?.Send(
                    CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                    new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Trace,
                        timeMeasureInformation.DisplayText));


                return _parameterDefinitionsFilteredByRole;
            }

            return _parameterDefinitions;
        }

        /// <summary>
        /// Diagnosis definitions have no role-filtered form, so every caller shares one cached
        /// lookup.
        /// </summary>
        private ILookup<IDiagnosisAddress, IDiagnosisDefinition> GetDiagnosisDefinitionsLookup()
        {
            if (_diagnosisDefinitions == null)
                lock (DeviceDataLock)
                {
                    // A thread that waited on the lock returns the lookup another thread has just
                    // built instead of building it again.
                    if (_diagnosisDefinitions != null) return _diagnosisDefinitions;

                    var startDateOverallDiagnosisLookup = DateTimeOffset.UtcNow.Ticks;

                    var diagnosisDefinitions =
                        ProductDefinition?.ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>()
                            .FirstOrDefault()?.GetDiagnosisDefinitions() ??
                        ProductDefinition?.ProductPropertyDefinitions
                            .OfType<IProductPropertyVariantSpecificDiagnosisDefinitions>().FirstOrDefault()
                            ?.GetDiagnosisDefinitions();

                    // Leaves the field null so a later call can retry once ProductDefinition or
                    // its diagnosis definitions are available.
                    if (diagnosisDefinitions == null)
                        return null;

                    _diagnosisDefinitions = diagnosisDefinitions.ToLookup(x => x.Address);

                    var endDateOverallDiagnosisLookup = DateTimeOffset.UtcNow.Ticks;
                    // The measured span covers only fetching the definitions and grouping them by
                    // address.
                    var timeMeasureInformation = new TimeMeasureInformation(
                        startDateOverallDiagnosisLookup, endDateOverallDiagnosisLookup, "CreateDiagnosisList");

                    Messenger?.Send(
                        CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                        new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Trace,
                            timeMeasureInformation.DisplayText));
                }

            return _diagnosisDefinitions;
        }

        /// <summary>
        /// Walks every entry of ProductDescriptionMapping, not just the current ProductDefinition.
        /// It assigns the same VariantDefinition to each IVariantSpecific property definition it
        /// finds.
        /// </summary>
        private void UpdateVariantToProductDefinitions()
        {
            foreach (var pair in ProductDescriptionMapping)
            {
                var productDefinition = pair.Value.productDefinition;
                // A null productDefinition or a null ProductPropertyDefinitions yields null here,
                // and that pair is skipped. A definition with no variant-specific properties
                // yields an empty sequence, and the inner loop does nothing.
                var variantDefinitions = productDefinition?.ProductPropertyDefinitions?.OfType<IVariantSpecific>();

                if (variantDefinitions == null)
                    continue;

                // VariantDefinition is assigned unchanged, including when it is null.
                foreach (var variant in variantDefinitions) variant.SelectedVariantDefinition = VariantDefinition;
            }
        }
    }
}
