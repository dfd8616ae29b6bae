/*
 * Turns one device description XML text into the in-memory model that IDeviceXmlInterpreter
 * exposes: data types, enums, unions, roles, tool groups, physical quantities, storages, re-init
 * groups, parameters, methods, diagnoses and associations. The constructor loads the text into an
 * importer and throws if it cannot be parsed. It then builds the small lookup lists eagerly, each
 * sorted by id or key. Parameters, methods, diagnoses and associations are built lazily on first
 * access and cached, and they rely on TypesDictionary, Roles, PhysicalQuantities and ReInitGroups
 * already being set. The instance builders walk only the first firmware version's topology: the
 * system node gets index 0 and the axis nodes get 1, 2 and so on, while value strings go through
 * StringCleanup and ParseValue with type-wide fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10
{
    /// <summary>
    /// State is set once in the constructor, except for the four lazy caches. These are plain null
    /// checks on fields, so the first getter call of each performs the whole parse and later calls
    /// reuse the stored list.
    /// </summary>
    public class DeviceXmlInterpreterXSD0_10 : IDeviceXmlInterpreter
    {
        /// <summary>
        /// Source tag handed to the definitions and key/value wrappers built here and exposed as
        /// SourceEnum. ParseAllSimpleTypes and ParseAllUnions read the field directly, while the
        /// other builders go through the property, which returns the same value.
        /// </summary>
        private readonly FileSourceEnum _fileSourceEnum;
        /// <summary>
        /// Holds the deserialized XML. Every Get* call below reads from it, and it is loaded
        /// exactly once, in the constructor, before any of them run.
        /// </summary>
        private XMLImporterXSD0_10 _importer;
        /// <summary>
        /// Lazy cache for ParameterInfos. It stays null when ParseAllComponentDataParameters
        /// returns null because there are no firmware versions, so in that case each access repeats
        /// the parse.
        /// </summary>
        private List<IParameterInfo> _componentDataParameters;
        /// <summary>
        /// Lazy cache for MethodDefinitions, with the same null behaviour: a null parse result is
        /// not stored as a marker, so the parse runs again on the next access.
        /// </summary>
        private List<IMethodDefinition> _componentMethodDefinitions;        
        /// <summary>
        /// Lazy cache for DiagnosisDefinitions. As with the two caches above, only a non-null
        /// result stops later accesses from parsing again.
        /// </summary>
        private List<IDiagnosisDefinition> _componentDiagnosisDefinitions;
        /// <summary>
        /// Lazy cache for Associations. Unlike the other caches, a null parse result is replaced by
        /// an empty list, so associations are parsed at most once.
        /// </summary>
        private List<Association> _associations;
        /// <summary>
        /// Kept after loading because its Exception goes into the parse failure and its Version
        /// backs the Version property.
        /// </summary>
        private ISchemaValidator _schemaValidator;
        /// <summary>
        /// Name of the file the text came from, stored as given; nothing in this class reads it
        /// afterwards.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Collects messages for component data that could not be turned into a parameter. It only
        /// grows while ParameterInfos is first computed and is never cleared, so it stays empty
        /// until that getter has been read.
        /// </summary>
        private List<string> _parseErrors = new List<string>();

        /// <summary>
        /// Internal, so instances are created from elsewhere in the assembly. The steps run in a
        /// fixed order: load, check parsability, then build the eager lists. The lazy getters
        /// depend on Roles, PhysicalQuantities, ReInitGroups and the type lists being assigned
        /// here.
        /// </summary>
        internal DeviceXmlInterpreterXSD0_10(string fileName,
                                             string text,
                                             FileSourceEnum fileSourceEnum,
                                             ISchemaValidator schemaValidator)
        {
            FileName = fileName;
            _fileSourceEnum = fileSourceEnum;
            _importer = new XMLImporterXSD0_10();
            _schemaValidator = schemaValidator;
            // Loading must come first because every later Get* call reads what this call
            // deserialized. The schema validator is handed over so the importer can check the text
            // against the schema while loading.
            _importer.LoadDeviceDataDefinitionFromString(text, schemaValidator);

            // When loading failed, nothing else is built. The exception carries the raw text, the
            // source tag and whatever exception the validator recorded.
            if (_importer.FileNotParsable)
            {
                throw new DeviceXmlParseException(text, fileSourceEnum, _schemaValidator.Exception);
            }

            // May be null. The null-conditional operators below then leave both firmware lists
            // null rather than empty.
            var versions = _importer.GetFirmwareVersions();

            // One entry per firmware version, in document order, with duplicates kept.
            ContainedFirmwareVersions = versions?.Select(x => x.VersionNumber).ToList();

            // Parallel to ContainedFirmwareVersions: position n of both lists comes from the same
            // firmware version, so one device name can appear several times.
            SupportedDeviceNames = versions?.Select(x => x.SupportedDevice.DeviceName).ToList();

            // Each builder returns null when the importer has nothing for it, and the ?. keeps
            // that null. Otherwise the list is sorted by Id, and ties keep document order because
            // OrderBy is stable.
            EnumsList = ParseAllEnums()?.OrderBy(x => x.Id).ToList();

            // Built from the same data type definitions as EnumsList. A simple type lands here
            // only when it has no enum value list, so no definition appears in both lists.
            SimpleTypesList = ParseAllSimpleTypes()?.OrderBy(x => x.Id).ToList();

            // ParseAllUnions rebuilds simple types and enums on its own. The members of each union
            // are therefore separate objects from the entries of SimpleTypesList and EnumsList and
            // match them only by Id and Name.
            UnionsList = ParseAllUnions()?.OrderBy(x => x.Id).ToList();

            // Tool groups, roles, storages and re-init groups are all sorted by Key, which holds
            // the XML Id. This means GetLowestReadRole's fallback sees roles in ascending key
            // order.
            ToolGroups = ParseAllToolGroups()?.OrderBy(x => x.Key).ToList();

            Roles = ParseAllRoles()?.OrderBy(x => x.Key).ToList();

            // Must be assigned before any lazy getter runs, because the parameter and method
            // builders look up quantities by symbol in this list.
            PhysicalQuantities = ParseAllPhysicalQuantities()?.OrderBy(x => x.Id).ToList();

            DataStorages = ParseAllDataStorages()?.OrderBy(x => x.Key).ToList();

            // Needed by GetReInitGroup, which matches component data to a group by name in this
            // list.
            ReInitGroups = ParseAllReInitGroups()?.OrderBy(x => x.Key).ToList();
        }

        #region Interface members from IDeviceXmlInterpreter
        /// <summary>
        /// MC6 the ServiceDevice takes precedence here.
        /// </summary>
        public IReadOnlyList<string> SupportedDeviceNames { get; }

        /// <summary>
        /// Null when the importer returned no firmware versions; otherwise one version number per
        /// firmware version entry.
        /// </summary>
        public IReadOnlyList<string> ContainedFirmwareVersions { get;  }

        /// <summary>
        /// Not cached: each read asks the schema validator for its current Version.
        /// </summary>
        public string Version => _schemaValidator.Version;

        /// <summary>
        /// Those are all types, EnumDefinitions are also of type DataTypeDefinition.
        /// </summary>
        public IReadOnlyList<DataTypeDefinition> TypesDictionary
        {
            // Rebuilt on every read by concatenating the three lists and sorting the result. Each
            // lookup in GetInputOutputParameters and in the parameter builders therefore builds a
            // fresh list. Any of the three sources may be null and is skipped, so the result can
            // be empty but is never null.
            get
            {
                var returnTypesList = new List<DataTypeDefinition>();

                if(SimpleTypesList != null)
                {
                    returnTypesList.AddRange(SimpleTypesList);
                }

                if(EnumsList != null)
                {
                    returnTypesList.AddRange(EnumsList);
                }

                if(UnionsList != null)
                {
                    returnTypesList.AddRange(UnionsList);
                }

                // OrderBy is stable, so entries with the same id keep the order simple types,
                // enums, unions. For example, simple types with ids 1 and 3 and an enum with id 2
                // come out as 1, 2, 3.
                return returnTypesList.OrderBy(x => x.Id).ToList();
            }
        }

        /// <summary>
        /// Optional, else null.
        /// </summary>
        public IReadOnlyList<EnumDefinition> EnumsList { get; }

        /// <summary>
        /// Optional, else null.
        /// </summary>
        public IReadOnlyList<UnionDefinition> UnionsList { get; }

        /// <summary>
        /// Simple Types include strings and numerically unconstrained float / double values.
        /// </summary>
        public IReadOnlyList<DataTypeDefinition> SimpleTypesList { get; }

        /// <summary>
        /// Key is the XML Id and Value the name of each tool group. The method and diagnosis
        /// parsers do not use this list; they look tool group names up in the importer directly.
        /// </summary>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ToolGroups { get; }

        /// <summary>
        /// Key is the role id and Value its name. GetLowestReadRole and GetLowestWriteRole pick
        /// entries from this list by key.
        /// </summary>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> Roles { get; }

        /// <summary>
        /// Key is the storage Id and Value its name; nothing in this class reads the list after
        /// building it.
        /// </summary>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> DataStorages { get; }

        /// <summary>
        /// Exposed as a mutable List, unlike its neighbours. A caller that changes it also changes
        /// what GetReInitGroup finds for parameters built later.
        /// </summary>
        public List<KeyValueFileInfoWrapper<uint, string>> ReInitGroups { get; }        

        public IReadOnlyList<Association> Associations
        {
            get
            {
                if (_associations == null)
                {
                    // Parsing associations reads TypesDictionary and, for record sets,
                    // MethodDefinitions, so the first read here can also trigger the method parse.
                    _associations = ParseAllAssociations()?.OrderBy(x => x.Id).ToList();

                    if (_associations == null)
                    {
                        // Substituting an empty list makes the null check above false from now on,
                        // so a file without associations is not reparsed on every access.
                        _associations = new List<Association>();
                    }
                }

                return _associations;
            }
        }

        /// <summary>
        /// Sorted by Id. The parameter and method builders match quantities by Symbol in this list,
        /// and the first quantity with an equal symbol wins.
        /// </summary>
        public IReadOnlyList<PhysicalQuantity> PhysicalQuantities { get; }

        public IEnumerable<IParameterInfo> ParameterInfos
        {
            get
            {
                //Only calculate the first time and cache
                if (_componentDataParameters == null)
                {
                    // Reads Roles, PhysicalQuantities, ReInitGroups and TypesDictionary, all of
                    // which the constructor has already assigned. It also appends to _parseErrors.
                    _componentDataParameters = ParseAllComponentDataParameters();
                }

                // The cache holds the unsorted list. Each read returns a new deferred ordering by
                // ParameterIdentifier, or null when no firmware versions exist.
                return _componentDataParameters?.OrderBy(x => x.ParameterIdentifier);
            }
        }

        public IEnumerable<IMethodDefinition> MethodDefinitions
        {
            get 
            {
                //Only calculate the first time and cache
                if (_componentMethodDefinitions == null)
                {
                    // Builds every method instance of the first firmware version and resolves its
                    // input and output variable definitions at the same time.
                    _componentMethodDefinitions = ParseAllMethodDefinitions();
                }

                // Ordered by PathNumeric on every read; null when the file has no firmware
                // versions.
                return _componentMethodDefinitions?.OrderBy(x => x.PathNumeric);
            }
        }

        public IEnumerable<IDiagnosisDefinition> DiagnosisDefinitions
        {
            get
            {
                //Only calculate the first time and cache
                if (_componentDiagnosisDefinitions == null)
                {
                    // Diagnoses are built the same way as methods, but without input or output
                    // definitions or access rights.
                    _componentDiagnosisDefinitions = ParseAllDiagnosisDefinitions();
                }

                // Same ordering and null rule as MethodDefinitions.
                return _componentDiagnosisDefinitions?.OrderBy(x => x.PathNumeric);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers see later additions and can change its
        /// content.
        /// </summary>
        public List<string> ParseErrors => _parseErrors;

        public FileSourceEnum SourceEnum => _fileSourceEnum;
        #endregion


        #region Class fields.
        /// <summary>
        /// Creates all available ComponentData parameters that are defined in the XML.
        /// </summary>
        /// <returns>List of component data parameters</returns>
        private List<IParameterInfo> ParseAllComponentDataParameters()
        {
            // The three lookups are read once here and shared by the system-node and axis-node
            // loops below.
            var versions = _importer.GetFirmwareVersions();
            var dataItems = _importer.GetDataItems();
            var componentDefinitions = _importer.GetComponents();

            // Null versions make the whole result null, while a non-null but empty version list
            // gives an empty list.
            if (versions != null)
            {
                var componentDataParameters = new List<IParameterInfo>();

                // Axis index used in every path, identifier and component identifier. It is 0 for
                // the system node, then one per entry of AxisNodeList in array order, so a file
                // with two axis nodes yields indexes 0, 1 and 2.
                var axisId = (ushort)0; //Keeps track of the MC6 Server Storage Index
                // Only the first firmware version is interpreted; data of further versions is
                // ignored here.
                var activeFirmwareVersion = versions?.FirstOrDefault();
                if (activeFirmwareVersion != null)
                {
                    //The ComponentData at the system topology node
                    if (activeFirmwareVersion.Topology.SystemNode.DataList?.DataInstance != null)
                    {
                        // Each data instance refers to its definition by Id. The definition
                        // supplies the type and component, and the instance supplies defaults,
                        // limits, sizes, storage and access rights.
                        foreach (var dataInstance in activeFirmwareVersion.Topology.SystemNode.DataList.DataInstance)
                        {
                            // Single throws when no definition, or more than one, has this Id, so
                            // a dangling or duplicated reference aborts the whole parse.
                            var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
                            // A missing component is tolerated; the path then carries a null
                            // component name.
                            var associatedComponent = componentDefinitions.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                            // Selective instancing produces one parameter set per listed index and
                            // nothing else. A selective definition without a ValidIndex list
                            // produces no parameters for this instance.
                            if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                            {
                                var validIndexes = ((InstanceDefinitionInstanceIndexSelective)dataInstance.InstanceDefinition.Item).ValidIndex;
                                if (validIndexes != null)
                                {
                                    foreach (var indexerVal in validIndexes)
                                    {
                                        // System-node paths use axis 0 and the label "System", and
                                        // the index of the selective entry becomes the instance
                                        // index.
                                        var fullDataPath = new FullComponentPath(0, "System", xmlDefinition.ComponentId, associatedComponent?.Name, indexerVal.Index);
                                        // Returns a list because an array instance expands into
                                        // one parameter per element. Failures are recorded in
                                        // _parseErrors rather than added.
                                        componentDataParameters.AddRange(GetGenericVarObjectsByComponentData(fullDataPath, xmlDefinition, dataInstance, axisId, (ushort)indexerVal.Index));
                                    }
                                }

                            }
                            else
                            {
                                // Without an instance definition, or with one of another kind, the
                                // data exists exactly once with index 0. Linear instancing
                                // replaces the count, and a count of 0 yields no parameters at
                                // all.
                                uint numberOfInstances = 1;

                                if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                {
                                    numberOfInstances = ((InstanceDefinitionInstanceIndexLinear)dataInstance.InstanceDefinition.Item).NumberOfInstances;
                                }

                                // Indexes run from 0 to count-1, so NumberOfInstances 3 gives
                                // indexes 0, 1 and 2 under the same component path.
                                for (ushort actItemIdx = 0; actItemIdx < numberOfInstances; actItemIdx++)
                                {
                                    var fullDataPath = new FullComponentPath(0, "System", xmlDefinition.ComponentId, associatedComponent?.Name, actItemIdx);
                                    componentDataParameters.AddRange(GetGenericVarObjectsByComponentData(fullDataPath, xmlDefinition, dataInstance, axisId, actItemIdx));
                                }
                            }
                        }
                    }

                    // Incremented whether or not the system node had data, so the first axis node
                    // gets index 1.
                    axisId++;
                    //The ComponentData at the axis topology nodes
                    for (uint axisTopologyNodeIdx = 0; axisTopologyNodeIdx < activeFirmwareVersion.Topology.AxisNodeList.Length; axisTopologyNodeIdx++)
                    {
                        // Axis nodes without a data list are skipped. Their axisId still advances
                        // at the end of the iteration, so indexes follow the position in
                        // AxisNodeList.
                        if (activeFirmwareVersion.Topology.AxisNodeList[axisTopologyNodeIdx].DataList?.DataInstance != null)
                        {
                            foreach (var dataInstance in activeFirmwareVersion.Topology.AxisNodeList[axisTopologyNodeIdx].DataList.DataInstance)
                            {
                                // Same lookup rules as for the system node: a missing or
                                // duplicated definition Id throws.
                                var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
                                var associatedComponent = componentDefinitions.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                                // Same instancing rules as for the system node, but the path uses
                                // the current axisId and the label "Axis".
                                if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                                {
                                    var validIndexes = ((InstanceDefinitionInstanceIndexSelective)dataInstance.InstanceDefinition.Item).ValidIndex;
                                    if (validIndexes != null)
                                    {
                                        foreach (var indexerVal in validIndexes)
                                        {
                                            // Axis paths carry the running axis index, the
                                            // component id and name, and the instance index.
                                            var fullDataPath = new FullComponentPath(axisId, "Axis", xmlDefinition.ComponentId, associatedComponent?.Name, indexerVal.Index);
                                            componentDataParameters.AddRange(GetGenericVarObjectsByComponentData(fullDataPath, xmlDefinition, dataInstance, axisId, (ushort)indexerVal.Index));
                                        }
                                    }
                                }
                                else
                                {
                                    uint numberOfInstances = 1;

                                    if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                    {
                                        numberOfInstances = ((InstanceDefinitionInstanceIndexLinear)dataInstance.InstanceDefinition.Item).NumberOfInstances;
                                    }

                                    for (ushort actItemIdx = 0; actItemIdx < numberOfInstances; actItemIdx++)
                                    {
                                        var fullDataPath = new FullComponentPath(axisId, "Axis", xmlDefinition.ComponentId, associatedComponent?.Name, actItemIdx);
                                        componentDataParameters.AddRange(GetGenericVarObjectsByComponentData(fullDataPath, xmlDefinition, dataInstance, axisId, actItemIdx));
                                    }
                                }
                            }
                        }

                        // Advancing at the end of each axis iteration keeps axis node n at index n
                        // + 1.
                        axisId++;
                    }
                }

                // Parameters are grouped by node: the system node first, then the axes in order,
                // and within each node in data-instance order. The getter sorts them afterwards.
                return componentDataParameters;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates all available MethodDefinitions that are defined in the XML.
        /// </summary>
        /// <returns>List of MethodDefinitions</returns>
        private List<IMethodDefinition> ParseAllMethodDefinitions()
        {
            // Tool group definitions are read here so each method can carry the name belonging to
            // its ToolGroupId.
            var versions = _importer.GetFirmwareVersions();
            var methodItems = _importer.GetMethodItems();
            var componentDefinitions = _importer.GetComponents();
            var toolGroupDefinitions = _importer.GetToolGroups();

            // As with parameters, missing firmware versions give null while an empty version list
            // gives an empty list.
            if (versions != null)
            { 
            var methodParameters = new List<IMethodDefinition>();

            var axisId = (ushort)0; //Keeps track of the MC6 Server Storage Index
            // Only the first firmware version's topology is walked.
            var activeFirmwareVersion = versions?.FirstOrDefault();
            if (activeFirmwareVersion == null)
            {
                return methodParameters;
            }
            
                //The ComponentData at the system topology node
                if (activeFirmwareVersion.Topology.SystemNode.MethodList != null)
                {
                    if (activeFirmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
                    {
                        foreach (var methodInstance in activeFirmwareVersion.Topology.SystemNode.MethodList.MethodInstance)
                        {
                            // The method definition is found by the instance Id, and Single throws
                            // when it is missing or duplicated.
                            var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                            var associatedComponent = componentDefinitions.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                            // Only the first access entry counts. When the access list or its
                            // fields are missing, Convert.ToUInt32 receives null and yields 0, so
                            // both roleId and methodRightId default to 0.
                            var roleId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.RoleId);
                            var methodRightId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.MethodRightId);
                            // Built once per method instance. The same list objects are passed to
                            // every indexed copy below, so all instances of a method share their
                            // input and output definitions.
                            var methodInputParameters = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                            var methodOutputParameters = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);

                            // Selective instancing creates one method per listed index, linear
                            // instancing creates NumberOfInstances methods, and any other case
                            // creates exactly one with index 0.
                            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                            {
                                var validIndexes = ((InstanceDefinitionInstanceIndexSelective)methodInstance.InstanceDefinition.Item).ValidIndex;
                                if (validIndexes != null)
                                {
                                    foreach (var indexerVal in validIndexes)
                                    {
                                        // The path is the "System" path with axis 0. The
                                        // MethodIdentifier and ComponentIdentifier use axisId,
                                        // which is also 0 at this point.
                                        var fullMethodPath = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, associatedComponent?.Name, indexerVal.Index);

                                        // The identifier combines axis index, method definition Id
                                        // and instance index, for example axis 0, method 7, index
                                        // 2.
                                        var methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, (ushort)indexerVal.Index);
                                        // The fourth argument is always null here. The tool group
                                        // name is looked up by id and stays null when no tool
                                        // group matches; SingleOrDefault throws when two tool
                                        // groups share the id.
                                        methodParameters.Add(new MethodDefinition(fullMethodPath,
                                                                                  xmlMethodDefinition,
                                                                                  xmlMethodDefinition.Name,
                                                                                  null,
                                                                                  methodInstance.ToolGroupId,
                                                                                  toolGroupDefinitions.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                                                  methodRightId,
                                                                                  roleId,
                                                                                  methodIdentifier,
                                                                                  new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, (ushort)indexerVal.Index),
                                                                                  methodInputParameters,
                                                                                  methodOutputParameters,
                                                                                  SourceEnum));

                                    }
                                }
                            }
                            else
                            {
                                // Defaults to a single instance; only a linear instance definition
                                // changes the count.
                                uint numberOfInstances = 1;

                                if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                {
                                    numberOfInstances = ((InstanceDefinitionInstanceIndexLinear)methodInstance.InstanceDefinition.Item).NumberOfInstances;
                                }

                                for (ushort actItemIdx = 0; actItemIdx < numberOfInstances; actItemIdx++)
                                {
                                    // Despite the variable name, this is the method's path, built
                                    // exactly as in the selective case but with the loop index.
                                    var fullDataPath = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, associatedComponent?.Name, actItemIdx);

                                    var methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, actItemIdx);

                                    // Same arguments as the selective branch, with the loop index
                                    // in place of the listed index.
                                    methodParameters.Add(new MethodDefinition(fullDataPath,
                                                                              xmlMethodDefinition,
                                                                              xmlMethodDefinition.Name, 
                                                                              null, 
                                                                              methodInstance.ToolGroupId, 
                                                                              toolGroupDefinitions.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name, 
                                                                              methodRightId, 
                                                                              roleId, 
                                                                              methodIdentifier,
                                                                              new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, actItemIdx),
                                                                              methodInputParameters,
                                                                              methodOutputParameters,
                                                                              SourceEnum));
                                }
                            }
                        }
                    }

                }

                // Incremented after the system node even when it had no methods, so axis numbering
                // matches the parameter parse.
                axisId++;
                //The ComponentData at the axis topology nodes
                for (uint axisTopologyNodeIdx = 0; axisTopologyNodeIdx < activeFirmwareVersion.Topology.AxisNodeList.Length; axisTopologyNodeIdx++)
                {
                    // Axis nodes without methods are skipped, but axisId still advances at the end
                    // of the iteration.
                    if (activeFirmwareVersion.Topology.AxisNodeList[axisTopologyNodeIdx].MethodList?.MethodInstance != null)
                    {
                        foreach (var methodInstance in activeFirmwareVersion.Topology.AxisNodeList[axisTopologyNodeIdx].MethodList.MethodInstance)
                        {
                            var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                            var associatedComponent = componentDefinitions.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                            // Same access rule as for the system node: only the first entry
                            // counts, and the value is 0 when it is absent.
                            var roleId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.RoleId);
                            var methodRightId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.MethodRightId);
                            var methodInputParameters = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                            var methodOutputParameters = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);

                            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                            {
                                // This unbraced if guards the foreach that follows, so a selective
                                // definition without ValidIndex adds no methods.
                                if (((InstanceDefinitionInstanceIndexSelective)methodInstance.InstanceDefinition.Item).ValidIndex != null)
                                foreach (var indexerVal in ((InstanceDefinitionInstanceIndexSelective)methodInstance.InstanceDefinition.Item).ValidIndex)
                                {
                                    // Axis methods use the running axis index both in the path and
                                    // in the identifiers.
                                    var fullDataPath = new FullComponentPath(axisId, "Axis", xmlMethodDefinition.ComponentId, associatedComponent?.Name, indexerVal.Index);

                                    var methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, (ushort)indexerVal.Index);
                                    methodParameters.Add(new MethodDefinition(fullDataPath,
                                                                              xmlMethodDefinition,
                                                                              xmlMethodDefinition.Name, 
                                                                              null, 
                                                                              methodInstance.ToolGroupId, 
                                                                              toolGroupDefinitions.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                                              methodRightId, roleId, 
                                                                              methodIdentifier,
                                                                              new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, (ushort)indexerVal.Index),
                                                                              methodInputParameters,
                                                                              methodOutputParameters,
                                                                              SourceEnum));

                                }
                            }
                            else
                            {
                                uint numberOfInstances = 1;

                                if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                {
                                    numberOfInstances = ((InstanceDefinitionInstanceIndexLinear)methodInstance.InstanceDefinition.Item).NumberOfInstances;
                                }

                                for (ushort actItemIdx = 0; actItemIdx < numberOfInstances; actItemIdx++)
                                {
                                    var fullDataPath = new FullComponentPath(axisId, "Axis", xmlMethodDefinition.ComponentId, associatedComponent?.Name, actItemIdx);

                                    var methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, actItemIdx);
                                    methodParameters.Add(new MethodDefinition(fullDataPath,
                                                                              xmlMethodDefinition,
                                                                              xmlMethodDefinition.Name, 
                                                                              null, 
                                                                              methodInstance.ToolGroupId, 
                                                                              toolGroupDefinitions.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                                              methodRightId, 
                                                                              roleId, 
                                                                              methodIdentifier,
                                                                              new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, actItemIdx),
                                                                              methodInputParameters,
                                                                              methodOutputParameters,
                                                                              SourceEnum));
                                }
                            }
                        }

                    }
                    // Axis node n ends up with index n + 1, the same numbering as in
                    // ParseAllComponentDataParameters, so the parameters and methods of one axis
                    // share the axis index.
                    axisId++;
                }
                    // Methods come out with the system node first, then per axis in node order;
                    // MethodDefinitions sorts them by PathNumeric.
                    return methodParameters;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Creates one DiagnosisDefinition per diagnosis instance and index of the first firmware
        /// version. It walks the system node and then every axis node, with the same axis numbering
        /// and instancing rules as the parameter and method parsers. Returns null when there are no
        /// firmware versions and an empty list when the version list is empty.
        /// </summary>
        private List<IDiagnosisDefinition> ParseAllDiagnosisDefinitions()
        {
            var versions = _importer.GetFirmwareVersions();
            var diagnosisItems = _importer.GetDiagnosisItems();
            var componentDefinitions = _importer.GetComponents();
            var toolGroupDefinitions = _importer.GetToolGroups();

            if (versions != null)
            {

                var diagnosisDefinitions = new List<IDiagnosisDefinition>();

                // The numbering matches the parameter and method parsers, so diagnosis, method and
                // parameter identifiers of one axis share the index.
                var axisId = (ushort)0; //Keeps track of the MC6 Server Storage Index
                var activeFirmwareVersion = versions?.FirstOrDefault();
                if (activeFirmwareVersion == null)
                {
                    return diagnosisDefinitions;
                }

                    //The ComponentData at the system topology node
                    if (activeFirmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
                    {
                        // Only the system node's DiagnosisList is read here; a node without one
                        // adds nothing.
                        foreach (var diagnosisInstance in activeFirmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                        {
                            // Single throws when the diagnosis definition Id is missing or
                            // duplicated.
                            var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                            var associatedComponent = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                            // The unbraced if below guards the foreach, so a selective definition
                            // without ValidIndex adds no diagnoses.
                            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                            {
                                if (((InstanceDefinitionInstanceIndexSelective)diagnosisInstance.InstanceDefinition.Item).ValidIndex != null)
                                foreach (var indexerVal in ((InstanceDefinitionInstanceIndexSelective)diagnosisInstance.InstanceDefinition.Item).ValidIndex)
                                {
                                    var fullDataPath = new FullComponentPath(0, "System", xmlDiagnosisDefinition.ComponentId, associatedComponent?.Name, indexerVal.Index);
                                    // Diagnoses carry no role or right ids. The definition's
                                    // DataIdDiagLogSettings and DataIdErrorReaction are passed
                                    // through unchanged, and the variable list is an empty array.
                                    diagnosisDefinitions.Add(new DiagnosisDefinition(fullDataPath,
                                                                              xmlDiagnosisDefinition,
                                                                              xmlDiagnosisDefinition.Name,                                                                              
                                                                              null,
                                                                              diagnosisInstance.ToolGroupId,
                                                                              toolGroupDefinitions.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                                              xmlDiagnosisDefinition.DataIdDiagLogSettings, 
                                                                              xmlDiagnosisDefinition.DataIdErrorReaction, 
                                                                              new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, (ushort)indexerVal.Index),
                                                                              new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, (ushort)indexerVal.Index),
                                                                              new IMethodVarDefinition[0],
                                                                              SourceEnum));

                                }
                            }
                            else
                            {
                                uint numberOfInstances = 1;

                                if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                {
                                    numberOfInstances = ((InstanceDefinitionInstanceIndexLinear)diagnosisInstance.InstanceDefinition.Item).NumberOfInstances;
                                }

                                // Linear instancing yields indexes 0 to NumberOfInstances-1;
                                // without an instance definition there is only index 0.
                                for (ushort actItemIdx = 0; actItemIdx < numberOfInstances; actItemIdx++)
                                {
                                    var fullDataPath = new FullComponentPath(0, "System", xmlDiagnosisDefinition.ComponentId, associatedComponent?.Name, actItemIdx);
                                    diagnosisDefinitions.Add(new DiagnosisDefinition(fullDataPath,
                                                                              xmlDiagnosisDefinition,
                                                                              xmlDiagnosisDefinition.Name,                                                                              
                                                                              null,
                                                                              diagnosisInstance.ToolGroupId,
                                                                              toolGroupDefinitions.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                                              xmlDiagnosisDefinition.DataIdDiagLogSettings,
                                                                              xmlDiagnosisDefinition.DataIdErrorReaction,
                                                                              new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, actItemIdx),
                                                                              new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, actItemIdx),
                                                                              new IMethodVarDefinition[0],
                                                                              SourceEnum));
                                }
                            }
                        }
                    }

                // Advanced after the system node regardless of its content, so the first axis node
                // gets index 1.
                axisId++;
                //The ComponentData at the axis topology nodes
                for (uint axisTopologyNodeIdx = 0; axisTopologyNodeIdx < activeFirmwareVersion.Topology.AxisNodeList.Length; axisTopologyNodeIdx++)
                {
                    // Axis nodes without a diagnosis list add nothing but still advance axisId.
                    if (activeFirmwareVersion.Topology.AxisNodeList[axisTopologyNodeIdx].DiagnosisList?.DiagnosisInstance != null)
                    {
                        foreach (var diagnosisInstance in activeFirmwareVersion.Topology.AxisNodeList[axisTopologyNodeIdx].DiagnosisList.DiagnosisInstance)
                        {
                            var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                            var associatedComponent = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                            {
                                var validIndexes = ((InstanceDefinitionInstanceIndexSelective)diagnosisInstance.InstanceDefinition.Item).ValidIndex;
                                if (validIndexes != null)
                                {
                                    foreach (var indexerVal in validIndexes)
                                    {
                                        // Axis diagnoses use the running axis index in the path
                                        // and in both identifiers.
                                        var fullDataPath = new FullComponentPath(axisId, "Axis", xmlDiagnosisDefinition.ComponentId, associatedComponent?.Name, indexerVal.Index);
                                        diagnosisDefinitions.Add(new DiagnosisDefinition(fullDataPath,
                                                                                  xmlDiagnosisDefinition,
                                                                                  xmlDiagnosisDefinition.Name,                                                                              
                                                                                  null,
                                                                                  diagnosisInstance.ToolGroupId,
                                                                                  toolGroupDefinitions.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                                                  xmlDiagnosisDefinition.DataIdDiagLogSettings, 
                                                                                  xmlDiagnosisDefinition.DataIdErrorReaction, 
                                                                                  new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, (ushort)indexerVal.Index),
                                                                                  new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, (ushort)indexerVal.Index),
                                                                                  new IMethodVarDefinition[0],
                                                                                  SourceEnum));

                                    }
                                }
                            }
                            else
                            {
                                uint numberOfInstances = 1;

                                if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                {
                                    numberOfInstances = ((InstanceDefinitionInstanceIndexLinear)diagnosisInstance.InstanceDefinition.Item).NumberOfInstances;
                                }

                                for (ushort actItemIdx = 0; actItemIdx < numberOfInstances; actItemIdx++)
                                {
                                    var fullDataPath = new FullComponentPath(axisId, "Axis", xmlDiagnosisDefinition.ComponentId, associatedComponent?.Name, actItemIdx);
                                    diagnosisDefinitions.Add(new DiagnosisDefinition(fullDataPath,
                                                                              xmlDiagnosisDefinition,
                                                                              xmlDiagnosisDefinition.Name,                                                                              
                                                                              null,
                                                                              diagnosisInstance.ToolGroupId, 
                                                                              toolGroupDefinitions.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                                              xmlDiagnosisDefinition.DataIdDiagLogSettings, 
                                                                              xmlDiagnosisDefinition.DataIdErrorReaction, 
                                                                              new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, actItemIdx),
                                                                              new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, actItemIdx),
                                                                              new IMethodVarDefinition[0],
                                                                              SourceEnum));
                                }
                            }
                        }

                    }

                    // Keeps the numbering of axis node n at index n + 1.
                    axisId++;
                }

                return diagnosisDefinitions;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Parses all Enums defined in the XML file.
        /// </summary>
        /// <returns>List of EnumDefinitions</returns>
        private List<EnumDefinition> ParseAllEnums()
        {
            // Enums and plain simple types come from the same data type list: a simple type with
            // an enum value list counts as an enum.
            var dataTypeDefinitions = _importer.GetDataTypes();
            if(dataTypeDefinitions != null)
            {
                var returnEnumDefinitions = new List<EnumDefinition>();

                foreach(var dataTypeDefinition in dataTypeDefinitions)
                {
                    // Union types and other item kinds give null here and are skipped.
                    var simpleType = dataTypeDefinition.Item as ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType;

                    if (simpleType?.EnumValueList != null)
                    {
                        var enumEntries = new List<EnumEntry>();
                        // The definition is constructed around the still-empty enumEntries list,
                        // and the entries are appended afterwards. Each entry receives that same
                        // list and its owning definition, so entries and definition refer to each
                        // other.
                        var returnDefinition = new EnumDefinition(enumEntries, dataTypeDefinition.Id, dataTypeDefinition.Name, simpleType.ByteSize, simpleType.ValueSigned, null, SourceEnum);
                        foreach (var enumValue in simpleType.EnumValueList)
                        {                                                        
                            // Entries keep the XML order of EnumValueList and take their Id and
                            // Name from each value.
                            enumEntries.Add(new EnumEntry(enumValue.Id, enumValue.Name, enumEntries, returnDefinition));
                        }

                        returnEnumDefinitions.Add(returnDefinition);
                    }
                }
                // Empty when the file has data types but none of them is an enum.
                return returnEnumDefinitions;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Parses all the simple types defined in the XML.
        /// </summary>
        /// <returns>Simple types but no enums</returns>
        private IReadOnlyList<DataTypeDefinition> ParseAllSimpleTypes()
        {
            // Runs twice, once from the constructor and again from ParseAllUnions, each time
            // creating new definition objects.
            var dataTypeDefinitions = _importer.GetDataTypes();
            if (dataTypeDefinitions != null)
            {
                var returnSimpleTypes = new List<DataTypeDefinition>();

                foreach (var dataTypeDefinition in dataTypeDefinitions)
                {
                    var simpleType = dataTypeDefinition.Item as ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType;

                    // The complement of ParseAllEnums: simple types with an enum value list are
                    // left out here.
                    if (simpleType != null && simpleType.EnumValueList == null)
                    {
                        // The CLR type is chosen from the definition's Name, not from its byte
                        // size or sign. A name outside the known set maps to EnumEntry, which the
                        // parameter builder cannot handle for a plain DataTypeDefinition and so
                        // records as a parse error.
                        returnSimpleTypes.Add(new DataTypeDefinition(dataTypeDefinition.Id, dataTypeDefinition.Name, GetTypeByDeviceXmlDataTypeName(dataTypeDefinition.Name), simpleType.ByteSize, simpleType.ValueSigned, null, _fileSourceEnum));
                    }                    
                }
                return returnSimpleTypes;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the type of variable that is used to represent the device xml data type string.
        /// </summary>
        /// <param name="name">The name of the device xml data type.</param>
        /// <returns></returns>
        public static Type GetTypeByDeviceXmlDataTypeName(string name)
        {
            // The match is exact and case-sensitive, and a null name matches no case and falls
            // through to the EnumEntry result. The BIT names map to the unsigned type of the same
            // width, for example BIT16 to ushort.
            switch(name)
            {
                case "BOOL":
                    return typeof(bool);
                // CHAR therefore appears as string in TypesDictionary;
                // GetGenericVarObjectsByComponentData builds a parameter for it only when the
                // instance is an array.
                case "CHAR": //we actually choose string so that strings behave as intended, but we won't parse them to an actual string in the xmlhandler currently.
                    return typeof(string); 
                case "UINT08":
                    return typeof(byte);
                case "SINT08":
                    return typeof(sbyte);
                case "UINT16":
                    return typeof(ushort);
                case "SINT16":
                    return typeof(short);
                case "UINT32":
                    return typeof(uint);
                case "SINT32":
                    return typeof(int);
                case "UINT64":
                    return typeof(ulong);
                case "SINT64":
                    return typeof(long);
                case "BIT08":
                    return typeof(byte);
                case "BIT16":
                    return typeof(ushort);
                case "BIT32":
                    return typeof(uint);
                case "BIT64":
                    return typeof(ulong);
                case "FLOAT32":
                    return typeof(float);
                case "FLOAT64":
                    return typeof(double);

            }
            return typeof(EnumEntry);/*Simplyfied, we do not work with hard enums in the xmlhandler as they are subjected to be used as constraints. In reality this is of type enum*/
        }






        /// <summary>
        /// Parses all the union types defined in the XML. Defaults to the types where missing.
        /// </summary>
        /// <returns>Union types</returns>
        private IReadOnlyList<UnionDefinition> ParseAllUnions()
        {
            //Get all simple types aka the variables that will make it into the union
            var dataTypes = ParseAllSimpleTypes()?.ToList() ?? new List<DataTypeDefinition>();
            // The candidate members are simple types followed by enums, in the order those
            // builders return them. Either source may be missing and then contributes nothing.
            dataTypes.AddRange(ParseAllEnums() ?? new List<EnumDefinition>());
            // Null data types give a null result even though the candidate list was built.
            var dataTypeDefinitions = _importer.GetDataTypes();
            if (dataTypeDefinitions != null)
            {
                var returnUnionDefinitions = new List<UnionDefinition>();

                foreach (var dataTypeDefinition in dataTypeDefinitions)
                {
                    // Only union items are handled here; simple types and enums were collected
                    // above.
                    var unionType = dataTypeDefinition.Item as ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType;

                    if (unionType != null)
                    {
                        //Take all the types.
                        IEnumerable<DataTypeDefinition> actualDataTypes = dataTypes.ToList();

                        //If no union data elements specified, take all types for the range allowed. They are not specified in the xml and default to all simple types so do not matter for the comparison later. 
                        if(unionType.UnionDataTypes == null)
                        {
                            actualDataTypes = dataTypes.ToList();
                        }

                        //If ranges are defined, get only the ranges allowed.
                        if (unionType.UnionDataTypes != null)
                        {
                            // With explicit member names, only candidates whose Name matches one
                            // of them are kept, in candidate order rather than listed order. For
                            // example, the names FLOAT32, UINT08 over candidates UINT08, FLOAT32
                            // give UINT08, FLOAT32. Names with no candidate are dropped silently.
                            actualDataTypes = dataTypes.Where(x => unionType.UnionDataTypes.Any(y => y.Name.Equals(x.Name))).ToList();
                        }

                        // The default member is the first kept candidate whose name equals
                        // DefaultUnionDataTypeName, or null when the default is not among the
                        // members.
                        returnUnionDefinitions.Add(new UnionDefinition(dataTypeDefinition.Id, dataTypeDefinition.Name, actualDataTypes.FirstOrDefault(x => x.Name == unionType.DefaultUnionDataTypeName), actualDataTypes, _fileSourceEnum));
                    }
                }
                return returnUnionDefinitions;
            }
            else
            {
                return null;
            }
        }

        private IReadOnlyList<KeyValueFileInfoWrapper<UInt32, string>> ParseAllReInitGroups()
        {
            // Null when the importer has no re-init groups. Null entries inside the list are
            // skipped, so the result can be shorter than the source.
            var reInitGroups = _importer.GetReInitGroups();

            if (reInitGroups != null)
            {
                var reInitGroupKeyValuePairs = new List<KeyValueFileInfoWrapper<uint, string>>();

                foreach (var reInitGroup in reInitGroups)
                {
                    if (reInitGroup != null)
                    {
                        // Key is the group Id and Value its Name; GetReInitGroup later matches on
                        // the Value.
                        reInitGroupKeyValuePairs.Add(new KeyValueFileInfoWrapper<uint, string>(reInitGroup.Id, reInitGroup.Name, SourceEnum));
                    }
                }
                return reInitGroupKeyValuePairs;
            }
            else
            {
                return null;
            }
        }

        private IReadOnlyList<KeyValueFileInfoWrapper<UInt32, string>> ParseAllDataStorages()
        {
            // Same pattern as the re-init groups: a null source gives null, null entries are
            // skipped, Key is the Id and Value the Name.
            var dataStorages = _importer.GetDataStorages();

            if (dataStorages != null)
            {
                var dataStorageKeyValuePairs = new List<KeyValueFileInfoWrapper<uint, string>>();

                foreach (var dataStorage in dataStorages)
                {
                    if (dataStorage != null)
                    {
                        dataStorageKeyValuePairs.Add(new KeyValueFileInfoWrapper<uint, string>(dataStorage.Id, dataStorage.Name, SourceEnum));
                    }
                }
                return dataStorageKeyValuePairs;
            }
            else
            {
                return null;
            }
        }

        private IReadOnlyList<PhysicalQuantity> ParseAllPhysicalQuantities()
        {
            // The variable holds physical quantities. A null source gives a null result, and null
            // entries are skipped.
            var dataStorages = _importer.GetPhysicalQuantites();

            if (dataStorages != null)
            {
                var physicalQuantities = new List<PhysicalQuantity>();

                foreach (var physicalQuantity in dataStorages)
                {
                    if (physicalQuantity != null)
                    {
                        var physicalUnitDefinitions = new List<PhysicalUnitDefinition>();
                        // Each quantity must carry a PhysicalUnitDefinition array. Its units keep
                        // their XML order, so the first unit listed is the one the builders fall
                        // back to when no unit is named.
                        foreach (var physicalUnit in physicalQuantity.PhysicalUnitDefinition)
                        {
                            physicalUnitDefinitions.Add(new PhysicalUnitDefinition(physicalUnit.Id, physicalUnit.Name, physicalUnit.Symbol));
                        }
                        // The quantity's Symbol is what the parameter and method builders compare
                        // against when they attach a quantity.
                        physicalQuantities.Add(new PhysicalQuantity(physicalQuantity.Id, physicalQuantity.Name, physicalQuantity.Symbol, physicalUnitDefinitions, SourceEnum));
                    }
                }
                return physicalQuantities;
            }
            else
            {
                return null;
            }
        }

        private IReadOnlyList<KeyValueFileInfoWrapper<UInt32, string>> ParseAllToolGroups()
        {
            // A null source gives null. Entries keep document order here and are sorted by Key in
            // the constructor.
            var toolGroups = _importer.GetToolGroups();

            if (toolGroups != null)
            {
                var toolGroupsKeyValuePairs = new List<KeyValueFileInfoWrapper<uint, string>>();

                foreach (var toolGroup in toolGroups)
                {
                    if (toolGroup != null)
                    {
                        toolGroupsKeyValuePairs.Add(new KeyValueFileInfoWrapper<uint, string>(toolGroup.Id, toolGroup.Name, SourceEnum));
                    }
                }
                return toolGroupsKeyValuePairs;
            }
            else
            {
                return null;
            }
        }

        private IReadOnlyList<KeyValueFileInfoWrapper<UInt32, string>> ParseAllRoles()
        {
            // Roles feed the access lookups: GetLowestReadRole and GetLowestWriteRole search this
            // list by Key and fall back to its smallest key.
            var roles = _importer.GetRoles();

            if (roles != null)
            {
                var roleKeyValuePairs = new List<KeyValueFileInfoWrapper<uint, string>>();

                foreach (var role in roles)
                {
                    if (role != null)
                    {
                        roleKeyValuePairs.Add(new KeyValueFileInfoWrapper<uint, string>(role.Id, role.Name, SourceEnum));
                    }
                }
                return roleKeyValuePairs;
            }
            else
            {
                return null;
            }
        }

        private IReadOnlyList<Association> ParseAllAssociations()
        {
            var associations = new List<Association>();

            // Null raw associations give null, which the Associations getter turns into an empty
            // list.
            var rawAssociations = _importer.GetAssociations();
            if (rawAssociations != null)
            {
                foreach (var rawAssociation in rawAssociations)
                {
                    // Dispatch is by AssociationName, compared with the name constant of each
                    // interpreter base. Names that match none are skipped, and a creator returning
                    // null adds nothing.
                    if (rawAssociation.AssociationName == RecordSetTransitionsDescriptionInterpreterBase.AssociationName)
                    {
                        // Transition associations receive the full type list, the raw data items
                        // and the physical quantities; TypesDictionary is rebuilt for this call.
                        var transitionAssociation = RecordSetTransitionsDescriptionInterpreterXSD0_10.CreateAssociation(rawAssociation, TypesDictionary, _importer.GetDataItems(), PhysicalQuantities, SourceEnum);
                        if (transitionAssociation != null)
                        {
                            associations.Add(transitionAssociation);
                        }
                    }
                    else if (rawAssociation.AssociationName == RecordSetsDescriptionInterpreterBase.AssociationName)
                    {
                        // Passing MethodDefinitions forces the lazy method parse if it has not run
                        // yet.
                        var recordSetAssociation = RecordSetsDescriptionInterpreterXSD0_10.CreateAssociation(rawAssociation, TypesDictionary, MethodDefinitions, SourceEnum);
                        if (recordSetAssociation != null)
                        {
                            associations.Add(recordSetAssociation);
                        }
                    }
                    else if (rawAssociation.AssociationName == RecordSetGroupsDescriptionInterpreterBase.AssociationName)
                    {
                        // Record set groups need only the type list and the source tag.
                        var recordSetGroupsAssociation = RecordSetGroupsDescriptionInterpreterXSD0_10.CreateAssociation(rawAssociation, TypesDictionary, SourceEnum);
                        if (recordSetGroupsAssociation != null)
                        {
                            associations.Add(recordSetGroupsAssociation);
                        }
                    }
                    else if (rawAssociation.AssociationName == TraceSignalCommonListDescriptionInterpreterBase.AssociationName)
                    {
                        // Trace signal lists need neither types nor methods.
                        var association = TraceSignalCommonListDescriptionInterpreterXSD0_10.CreateAssociation(rawAssociation, SourceEnum);
                        if (association != null)
                        {
                            associations.Add(association);
                        }
                    }
                }
                // Order follows the raw association order, and the getter sorts the result by Id.
                return associations;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Checks whether a value has to be handled as an array.
        /// </summary>
        /// <param name="isArray"></param>
        /// <param name="arraySize"></param>
        /// <returns></returns>
        public static bool IsArrayCheck(bool isArray, uint arraySize)
        {
            // Either the flag or a size above 1 makes it an array: (false, 1) gives false, (false,
            // 3) gives true and (true, 0) gives true. Callers pass ArraySizeSpecified as the flag,
            // so a specified size of 1 still counts as an array.
            if (isArray || arraySize > 1)
            {
                isArray = true;
            }

            return isArray;
        }

        /// <summary>
        /// Returns the io parameters for a given method.
        /// </summary>
        /// <param name="inputOutputDataDefinitionList"></param>
        /// <param name="inputOutputDataList"></param>
        /// <returns></returns>
        private List<IMethodVarDefinition> GetInputOutputParameters(InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList)
        {
            // Never null: a method without a definition list gets an empty list.
            var inputOutputParameters = new List<IMethodVarDefinition>();

            if (inputOutputDataDefinitionList != null)
            {
                // One MethodVarDefinition per definition, in definition order; the instance data
                // only refines sizes and limits.
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    // These four values describe the array shape. They are reset for each
                    // definition, so one definition's shape cannot carry over to the next.
                    var isArray = false;
                    var minMaxIsIndexed = false;
                    string varSizeReference = null;
                    uint? arraySize = null;

                    var typeName = inputOutputDataDefinition.DataTypeName;
                    // CHAR is resolved as UINT08 here, so character inputs and outputs are typed
                    // as bytes instead of the string type CHAR maps to elsewhere.
                    if (typeName == "CHAR")
                    {
                        typeName = "UINT08";
                    }

                    // The type helpers below read type.Type, so the data type name must resolve to
                    // an entry of TypesDictionary.
                    var type = TypesDictionary.FirstOrDefault(x => x.Name == typeName);
                    // Instance data is paired with its definition by IndexNumber. If none matches,
                    // it stays null and the defaults stand; if two match, SingleOrDefault throws.
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);

                    // Each ArrayDefinition is checked for both kinds, so the last entry of each
                    // kind wins. A fixed array sets arraySize, and a size binding sets
                    // minMaxIsIndexed and the name of the data that supplies the size.
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length != 0)
                    {
                        foreach (var arrayDefinition in inputOutputData.ArrayDefinition)
                        {
                            if (arrayDefinition.Item is ArrayDefinitionArray)
                            {
                                isArray = true;
                                arraySize = ((ArrayDefinitionArray)arrayDefinition.Item).Size;
                            }

                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding)
                            {
                                isArray = true;
                                minMaxIsIndexed = true;
                                varSizeReference = ((ArrayDefinitionArraySizeBinding)arrayDefinition.Item).DataName;
                            }
                        }
                    }

                    // Starts from type-wide values: a zero or empty default and the full range of
                    // the type, for example 0 to 255 for UINT08, or null for enums and unions.
                    var inputOutputDataDefinitionDefaultValue = DefaultValueOfTypeDefinition(type);

                    var inputOutputDataDefinitionMinValue = MinValueOfTypeDefinition(type);

                    var inputOutputDataDefinitionMaxValue = MaxValueOfTypeDefinition(type);

                    // The quantity is matched by symbol. The unit used for the limits is the
                    // quantity's first unit, since the I/O data names no unit of its own here.
                    var physicalQuantity = PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, inputOutputDataDefinition.PhysicalQuantity));

                    var extremaUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault();

                    IEnumerable<object> enumEntryPossibilities = null;
                    // Enum types start with every entry allowed, and a limitation below narrows
                    // that set.
                    if (type is EnumDefinition)
                    {
                        enumEntryPossibilities = ((EnumDefinition)type).EnumPossibilities?.ToArray();
                    }

                    // For enums, each limitation recomputes the allowed set from scratch, so only
                    // the last one counts. For other types, value-area limitations overwrite min
                    // and max in turn.
                    if (inputOutputData?.Limitation != null && inputOutputData?.Limitation.Length != 0)
                    {
                        foreach (var limitation in inputOutputData.Limitation)
                        {
                            if (type is EnumDefinition)
                            {
                                // An enum limitation may be a value area given by names or an
                                // explicit list; EnumEntryLegalPossibilities handles both.
                                enumEntryPossibilities = EnumEntryLegalPossibilities(limitation, (EnumDefinition)type);
                            }
                            else if (limitation.Item is LimitationLimitValueArea)
                            {
                                // A value area without a MinValue keeps the type minimum. For
                                // example, for SINT16 a MaxValue of "100" alone gives the range
                                // -32768 to 100.
                                if (((LimitationLimitValueArea)limitation.Item).MinValue != null)
                                {
                                    var typedMinValueString = StringCleanup(((LimitationLimitValueArea)limitation.Item).MinValue);
                                    // On failure ParseValue keeps the old value, so the type
                                    // minimum stays in place.
                                    inputOutputDataDefinitionMinValue = ParseValue(type, typedMinValueString, inputOutputDataDefinitionMinValue);
                                }

                                if (((LimitationLimitValueArea)limitation.Item).MaxValue != null)
                                {
                                    var typedMaxValueString = StringCleanup(((LimitationLimitValueArea)limitation.Item).MaxValue);
                                    // Parsing works on the cleaned string, so "0x64" is read as
                                    // hexadecimal 64, which is 100. A failed parse keeps the type
                                    // maximum.
                                    inputOutputDataDefinitionMaxValue = ParseValue(type, typedMaxValueString, inputOutputDataDefinitionMaxValue);
                                }
                            }
                        }
                    }

                    // The physical quantity is looked up a second time with the same rule as
                    // above, and the two nulls are left unset for method variables.
                    inputOutputParameters.Add(new MethodVarDefinition(type,
                                                                      inputOutputDataDefinition.Name,
                                                                      inputOutputDataDefinition.IndexNumber,
                                                                      inputOutputDataDefinition.Description,
                                                                      PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, inputOutputDataDefinition.PhysicalQuantity)),
                                                                      isArray,
                                                                      minMaxIsIndexed,
                                                                      varSizeReference,
                                                                      arraySize,
                                                                      inputOutputDataDefinitionMinValue,
                                                                      inputOutputDataDefinitionMaxValue,
                                                                      inputOutputDataDefinitionDefaultValue,
                                                                      extremaUnitDefinition,
                                                                      null,
                                                                      null,
                                                                      enumEntryPossibilities));
                }
            }
            return inputOutputParameters;
        }

        /// <summary>
        /// Returns all the parameters defined for the given component data value.
        /// </summary>
        /// <param name="textualComponentPath">Path of the component in textual form.</param>
        /// <param name="dataDefinition">ComponentDefinition</param>
        /// <param name="dataInstance">Actual assignment of the componentdefinition to an axis or the singular axis.</param>
        /// <param name="axisId">Storage Index of the axis.</param>
        /// <param name="indexer">A potential indexer.</param>
        /// <returns></returns>
        private List<IParameterInfo> GetGenericVarObjectsByComponentData(FullComponentPath textualComponentPath,
                                                                 ZalleviaMotorcontrollerDescriptionCommonDataDefinition dataDefinition,
                                                                 DataInstance dataInstance,
                                                                 ushort axisId,
                                                                 ushort indexer)
        {
            // Returns an empty list rather than null when nothing could be built; the errors are
            // then in _parseErrors.
            var variableInfos = new List<IParameterInfo>();

            // The definition's DataTypeName must resolve, since type.Type is read right away.
            var type = TypesDictionary.FirstOrDefault(x => x.Name == dataDefinition.DataTypeName);

            // A string-typed instance that is an array becomes one string parameter. For example,
            // CHAR with ArraySize 16 gives one string parameter rather than 16 characters.
            var isString = type.Type == typeof(string) && IsArrayCheck(dataInstance.ArraySizeSpecified, dataInstance.ArraySize);//Means we want to read a string, not an array.

            // A string-typed instance that is not an array reaches the single path with isString
            // false. The string branch returns null for it, so it ends up as a parse error.
            if (!IsArrayCheck(dataInstance.ArraySizeSpecified, dataInstance.ArraySize) || isString) //Continue or String if it is a string.
            {
                // Passing isString tells the single-value builder to read a string-typed array as
                // one text.
                var parameterInfo = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance, axisId, indexer, type, isString);
                if (parameterInfo != null)
                {
                    variableInfos.Add(parameterInfo);
                }
                else
                {
                    // The message names the path and an axis.id.index triple, for example P1.42.0
                    // for data id 42 at index 0 on axis 1.
                    _parseErrors.Add($"Parameter in component: {textualComponentPath}, P{axisId}.{dataInstance.Id}.{indexer}: {dataDefinition.Name}, with type {type.Name}, could not be created");
                }
            }
            else
            {

                // Non-string arrays expand into ArraySize parameters with list indexes 0 to
                // ArraySize-1. A specified size of 0 therefore yields no parameters and no error.
                for (ushort arrayIndexer = 0; arrayIndexer < dataInstance.ArraySize; arrayIndexer++)
                {
                    // Each element is built as a list item, so its identifier carries the array
                    // identifier as well as its own list index.
                    var parameterInfo = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance, axisId, indexer, type, listIndexer: arrayIndexer, isListItem: true);
                    
                    if (parameterInfo != null)
                    {
                        variableInfos.Add(parameterInfo);
                    }
                    else
                    {
                        // Each failed element is logged separately with the same text, since the
                        // message does not include the list index.
                        _parseErrors.Add($"Parameter in component: {textualComponentPath}, P{axisId}.{dataInstance.Id}.{indexer}: {dataDefinition.Name}, with type {type.Name}, could not be created");
                    }
                }
            }
            return variableInfos;
        }

        /// <summary>
        /// Returns the lowest level which can be read from.
        /// </summary>
        /// <param name="dataInstance"></param>
        /// <returns></returns>
        private KeyValueFileInfoWrapper<uint, string> GetLowestReadRole(DataInstance dataInstance)
        {
            // Takes the first access entry with right id 1 and returns the role whose key equals
            // that entry's RoleId.
            var role = Roles?.FirstOrDefault(x => x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 1u)?.RoleId);

            if (role == null)
            {
                // If there is no such entry, or its role is unknown, the role with the smallest
                // key is used. An empty or null Roles list gives null.
                role = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }

            return role;
        }

        /// <summary>
        /// Returns the lowest level which the parameter can be written by. 
        /// </summary>
        /// <param name="dataInstance"></param>
        /// <returns></returns>
        private KeyValueFileInfoWrapper<uint, string> GetLowestWriteRole(DataInstance dataInstance)
        {
            // Same lookup with right id 2, falling back to the smallest key in the same way.
            var role = Roles?.FirstOrDefault(x => x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 2u)?.RoleId);

            if(role == null)
            {
                role = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }

            return role;
        }

        /// <summary>
        /// Returns the GenericVar implementation for a given Component Data Definition.
        /// </summary>
        /// <param name="textualComponentPath">Path of the component in textual form.</param>
        /// <param name="componentData">ComponentDefinition</param>
        /// <param name="dataInstance">Actual assignment of the componentdefinition to an axis or the singular axis.</param>
        /// <param name="axisId">Storage Index of the axis.</param>
        /// <param name="indexer">A potential indexer.</param>
        /// <param name="type">The underlying type.</param>
        /// <param name="isString"></param>
        /// <param name="listIndexer"></param>
        /// <param name="isListItem"></param>
        /// <returns></returns>
        private IParameterInfo GetGenericVarObjectsByComponentData(FullComponentPath textualComponentPath,
                                                                   ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData,
                                                                   DataInstance dataInstance,
                                                                   ushort axisId,
                                                                   ushort indexer,
                                                                   DataTypeDefinition type,
                                                                   bool isString = false,
                                                                   ushort? listIndexer = null,
                                                                   bool isListItem = false)
        {
            // The extrema unit must match the unit the instance names. Unlike CreateNumericVar,
            // there is no fallback to the first unit, so non-numeric parameters can carry a null
            // unit.
            var physicalQuantity = PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, componentData.PhysicalQuantitySymbol));
            var extremaUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            // The branches test, in order, the CLR type mapped from the data type name, and the
            // first match decides how the parameter is built.
            if(type.Type == typeof(bool))
            {
                // The raw default string is parsed without cleanup. Any failure, including a
                // missing default, leaves false.
                StringTryParseTo(type, dataInstance.DefaultValue, NumberType.Decimal, out object defaultObject);
                var defaultValue = (bool)defaultObject;

                // Booleans get the limits false and true.
                return new ParameterInfo<bool>(type,
                                               textualComponentPath,
                                               componentData.Name,
                                               defaultValue,
                                               false,
                                               true,
                                               extremaUnitDefinition,
                                               physicalQuantity,
                                               null,
                                               dataInstance.ToolGroupId,
                                               componentData.IsReadable,
                                               componentData.IsWriteable,
                                               GetLowestReadRole(dataInstance),
                                               GetLowestWriteRole(dataInstance),
                                               dataInstance.DataStorageId,
                                               componentData.Description,
                                               CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                               new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                               GetReInitGroup(componentData),
                                               null,
                                               null,
                                               null, null, null,
                                               SourceEnum);
            }
            else if(type.Type == typeof(string))
            {

                // Only string-typed arrays become string parameters; the caller decides this
                // through isString.
                if (isString)
                {
                    var defaultValue = dataInstance.DefaultValue ?? string.Empty;

                    // One surrounding pair of single quotes, then one pair of double quotes, is
                    // removed; for example 'AB' becomes AB.
                    if (defaultValue.StartsWith("'") && defaultValue.EndsWith("'"))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    if (defaultValue.StartsWith("\"") && defaultValue.EndsWith("\""))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    // The text is cut at the first backslash-zero sequence, so AB\0\0 becomes AB.
                    // The two characters are matched literally, not as a NUL character.
                    if (defaultValue.Contains("\\0"))
                    {
                        defaultValue = defaultValue.Substring(0, defaultValue.IndexOf("\\0", StringComparison.Ordinal));
                    }
                    
                    // Strings get no minimum or maximum, and the instance's ArraySize is passed as
                    // the final argument.
                    return new ParameterInfo<string>(type,
                                                     textualComponentPath,
                                                     componentData.Name,
                                                     defaultValue,
                                                     null,
                                                     null,
                                                     extremaUnitDefinition,
                                                     physicalQuantity,
                                                     null,
                                                     dataInstance.ToolGroupId,
                                                     componentData.IsReadable,
                                                     componentData.IsWriteable,
                                                     GetLowestReadRole(dataInstance),
                                                     GetLowestWriteRole(dataInstance),
                                                     dataInstance.DataStorageId,
                                                     componentData.Description,
                                                     CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                                     new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                     GetReInitGroup(componentData),
                                                     null,
                                                     null,
                                                     null,
                                                     null,
                                                     null,
                                                     SourceEnum,
                                                     dataInstance.ArraySize);
                }
                else
                {
                    // The caller reports this null as a parse error.
                    return null;
                }
            }
            else if (type.Type == typeof(byte)) // Basic variable types
            {
                // Each numeric CLR type gets CreateNumericVar with the same type argument, which
                // NumericVarFactory needs for its unboxing casts.
                return CreateNumericVar<byte>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(sbyte))
            {
                return CreateNumericVar<sbyte>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(ushort))
            {
                return CreateNumericVar<ushort>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(short))
            {
                return CreateNumericVar<short>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(uint))
            {
                return CreateNumericVar<uint>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(int))
            {
                return CreateNumericVar<int>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(ulong))
            {
                return CreateNumericVar<ulong>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(long))
            {
                return CreateNumericVar<long>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(float))
            {
                return CreateNumericVar<float>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(double))
            {
                return CreateNumericVar<double>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }
            else if (type.Type == typeof(EnumEntry) && type is EnumDefinition)
            {
                var enumDefinition = (EnumDefinition)type;

                // The enum default is the entry whose name equals the raw default string. No
                // match, or no default at all, leaves null.
                StringTryParseTo(type, dataInstance.DefaultValue, NumberType.Decimal, out object defaultObject);
                var defaultValue = (EnumEntry)defaultObject;
                // Allowed entries come from the instance's limitation, or all entries when it has
                // none.
                var possibilities = EnumEntryLegalPossibilities(dataInstance?.Limitation, enumDefinition);

                // Enum parameters get no numeric limits; the allowed entries are passed as the
                // last argument instead.
                return new ParameterInfo<EnumEntry>(type,
                                                    textualComponentPath,
                                                    componentData.Name,
                                                    defaultValue,
                                                    null,
                                                    null,
                                                    extremaUnitDefinition,
                                                    physicalQuantity,
                                                    null,
                                                    dataInstance.ToolGroupId,
                                                    componentData.IsReadable,
                                                    componentData.IsWriteable,
                                                    GetLowestReadRole(dataInstance),
                                                    GetLowestWriteRole(dataInstance),
                                                    dataInstance.DataStorageId,
                                                    componentData.Description,
                                                    CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, enumDefinition, null, dataInstance),
                                                    new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                    GetReInitGroup(componentData),
                                                    null,
                                                    null,
                                                    null,
                                                    null,
                                                    null,
                                                    SourceEnum,
                                                    0,
                                                    possibilities);
            }
            else if (type.Type == typeof(UnionDefinition))
            {
                // Union parameters are built without a default or limits, and the union definition
                // goes into the identifier.
                var unionDefinition = (UnionDefinition)type;
                return new ParameterInfo<object>(type,
                                                    textualComponentPath,
                                                    componentData.Name,
                                                    null,
                                                    null,
                                                    null,
                                                    extremaUnitDefinition,
                                                    physicalQuantity,
                                                    null,
                                                    dataInstance.ToolGroupId,
                                                    componentData.IsReadable,
                                                    componentData.IsWriteable,
                                                    GetLowestReadRole(dataInstance),
                                                    GetLowestWriteRole(dataInstance),
                                                    dataInstance.DataStorageId,
                                                    componentData.Description,
                                                    CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, unionDefinition, dataInstance),
                                                    new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                    GetReInitGroup(componentData),
                                                    null,
                                                    null,
                                                    null,
                                                    null,
                                                    null,
                                                    SourceEnum);
            }
            else
            {
                // Reached by types none of the branches accept, such as a plain DataTypeDefinition
                // whose name mapped to EnumEntry; the caller logs it.
                return null;
            }
        }
        private IParameterInfo CreateNumericVar<TType>(DataTypeDefinition typeDefinition,
                                               ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData,
                                               DataInstance dataInstance,
                                               FullComponentPath fullComponentPath,
                                               ushort axisId,
                                               ushort indexer,
                                               ushort? listIndexer,
                                               bool isListItem)
        {
            // Starting values are the type-wide default 0 and the full range of TType, for example
            // -128 to 127 for sbyte.
            var defaultValue = DefaultValueOfTypeDefinition(typeDefinition);
            var minValue = MinValueOfTypeDefinition(typeDefinition);
            var maxValue = MaxValueOfTypeDefinition(typeDefinition);
            // Cleanup also decides between decimal and hexadecimal, which ParseValue passes on to
            // the parser.
            var typedDefaultValueString = StringCleanup(dataInstance.DefaultValue);
            
            var physicalQuantity = PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, componentData.PhysicalQuantitySymbol));
            var extremaUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol));
            
            // When the instance names no unit, or one the quantity lacks, the quantity's first
            // unit is used. With no quantity, the unit stays null.
            if (extremaUnitDefinition == null)
            {
                extremaUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault();
            }

            var actualDefaultValue = defaultValue;
            var actualMinValue = minValue;
            var actualMaxValue = maxValue;

            #region Exchange limits with defaults on dataInstance
            // A missing or unparsable default leaves the type default; for example, "abc" leaves
            // 0.
            actualDefaultValue = ParseValue(typeDefinition, typedDefaultValueString, actualDefaultValue);

            // Only a value-area limitation changes the range; other limitation kinds leave the
            // full type range.
            if(dataInstance.Limitation?.Item != null && dataInstance.Limitation.Item is LimitationLimitValueArea)
            {
                if (((LimitationLimitValueArea)dataInstance.Limitation.Item).MinValue != null)
                {
                    var typedMinValueString = StringCleanup(((LimitationLimitValueArea)dataInstance.Limitation.Item).MinValue);
                    // A bound that fails to parse keeps the type-wide bound instead of stopping
                    // the build.
                    actualMinValue = ParseValue(typeDefinition, typedMinValueString, actualMinValue);
                }

                if (((LimitationLimitValueArea)dataInstance.Limitation.Item).MaxValue != null)
                {
                    var typedMaxValueString = StringCleanup(((LimitationLimitValueArea)dataInstance.Limitation.Item).MaxValue);
                    actualMaxValue = ParseValue(typeDefinition, typedMaxValueString, actualMaxValue);
                }
            }
            #endregion

            #region AlternativePhysicalUnits
            // One entry per alternative unit, each with its own default and range; the list is
            // empty when the instance lists none.
            var alternativeValueExtremaPerUnitList = new List<ValueExtremaPerUnit<TType>>();

            if(dataInstance.PhysicalUnit?.AlternativePhysicalUnitList != null)
            {
                // Alternative values fall back to the type-wide default, minimum and maximum, not
                // to the instance limits parsed above. The casts to TType unbox values of the
                // type's own CLR type.
                foreach (var alternativePhysicalUnit in dataInstance.PhysicalUnit?.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                {
                    //Default
                    var alternativePhysicalUnitDefaultValue = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue);

                    //Min
                    var alternativePhysicalUnitMinValue = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), minValue);

                    //Max
                    var alternativePhysicalUnitMaxValue = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), maxValue);

                    // The unit is found by symbol among the quantity's units and stays null when
                    // the quantity lacks it.
                    var alternativePhysicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, alternativePhysicalUnit.PhysicalUnitSymbol));
                    alternativeValueExtremaPerUnitList.Add(new ValueExtremaPerUnit<TType>(alternativePhysicalUnitDefaultValue,
                                                                                           alternativePhysicalUnitMinValue,
                                                                                           alternativePhysicalUnitMaxValue,
                                                                                           alternativePhysicalUnitDefinition));
                }
            }

            #endregion

            #region actual creation call

            // All values are still boxed here; NumericVarFactory unboxes them to the concrete
            // type.
            return NumericVarFactory<TType>(typeDefinition, componentData, dataInstance, actualDefaultValue, actualMinValue, actualMaxValue, extremaUnitDefinition, physicalQuantity, alternativeValueExtremaPerUnitList, fullComponentPath, axisId, indexer, listIndexer, isListItem);
            #endregion
        }

        /// <summary>
        /// Parses the given value string and returns it, or the old value if parsing fails.
        /// </summary>
        public static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            // For a uint type, the cleaned pair (Hexadecimal, "1F") parses to 31 and replaces
            // oldValue. For (Decimal, null), TryParse fails and oldValue comes back unchanged.
            if(StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out object result))
            {
                // An enum lookup reports success with a null result when no name matches, and this
                // check keeps oldValue in that case too.
                if (result != null)
                {
                    oldValue = result;
                }
            }

            return oldValue;
        }        

        private IEnumerable<EnumEntry> EnumEntryLegalPossibilities(Limitation limitation, EnumDefinition enumDefinition)
        {
            // Always returns a new list; with no limitation at all, it holds every entry.
            var defaultPossibilities = new List<EnumEntry>();
            if (limitation?.Item != null && limitation.Item is LimitationLimitValueArea)
            {
                var realLimitation = (LimitationLimitValueArea)limitation.Item;

                // The bounds start at the lowest and highest entry index, so an area that names
                // only one bound leaves the other end open.
                var minEnumPossibility = enumDefinition.EnumPossibilities.Min(x => x.Index);
                var maxEnumPossibility = enumDefinition.EnumPossibilities.Max(x => x.Index);

                if (realLimitation.MinValue != null)
                {
                    // Bounds are given as entry names. An unknown name keeps the default bound,
                    // and SingleOrDefault throws if two entries share the name.
                    var name = enumDefinition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(realLimitation.MinValue));
                    if (name != null)
                    {
                        minEnumPossibility = name.Index;
                    }
                }

                if (realLimitation.MaxValue != null)
                {
                    var name = enumDefinition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(realLimitation.MaxValue));
                    if (name != null)
                    {
                        maxEnumPossibility = name.Index;
                    }
                }

                foreach (var enumEntry in enumDefinition.EnumPossibilities)
                {
                    // Inclusive on both ends and filtered by index, not by position. With Off=0,
                    // Slow=1, Fast=2 and MinValue Slow, the result is Slow and Fast.
                    if (enumEntry.Index >= minEnumPossibility && enumEntry.Index <= maxEnumPossibility)
                    {
                        defaultPossibilities.Add(enumEntry);
                    }
                }
            }
            else if (limitation?.Item != null && limitation.Item is LimitationLimitEnumValueList)
            {
                // Entries are added in the order the limitation lists them; unknown names are
                // dropped and repeated names appear twice.
                var realLimitation = (LimitationLimitEnumValueList)limitation.Item;

                if (realLimitation.ValidEnumValue != null)
                {
                    foreach (var validEnumValue in realLimitation.ValidEnumValue)
                    {
                        var enumEntry = enumDefinition.EnumPossibilities.FirstOrDefault(x => Equals(x.Name, validEnumValue.Name));
                        if (enumEntry != null)
                        {
                            defaultPossibilities.Add(enumEntry);
                        }
                    }
                }
            }
            else
            {
                // Any other limitation kind, like no limitation, allows every entry in definition
                // order.
                foreach (var enumEntry in enumDefinition.EnumPossibilities)
                {
                    defaultPossibilities.Add(enumEntry);
                }
            }

            return defaultPossibilities;
        }

        /// <summary>
        /// Unboxes the prepared default, minimum and maximum into a ParameterInfo of the concrete
        /// numeric type and fills in the shared metadata: access roles, storage, identifiers and
        /// re-init group. The boxed values must be exactly that type, which holds because they come
        /// from the same type definition. The alternative-unit list is cast through object because
        /// TType and the branch type are the same at run time.
        /// </summary>
        private IParameterInfo NumericVarFactory<TType>(DataTypeDefinition typeDefinition,
                                                              ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData,                                                              
                                                              DataInstance dataInstance,
                                                              object defaultValue,
                                                              object minimumValue,
                                                              object maximumValue,
                                                              PhysicalUnitDefinition extremaUnitDefinition,
                                                              PhysicalQuantity physicalQuantity, 
                                                              List<ValueExtremaPerUnit<TType>> alternativeValueExtremaPerUnitList,
                                                              FullComponentPath fullComponentPath,
                                                              ushort axisId,
                                                              ushort indexer,
                                                              ushort? listIndexer,
                                                              bool isListItem)
        {
            //We need to check all type issues, then return specific versions
            if (typeDefinition.Type == typeof(byte))
            {
                // Byte parameters; the five trailing nulls are the same as in the other numeric
                // branches.
                return new ParameterInfo<byte>(typeDefinition,
                                               fullComponentPath,
                                               componentData.Name,
                                               (byte)defaultValue,
                                               (byte)minimumValue,
                                               (byte)maximumValue,
                                               extremaUnitDefinition,
                                               physicalQuantity,
                                               (List<ValueExtremaPerUnit<byte>>)(object)alternativeValueExtremaPerUnitList,
                                               dataInstance.ToolGroupId,
                                               componentData.IsReadable,
                                               componentData.IsWriteable,
                                               GetLowestReadRole(dataInstance),
                                               GetLowestWriteRole(dataInstance),
                                               dataInstance.DataStorageId,
                                               componentData.Description,
                                               CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                               new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                               GetReInitGroup(componentData),
                                               null,
                                               null,
                                               null, null, null,
                                               SourceEnum);
            }
            else if (typeDefinition.Type == typeof(sbyte))
            {
                return new ParameterInfo<sbyte>(typeDefinition,
                                               fullComponentPath,
                                               componentData.Name,
                                               (sbyte)defaultValue,
                                               (sbyte)minimumValue,
                                               (sbyte)maximumValue,
                                               extremaUnitDefinition,
                                               physicalQuantity,
                                               (List<ValueExtremaPerUnit<sbyte>>)(object)alternativeValueExtremaPerUnitList,
                                               dataInstance.ToolGroupId,
                                               componentData.IsReadable,
                                               componentData.IsWriteable,
                                               GetLowestReadRole(dataInstance),
                                               GetLowestWriteRole(dataInstance),
                                               dataInstance.DataStorageId,
                                               componentData.Description,
                                               CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                               new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                               GetReInitGroup(componentData),
                                               null, null, null, null, null,
                                               SourceEnum);
            }
            else if (typeDefinition.Type == typeof(short))
            {
                return new ParameterInfo<short>(typeDefinition,
                                                fullComponentPath,
                                                componentData.Name,
                                                (short)defaultValue,
                                                (short)minimumValue,
                                                (short)maximumValue,
                                                extremaUnitDefinition,
                                                physicalQuantity,
                                                (List<ValueExtremaPerUnit<short>>)(object)alternativeValueExtremaPerUnitList,
                                                dataInstance.ToolGroupId,
                                                componentData.IsReadable,
                                                componentData.IsWriteable,
                                                GetLowestReadRole(dataInstance),
                                                GetLowestWriteRole(dataInstance),
                                                dataInstance.DataStorageId,
                                                componentData.Description,
                                                CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                                new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                GetReInitGroup(componentData),
                                                null, null, null, null, null,
                                               SourceEnum);
            }
            else if (typeDefinition.Type == typeof(ushort))
            {
                return new ParameterInfo<ushort>(typeDefinition,
                                                 fullComponentPath,
                                                 componentData.Name,
                                                 (ushort)defaultValue,
                                                 (ushort)minimumValue,
                                                 (ushort)maximumValue,
                                                 extremaUnitDefinition,
                                                 physicalQuantity,
                                                 (List<ValueExtremaPerUnit<ushort>>)(object)alternativeValueExtremaPerUnitList,
                                                 dataInstance.ToolGroupId,
                                                 componentData.IsReadable,
                                                 componentData.IsWriteable,
                                                 GetLowestReadRole(dataInstance),
                                                 GetLowestWriteRole(dataInstance),
                                                 dataInstance.DataStorageId,
                                                 componentData.Description,
                                                 CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                                 new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                 GetReInitGroup(componentData),
                                                 null, null, null, null, null,
                                               SourceEnum);

            }
            else if (typeDefinition.Type == typeof(int))
            {
                return new ParameterInfo<int>(typeDefinition,
                                              fullComponentPath,
                                              componentData.Name,
                                              (int)defaultValue,
                                              (int)minimumValue,
                                              (int)maximumValue,
                                              extremaUnitDefinition,
                                              physicalQuantity,
                                              (List<ValueExtremaPerUnit<int>>)(object)alternativeValueExtremaPerUnitList,
                                              dataInstance.ToolGroupId,
                                              componentData.IsReadable,
                                              componentData.IsWriteable,
                                              GetLowestReadRole(dataInstance),
                                              GetLowestWriteRole(dataInstance),
                                              dataInstance.DataStorageId,
                                              componentData.Description,
                                              CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                              new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                              GetReInitGroup(componentData),
                                              null, null, null, null, null,
                                               SourceEnum);

            }
            else if (typeDefinition.Type == typeof(uint))
            {
                return new ParameterInfo<uint>(typeDefinition,
                                               fullComponentPath,
                                               componentData.Name,
                                               (uint)defaultValue,
                                               (uint)minimumValue,
                                               (uint)maximumValue,
                                               extremaUnitDefinition,
                                               physicalQuantity,
                                               (List<ValueExtremaPerUnit<uint>>)(object)alternativeValueExtremaPerUnitList,
                                               dataInstance.ToolGroupId,
                                               componentData.IsReadable,
                                               componentData.IsWriteable,
                                               GetLowestReadRole(dataInstance),
                                               GetLowestWriteRole(dataInstance),
                                               dataInstance.DataStorageId,
                                               componentData.Description,
                                               CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                               new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                GetReInitGroup(componentData),
                                               null, null, null, null, null,
                                               SourceEnum);
            }
            else if (typeDefinition.Type == typeof(long))
            {
                return new ParameterInfo<long>(typeDefinition,
                                               fullComponentPath,
                                               componentData.Name,
                                               (long)defaultValue,
                                               (long)minimumValue,
                                               (long)maximumValue,
                                               extremaUnitDefinition,
                                               physicalQuantity,
                                               (List<ValueExtremaPerUnit<long>>)(object)alternativeValueExtremaPerUnitList,
                                               dataInstance.ToolGroupId,
                                               componentData.IsReadable,
                                               componentData.IsWriteable,
                                               GetLowestReadRole(dataInstance),
                                               GetLowestWriteRole(dataInstance),
                                               dataInstance.DataStorageId,
                                               componentData.Description,
                                               CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                               new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                               GetReInitGroup(componentData),
                                               null, null, null, null, null,
                                               SourceEnum);

            }
            else if (typeDefinition.Type == typeof(ulong))
            {
                return new ParameterInfo<ulong>(typeDefinition,
                                                fullComponentPath,
                                                componentData.Name,
                                                (ulong)defaultValue,
                                                (ulong)minimumValue,
                                                (ulong)maximumValue,
                                                extremaUnitDefinition,
                                                physicalQuantity,
                                                (List<ValueExtremaPerUnit<ulong>>)(object)alternativeValueExtremaPerUnitList,
                                                dataInstance.ToolGroupId,
                                                componentData.IsReadable,
                                                componentData.IsWriteable,
                                                GetLowestReadRole(dataInstance),
                                                GetLowestWriteRole(dataInstance),
                                                dataInstance.DataStorageId,
                                                componentData.Description,
                                                CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                                new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                               GetReInitGroup(componentData),
                                               null, null, null, null, null,
                                               SourceEnum);

            }
            else if (typeDefinition.Type == typeof(float))
            {
                return new ParameterInfo<float>(typeDefinition,
                                                fullComponentPath,
                                                componentData.Name,
                                                (float)defaultValue,
                                                (float)minimumValue,
                                                (float)maximumValue,
                                                extremaUnitDefinition,
                                                physicalQuantity,
                                                (List<ValueExtremaPerUnit<float>>)(object)alternativeValueExtremaPerUnitList,
                                                dataInstance.ToolGroupId,
                                                componentData.IsReadable,
                                                componentData.IsWriteable,
                                                GetLowestReadRole(dataInstance),
                                                GetLowestWriteRole(dataInstance),
                                                dataInstance.DataStorageId,
                                                componentData.Description,
                                                CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                                new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                GetReInitGroup(componentData),
                                                null, null, null,  null, null,
                                               SourceEnum);

            }
            else if (typeDefinition.Type == typeof(double))
            {
                return new ParameterInfo<double>(typeDefinition,
                                                 fullComponentPath,
                                                 componentData.Name,
                                                 (double)defaultValue,
                                                 (double)minimumValue,
                                                 (double)maximumValue,
                                                 extremaUnitDefinition,
                                                 physicalQuantity,
                                                 (List<ValueExtremaPerUnit<double>>)(object)alternativeValueExtremaPerUnitList,
                                                 dataInstance.ToolGroupId,
                                                 componentData.IsReadable,
                                                 componentData.IsWriteable,
                                                 GetLowestReadRole(dataInstance),
                                                 GetLowestWriteRole(dataInstance),
                                                 dataInstance.DataStorageId,
                                                 componentData.Description,
                                                 CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                                 new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                                GetReInitGroup(componentData),
                                                 null, null, null, null, null,
                                                 SourceEnum);

            }
            else
            {
                // Reached only when the CLR type is none of the ten numeric types, which the
                // caller has already ruled out.
                return null;
            }
        }
                
        /// <summary>
        /// Returns the reinit group the component data belongs to, if any.
        /// </summary>
        /// <param name="componentData"></param>
        /// <returns></returns>
        private KeyValueFileInfoWrapper<uint, string> GetReInitGroup(ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData)
        {           
            // Matched by group name, not by id. The first group with that name wins, and no match
            // or no groups give null.
            return ReInitGroups?.FirstOrDefault(x => x.Value == componentData.ReInitGroupName);
        }

        /// <summary>
        /// Dynamically creates the parameter identifier.
        /// </summary>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="axisId"></param>
        /// <param name="indexer"></param>
        /// <param name="listIndexer"></param>
        /// <param name="isListItem"></param>
        /// <param name="enumDefinition"></param>
        /// <param name="unionDefinition"></param>
        /// <param name="dataInstance"></param>
        /// <returns></returns>
        private static ParameterIdentifier CreateParameterIdentifier(DataTypeDefinition dataTypeDefinition,
                                                                     ushort axisId,
                                                                     ushort indexer,
                                                                     ushort? listIndexer,
                                                                     bool isListItem,
                                                                     EnumDefinition enumDefinition,
                                                                     UnionDefinition unionDefinition,
                                                                     DataInstance dataInstance)
        {
            // A missing list index becomes 0, and only list items get an array identifier sized by
            // ArraySize. For example, element 3 of an 8-element array gets list index 3 and an
            // array identifier of size 8, while a scalar gets 0 and null.
            return new ParameterIdentifier(dataTypeDefinition,
                                           axisId,
                                           dataInstance.Id,
                                           indexer,
                                           listIndexer.GetValueOrDefault(),
                                           enumDefinition,
                                           unionDefinition,
                                           isListItem ? new ParameterArrayIdentifier(dataTypeDefinition, axisId, dataInstance.Id, indexer, (ushort)dataInstance.ArraySize, enumDefinition, unionDefinition) : null);
        }
        #endregion

        /// <summary>
        /// Tells StringTryParseTo whether the cleaned text is decimal or hexadecimal;
        /// floating-point types refuse Hexadecimal.
        /// </summary>
        public enum NumberType { Decimal, Hexadecimal};

        /// <summary>
        /// Returns a value and its numeric type. IMPORTANT the cleanup is device specific. This is for the handling of values in the MC6 device description. Other formats must adapt their cleanup.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            // Null input yields a decimal pair with null text, which every TryParse rejects, so
            // ParseValue keeps its fallback.
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
            }

            input = input.Trim();
            // The prefix test ignores case. The prefix is cut off and only hex digits and dots
            // remain, so " 0X00ff " becomes (Hexadecimal, "00ff").
            if (input.ToLower().StartsWith("0x")) { 
                return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, Regex.Replace(input.Substring(2), "[^.0-9A-Fa-f]", string.Empty));
            }          

            // Decimal text keeps only digits, minus signs, dots and the exponent letters, so "1.5
            // ms" becomes "1.5" and "-20 %" becomes "-20".
            return new KeyValuePair<NumberType, string>(NumberType.Decimal, Regex.Replace(input, "[^-.0-9eE]", string.Empty));
        }
        #region static / device specific util

        /// <summary>
        /// Returns a boxed default value for a given type definition.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object DefaultValueOfTypeDefinition(IDataTypeDefinition type)
        {
            // Returns false for bool and a boxed zero of the exact CLR type for numbers, so later
            // unboxing casts match; for example, UINT16 gets (ushort)0. Strings get the empty
            // string, and enums, unions or unknown types get null. The type must not be null.
            if (type.Type == typeof(bool))
            {
                return false;
            }
            else if (type.Type == typeof(byte)) // Basic variable types
            {
                return (byte)0;
            }
            else if (type.Type == typeof(sbyte))
            {
                return (sbyte)0;
            }
            else if (type.Type == typeof(short))
            {
                return (short)0;
            }
            else if (type.Type == typeof(ushort))
            {
                return (ushort)0;
            }
            else if (type.Type == typeof(int))
            {
                return 0;
            }
            else if (type.Type == typeof(uint))
            {
                return 0u;
            }
            else if (type.Type == typeof(long))
            {
                return 0L;
            }
            else if (type.Type == typeof(ulong))
            {
                return 0ul;
            }
            else if (type.Type == typeof(float))
            {
                return 0f;
            }
            else if (type.Type == typeof(double))
            {
                return 0d;
            }
            else if (type.Type == typeof(string))
            {
                return string.Empty;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a boxed maximum value for a given type definition
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object MaxValueOfTypeDefinition(IDataTypeDefinition type)
        {
            // Only numeric types have a maximum; bool, string, enum and union types give null. For
            // float and double this is the largest finite value.
            if (type.Type == typeof(byte)) // Basic variable types
            {
                return byte.MaxValue;
            }
            else if (type.Type == typeof(sbyte))
            {
                return sbyte.MaxValue;
            }
            else if (type.Type == typeof(short))
            {
                return short.MaxValue;
            }
            else if (type.Type == typeof(ushort))
            {
                return ushort.MaxValue;
            }
            else if (type.Type == typeof(int))
            {
                return int.MaxValue;
            }
            else if (type.Type == typeof(uint))
            {
                return uint.MaxValue;
            }
            else if (type.Type == typeof(long))
            {
                return long.MaxValue;
            }
            else if (type.Type == typeof(ulong))
            {
                return ulong.MaxValue;
            }
            else if (type.Type == typeof(float))
            {
                return float.MaxValue;
            }
            else if (type.Type == typeof(double))
            {
                return double.MaxValue;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a boxed minimum value for a given type definition
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object MinValueOfTypeDefinition(IDataTypeDefinition type)
        {
            // For float and double this is the most negative finite value, not the smallest
            // positive one; non-numeric types give null.
            if (type.Type == typeof(byte)) // Basic variable types
            {
                return byte.MinValue;
            }
            else if (type.Type == typeof(sbyte))
            {
                return sbyte.MinValue;
            }
            else if (type.Type == typeof(short))
            {
                return short.MinValue;
            }
            else if (type.Type == typeof(ushort))
            {
                return ushort.MinValue;
            }
            else if (type.Type == typeof(int))
            {
                return int.MinValue;
            }
            else if (type.Type == typeof(uint))
            {
                return uint.MinValue;
            }
            else if (type.Type == typeof(long))
            {
                return long.MinValue;
            }
            else if (type.Type == typeof(ulong))
            {
                return ulong.MinValue;
            }
            else if (type.Type == typeof(float))
            {
                return float.MinValue;
            }
            else if (type.Type == typeof(double))
            {
                return double.MinValue;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Tries parsing a string to a generic value for a given type definition.
        /// </summary>
        /// <param name="type">Type definition to determine underlying type.</param>
        /// <param name="text">String to need parsing.</param>
        /// <param name="value">Will always return a boxed value. Primitive false or null for the given primitive type.</param>
        /// <returns>False on parse failure.</returns>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            // bool.TryParse accepts "true" or "false" in any case; anything else returns false
            // with the value false.
            if (type.Type == typeof(bool))
            {
                var result = bool.TryParse(text, out bool var);
                value = var;
                return result;
            }
            else if (type.Type == typeof(byte)) // Basic variable types
            {
                bool result;
                // Hexadecimal text is parsed as the raw bit pattern, so for signed types it wraps:
                // "FF" gives -1 as sbyte, and "1FF" fails for byte.
                if (numberType == NumberType.Hexadecimal)
                {
                    result = byte.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out byte var);
                    value = var;
                    return result;
                }
                else
                {
                    // Decimal text uses the invariant culture with NumberStyles.Any. A value
                    // outside the type's range, such as "-5" for byte, fails and the caller keeps
                    // its fallback.
                    result = byte.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out byte var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(sbyte))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = sbyte.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out sbyte var);
                    value = var;
                    return result;
                }
                else
                {
                    result = sbyte.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out sbyte var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(short))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = short.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out short var);
                    value = var;
                    return result;
                }
                else
                {
                    result = short.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out short var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(ushort))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = ushort.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out ushort var);
                    value = var;
                    return result;
                }
                else
                {
                    result = ushort.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out ushort var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(int))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = int.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out int var);
                    value = var;
                    return result;
                }
                else
                {
                    result = int.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out int var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(uint))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = uint.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out uint var);
                    value = var;
                    return result;
                }
                else
                {
                    result = uint.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out uint var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(long))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = long.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out long var);
                    value = var;
                    return result;
                }
                else
                {
                    result = long.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out long var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(ulong))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = ulong.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out ulong var);
                    value = var;
                    return result;
                }
                else
                {
                    result = ulong.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out ulong var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(float))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Hexadecimal floats are refused outright, so a 0x-prefixed float value always
                    // falls back.
                    value = 0f;
                    return false;
                }
                else
                {
                    // Decimal floats accept exponents, so "1e3" parses to 1000.
                    result = float.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out float var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(double))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    value = 0d;
                    return false;
                }
                else
                {
                    result = double.TryParse(text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out double var);
                    value = var;
                    return result;
                }
            }
            else if (type.Type == typeof(EnumEntry) && type is EnumDefinition)
            {
                // The enum entry is looked up by exact name, and the method reports success even
                // when none matches. The value is then null, and ParseValue ignores null results.
                value = ((EnumDefinition)type).EnumPossibilities.SingleOrDefault(x => x.Name.Equals(text));
                return true;
            }
            else
            {
                // Unions and any other type cannot be parsed from text.
                value = null;
                return false;
            }
        }
        #endregion
    }
}
