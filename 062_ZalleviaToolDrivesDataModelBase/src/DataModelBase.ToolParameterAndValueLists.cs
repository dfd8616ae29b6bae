/*
 * Lazily builds and caches the data model's lists and answers lookups against them: tool values
 * from the internal-parameter interpreter, and tool parameters, method and diagnosis definitions
 * from the merged device XML interpreter. The parameter, method and diagnosis builders share
 * _xmlDataLock, while the tool-value list has its own lock. Each builder stores its list in the
 * field before running follow-up steps such as unit-converter set-up and the active-role setting,
 * because those steps call back into the other getters, which would otherwise start the same build
 * again. Build times are measured with DateTime ticks and sent through the Messenger as
 * data-loading-time messages. Parameter lookups can be narrowed to parameters whose read role is
 * at most the active user role held in an internal tool value.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {
        /// <summary>
        /// Builds the tool-value list once, then on every call returns a new list holding the
        /// cached values followed by the entries of _toolValuesList, so callers can change the
        /// returned list without changing the cache.
        /// </summary>
        public List<IToolValue> GetToolValueList()
        {
                    if (_toolValues == null)
                    {
                        // Double-checked locking: the outer check skips the lock once the list
                        // exists, and this inner check stops a thread that waited on the lock from
                        // building the list a second time.
                        lock (_toolValueListLock)
                        {
                            if (_toolValues == null)
                            {
                                var tickStart = DateTime.Now.Ticks;
                                _creatingToolValueList = true;

                                var toolValues = new List<IToolValue>();
                                // Returns null without caching anything, so a later call tries the
                                // build again.
                                if (_internalParametersXmlInterpreter == null)
                                {
                                    return null;
                                }

                                foreach (var parsedInternalParameter in _internalParametersXmlInterpreter.InternalParametersList)
                                {
                                    // Each parsed internal parameter is handed to AddNewToolValue
                                    // together with the list being filled, in the interpreter's
                                    // order.
                                    AddNewToolValue(parsedInternalParameter, toolValues);
                                }

                                // The field must be set before the next steps, because they call
                                // GetToolValue, which goes through GetToolValueList. While the
                                // field is still null, that call would start this build again on
                                // the same thread, since a C# lock is reentrant.
                                _toolValues = toolValues;

                                // GetToolParameterList(false) may build the parameter list here.
                                // That build calls GetToolValueList and GetMethodList again, and
                                // the field set above keeps the tool-value part from recursing.
                                InitialiseUserUnitConverter(GetToolParameterList(false), toolValues, GetMethodList());
                                SetActiveUserRole(GetToolParameterList(false), GetToolValue(ActiveRoleInternalParameterAddress));

                                RegisterValueChanged(toolValues);
                                _creatingToolValueList = false;

                                // Ticks are 100-nanosecond units of the local clock. The start
                                // tick, end tick and a label go into TimeMeasureInformation, and
                                // its display text is sent at Information level only when a
                                // Messenger is set.
                                var tickEnd = DateTime.Now.Ticks;
                                var timeMeasure = new TimeMeasureInformation(tickStart, tickEnd, "CreateToolValueList");
                                Messenger?.Send(MessageTypeDefines.DataLoadingTime,
                                    new DataMessageArgs<TimeMeasureInformation>(
                                        timeMeasure,
                                        LoggingLevel.Information,
                                        timeMeasure.DisplayText), "GetToolValueList");
                            }
                        }
                    }
            // The copy is made after the lock is released, so it includes whatever _toolValuesList
            // holds at this moment.
            var copy = new List<IToolValue>(_toolValues);
            copy.AddRange(_toolValuesList);
            return copy;
        }

        /// <summary>
        /// Gets the tool parameter list. Thread save.
        /// </summary>
        /// <returns>Form List<IToolParameter> on.</returns>
        public List<IToolParameter> GetToolParameterList(bool filteredByRole = false)
        {
            if (_toolParameterList == null)
            {
                // Same double-checked pattern as for the tool values, but under _xmlDataLock,
                // which GetMethodList and GetDiagnosisList also take.
                lock (_xmlDataLock)
                {
                    if (_toolParameterList == null)
                    {


                        var tickStart = DateTime.Now.Ticks;
                        _creatingToolParameterList = true;

                        // Both null cases return null without caching, so the next call retries
                        // the build.
                        if (DeviceXmlInterpreterMerger == null)
                        {
                            return null;
                        }

                        var parsedParameterList = DeviceXmlInterpreterMerger.GetMergedParameterInfos();
                        if (parsedParameterList == null)
                        {
                            return null;
                        }

                        var toolParameterList = new List<IToolParameter>();

                        // A copy of the previous data is searched, so matched entries can be
                        // removed from it without changing _oldDataList.
                        List<IToolParameter> oldDataList = _oldDataList?.ToList();
                        using (var itParameter = parsedParameterList.GetEnumerator())
                        {
                        while (itParameter.MoveNext())
                        {
                            var parsedParameter = itParameter.Current;
                            // Matching compares the whole ParameterIdentifier. If two parsed
                            // parameters share an identifier, only the first one takes over the
                            // old entry.
                            var oldData = oldDataList?.FirstOrDefault(x => Equals(x?.ParameterIdentifier, parsedParameter?.ParameterIdentifier));
                            if (oldData != null)
                            {
                                // Removing the match from the copy means each old entry is reused
                                // at most once.
                                oldDataList.Remove(oldData);
                                // Old data of a read-only parameter is dropped, so the new entry
                                // starts from the parsed info, unless its address is listed in
                                // ReadOnlyParameterAddressesNeededInProjectDataModel.
                                if (!oldData.IsWriteable)
                                {
                                    if (!ReadOnlyParameterAddressesNeededInProjectDataModel.Contains(oldData.ParameterIdentifier?.ParameterAddress))
                                    {
                                        oldData = null;
                                    }
                                }
                            }

                            AddNewToolParameter(parsedParameter, toolParameterList, oldData);
                            if (oldData == null)
                            {
                                // Only when no old data was carried over, the parameter at
                                // NocCodeParameterAddress is set to _actualInitialNocCode if one
                                // is stored. LastOrDefault picks the latest entry with that
                                // address in the list built so far.
                                if (Equals(parsedParameter?.ParameterIdentifier?.ParameterAddress, NocCodeParameterAddress) && _actualInitialNocCode != null)
                                {
                                    toolParameterList.LastOrDefault(x => Equals(x.ParameterIdentifier.ParameterAddress, NocCodeParameterAddress))?.SetAs(_actualInitialNocCode);
                                }
                            }
                        }
                        }

                        // Set before the follow-up steps for the same reason as in
                        // GetToolValueList: GetToolValueList and GetMethodList call
                        // GetToolParameterList(false) during their own builds and would start this
                        // build again while the field is null.
                        _toolParameterList = toolParameterList;

                        InitialiseUserUnitConverter(_toolParameterList, GetToolValueList(), GetMethodList());
                        SetActiveUserRole(_toolParameterList, GetToolValue(ActiveRoleInternalParameterAddress));

                        RegisterValueChanged(_toolParameterList);

                        _creatingToolParameterList = false;
                        var tickEnd = DateTime.Now.Ticks;
                        var timeMeasure = new TimeMeasureInformation(tickStart, tickEnd, "CreateToolParameterList");
                        Messenger?.Send(MessageTypeDefines.DataLoadingTime,
                            new DataMessageArgs<TimeMeasureInformation>(
                                timeMeasure,
                                LoggingLevel.Information,
                                timeMeasure.DisplayText), "GetToolParameterList");
                    }
                }
            }

            // The role-filtered list is cached together with the role value it was built for. It
            // is rebuilt only when no filtered list exists yet or the active role value differs.
            if (filteredByRole)
            {
                // The role is the uint read from the tool value at
                // ActiveRoleInternalParameterAddress, or null when that tool value is missing.
                var userRoleParameterValue = GetToolValue(ActiveRoleInternalParameterAddress)?.GetAs<uint>();
                // When the role value is null, this comparison is true, so the block runs but
                // leaves the cached filtered list unchanged, and that list may still be null.
                if (_toolParameterListFiltedByRole == null ||
                    userRoleParameterValue != _toolParameterListFiltedRoleValue)
                {
                    var tickStart = DateTime.Now.Ticks;
                    if (userRoleParameterValue != null)
                    {
                        // The comparison is lifted over nullables: a parameter with no
                        // ParameterInfo or no ReadRole yields null, and null <= role is false, so
                        // it is left out. Example: active role 2 keeps read-role keys 0, 1 and 2
                        // and drops key 3.
                        _toolParameterListFiltedByRole = _toolParameterList?.Where(x => x != null && x.ParameterInfo?.ReadRole?.Key <= userRoleParameterValue).ToList();
                        _toolParameterListFiltedRoleValue = userRoleParameterValue.Value;
                    }

                    var tickEnd = DateTime.Now.Ticks;
                    var timeMeasure = new TimeMeasureInformation(tickStart, tickEnd, "CreateToolParameterFilteredList");
                    Messenger?.Send(MessageTypeDefines.DataLoadingTime,
                        new DataMessageArgs<TimeMeasureInformation>(
                            timeMeasure,
                            LoggingLevel.Information,
                            timeMeasure.DisplayText), "GetToolParameterList");
                }

                // The same cached instance is returned on every call until the role changes.
                return _toolParameterListFiltedByRole;
            }

            // The unfiltered result is the cached list itself, not a copy as in GetToolValueList.
            return _toolParameterList;
        }

        /// <summary>
        /// Does nothing when the parameter list is null. Otherwise it builds a converter from the
        /// current gear and feed parameters, passes it to UpdateOnlyUserUnitConverter when it is
        /// not null, and sends the timing even when no converter was built.
        /// </summary>
        private void InitialiseUserUnitConverter(List<IToolParameter> toolParameterList, List<IToolValue> toolValues, List<IMethodDefinition> methodDefinitions)
        {
            if (toolParameterList == null)
            {
                return;
            }

            var tickStart = DateTime.Now.Ticks;

            var converter = GetUserUnitConverter(toolParameterList);

            if (converter != null)
            {
                UpdateOnlyUserUnitConverter(converter);
            }

            var tickEnd = DateTime.Now.Ticks;
            var timeMeasure = new TimeMeasureInformation(tickStart, tickEnd, "InitialiseUserUnitConverter");
            Messenger?.Send(MessageTypeDefines.DataLoadingTime,
                new DataMessageArgs<TimeMeasureInformation>(
                    timeMeasure,
                    LoggingLevel.Information,
                    timeMeasure.DisplayText), "InitialiseUserUnitConverter");
        }

        private UserUnitConverter GetUserUnitConverter(List<IToolParameter> toolParameterList)
        {
            if (toolParameterList == null)
            {
                return null;
            }

            var motorSideParameter = GetToolParameter(toolParameterList, GearRatioMotorSideParameterAddress);
            var drivingShaftParameter = GetToolParameter(toolParameterList, GearRatioDrivingShaftParameterAddress);

            var nominatorParameter = GetToolParameter(toolParameterList, FeedNumeratorParameterAddress);
            var denomeratorParameter = GetToolParameter(toolParameterList, FeedDenomeratorParameterAddress);

            // GetToolParameter returns null when an address is missing; no converter is built
            // unless all four gear and feed parameters exist in the list.
            if (motorSideParameter == null || drivingShaftParameter == null || nominatorParameter == null || denomeratorParameter == null)
            {
                return null;
            }

            // The four values are read as uint and passed in this order: motor side, driving
            // shaft, numerator, denominator.
            return new UserUnitConverter(motorSideParameter.GetAs<uint>(), drivingShaftParameter.GetAs<uint>(), nominatorParameter.GetAs<uint>(), denomeratorParameter.GetAs<uint>());
        }

        /// <summary>
        /// Searches a fresh copy from GetToolValueList, so the search also covers the
        /// _toolValuesList entries and may trigger the lazy build. The first match wins, and the
        /// result is null when the list cannot be built.
        /// </summary>
        private IToolValue GetToolValue(InternalParameterAddress address)
        {
            var toolValueList = GetToolValueList();
            if (toolValueList == null)
            {
                return null;
            }

            return toolValueList.FirstOrDefault(x => Equals(x.InternalParameterAddress, address));
        }

        /// <summary>
        /// Searches only the list passed in, not the cached one, so it also works on a list that is
        /// still being built. It returns the first entry with the address, or null.
        /// </summary>
        private static IToolParameter GetToolParameter(List<IToolParameter> dataList, ParameterAddress address)
        {
            if (dataList == null)
            {
                return null;
            }

            return dataList.FirstOrDefault(x => Equals(x.ParameterIdentifier.ParameterAddress, address));
        }

        /// <summary>
        /// Gets the tool parameter. Thread save.
        /// </summary>
        /// <param name="parameterIdentifier">The parameter identifier.</param>
        /// <returns>IToolParameter.</returns>
        public IToolParameter GetToolParameter(ParameterIdentifier parameterIdentifier, bool filteredByRole)
        {
            // The search runs over the list filtered by role when filteredByRole is set.
            var toolParameterList = GetToolParameterList(filteredByRole);
            if (toolParameterList == null)
            {
                return null;
            }

            // Returns the first entry whose identifier equals the given one, or null when the list
            // is missing or nothing matches.
            return toolParameterList.FirstOrDefault(x => Equals(x.ParameterIdentifier, parameterIdentifier));
        }

        /// <summary>
        /// Gets the tool parameter. Thread save.
        /// </summary>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="indexer">The indexer.</param>
        /// <param name="listIndexer">The list indexer.</param>
        /// <returns>IToolParameter.</returns>
        public IToolParameter GetToolParameter(ushort axisId, uint id, ushort indexer, ushort listIndexer, bool filteredByRole)
        {
            // The search runs over the list filtered by role when filteredByRole is set. A
            // parameter is matched only when all four identifier parts are equal.
            var toolParameterList = GetToolParameterList(filteredByRole);
            if (toolParameterList == null)
            {
                return null;
            }

            // Equals boxes the nullable parts, so an entry whose ParameterIdentifier is null gives
            // null for every part and never matches.
            return toolParameterList.FirstOrDefault(x =>
                Equals(x.ParameterIdentifier?.AxisId, axisId) &&
                Equals(x.ParameterIdentifier?.Id, id) &&
                Equals(x.ParameterIdentifier?.Indexer, indexer) &&
                Equals(x.ParameterIdentifier?.ListIndexer, listIndexer));
        }

        /// <summary>
        /// Gets the method list. Thread save.
        /// </summary>
        /// <returns>Form List<IMethodDefinition> on.</returns>
        public List<IMethodDefinition> GetMethodList()
        {
            {
                // This getter has no outer null check, so every call takes _xmlDataLock, even
                // after the list exists.
                lock (_xmlDataLock)
                {
                    if (_methodList == null)
                    {
                        var tickStart = DateTime.Now.Ticks;
                        // During this build the parameter-list flag is set, not a separate
                        // method-list flag.
                        _creatingToolParameterList = true;

                        if (DeviceXmlInterpreterMerger == null)
                        {
                            return null;
                        }

                        // _methodList is assigned before the next two steps, which call
                        // GetToolParameterList(false) and GetToolValueList. If those getters build
                        // their lists, they call GetMethodList again on the same thread, and this
                        // non-null field makes that inner call return at once.
                        _methodList = DeviceXmlInterpreterMerger.GetMergedMethodDefinitions().ToList();

                        // The method variables' selected unit definitions are updated with a
                        // converter built from the unfiltered parameters. That converter is null
                        // when any of the four gear or feed parameters is missing.
                        UpdateAllMethodVarDefinitionSelectedUnitDefinitions(GetUserUnitConverter(GetToolParameterList(false)));

                        InitialiseUserUnitConverter(GetToolParameterList(false), GetToolValueList(), _methodList);

                        _creatingToolParameterList = false;
                        var tickEnd = DateTime.Now.Ticks;
                        var timeMeasure = new TimeMeasureInformation(tickStart, tickEnd, "CreateMethodList");
                        Messenger?.Send(MessageTypeDefines.DataLoadingTime,
                            new DataMessageArgs<TimeMeasureInformation>(
                                timeMeasure,
                                LoggingLevel.Information,
                                timeMeasure.DisplayText), "GetMethodList");
                    }
                }
            }

            return _methodList;
        }

        /// <summary>
        /// Gets the diagnosis list. Thread save.
        /// </summary>
        /// <returns>Form List<IDiagnosisDefinition> on.</returns>
        public List<IDiagnosisDefinition> GetDiagnosisList()
        {
            {
                lock (_xmlDataLock)
                {
                    // The diagnosis list is loaded once under the shared lock and then cached.
                    // Without a merger, null is returned and nothing is cached. Unlike the other
                    // builders, this one sends no timing.
                    if (_diagnosisList == null)
                    {
                        if (DeviceXmlInterpreterMerger == null)
                        {
                            return null;
                        }

                        _diagnosisList = DeviceXmlInterpreterMerger.GetMergedDiagnosisDefinitions().ToList();
                    }
                }
            }

            return _diagnosisList;
        }

        /// <summary>
        /// Lazily built map from the four quantities position, speed, acceleration and jerk to the
        /// first unit definition each quantity lists. Other merged quantities are not included.
        /// </summary>
        private Dictionary<IPhysicalQuantity, PhysicalUnitDefinition> SelectedUnitDefinitions
        {
            get
            {
                // Built on the first read without any lock.
                if (_selectedUnitDefinitions == null)
                {
                    _selectedUnitDefinitions = new Dictionary<IPhysicalQuantity, PhysicalUnitDefinition>();

                    // Without a merger, the empty dictionary stays cached and is not filled on
                    // later reads.
                    if (DeviceXmlInterpreterMerger != null)
                    {
                        foreach (var physicalQuantity in DeviceXmlInterpreterMerger.GetMergedPhysicalQuantities())
                        {
                            if (Equals(physicalQuantity, PhysicalQuantityPosition) || Equals(physicalQuantity, PhysicalQuantitySpeed) ||
                                Equals(physicalQuantity, PhysicalQuantityAcceleration) || Equals(physicalQuantity, PhysicalQuantityJerk))
                            {
                                // Dictionary.Add throws if the merged quantities yield the same
                                // key twice. FirstOrDefault gives the type's default when a
                                // quantity has no unit definitions.
                                _selectedUnitDefinitions.Add(physicalQuantity,
                                    physicalQuantity.UnitDefinitions.FirstOrDefault());
                            }
                        }
                    }
                }

                return _selectedUnitDefinitions;
            }
        }
    }
}
