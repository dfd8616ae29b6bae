using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    /// <summary>
    /// Implements IDeviceXmlInterpreter over a single XML text. Instances come only from the
    /// internal constructor, and every list and lazily parsed collection is derived from the
    /// importer loaded there, so nothing can be reloaded or replaced after construction.
    /// </summary>
    public class DeviceXmlInterpreterActual : IDeviceXmlInterpreter
    {
        /// <summary>
        /// Source tag handed to every definition, wrapper and parameter built here, so each result
        /// carries the file kind it came from; SourceEnum exposes the same value.
        /// </summary>
        private readonly FileSourceEnum _fileSourceEnum;

        /// <summary>
        /// Holds the loaded XML. Every Parse method reads from it, so it must be loaded in the
        /// constructor before any list is built, and it stays alive for the lazy parses that run
        /// later.
        /// </summary>
        private XMLImporterActual _importer;
        /// <summary>
        /// Cache for ParameterInfos. Null means not parsed yet; if the file has no firmware list
        /// the parse returns null again, so in that case the parse reruns on each read.
        /// </summary>
        private List<IParameterInfo> _componentDataParameters;
        /// <summary>
        /// Cache for MethodDefinitions, filled on first read with the same null rule as the
        /// parameter cache; ParseAllAssociations may fill it too, because record-set associations
        /// read MethodDefinitions.
        /// </summary>
        private List<IMethodDefinition> _componentMethodDefinitions;
        /// <summary>
        /// Cache for DiagnosisDefinitions, filled on first read; null from the parse (no firmware
        /// list) leaves it unset.
        /// </summary>
        private List<IDiagnosisDefinition> _componentDiagnosisDefinitions;

        /// <summary>
        /// Cache for Associations. A null parse result is replaced by an empty list, so after the
        /// first read this field is never null and associations are parsed once.
        /// </summary>
        private List<Association> _associations;

        /// <summary>
        /// Messages for parameters that could not be built. Entries are appended during the lazy
        /// parameter parse, so the list stays empty until ParameterInfos has been read.
        /// </summary>
        private readonly List<string> _parseErrors = new List<string>();

        /// <summary>
        /// Kept after construction because Version reads from it and the parse exception takes its
        /// Exception.
        /// </summary>
        private ISchemaValidator _schemaValidator;
        /// <summary>
        /// Stored only as a label; loading works from the text argument, not from this name.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Construction order matters only in that the importer is loaded before any Parse call,
        /// since each of them reads the importer directly. The eager lists are independent of each
        /// other except ParseAllUnions, which re-parses simple types and enums itself. The lazy
        /// collections are not touched here, so parse errors for parameters do not surface during
        /// construction.
        /// </summary>
        internal DeviceXmlInterpreterActual(string fileName, string text, FileSourceEnum fileSourceEnum, ISchemaValidator schemaValidator)
        {
            FileName = fileName;
            _fileSourceEnum = fileSourceEnum;
            _importer = new XMLImporterActual();
            _schemaValidator = schemaValidator;

            // Loads the XML text; the validator is given to the importer, and its Exception is
            // what the failure path below reports.
            _importer.LoadDeviceDataDefinitionFromString(text, schemaValidator);
            if (_importer.FileNotParsable)
            {
                // The exception carries the whole raw text, the source kind and the validator's
                // exception; no lists are built in this case.
                throw new Data.DeviceXmlParseException(text, fileSourceEnum, _schemaValidator.Exception);
            }

            //Init all contained firmware version and supported devices
            ContainedFirmwareVersions = _importer.GetFirmwareVersions()?
                .Select(x => x.VersionNumber)
                .ToList();
            // Built from a second call to GetFirmwareVersions: one device name per firmware entry,
            // taken from its SupportedDevice. Null, like ContainedFirmwareVersions, when the
            // importer returns no firmware list.
            SupportedDeviceNames = _importer.GetFirmwareVersions()?
                .Select(x => x.SupportedDevice.DeviceName)
                .ToList();

            //Get all Enums
            EnumsList = ParseAllEnums()?
                .OrderBy(x => x.Id)
                .ToList();

            //Get all simple types
            SimpleTypesList = ParseAllSimpleTypes()?
                .OrderBy(x => x.Id)
                .ToList();

            //Get all Unions
            UnionsList = ParseAllUnions()?
                .OrderBy(x => x.Id)
                .ToList();

            //Get all tool groups
            ToolGroups = ParseAllToolGroups()?
                .OrderBy(x => x.Key)
                .ToList();

            //Get all Roles
            Roles = ParseAllRoles()?
                .OrderBy(x => x.Key)
                .ToList();

            //Get all Physical quantities
            PhysicalQuantities = ParseAllPhysicalQuantities()?
                .OrderBy(x => x.Id)
                .ToList();

            //Get all DataStorages
            DataStorages = ParseAllDataStorages()?
                .OrderBy(x => x.Key)
                .ToList();

            //Get all ReInitGroups
            ReInitGroups = ParseAllReInitGroups()?
                .OrderBy(x => x.Key)
                .ToList();
        }

        /// <summary>
        /// Gets text representations of firmware versions contained by the XML.
        /// </summary>
        /// <returns>List of all firmware versions present in the XML.</returns>
        public IReadOnlyList<string> ContainedFirmwareVersions { get; }

        /// <summary>
        /// Gets text representations of devices supported by the firmware.
        /// </summary>
        public IReadOnlyList<string> SupportedDeviceNames { get; }

        /// <summary>
        /// Gets the VersionNumber of the given SchemaInterpreter.
        /// </summary>
        public string Version => _schemaValidator.Version;

        /// <summary>
        /// Gets the TypesDictionary containing all SimpleTypes, Enums and Unions.
        /// </summary>
        public IReadOnlyList<DataTypeDefinition> TypesDictionary
        {
            // Builds a fresh merged list on every read: simple types, then enums, then unions,
            // sorted by Id. Null source lists are skipped, so the result is empty rather than null
            // when the file has no data types. Lookups by name in the parameter, argument and
            // mapping code all go through this property.
            get
            {
                List<DataTypeDefinition> typesList = new List<DataTypeDefinition>();

                if (SimpleTypesList != null)
                {
                    typesList.AddRange(SimpleTypesList);
                }

                if (EnumsList != null)
                {
                    typesList.AddRange(EnumsList);
                }

                if (UnionsList != null)
                {
                    typesList.AddRange(UnionsList);
                }

                // LINQ OrderBy is stable, so entries with equal Id keep the order simple type,
                // enum, union.
                return typesList.OrderBy(x => x.Id).ToList();
            }
        }

        /// <summary>
        /// Gets the Enums contained by the XML.
        /// </summary>
        public IReadOnlyList<EnumDefinition> EnumsList { get; }

        /// <summary>
        /// Gets the Unions contained by the XML.
        /// </summary>
        public IReadOnlyList<UnionDefinition> UnionsList { get; }

        /// <summary>
        /// Gets the simple types contained by the XML.
        /// </summary>
        public IReadOnlyList<DataTypeDefinition> SimpleTypesList { get; }

        /// <summary>
        /// Gets the tool groups contained by the XML. (Ex: Trace, SysInfo...)
        /// </summary>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ToolGroups { get; }

        /// <summary>
        /// Gets the roles contained by the XML.
        /// </summary>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> Roles { get; }

        /// <summary>
        /// Gets the data storages used by this device.
        /// </summary>
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> DataStorages { get; }

        /// <summary>
        /// Gets All ReInit Groups used by this device.
        /// </summary>
        public List<KeyValueFileInfoWrapper<uint, string>> ReInitGroups { get; }

        /// <inheritdoc />
        public IReadOnlyList<Association> Associations => _associations ?? (_associations = ParseAllAssociations()?
                                                              .OrderBy(x => x.Id)
                                                              .ToList() ?? new List<Association>());

        /// <summary>
        /// Gets all physical quantities .
        /// </summary>
        public IReadOnlyList<PhysicalQuantity> PhysicalQuantities { get; }

        /// <summary>
        /// Gets all <see cref="IParameterInfo"/>.
        /// </summary>
        public IEnumerable<IParameterInfo> ParameterInfos
        {
            // Parses on first read and caches the unsorted list. Each read returns a new deferred
            // OrderBy over ParameterIdentifier, so every enumeration sorts again, and null is
            // returned when the file has no firmware list.
            get
            {
                if (_componentDataParameters == null)
                {
                    _componentDataParameters = ParseAllComponentDataParameters();
                }

                return _componentDataParameters?.OrderBy(x => x.ParameterIdentifier);
            }
        }

        /// <summary>
        /// Gets all <see cref="IMethodDefinition"/>.
        /// </summary>
        public IEnumerable<IMethodDefinition> MethodDefinitions
        {
            // Same caching as ParameterInfos, sorted by PathNumeric. A first read may happen
            // indirectly through Associations, since record-set associations are created from this
            // collection.
            get
            {
                if (_componentMethodDefinitions == null)
                {
                    _componentMethodDefinitions = ParseAllMethodDefinitions();
                }

                return _componentMethodDefinitions?.OrderBy(x => x.PathNumeric);
            }
        }

        /// <summary>
        /// Gets all <see cref="IDiagnosisDefinition"/>.
        /// </summary>
        public IEnumerable<IDiagnosisDefinition> DiagnosisDefinitions
        {
            // Same caching as ParameterInfos, sorted by PathNumeric; null when the file has no
            // firmware list.
            get
            {
                if (_componentDiagnosisDefinitions == null)
                {
                    _componentDiagnosisDefinitions = ParseAllDiagnosisDefinitions();
                }

                return _componentDiagnosisDefinitions?.OrderBy(x => x.PathNumeric);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller holding it sees messages appended by
        /// later lazy parsing.
        /// </summary>
        public List<string> ParseErrors => _parseErrors;

        public FileSourceEnum SourceEnum => _fileSourceEnum;

        #region ParseMethods

        /// <summary>
        /// Expands every data instance of the first firmware's topology into parameters. The system
        /// node comes first with axis id 0 and path label System; each axis node follows in array
        /// order with axis ids 1, 2 and so on and label Axis. A selective instance definition
        /// yields one set per listed index, a linear one yields NumberOfInstances sets with indexes
        /// 0 to n-1, anything else one set at index 0. Returns null when the importer has no
        /// firmware list and an empty list when that list is empty.
        /// </summary>
        private List<IParameterInfo> ParseAllComponentDataParameters()
        {
            var firmwares = _importer.GetFirmwareVersions();
            var dataItems = _importer.GetDataItems();
            var components = _importer.GetComponents();
            // Stays 0 for the system node; it is raised once before the axis loop and once after
            // each axis, so axis node i of the array gets id i + 1.
            ushort axisId = 0;

            if (firmwares == null)
            {
                return null;
            }

            List<IParameterInfo> list = new List<IParameterInfo>();
            // Only the first firmware version is expanded; any further entries do not contribute
            // parameters.
            var firmwareVersion = firmwares?.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return list;
            }

            // The system node may have no data list; then only axis nodes contribute and axis ids
            // still start at 1.
            if (firmwareVersion.Topology.SystemNode.DataList?.DataInstance != null)
            {
                foreach (DataInstance dataInstance in firmwareVersion.Topology.SystemNode.DataList.DataInstance)
                {
                    // Single throws when the instance id matches no data definition or more than
                    // one; such an exception ends the whole lazy parse instead of being logged in
                    // ParseErrors.
                    var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
                    // A missing component is allowed and gives a null name in the path, but two
                    // components with the same id make SingleOrDefault throw.
                    var component = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
                    var indexerEnumerable = new List<uint>();

                    if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective selectiveIndexer)
                    {
                        // ValidIndex may be absent, which makes the list null; the instance then
                        // yields no parameters at all.
                        indexerEnumerable = selectiveIndexer.ValidIndex?.Select(x => x.Index).ToList();
                        if (indexerEnumerable != null)
                        {
                            foreach (var index in indexerEnumerable)
                            {
                                // System paths always use axis 0 and the full uint index value.
                                FullComponentPath textualComponentPath = new FullComponentPath(0, "System", xmlDefinition.ComponentId, component?.Name, index);
                                // The index is narrowed to ushort for the identifiers, so the path
                                // and the identifiers receive the same number only for indexes up
                                // to 65535.
                                list.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath, xmlDefinition, dataInstance, axisId, (ushort)index));
                            }
                        }
                    }
                    else
                    {
                        // One instance is the default for instances without an instance definition
                        // or with an item that is neither selective nor linear.
                        uint numberOfIndexers = 1;
                        if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linearIndexer)
                        {
                            numberOfIndexers = linearIndexer.NumberOfInstances;
                        }

                        // Example: NumberOfInstances 3 yields indexers 0, 1 and 2;
                        // NumberOfInstances 0 yields none, so the instance adds nothing.
                        for (ushort indexer = 0; indexer < numberOfIndexers; indexer++)
                        {
                            FullComponentPath textualComponentPath = new FullComponentPath(0, "System", xmlDefinition.ComponentId, component?.Name, indexer);
                            list.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath, xmlDefinition, dataInstance, axisId, indexer));
                        }
                    }
                }
            }

            // Moves to axis id 1 before the first axis node, whether or not the system node had
            // data.
            axisId++;
            // Precondition: the topology must carry an axis node array, possibly empty, because
            // its Length is read without a null check.
            for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
            {
                // An axis node without data instances still takes an axis id, since axisId is
                // raised after this check either way.
                if (firmwareVersion.Topology.AxisNodeList[i].DataList?.DataInstance != null)
                {
                    foreach (DataInstance dataInstance in firmwareVersion.Topology.AxisNodeList[i].DataList.DataInstance)
                    {
                        // Same lookup rule as for the system node: exactly one data definition
                        // must match the instance id.
                        var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
                        var component = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                        var indexerEnumerable = new List<uint>();
                        if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective selectiveIndexer)
                        {
                            indexerEnumerable = selectiveIndexer.ValidIndex?.Select(x => x.Index).ToList();
                            if (indexerEnumerable != null)
                            {
                                foreach (var index in indexerEnumerable)
                                {
                                    // The path gets the running axis id, so the first entry of
                                    // AxisNodeList appears as axis 1 in both the path and the
                                    // identifiers.
                                    FullComponentPath textualComponentPath = new FullComponentPath((uint)axisId, "Axis", xmlDefinition.ComponentId, component?.Name, index);
                                    list.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath, xmlDefinition, dataInstance, axisId, (ushort)index));
                                }
                            }
                        }
                        else
                        {
                            uint numberOfIndexers = 1;

                            if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linearIndexer)
                            {
                                numberOfIndexers = linearIndexer.NumberOfInstances;
                            }

                            for (ushort indexer = 0; indexer < numberOfIndexers; indexer++)
                            {
                                FullComponentPath textualComponentPath = new FullComponentPath((uint)axisId, "Axis", xmlDefinition.ComponentId, component?.Name, indexer);
                                list.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath, xmlDefinition, dataInstance, axisId, indexer));
                            }
                        }
                    }
                }

                // Raised for every axis node, keeping axis ids aligned with array positions plus
                // one.
                axisId++;
            }

            // Holds system parameters first, then axis parameters in axis order; sorting happens
            // only in ParameterInfos.
            return list;
        }

        /// <summary>
        /// Expands method instances with the same topology walk as parameters: system node at axis
        /// 0, then axis nodes from 1, each instance repeated per index. All MethodDefinitions
        /// created from one instance share the same input and output lists, access level and right
        /// id. The tool group name is looked up by the instance's ToolGroupId and is null when no
        /// group matches. Returns null without a firmware list and an empty list when it is empty.
        /// </summary>
        private List<IMethodDefinition> ParseAllMethodDefinitions()
        {
            var firmwares = _importer.GetFirmwareVersions();
            var methodItems = _importer.GetMethodItems();
            var components = _importer.GetComponents();
            // Raw tool groups from the importer are used for name lookups by id; ToolGroups is
            // built from the same importer call but wrapped and sorted.
            var toolGroups = _importer.GetToolGroups();
            ushort axisId = 0;

            if (firmwares == null)
            {
                return null;
            }

            List<IMethodDefinition> list = new List<IMethodDefinition>();
            var firmwaresVersion = firmwares.FirstOrDefault();
            if (firmwaresVersion == null)
            {
                return list;
            }

            // The outer check skips a missing method list; the inner one also skips a list without
            // instances.
            if (firmwaresVersion.Topology.SystemNode.MethodList != null)
            {
                if (firmwaresVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
                {
                    foreach (MethodInstance methodInstance in firmwaresVersion.Topology.SystemNode.MethodList.MethodInstance)
                    {
                        // Single throws when the instance id matches no method definition or
                        // several; that ends the lazy method parse.
                        var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                        var component = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                        // Only the first access entry is read, and its RoleId becomes the access
                        // level. Without an access list the null goes through Convert.ToUInt32,
                        // which returns 0.
                        var accessLevel = Convert.ToUInt32(methodInstance.MethodAccessList?.FirstOrDefault()?.RoleId);
                        // Right id from the same first access entry; 0 when there is none.
                        var rightId = Convert.ToUInt32(methodInstance.MethodAccessList?.FirstOrDefault()?.MethodRightId);
                        var indexerEnumerable = new List<uint>();

                        // Input and output lists are built once per instance, pairing the
                        // definition entries with this instance's data by IndexNumber, and reused
                        // for every index below.
                        var inputParameters = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                        var outputParameters = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);

                        if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective selectiveIndexer)
                        {
                            indexerEnumerable = selectiveIndexer.ValidIndex?.Select(x => x.Index).ToList();
                            if (indexerEnumerable != null)
                            {
                                foreach (var index in indexerEnumerable)
                                {
                                    FullComponentPath textualComponentPath = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, component?.Name, index);
                                    // The identifier uses the running axisId, which is 0 for the
                                    // system node, the method definition's id and the index
                                    // narrowed to ushort.
                                    MethodIdentifier methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, (ushort)index);

                                    // ToolGroupId is passed even when no tool group has that id;
                                    // only the name argument becomes null then.
                                    list.Add(new MethodDefinition(
                                                 textualComponentPath,
                                                 xmlMethodDefinition,
                                                 xmlMethodDefinition.Name,
                                                 xmlMethodDefinition.Description,
                                                 methodInstance.ToolGroupId,
                                                 toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                 rightId,
                                                 accessLevel,
                                                 methodIdentifier,
                                                 new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, (ushort)index),
                                                 inputParameters,
                                                 outputParameters,
                                                 SourceEnum));
                                }
                            }
                        }
                        else
                        {
                            uint numberOfIndexers = 1;

                            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linearIndexer)
                            {
                                numberOfIndexers = linearIndexer.NumberOfInstances;
                            }

                            for (ushort indexer = 0; indexer < numberOfIndexers; indexer++)
                            {
                                FullComponentPath textualComponentPath = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, component?.Name, indexer);
                                MethodIdentifier methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, indexer);

                                list.Add(new MethodDefinition(
                                             textualComponentPath,
                                             xmlMethodDefinition,
                                             xmlMethodDefinition.Name,
                                             xmlMethodDefinition.Description,
                                             methodInstance.ToolGroupId,
                                             toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                             rightId,
                                             accessLevel,
                                             methodIdentifier,
                                             new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, indexer),
                                             inputParameters,
                                             outputParameters,
                                             SourceEnum));
                            }
                        }
                    }
                }
            }

            // Axis methods start at axis id 1, matching the numbering of parameters.
            axisId++;
            // Same precondition as for parameters: AxisNodeList must be present, possibly empty.
            for (uint i = 0; i < firmwaresVersion.Topology.AxisNodeList.Length; i++)
            {
                // An axis without method instances still takes an axis id because axisId is raised
                // after this check.
                if (firmwaresVersion.Topology.AxisNodeList[i].MethodList?.MethodInstance != null)
                {
                    foreach (MethodInstance methodInstance in firmwaresVersion.Topology.AxisNodeList[i].MethodList.MethodInstance)
                    {
                        // Same Single rule as the system branch: exactly one method definition per
                        // instance id.
                        var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                        var component = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                        var accessLevel = Convert.ToUInt32(methodInstance.MethodAccessList?.FirstOrDefault()?.RoleId);
                        var rightId = Convert.ToUInt32(methodInstance.MethodAccessList?.FirstOrDefault()?.MethodRightId);

                        var inputParameters = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                        var outputParameters = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);

                        if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective selectiveIndexer)
                        {
                            // A missing ValidIndex gives null and the instance adds no methods.
                            var validIndexes = selectiveIndexer.ValidIndex?.Select(x => x.Index).ToList();
                            if (validIndexes != null)
                            {
                                foreach (var index in validIndexes)
                                {
                                    // axisId is passed straight into the path here, giving the
                                    // same numbers as the explicit casts in the other passes.
                                    FullComponentPath textualComponentPath = new FullComponentPath(axisId, "Axis", xmlMethodDefinition.ComponentId, component?.Name, index);
                                    MethodIdentifier methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, (ushort)index);

                                    list.Add(new MethodDefinition(
                                                 textualComponentPath,
                                                 xmlMethodDefinition,
                                                 xmlMethodDefinition.Name,
                                                 xmlMethodDefinition.Description,
                                                 methodInstance.ToolGroupId,
                                                 toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                 rightId,
                                                 accessLevel,
                                                 methodIdentifier,
                                                 new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, (ushort)index),
                                                 inputParameters,
                                                 outputParameters,
                                                 SourceEnum));
                                }
                            }
                        }
                        else
                        {
                            uint numberOfIndexers = 1;

                            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linearIndexer)
                            {
                                numberOfIndexers = linearIndexer.NumberOfInstances;
                            }

                            for (ushort indexer = 0; indexer < numberOfIndexers; indexer++)
                            {
                                FullComponentPath textualComponentPath = new FullComponentPath(axisId, "Axis", xmlMethodDefinition.ComponentId, component?.Name, indexer);
                                // Example: the second axis node with a linear definition of 2
                                // instances gives identifiers with axis 2 and indexes 0 and 1.
                                MethodIdentifier methodIdentifier = new MethodIdentifier(axisId, xmlMethodDefinition.Id, indexer);

                                list.Add(new MethodDefinition(
                                             textualComponentPath,
                                             xmlMethodDefinition,
                                             xmlMethodDefinition.Name,
                                             xmlMethodDefinition.Description,
                                             methodInstance.ToolGroupId,
                                             toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                             rightId,
                                             accessLevel,
                                             methodIdentifier,
                                             new ComponentIdentifier(axisId, xmlMethodDefinition.ComponentId, indexer),
                                             inputParameters,
                                             outputParameters,
                                             SourceEnum));
                            }
                        }
                    }
                }

                // Raised per axis node so axis ids match those of parameters and diagnoses for the
                // same topology.
                axisId++;
            }

            return list;
        }

        /// <summary>
        /// Expands diagnosis instances with the same topology walk as methods: system node at axis
        /// 0, axis nodes from 1, one DiagnosisDefinition per index. Each definition gets the
        /// argument descriptors, the tool group id and name, and the DataIdDiagLogSettings and
        /// DataIdErrorReaction values copied from the XML definition. Returns null without a
        /// firmware list and an empty list when it is empty.
        /// </summary>
        private List<IDiagnosisDefinition> ParseAllDiagnosisDefinitions()
        {
            var firmwares = _importer.GetFirmwareVersions();
            var diagnosisItems = _importer.GetDiagnosisItems();
            var components = _importer.GetComponents();
            var toolGroups = _importer.GetToolGroups();
            ushort axisId = 0;

            if (firmwares == null)
            {
                return null;
            }

            List<IDiagnosisDefinition> list = new List<IDiagnosisDefinition>();
            var firmwaresVersion = firmwares.FirstOrDefault();
            if (firmwaresVersion == null)
            {
                return list;
            }

            if (firmwaresVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                foreach (DiagnosisInstance diagnosisInstance in firmwaresVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Single throws when the instance id matches no diagnosis definition or
                    // several, ending the lazy diagnosis parse.
                    var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                    var component = components.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                    // Null instance data means no array shape, default value or limitation: each
                    // argument gets its type's zero, full range and all enum entries. An absent
                    // argument list gives an empty list.
                    var propertyList = GetInputOutputParameters(xmlDiagnosisDefinition.ArgumentList?.InputOutputDataDefinition, null);

                    if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective selectiveIndexer)
                    {
                        var indexerEnumerable = selectiveIndexer.ValidIndex?.Select(x => x.Index).ToList();
                        if (indexerEnumerable != null)
                        {
                            foreach (var index in indexerEnumerable)
                            {
                                // System diagnoses use axis 0 in the path and the full uint index;
                                // the identifiers get the index narrowed to ushort.
                                FullComponentPath textualComponentPath = new FullComponentPath(0, "System", xmlDiagnosisDefinition.ComponentId, component?.Name, index);
                                list.Add(new DiagnosisDefinition(
                                             textualComponentPath,
                                             xmlDiagnosisDefinition,
                                             xmlDiagnosisDefinition.Name,
                                             xmlDiagnosisDefinition.Description,
                                             diagnosisInstance.ToolGroupId,
                                             toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                             xmlDiagnosisDefinition.DataIdDiagLogSettings,
                                             xmlDiagnosisDefinition.DataIdErrorReaction,
                                             new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, (ushort)index),
                                             new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, (ushort)index),
                                             propertyList,
                                             SourceEnum));
                            }
                        }
                    }
                    else
                    {
                        uint numberOfIndexers = 1;

                        if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linearIndexer)
                        {
                            numberOfIndexers = linearIndexer.NumberOfInstances;
                        }

                        // Example: NumberOfInstances 2 gives two diagnoses with indexers 0 and 1
                        // that share the same argument list.
                        for (ushort indexer = 0; indexer < numberOfIndexers; indexer++)
                        {
                            FullComponentPath textualComponentPath = new FullComponentPath(0, "System", xmlDiagnosisDefinition.ComponentId, component?.Name, indexer);
                            list.Add(new DiagnosisDefinition(
                                         textualComponentPath,
                                         xmlDiagnosisDefinition,
                                         xmlDiagnosisDefinition.Name,
                                         xmlDiagnosisDefinition.Description,
                                         diagnosisInstance.ToolGroupId,
                                         toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                         xmlDiagnosisDefinition.DataIdDiagLogSettings,
                                         xmlDiagnosisDefinition.DataIdErrorReaction,
                                         new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, indexer),
                                         new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, indexer),
                                         propertyList,
                                         SourceEnum));
                        }
                    }
                }
            }

            // Axis diagnoses start at axis id 1, the same numbering as parameters and methods.
            axisId++;
            // AxisNodeList must be present, possibly empty, as in the other passes.
            for (uint i = 0; i < firmwaresVersion.Topology.AxisNodeList.Length; i++)
            {
                if (firmwaresVersion.Topology.AxisNodeList[i].DiagnosisList?.DiagnosisInstance != null)
                {
                    foreach (DiagnosisInstance diagnosisInstance in firmwaresVersion.Topology.AxisNodeList[i].DiagnosisList.DiagnosisInstance)
                    {
                        // Same Single rule as the system branch.
                        var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                        var component = components.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                        var propertyList = GetInputOutputParameters(xmlDiagnosisDefinition.ArgumentList?.InputOutputDataDefinition, null);
                        List<uint> indexerEnumerable = new List<uint>();

                        if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective selectiveIndexer)
                        {
                            indexerEnumerable = selectiveIndexer.ValidIndex?.Select(x => x.Index).ToList();
                            if (indexerEnumerable != null)
                            {
                                foreach (var index in indexerEnumerable)
                                {
                                    // The path gets the running axis id, so the first axis node
                                    // appears as axis 1.
                                    FullComponentPath textualComponentPath = new FullComponentPath((uint)axisId, "Axis", xmlDiagnosisDefinition.ComponentId, component?.Name, index);
                                    list.Add(new DiagnosisDefinition(
                                                 textualComponentPath,
                                                 xmlDiagnosisDefinition,
                                                 xmlDiagnosisDefinition.Name,
                                                 xmlDiagnosisDefinition.Description,
                                                 diagnosisInstance.ToolGroupId,
                                                 toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                 xmlDiagnosisDefinition.DataIdDiagLogSettings,
                                                 xmlDiagnosisDefinition.DataIdErrorReaction,
                                                 new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, (ushort)index),
                                                 new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, (ushort)index),
                                                 propertyList,
                                                 SourceEnum));
                                }
                            }
                        }
                        else
                        {
                            uint numberOfIndexers = 1;

                            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linearIndexer)
                            {
                                numberOfIndexers = linearIndexer.NumberOfInstances;
                            }

                            for (ushort indexer = 0; indexer < numberOfIndexers; indexer++)
                            {
                                FullComponentPath textualComponentPath = new FullComponentPath((uint)axisId, "Axis", xmlDiagnosisDefinition.ComponentId, component?.Name, indexer);
                                list.Add(new DiagnosisDefinition(
                                             textualComponentPath,
                                             xmlDiagnosisDefinition,
                                             xmlDiagnosisDefinition.Name,
                                             xmlDiagnosisDefinition.Description,
                                             diagnosisInstance.ToolGroupId,
                                             toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                             xmlDiagnosisDefinition.DataIdDiagLogSettings,
                                             xmlDiagnosisDefinition.DataIdErrorReaction,
                                             new DiagnosisIdentifier(axisId, xmlDiagnosisDefinition.Id, indexer),
                                             new ComponentIdentifier(axisId, xmlDiagnosisDefinition.ComponentId, indexer),
                                             propertyList,
                                             SourceEnum));
                            }
                        }
                    }
                }

                // Raised for every axis node, with or without diagnoses.
                axisId++;
            }

            return list;
        }

        /// <summary>
        /// Picks the data types whose item is a simple type carrying an enum value list, the exact
        /// complement of ParseAllSimpleTypes among simple types. Each enum keeps its byte size,
        /// sign flag and external mappings, and its entries come in XML order. Returns null when
        /// the importer has no data types.
        /// </summary>
        private List<EnumDefinition> ParseAllEnums()
        {
            var dataTypes = _importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            List<EnumDefinition> enums = new List<EnumDefinition>();
            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType in dataTypes)
            {
                // A simple type counts as an enum exactly when EnumValueList is present, even if
                // it is empty; union items are skipped here.
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType) || simpleType.EnumValueList == null)
                {
                    continue;
                }

                List<EnumEntry> possibilities = new List<EnumEntry>();
                List<IExternalDataTypeMappingDefinition> externalMappings = new List<IExternalDataTypeMappingDefinition>();

                if (simpleType.ExternalMappings != null)
                {
                    foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeExternalMapping mappingDefinition in simpleType.ExternalMappings)
                    {
                        // Null mapping entries are dropped; the rest keep source name and external
                        // type name.
                        if (mappingDefinition != null)
                        {
                            externalMappings.Add(new ExternalDataTypeMappingDefinition(mappingDefinition.ExternalSourceName, mappingDefinition.ExternalDataTypeName));
                        }
                    }
                }

                // The entry list is created before the EnumDefinition and filled after it, because
                // each EnumEntry is given both the list and the enum it belongs to.
                var enumType = new EnumDefinition(possibilities, dataType.Id, dataType.Name, simpleType.ByteSize, simpleType.ValueSigned, externalMappings, SourceEnum);

                if (simpleType.EnumValueList != null)
                {
                    foreach (var enumValue in simpleType.EnumValueList)
                    {
                        possibilities.Add(new EnumEntry(enumValue.Id, enumValue.Name, possibilities, enumType));
                    }
                }

                enums.Add(enumType);
            }

            return enums;
        }

        /// <summary>
        /// Builds one DataTypeDefinition for each simple type without an enum value list. The CLR
        /// type is derived from the type's name through GetTypeByDeviceXmlDataTypeName, so a name
        /// outside the known base names gets EnumEntry as its type. Returns null when the importer
        /// has no data types.
        /// </summary>
        private IReadOnlyList<DataTypeDefinition> ParseAllSimpleTypes()
        {
            var dataTypes = _importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            List<DataTypeDefinition> definitions = new List<DataTypeDefinition>();
            foreach (var dataType in dataTypes)
            {
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType) || simpleType.EnumValueList != null)
                {
                    continue;
                }

                List<IExternalDataTypeMappingDefinition> externalMappings = new List<IExternalDataTypeMappingDefinition>();
                if (simpleType.ExternalMappings != null)
                {
                    foreach (var mapping in simpleType.ExternalMappings)
                    {
                        if (mapping != null)
                        {
                            externalMappings.Add(new ExternalDataTypeMappingDefinition(mapping.ExternalSourceName, mapping.ExternalDataTypeName));
                        }
                    }
                }

                // Example: a type named UINT16 gets typeof(ushort); ByteSize and ValueSigned are
                // passed through from the XML, not derived from the name.
                DataTypeDefinition dataTypeDefinition = new DataTypeDefinition(dataType.Id, dataType.Name, GetTypeByDeviceXmlDataTypeName(dataType.Name), simpleType.ByteSize, simpleType.ValueSigned, externalMappings, _fileSourceEnum);
                definitions.Add(dataTypeDefinition);
            }

            return definitions;
        }

        /// <summary>
        /// Builds one UnionDefinition for each data type whose item is a union type. Member
        /// candidates are all simple types followed by all enums, parsed again here, so they are
        /// new objects separate from the entries of SimpleTypesList and EnumsList. When
        /// UnionDataTypes lists names only candidates with those names are kept; otherwise every
        /// candidate is a member. The default member is the first member named
        /// DefaultUnionDataTypeName, or null.
        /// </summary>
        private IReadOnlyList<UnionDefinition> ParseAllUnions()
        {
            // When the file has no data types, both lists are missing and empty lists are used
            // instead.
            List<DataTypeDefinition> typeDefinitions = ParseAllSimpleTypes()?.ToList() ?? new List<DataTypeDefinition>();
            // Enums are appended after simple types, so when both share a name the simple type is
            // found first by the default-member lookup.
            typeDefinitions.AddRange(ParseAllEnums() ?? new List<EnumDefinition>());
            var xmlUnionDefinitions = _importer.GetDataTypes();
            if (xmlUnionDefinitions == null)
            {
                return null;
            }

            List<UnionDefinition> unions = new List<UnionDefinition>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition unionDefinition in xmlUnionDefinitions)
            {
                var unionType = unionDefinition.Item as ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType;

                if (unionType == null)
                {
                    continue;
                }

                // Each union gets its own copy of the candidate list, so filtering one union does
                // not affect the next.
                var unionDataTypeDefinitions = typeDefinitions.ToList();
                if (unionType.UnionDataTypes == null)
                {
                    unionDataTypeDefinitions = typeDefinitions.ToList();
                }

                if (unionType.UnionDataTypes != null)
                {
                    // Members keep candidate order, not the order in UnionDataTypes, and names are
                    // compared case-sensitively. Example: UnionDataTypes FLOAT32, UINT32 with
                    // candidates UINT32 before FLOAT32 yields UINT32, FLOAT32.
                    unionDataTypeDefinitions = typeDefinitions.Where(x => unionType.UnionDataTypes.Any(y => y.Name.Equals(x.Name))).ToList();
                }

                // No matching default name gives a null default member; the union is still added.
                unions.Add(new UnionDefinition(unionDefinition.Id, unionDefinition.Name, unionDataTypeDefinitions.FirstOrDefault(x => x.Name == unionType.DefaultUnionDataTypeName), unionDataTypeDefinitions, _fileSourceEnum));
            }

            return unions;
        }

        /// <summary>
        /// Wraps each non-null re-init group as an id/name pair tagged with the source. Returns
        /// null when the importer has none; GetReInitGroup later matches parameters to these by
        /// name.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllReInitGroups()
        {
            var xmlReInitGroups = _importer.GetReInitGroups();

            if (xmlReInitGroups == null)
            {
                return null;
            }

            List<KeyValueFileInfoWrapper<uint, string>> reInitGroups = new List<KeyValueFileInfoWrapper<uint, string>>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition reInitGroup in xmlReInitGroups)
            {
                if (reInitGroup != null)
                {
                    reInitGroups.Add(new KeyValueFileInfoWrapper<uint, string>(reInitGroup.Id, reInitGroup.Name, SourceEnum));
                }
            }

            return reInitGroups;
        }

        /// <summary>
        /// Wraps each non-null data storage as an id/name pair tagged with the source; null when
        /// the importer has none.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllDataStorages()
        {
            var xmlDataStorages = _importer.GetDataStorages();

            if (xmlDataStorages == null)
            {
                return null;
            }

            List<KeyValueFileInfoWrapper<uint, string>> dataStorages = new List<KeyValueFileInfoWrapper<uint, string>>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition dataStorage in xmlDataStorages)
            {
                if (dataStorage != null)
                {
                    dataStorages.Add(new KeyValueFileInfoWrapper<uint, string>(dataStorage.Id, dataStorage.Name, SourceEnum));
                }
            }

            return dataStorages;
        }

        /// <summary>
        /// Builds each non-null physical quantity with its units in XML order. Parameters and
        /// method arguments later find a quantity by symbol and a unit by symbol within it. Returns
        /// null when the importer has none.
        /// </summary>
        private IReadOnlyList<PhysicalQuantity> ParseAllPhysicalQuantities()
        {
            var xmlPhysicalQuantities = _importer.GetPhysicalQuantites();

            if (xmlPhysicalQuantities == null)
            {
                return null;
            }

            List<PhysicalQuantity> physicalQuantities = new List<PhysicalQuantity>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition physicalQuantity in xmlPhysicalQuantities)
            {
                if (physicalQuantity != null)
                {
                    List<PhysicalUnitDefinition> units = new List<PhysicalUnitDefinition>();

                    // Precondition: every quantity must list its unit definitions, since the array
                    // is iterated without a null check.
                    foreach (ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinitionPhysicalUnitDefinition unitDefinition in physicalQuantity.PhysicalUnitDefinition)
                    {
                        units.Add(new PhysicalUnitDefinition(unitDefinition.Id, unitDefinition.Name, unitDefinition.Symbol));
                    }

                    physicalQuantities.Add(new PhysicalQuantity(physicalQuantity.Id, physicalQuantity.Name, physicalQuantity.Symbol, units, SourceEnum));
                }
            }

            return physicalQuantities;
        }

        /// <summary>
        /// Wraps each non-null tool group as an id/name pair tagged with the source; null when the
        /// importer has none.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllToolGroups()
        {
            var xmlToolGroups = _importer.GetToolGroups();

            if (xmlToolGroups == null)
            {
                return null;
            }

            List<KeyValueFileInfoWrapper<uint, string>> toolGroups = new List<KeyValueFileInfoWrapper<uint, string>>();

            foreach (var toolGroup in xmlToolGroups)
            {
                if (toolGroup != null)
                {
                    toolGroups.Add(new KeyValueFileInfoWrapper<uint, string>(toolGroup.Id, toolGroup.Name, SourceEnum));
                }
            }

            return toolGroups;
        }

        /// <summary>
        /// Wraps each non-null role as an id/name pair. The role lookups for parameters compare
        /// access entries' RoleId with these keys and fall back to the smallest key.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllRoles()
        {
            var xmlRoles = _importer.GetRoles();
            if (xmlRoles == null)
            {
                return null;
            }

            List<KeyValueFileInfoWrapper<uint, string>> roles = new List<KeyValueFileInfoWrapper<uint, string>>();
            foreach (ZalleviaMotorcontrollerDescriptionCommonRoleDefinition role in xmlRoles)
            {
                if (role != null)
                {
                    roles.Add(new KeyValueFileInfoWrapper<uint, string>(role.Id, role.Name, SourceEnum));
                }
            }

            return roles;
        }

        /// <summary>
        /// Dispatches each XML association by AssociationName to one of four interpreter factories;
        /// names matching none are skipped, as are factories returning null. Record-set transitions
        /// and record sets receive TypesDictionary, the raw data items and PhysicalQuantities, and
        /// record sets also MethodDefinitions, which triggers the lazy method parse if it has not
        /// run. Record-set groups get only TypesDictionary. Returns null when the importer has no
        /// associations; Associations turns that into an empty list.
        /// </summary>
        private IReadOnlyList<Association> ParseAllAssociations()
        {
            List<Association> associations = new List<Association>();

            var xmlAssociations = _importer.GetAssociations();
            if (xmlAssociations == null)
            {
                return null;
            }

            foreach (ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition xmlAssociation in xmlAssociations)
            {
                // Names are compared with ==, so matching is exact and case-sensitive.
                if (xmlAssociation.AssociationName == RecordSetTransitionsDescriptionInterpreterBase.AssociationName)
                {
                    // TypesDictionary is rebuilt for this call, and the data items are read fresh
                    // from the importer.
                    var association = RecordSetTransitionsDescriptionInterpreterActual.CreateAssociation(xmlAssociation, TypesDictionary, _importer.GetDataItems(), PhysicalQuantities, SourceEnum);
                    if (association != null)
                    {
                        associations.Add(association);
                    }
                }
                else if (xmlAssociation.AssociationName == RecordSetsDescriptionInterpreterBase.AssociationName)
                {
                    var association = RecordSetsDescriptionInterpreterActual.CreateAssociation(xmlAssociation, TypesDictionary, MethodDefinitions, _importer.GetDataItems(), PhysicalQuantities, SourceEnum);
                    if (association != null)
                    {
                        associations.Add(association);
                    }
                }
                else if (xmlAssociation.AssociationName == RecordSetGroupsDescriptionInterpreterBase.AssociationName)
                {
                    var association = RecordSetGroupsDescriptionInterpreterActual.CreateAssociation(xmlAssociation, TypesDictionary, SourceEnum);
                    if (association != null)
                    {
                        associations.Add(association);
                    }
                }
                else if (xmlAssociation.AssociationName == TraceSignalCommonListDescriptionInterpreterBase.AssociationName)
                {
                    var association = TraceSignalCommonListDescriptionInterpreterActual.CreateAssociation(xmlAssociation, SourceEnum);
                    if (association != null)
                    {
                        associations.Add(association);
                    }
                }
            }

            return associations;
        }

        /// <summary>
        /// Maps an XML base type name to a CLR type by exact, case-sensitive match. Each BIT name
        /// shares the unsigned type of the same width, and CHAR maps to string. Any other name,
        /// including null, falls back to EnumEntry, which is how ParseAllSimpleTypes labels simple
        /// types with unknown names.
        /// </summary>
        public static Type GetTypeByDeviceXmlDataTypeName(string name)
        {
            switch (name)
            {
                case "BOOL":
                    return typeof(bool);
                case "CHAR":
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

            return typeof(EnumEntry);
        }

        /// <summary>
        /// True when the flag is already set or the size exceeds one. Example: (false, 1) gives
        /// false, (false, 2) gives true, (true, 0) gives true.
        /// </summary>
        public static bool IsArrayCheck(bool isArray, uint arraySize)
        {
            if (isArray || arraySize > 1)
            {
                isArray = true;
            }

            return isArray;
        }

        #region GenericVarFromComponentData

        /// <summary>
        /// Builds one MethodVarDefinition per definition entry, in definition order, pairing it
        /// with the instance data whose IndexNumber matches. Limits start at the data type's zero
        /// and full range; instance data can add array shape, a default value with alternative
        /// units or an address, and limitations that narrow min and max or the enum choices.
        /// Returns an empty list when there are no definitions, and with null instance data every
        /// entry keeps its type defaults.
        /// </summary>
        private List<IMethodVarDefinition> GetInputOutputParameters(InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList)
        {
            List<IMethodVarDefinition> outputList = new List<IMethodVarDefinition>();
            if (inputOutputDataDefinitionList != null)
            {
                foreach (InputOutputDataDefinition inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    bool isArray = false;
                    bool isStringArray = false;
                    string maxArraySizeName = null;
                    uint? listSize = null;

                    string typeName = inputOutputDataDefinition.DataTypeName;

                    // CHAR arguments are looked up as UINT08, so they are described by the byte
                    // type and get byte ranges instead of the string type.
                    if (typeName == "CHAR")
                    {
                        typeName = "UINT08";
                    }

                    // Name lookup across simple types, enums and unions; the range helpers that
                    // follow read definition.Type, so each DataTypeName must name a known type.
                    var definition = TypesDictionary.FirstOrDefault(x => x.Name == typeName);
                    // SingleOrDefault throws if two instance data entries share an IndexNumber; no
                    // match gives null and plain type defaults.
                    var actualIoData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);
                    if (actualIoData?.ArrayDefinition != null && actualIoData.ArrayDefinition.Length > 0)
                    {
                        var defaultArrayDefinition = actualIoData.ArrayDefinition;
                        // Later array definitions overwrite earlier ones. A fixed Array sets the
                        // list size; a size binding marks a string array and records the name of
                        // the data item holding the length, so both flags and a size may end up
                        // set.
                        foreach (ArrayDefinition arrayDefinition in defaultArrayDefinition)
                        {
                            if (arrayDefinition.Item is ArrayDefinitionArray definitionArray)
                            {
                                isArray = true;
                                listSize = definitionArray.Size;
                            }

                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding sizeBinding)
                            {
                                isArray = true;
                                isStringArray = true;
                                maxArraySizeName = sizeBinding.DataName;
                            }
                        }
                    }

                    var min = MinValueOfTypeDefinition(definition);
                    var max = MaxValueOfTypeDefinition(definition);
                    var defaultValue = DefaultValueOfTypeDefinition(definition);

                    // Working copies start at the type range. Defaults and limitations overwrite
                    // these, while min, max and defaultValue stay as the fallback for the
                    // alternative-unit values.
                    var minInputOutputData = min;
                    var maxInputOutputData = max;
                    var defaultInputOutputData = defaultValue;
                    IEnumerable<object> possibilities = null;

                    if (definition is EnumDefinition enumerationDefinition)
                    {
                        // Enums start with every entry as a choice; a limitation may replace this
                        // set.
                        possibilities = enumerationDefinition.EnumPossibilities.ToArray();
                    }

                    PhysicalUnitDefinition unitDefinition = null;
                    List<ValueExtremaPerUnit<object>> alternativeValueExtremaPerUnitList = null;
                    ParameterAddress physicalAddress = null;

                    if (actualIoData?.Items != null)
                    {
                        // A default value item takes precedence; an address is used only when no
                        // default value item is present.
                        var itemDefault = actualIoData.Items.FirstOrDefault(x => x is InputOutputDataDefaultValue) as InputOutputDataDefaultValue;
                        var itemAddress = actualIoData.Items.FirstOrDefault(x => x is InputOutputDataDefaultValueAddress) as InputOutputDataDefaultValueAddress;

                        if (itemDefault != null)
                        {
                            var defaultValueString = StringCleanup(itemDefault.Value);
                            // The success flag is ignored: on a failed parse the out value is the
                            // type's zero, or null for enums and unknown types, and that replaces
                            // the type default.
                            StringTryParseTo(definition, defaultValueString.Value, defaultValueString.Key, out defaultInputOutputData);
                            var quantity = PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, inputOutputDataDefinition.PhysicalQuantity));
                            // Unit: the one whose symbol matches the default's unit symbol, else
                            // the quantity's first unit, else null when no quantity matches the
                            // argument's symbol.
                            unitDefinition = quantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, itemDefault.PhysicalUnit?.PhysicalUnitSymbol)) ?? quantity?.UnitDefinitions?.FirstOrDefault();
                            // An empty list is set whenever a default item exists, so alternatives
                            // are an empty list rather than null even without alternative units.
                            alternativeValueExtremaPerUnitList = new List<ValueExtremaPerUnit<object>>();

                            if (itemDefault.PhysicalUnit?.AlternativePhysicalUnitList != null)
                            {
                                foreach (var alternativePhysicalUnit in itemDefault.PhysicalUnit?.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                                {
                                    // Each alternative unit parses its own default, min and max;
                                    // missing or unparsable text falls back to the type's zero and
                                    // range, not to values narrowed by limitations.
                                    var @default = ParseValue(definition, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue);
                                    var min1 = ParseValue(definition, StringCleanup(alternativePhysicalUnit.MinValue), min);
                                    var max1 = ParseValue(definition, StringCleanup(alternativePhysicalUnit.MaxValue), max);
                                    var unit = quantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, alternativePhysicalUnit.PhysicalUnitSymbol));
                                    alternativeValueExtremaPerUnitList.Add(new ValueExtremaPerUnit<object>(@default, min1, max1, unit));
                                }
                            }
                        }
                        else if (itemAddress != null)
                        {
                            // Axis, instance number and array index are narrowed to ushort;
                            // typeName is the looked-up name, so a CHAR argument's address carries
                            // UINT08.
                            physicalAddress = new ParameterAddress(typeName, (ushort)itemAddress.Axis, itemAddress.DataId, (ushort)itemAddress.InstanceNumber, (ushort)itemAddress.ArrayIndex);
                        }
                    }

                    // The first check makes the Length read safe; an empty limitation array is
                    // skipped.
                    if (actualIoData?.Limitation != null && actualIoData?.Limitation.Length > 0)
                    {
                        // Limitations are applied in order. For enums each one replaces the
                        // choices, so the last limitation decides; for other types a value area
                        // overrides min and max separately, and a later area wins over an earlier
                        // one.
                        foreach (var limiation in actualIoData.Limitation)
                        {
                            if (definition is EnumDefinition enumType)
                            {
                                possibilities = EnumEntryLegalPossibilities(limiation, enumType);
                            }
                            else if (limiation.Item is LimitationLimitValueArea item)
                            {
                                if (item.MinValue != null)
                                {
                                    var minvalue = StringCleanup(item.MinValue);
                                    // Example for SINT16: text -100 cleans to Decimal -100 and
                                    // parses to (short)-100; text abc cleans to an empty string,
                                    // fails to parse, and keeps the previous minimum.
                                    minInputOutputData = ParseValue(definition, minvalue, minInputOutputData);
                                }

                                if (item.MaxValue != null)
                                {
                                    var maxVapue = StringCleanup(item.MaxValue);
                                    maxInputOutputData = ParseValue(definition, maxVapue, maxInputOutputData);
                                }
                            }
                        }
                    }

                    // The physical quantity is matched by symbol here independently of whether a
                    // default item existed, so an argument without a default value still gets its
                    // quantity.
                    outputList.Add(new MethodVarDefinition(
                                       definition,
                                       inputOutputDataDefinition.Name,
                                       inputOutputDataDefinition.IndexNumber,
                                       inputOutputDataDefinition.Description,
                                       PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, inputOutputDataDefinition.PhysicalQuantity)),
                                       isArray,
                                       isStringArray,
                                       maxArraySizeName,
                                       listSize,
                                       minInputOutputData,
                                       maxInputOutputData,
                                       defaultInputOutputData,
                                       unitDefinition,
                                       alternativeValueExtremaPerUnitList,
                                       physicalAddress,
                                       possibilities));
                }
            }

            return outputList;
        }

        /// <summary>
        /// Produces the parameters for one data instance at one index. Scalars, single-element
        /// arrays and strings give one parameter; arrays of any other type give one parameter per
        /// element, each marked as a list item with its element index. A build that returns null
        /// appends a message with the component path, axis, instance id, index, name and type to
        /// ParseErrors instead of throwing.
        /// </summary>
        private List<IParameterInfo> GetGenericVarObjectsByComponentData(FullComponentPath textualComponentPath, ZalleviaMotorcontrollerDescriptionCommonDataDefinition dataDefinition, DataInstance dataInstance, ushort axisId, ushort indexer)
        {
            List<IParameterInfo> list = new List<IParameterInfo>();
            // Null when the data type name is unknown; every branch of the builder then returns
            // null, and the error message shows an empty type name.
            var type = TypesDictionary.FirstOrDefault(x => x.Name == dataDefinition.DataTypeName);

            // Strings stay a single parameter even when ArraySize is greater than one; the builder
            // receives ArraySize as the string's size instead.
            bool isString = type?.Type == typeof(string);

            // Example: ArraySize 4 on a UINT16 gives four parameters with list indexes 0 to 3;
            // ArraySize unspecified or 1 gives one parameter without a list index.
            if (!dataInstance.ArraySizeSpecified || dataInstance.ArraySize <= 1 || isString)
            {
                var varObject = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance, axisId, indexer, type, isString);
                if (varObject != null)
                {
                    list.Add(varObject);
                }
                else
                {
                    _parseErrors.Add($"Parameter in component: {textualComponentPath}, P{axisId}.{dataInstance.Id}.{indexer}: {dataDefinition.Name}, with type {type?.Name}, could not be created");
                }
            }
            else
            {
                for (ushort q = 0; q < dataInstance.ArraySize; q++)
                {
                    // Elements pass isString false; a string type never reaches this loop because
                    // strings always take the single-parameter branch.
                    var varObject = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance, axisId, indexer, type, false, q, true);
                    if (varObject != null)
                    {
                        list.Add(varObject);
                    }
                    else
                    {
                        _parseErrors.Add($"Parameter in component: {textualComponentPath}, P{axisId}.{dataInstance.Id}.{indexer}: {dataDefinition.Name}, with type {type?.Name}, could not be created");
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Takes the first access entry with right id 1 and returns the role whose key equals its
        /// RoleId. Without such an entry, or when no role has that key, the role with the smallest
        /// key is returned; null when Roles is null or empty.
        /// </summary>
        private KeyValueFileInfoWrapper<uint, string> GetLowestReadRole(DataInstance dataInstance)
        {
            // The inner access lookup is evaluated again for each role compared; it yields the
            // same RoleId every time.
            var role = Roles?.FirstOrDefault(x => x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 1)?.RoleId);
            if (role == null)
            {
                role = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }

            return role;
        }

        /// <summary>
        /// Same lookup as GetLowestReadRole but for the first access entry with right id 2, with
        /// the same smallest-key fallback.
        /// </summary>
        private KeyValueFileInfoWrapper<uint, string> GetLowestWriteRole(DataInstance dataInstance)
        {
            var role = Roles?.FirstOrDefault(x => x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 2)?.RoleId);
            if (role == null)
            {
                role = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }

            return role;
        }

        /// <summary>
        /// Chooses the kind of parameter from the resolved CLR type. bool, string, enum and union
        /// parameters are built inline; numeric types go through CreateNumericVar. Every kind
        /// carries the same extras: read and write roles, external mappings for this index and
        /// element, safety CRC and group membership, bit descriptions, an active-data address and
        /// the re-init group. Returns null for unknown or missing types and for a string when
        /// isString is not set.
        /// </summary>
        private IParameterInfo GetGenericVarObjectsByComponentData(
            FullComponentPath textualComponentPath,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData,
            DataInstance dataInstance,
            ushort axisId,
            ushort indexer,
            DataTypeDefinition type,
            bool isString = false,
            ushort? listIndexer = null,
            bool isListItem = false)
        {
            // The quantity matching the data definition's symbol, and the unit only when the
            // instance's unit symbol matches; unlike CreateNumericVar there is no fallback to the
            // quantity's first unit here.
            var physicalUnit = PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, componentData.PhysicalQuantitySymbol));
            var unitDefinition = physicalUnit?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            var id = type?.Type;
            var accessLevelRead = GetLowestReadRole(dataInstance);
            var accessLevelWrite = GetLowestWriteRole(dataInstance);

            if (id == typeof(bool))
            {
                // For an array element this picks that element from a braced default list; for a
                // scalar the text is used unchanged.
                var defaultValueString = DefaultValueArrayIndexInterpretation(dataInstance.DefaultValue, listIndexer);

                // bool.TryParse accepts True or False in any letter case with surrounding
                // whitespace; anything else, including null, yields false, which is why the cast
                // that follows always succeeds.
                StringTryParseTo(type, defaultValueString, NumberType.Decimal, out var parsedDefaultValue);
                var defaultValue = (bool)parsedDefaultValue;
                var externalParameterMappingDefinitions = GetExternalParameterMappingDefinitions(dataInstance, indexer, listIndexer);
                // CRC and safety-group membership are carried only when their Specified flags are
                // set; otherwise they are null.
                var crc = dataInstance.Safety?.CrcOfSafetyGroupSpecified ?? false ? dataInstance.Safety.CrcOfSafetyGroup : (uint?)null;
                var memberOfSafetyGroup = dataInstance.Safety?.MemberOfSafetyGroupSpecified ?? false ? dataInstance.Safety.MemberOfSafetyGroup : (uint?)null;
                var bitDescriptions = GetParameterBitDescriptions(componentData);

                ParameterAddress activeDataId = null;
                if (componentData.DataIdOfActiveDataSpecified)
                {
                    // Address of the active-data item: same axis, index and element as this
                    // parameter, but with DataIdOfActiveData as its id.
                    activeDataId = new ParameterAddress(type.XmlName, axisId, componentData.DataIdOfActiveData, indexer, listIndexer ?? 0);
                }

                // Boolean parameters get false and true as minimum and maximum.
                return new ParameterInfo<bool>(type, textualComponentPath, componentData.Name, defaultValue, false, true, unitDefinition, physicalUnit, null, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, accessLevelRead, accessLevelWrite, dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (id == typeof(string))
            {
                if (isString)
                {
                    // Brace lists of quoted characters, or one quoted character, become
                    // double-quoted text; null becomes empty. Example: {'O','K','\0'} with
                    // ArraySize 8 gives "OK", and the quote strip that follows leaves OK.
                    var defaultValue = StringDefaultValueInterpretation(dataInstance.DefaultValue, dataInstance.ArraySize) ?? string.Empty;

                    // Single quotes are removed first, then double quotes, one layer each.
                    if (defaultValue.StartsWith("'") && defaultValue.EndsWith("'"))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }
                    if (defaultValue.StartsWith("\"") && defaultValue.EndsWith("\""))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    // Text is cut at the first literal backslash followed by 0. Example: AB\0CD
                    // becomes AB.
                    if (defaultValue.Contains("\\0"))
                    {
                        defaultValue = defaultValue.Substring(0, defaultValue.IndexOf("\\0", StringComparison.Ordinal));
                    }

                    var externalParameterMappingDefinitions = GetExternalParameterMappingDefinitions(dataInstance, indexer, listIndexer);
                    var crc = dataInstance.Safety?.CrcOfSafetyGroupSpecified ?? false ? dataInstance.Safety.CrcOfSafetyGroup : (uint?)null;
                    var memberOfSafetyGroup = dataInstance.Safety?.MemberOfSafetyGroupSpecified ?? false ? dataInstance.Safety.MemberOfSafetyGroup : (uint?)null;
                    var bitDescriptions = GetParameterBitDescriptions(componentData);

                    ParameterAddress activeDataId = null;
                    if (componentData.DataIdOfActiveDataSpecified)
                    {
                        activeDataId = new ParameterAddress(type.XmlName, axisId, componentData.DataIdOfActiveData, indexer, listIndexer ?? 0);
                    }

                    // ArraySize goes in as the final argument; minimum and maximum are null for
                    // strings.
                    return new ParameterInfo<string>(type, textualComponentPath, componentData.Name, defaultValue, null, null, unitDefinition, physicalUnit, null, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, accessLevelRead, accessLevelWrite, dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum, dataInstance.ArraySize);
                }

                // Only reached with isString false; the list builder never calls this for string
                // elements, so null here means a string that was not built.
                return null;
            }

            if (id == typeof(byte))
            {
                // Each numeric CLR type maps to the matching generic instantiation; the type
                // argument must equal typeDefinition.Type because parsed values are unboxed as
                // TType further on.
                return CreateNumericVar<byte>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(sbyte))
            {
                return CreateNumericVar<sbyte>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(ushort))
            {
                return CreateNumericVar<ushort>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(short))
            {
                return CreateNumericVar<short>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(uint))
            {
                return CreateNumericVar<uint>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(int))
            {
                return CreateNumericVar<int>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(ulong))
            {
                return CreateNumericVar<ulong>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(long))
            {
                return CreateNumericVar<long>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(float))
            {
                return CreateNumericVar<float>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (id == typeof(double))
            {
                return CreateNumericVar<double>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            // Enum defaults are matched by exact entry name, not by index, and no match gives a
            // null default. The raw DefaultValue is used, not an element of a brace list.
            if (id == typeof(EnumEntry) && type is EnumDefinition enumDefinition)
            {
                StringTryParseTo(type, dataInstance.DefaultValue, NumberType.Decimal, out var parsed);
                EnumEntry defaultValue = (EnumEntry)parsed;

                // Legal choices come from the instance's limitation; with none, every entry of the
                // enum is legal.
                var enumEntries = EnumEntryLegalPossibilities(dataInstance?.Limitation, enumDefinition);
                var externalParameterMappingDefinitions = GetExternalParameterMappingDefinitions(dataInstance, indexer, listIndexer);
                var crc = dataInstance.Safety?.CrcOfSafetyGroupSpecified ?? false ? dataInstance.Safety.CrcOfSafetyGroup : (uint?)null;
                var memberOfSafetyGroup = dataInstance.Safety?.MemberOfSafetyGroupSpecified ?? false ? dataInstance.Safety.MemberOfSafetyGroup : (uint?)null;
                var bitDescriptions = GetParameterBitDescriptions(componentData);

                ParameterAddress activeDataId = null;
                if (componentData.DataIdOfActiveDataSpecified)
                {
                    activeDataId = new ParameterAddress(type.XmlName, axisId, componentData.DataIdOfActiveData, indexer, listIndexer ?? 0);
                }

                // Enum parameters pass 0 as size and the legal entries as the last argument.
                return new ParameterInfo<EnumEntry>(type, textualComponentPath, componentData.Name, defaultValue, null, null, unitDefinition, physicalUnit, null, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, accessLevelRead, accessLevelWrite, dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, enumDefinition, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum, 0, enumEntries);
            }

            // Reached when the resolved definition reports UnionDefinition as its type. Union
            // parameters carry no default, minimum or maximum, and the union definition goes into
            // the identifier.
            if (id == typeof(UnionDefinition))
            {
                UnionDefinition unionType = (UnionDefinition)type;
                var externalParameterMappingDefinitions = GetExternalParameterMappingDefinitions(dataInstance, indexer, listIndexer);
                var crc = dataInstance.Safety?.CrcOfSafetyGroupSpecified ?? false ? dataInstance.Safety.CrcOfSafetyGroup : (uint?)null;
                var memberOfSafetyGroup = dataInstance.Safety?.MemberOfSafetyGroupSpecified ?? false ? dataInstance.Safety.MemberOfSafetyGroup : (uint?)null;
                var bitDescriptions = GetParameterBitDescriptions(componentData);

                ParameterAddress activeDataId = null;
                if (componentData.DataIdOfActiveDataSpecified)
                {
                    activeDataId = new ParameterAddress(type.XmlName, axisId, componentData.DataIdOfActiveData, indexer, listIndexer ?? 0);
                }

                return new ParameterInfo<object>(type, textualComponentPath, componentData.Name, null, null, null, unitDefinition, physicalUnit, null, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, accessLevelRead, accessLevelWrite, dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, unionType, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            return null;
        }

        /// <summary>
        /// One description per bit mask in XML order, with offset, count, name and description.
        /// Returns null, not an empty list, when the data definition has no bit masks.
        /// </summary>
        private List<IParameterBitDescription> GetParameterBitDescriptions(ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData)
        {
            List<IParameterBitDescription> bitDescriptions = null;
            if (componentData.BitMaskList?.BitMask != null)
            {
                bitDescriptions = new List<IParameterBitDescription>();
                foreach (var bitMask in componentData.BitMaskList.BitMask)
                {
                    bitDescriptions.Add(new ParameterBitDescription(bitMask.BitOffset, bitMask.BitCount, bitMask.Name, bitMask.Description, null));
                }
            }

            return bitDescriptions;
        }

        /// <summary>
        /// Collects, across all external sources of the instance, the mapping entries addressed to
        /// this instance number and array element; a scalar counts as element 0. Each hit is paired
        /// with the data-type mapping of the referenced simple type for the same source name, or
        /// null when none exists. Returns null when the instance has no external mappings,
        /// otherwise a list that may be empty.
        /// </summary>
        private List<IExternalParameterMappingDefinition> GetExternalParameterMappingDefinitions(DataInstance dataInstance, ushort indexer, ushort? listIndexer)
        {
            if (dataInstance?.ExternalMappings != null)
            {
                List<IExternalParameterMappingDefinition> externalParameterMappingDefinitions = new List<IExternalParameterMappingDefinition>();
                foreach (var mapping in dataInstance.ExternalMappings)
                {
                    if (mapping?.MappingList != null)
                    {
                        foreach (var subMapping in mapping.MappingList)
                        {
                            // Example: indexer 2, element 3 matches only sub-mappings with
                            // InstanceNumber 2 and ArrayIndex 3; a scalar at indexer 0 matches
                            // only InstanceNumber 0 with ArrayIndex 0.
                            if (subMapping?.InstanceNumber == indexer && subMapping.ArrayIndex == listIndexer.GetValueOrDefault())
                            {
                                // The referenced simple type is found by XmlName, not by Name.
                                var def = TypesDictionary.FirstOrDefault(x => Equals(x.XmlName, subMapping.ExternalSimpleDataType));
                                IExternalDataTypeMappingDefinition mappingDefinition = null;

                                if (def?.ExternalMappings != null)
                                {
                                    mappingDefinition = def.ExternalMappings.FirstOrDefault(x => Equals(x.SourceName, mapping.ExternalSourceName));
                                }

                                externalParameterMappingDefinitions.Add(new ExternalParameterMappingDefinition(mapping.ExternalSourceName, subMapping.ExternalId, subMapping.ExternalSubId, mapping.ExternalIdStringFormat, mappingDefinition, SourceEnum));
                            }
                        }
                    }
                }

                return externalParameterMappingDefinitions;
            }

            return null;
        }

        /// <summary>
        /// Works out default, minimum and maximum for a numeric parameter. Each starts at the
        /// type's zero and full range and is overwritten by parsable text: the instance default,
        /// with the element picked for arrays, and a value-area limitation. Alternative units get
        /// their own parsed triple, each falling back to the type's values. The unit is the one
        /// matching the instance's symbol, else the quantity's first unit; NumericVarFactory then
        /// unboxes the values and builds the parameter.
        /// </summary>
        private IParameterInfo CreateNumericVar<TType>(DataTypeDefinition typeDefinition, ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData, DataInstance dataInstance, FullComponentPath fullComponentPath, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem)
        {
            object defaultValue = DefaultValueOfTypeDefinition(typeDefinition);
            object minimumValue = MinValueOfTypeDefinition(typeDefinition);
            object maximumValue = MaxValueOfTypeDefinition(typeDefinition);
            var value = DefaultValueArrayIndexInterpretation(dataInstance.DefaultValue, listIndexer);

            var cleanupValue = StringCleanup(value);
            var quantity = PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, componentData.PhysicalQuantitySymbol));
            var unitDefinition = quantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol)) ?? quantity?.UnitDefinitions?.FirstOrDefault();

            // Example for UINT08: default text 0x1F cleans to Hexadecimal 1F and parses to
            // (byte)31; text 300 fails to parse as a byte and keeps 0.
            defaultValue = ParseValue(typeDefinition, cleanupValue, defaultValue);

            // Only a single limitation object is read here, and only a value area affects numbers;
            // other limitation kinds leave the full type range.
            if (dataInstance.Limitation?.Item != null && dataInstance.Limitation.Item is LimitationLimitValueArea limitation)
            {
                if (limitation.MinValue != null)
                {
                    cleanupValue = StringCleanup(limitation.MinValue);
                    minimumValue = ParseValue(typeDefinition, cleanupValue, minimumValue);
                }

                if (limitation.MaxValue != null)
                {
                    cleanupValue = StringCleanup(limitation.MaxValue);
                    maximumValue = ParseValue(typeDefinition, cleanupValue, maximumValue);
                }
            }

            List<ValueExtremaPerUnit<TType>> alternativeValueExtremaPerUnitList = new List<ValueExtremaPerUnit<TType>>();

            if (dataInstance.PhysicalUnit?.AlternativePhysicalUnitList != null)
            {
                foreach (var alternativePhysicalUnit in dataInstance.PhysicalUnit?.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                {
                    // The casts unbox to TType; ParseValue returns either the type default or a
                    // value parsed for the same CLR type, both boxed as TType.
                    var @default = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), DefaultValueOfTypeDefinition(typeDefinition));
                    var min = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), MinValueOfTypeDefinition(typeDefinition));
                    var max = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), MaxValueOfTypeDefinition(typeDefinition));
                    var unit1 = quantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, alternativePhysicalUnit.PhysicalUnitSymbol));
                    alternativeValueExtremaPerUnitList.Add(new ValueExtremaPerUnit<TType>(@default, min, max, unit1));
                }
            }

            return NumericVarFactory<TType>(typeDefinition, componentData, dataInstance, defaultValue, minimumValue, maximumValue, unitDefinition, quantity, alternativeValueExtremaPerUnitList, fullComponentPath, axisId, indexer, listIndexer, isListItem);
        }

        /// <summary>
        /// Picks one element from a braced default list for an array element. Scalars (null index)
        /// and text without braces are returned unchanged. The index is clamped to the last
        /// element, so a short list repeats its last value; a quoted list returns the chosen piece
        /// wrapped in a further pair of single quotes. Example: {1, 2, 3} with index 1 gives 2, and
        /// with index 7 gives 3.
        /// </summary>
        private string DefaultValueArrayIndexInterpretation(string dataInstanceDefaultValue, ushort? listIndexerValue)
        {
            //Format {[value]}
            if (dataInstanceDefaultValue?.Trim() != null && listIndexerValue != null)
            {
                dataInstanceDefaultValue = dataInstanceDefaultValue.Trim();
                // An empty string has no first character, so FirstOrDefault gives '\0', the brace
                // test fails and the empty text is returned.
                if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '{') && Equals(dataInstanceDefaultValue.LastOrDefault(), '}'))
                {
                    dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(1, dataInstanceDefaultValue.Length - 2);

                    // Empty pieces are kept. Example: {1,,3} with index 1 yields an empty string,
                    // which later fails to parse and leaves the type default.
                    var values = dataInstanceDefaultValue.Split(new[]
                    {
                        ","
                    }, StringSplitOptions.None);

                    // A list is treated as quoted characters when the text inside the braces
                    // starts and ends with a single quote.
                    if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') && Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                    {
                        List<string> newList = new List<string>();
                        for (int i = 0; i < values.Length; i++)
                        {
                            // Splitting on "," breaks a quoted comma "','" into the pieces "'" and
                            // "'". This rejoins them into one entry and skips the second piece.
                            // The pair may also end the list.
                            if (values.Length > i + 1 && values[i] == "'" && values[i + 1] == "'")
                            {
                                newList.Add("','");
                                i++;
                            }
                            else
                            {
                                newList.Add(values[i]);
                            }
                        }

                        // Clamped to the last rebuilt piece, since the rejoin step can make the
                        // list shorter than the raw split.
                        var i1 = Math.Min(listIndexerValue.Value, newList.Count - 1);
                        var singleValue = newList[i1].Trim();
                        return "'" + singleValue + "'";
                    }

                    var i2 = Math.Min(listIndexerValue.Value, values.Length - 1);
                    var singleValue1 = values[i2].Trim();
                    return singleValue1;
                }
            }

            return dataInstanceDefaultValue;
        }

        /// <summary>
        /// Turns a character-array default into one double-quoted string. A braced list of quoted
        /// characters is concatenated until a backslash-zero piece or until stringSize - 1 bytes
        /// are counted; a single quoted character goes through the same checks once. Recognised
        /// escapes are kept as written; any other piece longer than one character returns the text
        /// unparsed. Text in neither form is returned trimmed.
        /// </summary>
        private string StringDefaultValueInterpretation(string dataInstanceDefaultValue, uint stringSize)
        {
            if (dataInstanceDefaultValue?.Trim() != null)
            {
                dataInstanceDefaultValue = dataInstanceDefaultValue.Trim();

                //Format {value}
                if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '{') && Equals(dataInstanceDefaultValue.LastOrDefault(), '}'))
                {
                    dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(1, dataInstanceDefaultValue.Length - 2);

                    var values = dataInstanceDefaultValue.Split(new[]
                    {
                        ","
                    }, StringSplitOptions.None);

                    if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') && Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                    {
                        List<string> newList = new List<string>();
                        for (int i = 0; i < values.Length; i++)
                        {
                            // Example: 'a',',','b' splits into 'a', ', ', 'b' and is rebuilt as
                            // 'a', ',' and 'b', three pieces.
                            if (values.Length > i + 1 && values[i] == "'" && values[i + 1] == "'")
                            {
                                newList.Add("','");
                                i++;
                            }
                            else
                            {
                                newList.Add(values[i]);
                            }
                        }

                        string parsedValue = string.Empty;
                        // Bytes are counted in UTF-8, so a multi-byte character uses more of the
                        // budget. Example: stringSize 3 allows 2 bytes, and {'A','B','C'} yields
                        // "AB".
                        for (int i = 0, piece = 0; i < stringSize - 1 && piece < newList.Count; piece++)
                        {
                            // i counts bytes, while piece is the index into the pieces. The loop
                            // ends when the pieces run out.
                            var iterator = Math.Min(piece, newList.Count - 1);
                            var value = newList[iterator]?.Trim();

                            // Pieces that are not a quoted value of at least three characters add
                            // nothing but still count their bytes toward the limit.
                            if (value?.Length >= 3 && Equals(value?.FirstOrDefault(), '\'') && Equals(value?.LastOrDefault(), '\''))
                            {
                                value = value?.Substring(1, value.Length - 2);

                                // The terminator ends the string early; later pieces are ignored.
                                if (value == "\\0")
                                {
                                    break;
                                }

                                // Recognised escape pieces are appended with their backslash, so
                                // each adds two characters.
                                if (value == "\\'")
                                {
                                    parsedValue += value;
                                }
                                else if (value == "\\\"")
                                {
                                    parsedValue += value;
                                }
                                else if (value == "\\'")
                                {
                                    parsedValue += value;
                                }
                                else if (value == "\\\\")
                                {
                                    parsedValue += value;
                                }
                                else if (value?.Length == 1)
                                {
                                    parsedValue += value;
                                }
                                else
                                {
                                    // Any other multi-character piece aborts and returns the
                                    // brace-stripped text without added quotes.
                                    return dataInstanceDefaultValue;
                                }
                            }

                            // After the quotes are removed, 'A' counts one byte; an escape such as
                            // \' counts two.
                            i += Encoding.UTF8.GetByteCount(value);
                        }

                        // The added double quotes are stripped again by the string branch of the
                        // parameter builder.
                        return "\"" + parsedValue + "\"";
                    }

                    // A brace list that is not a quoted character list is returned without its
                    // braces.
                    return dataInstanceDefaultValue;
                }

                // Three characters is the shortest quoted form: one character between two quotes.
                if (dataInstanceDefaultValue.Length >= 3)
                {
                    //Format 'value'
                    if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') && Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                    {
                        var value = dataInstanceDefaultValue.Substring(1, dataInstanceDefaultValue.Length - 2);
                        var parsedValue = string.Empty;

                        // With stringSize 1 the condition fails at once and the result is an empty
                        // double-quoted string.
                        for (int i = 0; i < stringSize - 1;)
                        {
                            if (value == "\\0")
                            {
                                break;
                            }

                            if (value == "\\'")
                            {
                                parsedValue += value;
                            }
                            else if (value == "\\\"")
                            {
                                parsedValue += value;
                            }
                            else if (value == "\\'")
                            {
                                parsedValue += value;
                            }
                            else if (value == "\\\\")
                            {
                                parsedValue += value;
                            }
                            else if (value?.Length == 1)
                            {
                                parsedValue += value;
                            }
                            else
                            {
                                // A quoted value longer than one character that is not a known
                                // escape is returned unchanged, still in single quotes.
                                return dataInstanceDefaultValue;
                            }

                            // The single value is appended once, so the loop ends after one pass.
                            i += Encoding.UTF8.GetByteCount(value);
                            break;
                        }

                        return "\"" + parsedValue + "\"";
                    }
                }
            }

            return dataInstanceDefaultValue;
        }

        /// <summary>
        /// Parses cleaned text into the type's CLR value and returns it, or keeps oldValue when
        /// parsing fails or yields null, such as an enum name with no match. Example: UINT32 with
        /// (Decimal, 12) returns 12u; with (Decimal, empty) it returns oldValue.
        /// </summary>
        public static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            if (StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out var parsed))
            {
                if (parsed != null)
                {
                    oldValue = parsed;
                }
            }

            return oldValue;
        }

        /// <summary>
        /// Computes the enum entries a limitation allows. A value area keeps entries whose Index
        /// lies between the entries named by MinValue and MaxValue, each bound defaulting to the
        /// lowest or highest index when absent or unknown. A value list keeps the named entries in
        /// list order, skipping unknown names and keeping duplicates. No limitation, or any other
        /// kind, allows every entry in definition order.
        /// </summary>
        private IEnumerable<EnumEntry> EnumEntryLegalPossibilities(Limitation limitation, EnumDefinition enumDefinition)
        {
            List<EnumEntry> list = new List<EnumEntry>();
            if (limitation != null && limitation.Item != null && limitation.Item is LimitationLimitValueArea limitationLimitValueArea)
            {
                // Example: entries with indexes Off 0, Slow 1, Fast 2, Max 3 and a value area with
                // MinValue Slow and no MaxValue give Slow, Fast and Max.
                var min = enumDefinition.EnumPossibilities.Min(x => x.Index);
                var max = enumDefinition.EnumPossibilities.Max(x => x.Index);

                if (limitationLimitValueArea.MinValue != null)
                {
                    // Names compare case-sensitively, and SingleOrDefault throws if two entries
                    // share the name.
                    var enumEntry = enumDefinition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(limitationLimitValueArea.MinValue));
                    if (enumEntry != null)
                    {
                        min = enumEntry.Index;
                    }
                }

                if (limitationLimitValueArea.MaxValue != null)
                {
                    var enumEntry = enumDefinition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(limitationLimitValueArea.MaxValue));
                    if (enumEntry != null)
                    {
                        max = enumEntry.Index;
                    }
                }

                foreach (EnumEntry enumPossibility in enumDefinition.EnumPossibilities)
                {
                    if (enumPossibility.Index >= min && enumPossibility.Index <= max)
                    {
                        list.Add(enumPossibility);
                    }
                }
            }
            else if (limitation != null && limitation.Item != null && limitation.Item is LimitationLimitEnumValueList item && item.ValidEnumValue != null)
            {
                foreach (LimitationLimitEnumValueListValidEnumValue validEnumValue in item.ValidEnumValue)
                {
                    // FirstOrDefault takes the first entry with the name, so duplicate entry names
                    // do not throw here.
                    var enumEntry = enumDefinition.EnumPossibilities.FirstOrDefault(x => Equals(x.Name, validEnumValue.Name));
                    if (enumEntry != null)
                    {
                        list.Add(enumEntry);
                    }
                }
            }
            else
            {
                foreach (EnumEntry enumPossibility in enumDefinition.EnumPossibilities)
                {
                    list.Add(enumPossibility);
                }
            }

            return list;
        }

        /// <summary>
        /// Unboxes the default, minimum and maximum to the concrete type and builds ParameterInfo
        /// for it. Each branch keys on typeDefinition.Type, so TType must be that same type: the
        /// alternatives list is reinterpreted through object and the values are unboxed, and both
        /// throw on a mismatch. Read and write roles are looked up here from the instance. Returns
        /// null for non-numeric types.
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
            var externalParameterMappingDefinitions = GetExternalParameterMappingDefinitions(dataInstance, indexer, listIndexer);

            var crc = dataInstance.Safety?.CrcOfSafetyGroupSpecified ?? false ? dataInstance.Safety.CrcOfSafetyGroup : (uint?)null;
            var memberOfSafetyGroup = dataInstance.Safety?.MemberOfSafetyGroupSpecified ?? false ? dataInstance.Safety.MemberOfSafetyGroup : (uint?)null;
            var bitDescriptions = GetParameterBitDescriptions(componentData);

            ParameterAddress activeDataId = null;
            if (componentData.DataIdOfActiveDataSpecified)
            {
                // Active-data address built as in the other parameter kinds: same axis, index and
                // element, id taken from DataIdOfActiveData.
                activeDataId = new ParameterAddress(typeDefinition.XmlName, axisId, componentData.DataIdOfActiveData, indexer, listIndexer ?? 0);
            }

            if (typeDefinition.Type == typeof(byte))
            {
                return new ParameterInfo<byte>(typeDefinition, fullComponentPath, componentData.Name, (byte)defaultValue, (byte)minimumValue, (byte)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<byte>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(sbyte))
            {
                return new ParameterInfo<sbyte>(typeDefinition, fullComponentPath, componentData.Name, (sbyte)defaultValue, (sbyte)minimumValue, (sbyte)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<sbyte>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(short))
            {
                return new ParameterInfo<short>(typeDefinition, fullComponentPath, componentData.Name, (short)defaultValue, (short)minimumValue, (short)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<short>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(ushort))
            {
                return new ParameterInfo<ushort>(typeDefinition, fullComponentPath, componentData.Name, (ushort)defaultValue, (ushort)minimumValue, (ushort)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<ushort>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(int))
            {
                return new ParameterInfo<int>(typeDefinition, fullComponentPath, componentData.Name, (int)defaultValue, (int)minimumValue, (int)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<int>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(uint))
            {
                return new ParameterInfo<uint>(typeDefinition, fullComponentPath, componentData.Name, (uint)defaultValue, (uint)minimumValue, (uint)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<uint>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(long))
            {
                return new ParameterInfo<long>(typeDefinition, fullComponentPath, componentData.Name, (long)defaultValue, (long)minimumValue, (long)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<long>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(ulong))
            {
                return new ParameterInfo<ulong>(typeDefinition, fullComponentPath, componentData.Name, (ulong)defaultValue, (ulong)minimumValue, (ulong)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<ulong>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(float))
            {
                return new ParameterInfo<float>(typeDefinition, fullComponentPath, componentData.Name, (float)defaultValue, (float)minimumValue, (float)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<float>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            if (typeDefinition.Type == typeof(double))
            {
                return new ParameterInfo<double>(typeDefinition, fullComponentPath, componentData.Name, (double)defaultValue, (double)minimumValue, (double)maximumValue, extremaUnitDefinition, physicalQuantity, (List<ValueExtremaPerUnit<double>>)(object)alternativeValueExtremaPerUnitList, dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description, CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer), GetReInitGroup(componentData), externalParameterMappingDefinitions, crc, memberOfSafetyGroup, bitDescriptions, activeDataId, SourceEnum);
            }

            return null;
        }

        /// <summary>
        /// Matches by group name, exact and case-sensitive; an unknown name, or a file without
        /// re-init groups, gives null.
        /// </summary>
        private KeyValueFileInfoWrapper<uint, string> GetReInitGroup(ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData)
        {
            return ReInitGroups?.FirstOrDefault(x => string.Equals(x.Value, componentData.ReInitGroupName));
        }
        #endregion

        /// <summary>
        /// Builds the identifier from axis, instance id, index and element, with 0 as the element
        /// for scalars. Array elements also get an array identifier covering the instance's full
        /// ArraySize narrowed to ushort, built from the same values for every element of that
        /// array.
        /// </summary>
        private static ParameterIdentifier CreateParameterIdentifier(DataTypeDefinition dataTypeDefinition, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem, EnumDefinition enumDefinition, UnionDefinition unionDefinition, DataInstance dataInstance)
        {
            return new ParameterIdentifier(dataTypeDefinition, axisId, dataInstance.Id, indexer, listIndexer ?? 0, enumDefinition, unionDefinition, isListItem ? new ParameterArrayIdentifier(dataTypeDefinition, axisId, dataInstance.Id, indexer, (ushort)dataInstance.ArraySize, enumDefinition, unionDefinition) : null);
        }

        /// <summary>
        /// Prepares numeric text for parsing: trims it, detects a 0x prefix in any letter case, and
        /// removes characters that cannot belong to the number. Hex text keeps digits, A to F and
        /// dots after the prefix; decimal text keeps digits, minus, dot and e or E. Null gives
        /// (Decimal, null). Example: 0x1A_FF gives (Hexadecimal, 1AFF); -2.5 mm gives (Decimal,
        /// -2.5).
        /// </summary>
        public static KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
            }

            input = input.Trim();
            if (input.ToLower().StartsWith("0x"))
            {
                return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, Regex.Replace(input.Substring(2), "[^.0-9A-Fa-f]", string.Empty));
            }

            return new KeyValuePair<NumberType, string>(NumberType.Decimal, Regex.Replace(input, "[^-.0-9eE]", string.Empty));
        }

        /// <summary>
        /// Zero of the type, boxed as that exact type so later unboxing casts match; false for
        /// bool, empty string for string, null for enums, unions and unknown types. type.Type is
        /// read directly, so the definition must not be null.
        /// </summary>
        public static object DefaultValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(bool))
            {
                return false;
            }

            if (type.Type == typeof(byte))
            {
                return (byte)0;
            }

            if (type.Type == typeof(sbyte))
            {
                return (sbyte)0;
            }

            if (type.Type == typeof(short))
            {
                return (short)0;
            }

            if (type.Type == typeof(ushort))
            {
                return (ushort)0;
            }

            if (type.Type == typeof(int))
            {
                return 0;
            }

            if (type.Type == typeof(uint))
            {
                return 0u;
            }

            if (type.Type == typeof(long))
            {
                return (long)0;
            }

            if (type.Type == typeof(ulong))
            {
                return 0ul;
            }

            if (type.Type == typeof(float))
            {
                return 0.0f;
            }

            if (type.Type == typeof(double))
            {
                return 0.0;
            }

            if (type.Type == typeof(string))
            {
                return string.Empty;
            }

            return null;
        }

        /// <summary>
        /// Largest value of each numeric type, boxed as that type; null for bool, string, enums and
        /// any other type. For float and double this is the largest finite value.
        /// </summary>
        public static object MaxValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(byte))
            {
                return byte.MaxValue;
            }

            if (type.Type == typeof(sbyte))
            {
                return sbyte.MaxValue;
            }

            if (type.Type == typeof(short))
            {
                return short.MaxValue;
            }

            if (type.Type == typeof(ushort))
            {
                return ushort.MaxValue;
            }

            if (type.Type == typeof(int))
            {
                return int.MaxValue;
            }

            if (type.Type == typeof(uint))
            {
                return uint.MaxValue;
            }

            if (type.Type == typeof(long))
            {
                return long.MaxValue;
            }

            if (type.Type == typeof(ulong))
            {
                return ulong.MaxValue;
            }

            if (type.Type == typeof(float))
            {
                return float.MaxValue;
            }

            if (type.Type == typeof(double))
            {
                return double.MaxValue;
            }

            return null;
        }

        /// <summary>
        /// Smallest value of each numeric type, boxed as that type: short gives -32768, unsigned
        /// types give 0, and float and double give their most negative finite value. Null for
        /// non-numeric types.
        /// </summary>
        public static object MinValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(byte))
            {
                return byte.MinValue;
            }

            if (type.Type == typeof(sbyte))
            {
                return sbyte.MinValue;
            }

            if (type.Type == typeof(short))
            {
                return short.MinValue;
            }

            if (type.Type == typeof(ushort))
            {
                return ushort.MinValue;
            }

            if (type.Type == typeof(int))
            {
                return int.MinValue;
            }

            if (type.Type == typeof(uint))
            {
                return uint.MinValue;
            }

            if (type.Type == typeof(long))
            {
                return long.MinValue;
            }

            if (type.Type == typeof(ulong))
            {
                return ulong.MinValue;
            }

            if (type.Type == typeof(float))
            {
                return float.MinValue;
            }

            if (type.Type == typeof(double))
            {
                return double.MinValue;
            }

            return null;
        }
        #endregion

        #region FromTextMethods

        /// <summary>
        /// Parses text into the CLR type of the definition using invariant culture. Integers use
        /// HexNumber for hexadecimal text and NumberStyles.Any for decimal; floating types report
        /// hexadecimal text as not parsed. The out value is always set, to the type's zero on
        /// failure. Enums look up an entry by exact name and always report success, with null when
        /// no name matches; other types give null and false.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                bool success = bool.TryParse(text, out var parsed);
                value = parsed;
                return success;
            }

            if (type.Type == typeof(byte))
            {
                bool success;
                byte parsed;

                if (numberType == NumberType.Hexadecimal)
                {
                    // HexNumber accepts neither a sign nor a 0x prefix; StringCleanup has already
                    // removed the prefix.
                    success = byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    // NumberStyles.Any allows signs, thousands separators, decimal points and
                    // exponents, so 1e2 parses to 100 as long as the result is a whole number
                    // within range.
                    success = byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(sbyte))
            {
                bool success;
                sbyte parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Hex digits are read as the type's bit pattern, so for sbyte FF gives -1.
                    success = sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    success = sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(short))
            {
                bool success;
                short parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    success = short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(ushort))
            {
                bool success;
                ushort parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    success = ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(int))
            {
                bool success;
                int parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    success = int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(uint))
            {
                bool success;
                uint parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    success = uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(long))
            {
                bool success;
                long parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    success = long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(ulong))
            {
                bool success;
                ulong parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed);
                }
                else
                {
                    success = ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(float))
            {
                bool success;
                float parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Floating-point parsing does not accept a hexadecimal style, so such text is
                    // reported as not parsed.
                    success = false;
                    parsed = 0f;
                }
                else
                {
                    // NumberStyles.Any allows exponents, so 1.5e3 parses to 1500.
                    success = float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(double))
            {
                bool success;
                double parsed;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Floating-point parsing does not accept a hexadecimal style, so such text is
                    // reported as not parsed.
                    success = false;
                    parsed = 0d;
                }
                else
                {
                    success = double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed);
                }

                value = parsed;
                return success;
            }

            if (type.Type == typeof(EnumEntry) && type is EnumDefinition definition)
            {
                // A null text matches no entry; two entries with the same name make
                // SingleOrDefault throw.
                value = definition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(text));
                return true;
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Tags text from StringCleanup so StringTryParseTo chooses hexadecimal or decimal parsing.
        /// </summary>
        public enum NumberType
        {
            Decimal = 0,
            Hexadecimal = 1
        }

        #endregion
    }
}
