/*
 * Reads the text of a device description XML through an importer that validates it against a
 * schema. It turns the sections into typed definitions: simple, enum and union data types, tool
 * groups, roles, physical quantities, data storages, reinit groups, parameters, methods, diagnoses
 * and associations. The constructor loads and checks the text and then builds the type and lookup
 * lists at once, each sorted by Id or Key. Parameters, methods, diagnoses and associations are
 * built on first read, cached, and rely on those eager lists. Instance expansion walks the system
 * node and then each axis node of the first firmware version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11
{
    /// <summary>
    /// Instances come only from the internal constructor, so code outside this assembly cannot
    /// create one directly. A text that the importer reports as not parsable ends in an exception
    /// from the constructor, so no object is ever left half loaded. Every definition the class
    /// produces carries the same file source value, passed in at construction.
    /// </summary>
    public class DeviceXmlInterpreterXSD0_11 : IDeviceXmlInterpreter
    {
        /// <summary>
        /// Source value given to the constructor. It is passed on to each definition built here,
        /// either directly or through the SourceEnum property, which returns the same field.
        /// </summary>
        private readonly FileSourceEnum _fileSourceEnum;

        /// <summary>
        /// Holds the loaded XML for the whole lifetime of the object. Every Parse method reads its
        /// raw data from this importer, so it must be loaded before any of them runs, which the
        /// constructor guarantees.
        /// </summary>
        private XMLImporterXSD0_11 _importer;
        /// <summary>
        /// Cache behind ParameterInfos. Null means not built yet. If the build itself returns null
        /// because the importer has no firmware versions, the field stays null and the next read
        /// runs the build again.
        /// </summary>
        private List<IParameterInfo> _componentDataParameters;
        /// <summary>
        /// Cache behind MethodDefinitions. It follows the same null rule as the parameter cache, so
        /// a missing firmware version section leads to a fresh parse on every read.
        /// </summary>
        private List<IMethodDefinition> _componentMethodDefinitions;
        /// <summary>
        /// Cache behind DiagnosisDefinitions, with the same null rule as the other two lazy caches.
        /// </summary>
        private List<IDiagnosisDefinition> _componentDiagnosisDefinitions;
        /// <summary>
        /// Cache behind Associations. Unlike the other caches it is replaced by an empty list when
        /// parsing yields null, so the association parse runs at most once.
        /// </summary>
        private List<Association> _associations;
        /// <summary>
        /// Supplies the schema Version and the exception attached to DeviceXmlParseException when
        /// loading fails.
        /// </summary>
        private ISchemaValidator _schemaValidator;

        public string FileName { get; }
        /// <summary>
        /// Firmware version numbers in the importer's order, or null when the importer returns no
        /// firmware versions.
        /// </summary>
        public IReadOnlyList<string> ContainedFirmwareVersions { get; }
        /// <summary>
        /// Device names taken from the same firmware version sequence as ContainedFirmwareVersions,
        /// so the two lists line up by position: entry k of each belongs to the same firmware
        /// version.
        /// </summary>
        public IReadOnlyList<string> SupportedDeviceNames { get; }
        /// <summary>
        /// Read from the validator on every access, so it reflects whatever the validator reports
        /// at that moment.
        /// </summary>
        public string Version => _schemaValidator.Version;

        /// <summary>
        /// Collects messages for parameters that could not be created. Only the parameter build
        /// writes to it, so it stays empty until ParameterInfos has been read at least once.
        /// ParseErrors hands out this same list, not a copy.
        /// </summary>
        private readonly List<string> _parseErrors = new List<string>();

        /// <summary>
        /// Order matters here. The importer must be loaded before any getter is called. The eager
        /// lists are filled before any lazy property can run, because the lazy builds look up
        /// TypesDictionary, Roles, PhysicalQuantities and ReInitGroups. Null importer sections
        /// leave the matching property null.
        /// </summary>
        internal DeviceXmlInterpreterXSD0_11(string fileName, string text, FileSourceEnum fileSourceEnum, ISchemaValidator schemaValidator)
        {
            FileName = fileName;
            _fileSourceEnum = fileSourceEnum;
            _importer = new XMLImporterXSD0_11();

            _schemaValidator = schemaValidator;
            // Loads and validates the text. It must run before the FileNotParsable check and
            // before every importer getter that follows.
            _importer.LoadDeviceDataDefinitionFromString(text, schemaValidator);
            // On failure the exception carries the original text, the source value and the
            // validator's exception, and construction stops here.
            if (_importer.FileNotParsable)
            {
                throw new DeviceXmlParseException(text, fileSourceEnum, _schemaValidator.Exception);
            }

            var firmwareVersions = _importer.GetFirmwareVersions();
            // The null-conditional keeps both lists null when the importer has no firmware version
            // section, instead of throwing.
            ContainedFirmwareVersions = firmwareVersions?.Select(x => x.VersionNumber).ToList();
            SupportedDeviceNames = firmwareVersions?.Select(x => x.SupportedDevice.DeviceName).ToList();

            // Each Parse method returns null when its importer section is absent. The
            // null-conditional passes that null through, so the property is null rather than
            // empty. Sorting by Id gives callers a stable order that does not depend on file
            // order.
            EnumsList = ParseAllEnums()?.OrderBy(x => x.Id).ToList();
            SimpleTypesList = ParseAllSimpleTypes()?.OrderBy(x => x.Id).ToList();
            UnionsList = ParseAllUnions()?.OrderBy(x => x.Id).ToList();

            // The key/value lists are sorted by Key, their numeric id. ParseAllToolGroups and the
            // later lists follow the same null rule as the type lists above.
            ToolGroups = ParseAllToolGroups()?.OrderBy(x => x.Key).ToList();
            Roles = ParseAllRoles()?.OrderBy(x => x.Key).ToList();
            PhysicalQuantities = ParseAllPhysicalQuantities()?.OrderBy(x => x.Id).ToList();
            DataStorages = ParseAllDataStorages()?.OrderBy(x => x.Key).ToList();
            ReInitGroups = ParseAllReInitGroups()?.OrderBy(x => x.Key).ToList();
        }

        /// <summary>
        /// Builds a new merged list on every read: simple types, then enums, then unions, sorted by
        /// Id. Example: simple types with Id 1 and 3 and an enum with Id 2 give the order 1, 2, 3.
        /// Null lists are skipped, so the result is never null but can be empty. Parameter and
        /// method building call this once per item, and each call merges and sorts again.
        /// </summary>
        public IReadOnlyList<DataTypeDefinition> TypesDictionary
        {
            get{
                var list = new List<DataTypeDefinition>();

                if (SimpleTypesList != null)
                {
                    list.AddRange(SimpleTypesList);
                }
                
                if (EnumsList != null)
                {
                    list.AddRange(EnumsList);
                }

                if (UnionsList != null)
                {
                    list.AddRange(UnionsList);
                }

                // OrderBy is a stable sort, so entries with equal Id keep the order simple type,
                // enum, union.
                return list.OrderBy(x => x.Id).ToList();
            }
        }
        
        public IReadOnlyList<EnumDefinition> EnumsList { get; }
        public IReadOnlyList<UnionDefinition> UnionsList { get; }
        public IReadOnlyList<DataTypeDefinition> SimpleTypesList { get; }
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ToolGroups { get; }
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> Roles { get; }
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> DataStorages { get; }
        /// <summary>
        /// Declared as a mutable List, unlike the other lookup lists. GetReInitGroup reads it to
        /// match each data definition's reinit group name.
        /// </summary>
        public List<KeyValueFileInfoWrapper<uint, string>> ReInitGroups { get; }

        /// <summary>
        /// Built on first read. Building reads TypesDictionary and PhysicalQuantities and, for
        /// record sets, MethodDefinitions, so the first read of Associations also triggers the
        /// method parse if it has not run yet.
        /// </summary>
        public IReadOnlyList<Association> Associations
        {
            get
            {
                if (_associations == null)
                {
                    // A null result, meaning the importer has no association section, is replaced
                    // just below by an empty list.
                    _associations = ParseAllAssociations()?.OrderBy(x => x.Id).ToList();
                    if (_associations == null)
                    {
                        _associations = new List<Association>();
                    }
                }

                return _associations;
            }
        }

        public IReadOnlyList<PhysicalQuantity> PhysicalQuantities { get; }

        /// <summary>
        /// Each read returns a new deferred OrderBy over the cached list, sorted by
        /// ParameterIdentifier. The result is null when the importer has no firmware versions.
        /// </summary>
        public IEnumerable<IParameterInfo> ParameterInfos
        {
            get
            {
                if (_componentDataParameters == null)
                {
                    // The first read does the full expansion over all data instances and is the
                    // only step that adds entries to ParseErrors.
                    _componentDataParameters = ParseAllComponentDataParameters();
                }
                return _componentDataParameters?.OrderBy(x => x.ParameterIdentifier);
            }
        }

        /// <summary>
        /// Sorted by PathNumeric. It is null when the importer has no firmware versions, and empty
        /// when the firmware version collection has no entries.
        /// </summary>
        public IEnumerable<IMethodDefinition> MethodDefinitions
        {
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
        /// Same lazy pattern and PathNumeric order as MethodDefinitions.
        /// </summary>
        public IEnumerable<IDiagnosisDefinition> DiagnosisDefinitions
        {
            get
            {
                if (_componentDiagnosisDefinitions == null)
                {
                    _componentDiagnosisDefinitions = ParseAllDiagnosisDefinitions();
                }
                return _componentDiagnosisDefinitions?.OrderBy(x => x.PathNumeric);
            }
        }

        public List<string> ParseErrors => _parseErrors;
        public FileSourceEnum SourceEnum => _fileSourceEnum;

        /// <summary>
        /// Expands every data instance of the first firmware version into parameters. The system
        /// node is handled first with axis number 0; the axis nodes then follow in array order as
        /// 1, 2 and so on. Each instance is resolved to its data definition by Id and to its
        /// component by ComponentId, then expanded per instance index. The result is null when the
        /// importer has no firmware versions, and an empty list when the firmware version
        /// collection has no entries.
        /// </summary>
        private List<IParameterInfo> ParseAllComponentDataParameters()
        {
            var firmwareVersions = _importer.GetFirmwareVersions();
            var dataItems = _importer.GetDataItems();
            var components = _importer.GetComponents();
            // Node number shared by paths and identifiers. It is 0 for the system node, then
            // incremented before the axis loop and after each axis node, so axis node k, counted
            // from 0, gets k+1. With two axis nodes the numbers are 1 and 2.
            ushort axisId = 0;
            if (firmwareVersions is not null)
            {
                var generatedVarObjects = new List<IParameterInfo>();
                var firmwareVersion = firmwareVersions?.FirstOrDefault();
                if (firmwareVersion == null)
                {
                    return generatedVarObjects;
                }
                    if (firmwareVersion.Topology.SystemNode.DataList?.DataInstance != null)
                    {
                        var dataInstanceList = firmwareVersion.Topology.SystemNode.DataList.DataInstance;
                        foreach (var dataInstance in dataInstanceList)
                        {
                            // Single throws when no data definition or more than one has the
                            // instance's Id, so one dangling reference aborts the whole parameter
                            // build. The component may be missing: SingleOrDefault then gives a
                            // null name in the path.
                            var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
                            var componentData = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
                            // Selective indexing creates one set of parameters per listed index,
                            // using that index as the instance number. ValidIndex 0, 2 and 5 gives
                            // three sets with indexes 0, 2 and 5. A null ValidIndex gives none.
                            if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective validIndices)
                            {
                                if (validIndices.ValidIndex != null)
                                {
                                    foreach (var validIndex in validIndices.ValidIndex)
                                    {
                                        var textualComponentPath = new FullComponentPath(0, "System", xmlDefinition.ComponentId, componentData?.Name, validIndex.Index);
                                        generatedVarObjects.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath,
                                            xmlDefinition, dataInstance, axisId, (ushort)validIndex.Index));
                                    }
                                }
                            }
                            else
                            {
                                // Without a selective definition there is one instance at index 0,
                                // unless a linear definition sets the count. NumberOfInstances 3
                                // gives indexes 0, 1 and 2.
                                uint instances = 1;
                                if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linear)
                                {
                                    instances = linear.NumberOfInstances;
                                }
                                for (ushort indexer = 0; indexer < instances; indexer++)
                                {
                                    var textualComponentPath = new FullComponentPath(0, "System", xmlDefinition.ComponentId, componentData?.Name, indexer);
                                    generatedVarObjects.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath,
                                        xmlDefinition, dataInstance, axisId, indexer));
                                }
                            }
                        }
                    }

                    // Moves the node number from the system node (0) to the first axis node (1).
                    axisId++;
                    // Topology.AxisNodeList must not be null here, because its Length is read even
                    // when the system node had no data.
                    for (uint id = 0; id < firmwareVersion.Topology.AxisNodeList.Length; id++)
                    {
                        if (firmwareVersion.Topology.AxisNodeList[id].DataList?.DataInstance != null)
                        {
                            var dataInstanceList = firmwareVersion.Topology.AxisNodeList[id].DataList.DataInstance;
                            foreach (var dataInstance in dataInstanceList)
                            {
                                var xmlDefinition = dataItems.Single(x => x.Id == dataInstance.Id);
                                var componentData = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
                                if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective validIndices)
                                {
                                    if (validIndices.ValidIndex != null)
                                    {
                                        foreach (var validIndex in validIndices.ValidIndex)
                                        {
                                            // Axis paths carry the node number, not the array
                                            // position, so the first axis node appears as 1.
                                            var textualComponentPath = new FullComponentPath((uint)axisId, "Axis", xmlDefinition.ComponentId, componentData?.Name, validIndex.Index);
                                            generatedVarObjects.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath,
                                                xmlDefinition, dataInstance, axisId, (ushort)validIndex.Index));
                                        }
                                    }
                                }
                                else
                                {
                                    uint instances = 1;
                                    if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linear)
                                    {
                                        instances = linear.NumberOfInstances;
                                    }
                                    for (ushort indexer = 0; indexer < instances; indexer++)
                                    {
                                        var textualComponentPath = new FullComponentPath((uint)axisId, "Axis", xmlDefinition.ComponentId, componentData?.Name, indexer);
                                        generatedVarObjects.AddRange(GetGenericVarObjectsByComponentData(textualComponentPath,
                                            xmlDefinition, dataInstance, axisId, indexer));
                                    }

                                }
                            }
                        }
                        // Counts every axis node, including those without a data list, so numbers
                        // always follow node position.
                        axisId++;
                    }
                    return generatedVarObjects;
            }
            return null;
        }

        /// <summary>
        /// Builds method definitions with the same walk as the parameters: system node as 0, then
        /// each axis node as k+1. For every method instance it resolves the XML method definition
        /// by Id and the component by ComponentId. It takes role and right from the first access
        /// entry, builds input and output variables, and adds one MethodDefinition per instance
        /// index. The null and empty rules for firmware versions match the parameter build.
        /// </summary>
        private List<IMethodDefinition> ParseAllMethodDefinitions()
        {
            var firmwareVersions = _importer.GetFirmwareVersions();
            var methodItems = _importer.GetMethodItems();
            var components = _importer.GetComponents();
            var toolGroups = _importer.GetToolGroups();

            // Node number used in paths, MethodIdentifier and ComponentIdentifier. In the axis
            // loop below, the loop variable is only the array position, while this counter
            // supplies the number.
            ushort id = 0;
            if (firmwareVersions is not null)
            {
                var generatedMethodDefinitions = new List<IMethodDefinition>();
                var firmwareVersion = firmwareVersions?.FirstOrDefault();
                if (firmwareVersion == null)
                {
                    return generatedMethodDefinitions;
                }
                if (firmwareVersion.Topology.SystemNode.MethodList != null)
                {
                    if (firmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
                    {
                        var methodInstanceList = firmwareVersion.Topology.SystemNode.MethodList.MethodInstance;
                        foreach (var methodInstance in methodInstanceList)
                        {
                            // Single throws when no method definition or more than one matches the
                            // instance Id, which stops the whole method build.
                            var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                            var componentData = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                            // Only the first access entry is used. A missing access list or entry
                            // gives a null argument, which Convert.ToUInt32 turns into 0 for both
                            // ids.
                            uint roleId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.RoleId);
                            uint methodRightId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.MethodRightId);

                            // Variables are built once per method instance, and the same lists are
                            // handed to every index expansion of that instance. Definitions supply
                            // names and types; instance data, matched by IndexNumber, adds array
                            // and limitation details.
                            var inputVariables = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                            var outputVariables = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);

                            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective validIndices)
                            {
                                if (validIndices.ValidIndex != null)
                                {
                                    foreach (var validIndex in validIndices.ValidIndex)
                                    {
                                        var fullComponentPath = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, componentData?.Name, validIndex.Index);
                                        // The method identifier combines the node number, the XML
                                        // method Id and the instance index.
                                        var methodId = new MethodIdentifier(id, xmlMethodDefinition.Id, (ushort)validIndex.Index);
                                        // The tool group name comes from matching the instance
                                        // ToolGroupId. With no matching group the name is null;
                                        // SingleOrDefault throws if two groups share the id.
                                        generatedMethodDefinitions.Add(new MethodDefinition(
                                            fullComponentPath, xmlMethodDefinition,
                                            xmlMethodDefinition.Name, xmlMethodDefinition.Description, methodInstance.ToolGroupId,
                                            toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                            methodRightId, roleId, methodId, new ComponentIdentifier(id, xmlMethodDefinition.ComponentId,
                                                (ushort)validIndex.Index),
                                            inputVariables, outputVariables, SourceEnum));
                                    }
                                }
                            }
                            else
                            {
                                // Same count rule as for parameters: 1 by default, or
                                // NumberOfInstances from a linear definition, with indexes
                                // starting at 0.
                                uint instances = 1;
                                if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linear)
                                {
                                    instances = linear.NumberOfInstances;
                                }
                                for (ushort indexer = 0; indexer < instances; indexer++)
                                {
                                    var fullComponentPath = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, componentData?.Name, indexer);
                                    var methodId = new MethodIdentifier(id, xmlMethodDefinition.Id, indexer);
                                    generatedMethodDefinitions.Add(new MethodDefinition(
                                        fullComponentPath, xmlMethodDefinition,
                                        xmlMethodDefinition.Name, xmlMethodDefinition.Description, methodInstance.ToolGroupId,
                                        toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                        methodRightId, roleId, methodId, new ComponentIdentifier(id, xmlMethodDefinition.ComponentId, indexer),
                                        inputVariables, outputVariables, SourceEnum));
                                }
                            }
                        }
                    }
                }
                // Moves to node number 1 for the first axis node, even when the system node had no
                // method list.
                id++;
                // The loop variable only indexes the array; paths and identifiers use id, which
                // runs one ahead of it.
                for (uint axisId = 0; axisId < firmwareVersion.Topology.AxisNodeList.Length; axisId++)
                {
                    if (firmwareVersion.Topology.AxisNodeList[axisId].MethodList?.MethodInstance != null)
                    {
                        var methodInstances = firmwareVersion.Topology.AxisNodeList[axisId].MethodList.MethodInstance;
                        foreach (var methodInstance in methodInstances)
                        {
                            var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                            var componentData = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                            uint roleId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.RoleId);
                            uint methodRightId = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.MethodRightId);

                            var inputVariables = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                            var outputVariables = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);
                            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective validIndices)
                            {
                                if (validIndices.ValidIndex != null)
                                {
                                    foreach (var validIndex in validIndices.ValidIndex)
                                    {
                                        // Axis methods get node number id in both the path and the
                                        // identifiers, so the first axis node's methods are
                                        // numbered 1.
                                        var fullComponentPath = new FullComponentPath((uint)id, "Axis", xmlMethodDefinition.ComponentId, componentData?.Name, validIndex.Index);
                                        var methodId = new MethodIdentifier(id, xmlMethodDefinition.Id, (ushort)validIndex.Index);
                                        generatedMethodDefinitions.Add(new MethodDefinition(
                                            fullComponentPath, xmlMethodDefinition,
                                            xmlMethodDefinition.Name, xmlMethodDefinition.Description, methodInstance.ToolGroupId,
                                            toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name, methodRightId,
                                            roleId, methodId, new ComponentIdentifier(id, xmlMethodDefinition.ComponentId, (ushort)validIndex.Index),
                                            inputVariables, outputVariables, SourceEnum));
                                    }
                                }
                            }
                            else
                            {
                                uint instances = 1;
                                if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linear)
                                {
                                    instances = linear.NumberOfInstances;
                                }
                                for (ushort indexer = 0; indexer < instances; indexer++)
                                {
                                    var fullComponentPath = new FullComponentPath((uint)id, "Axis", xmlMethodDefinition.ComponentId, componentData?.Name, indexer);
                                    var methodId = new MethodIdentifier(id, xmlMethodDefinition.Id, indexer);
                                    generatedMethodDefinitions.Add(new MethodDefinition(
                                        fullComponentPath, xmlMethodDefinition,
                                        xmlMethodDefinition.Name, xmlMethodDefinition.Description, methodInstance.ToolGroupId,
                                        toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name, methodRightId,
                                        roleId, methodId, new ComponentIdentifier(id, xmlMethodDefinition.ComponentId, indexer),
                                        inputVariables, outputVariables, SourceEnum));
                                }
                            }
                        }
                    }
                    // Counts every axis node, including those without methods, so numbering
                    // follows node position.
                    id++;
                }
                return generatedMethodDefinitions;
            }
            return null;
        }

        /// <summary>
        /// Builds diagnosis definitions with the same system-then-axis walk and the same node
        /// numbering as methods. Arguments come only from the definition's ArgumentList. Log
        /// settings and error reaction data ids are copied from the XML definition, and the tool
        /// group name is looked up as for methods.
        /// </summary>
        private List<IDiagnosisDefinition> ParseAllDiagnosisDefinitions()
        {
            var firmwareVersions = _importer.GetFirmwareVersions();
            var diagnosisItems = _importer.GetDiagnosisItems();
            var allComponents = _importer.GetComponents();
            var toolGroups = _importer.GetToolGroups();

            ushort id = 0;
            if (firmwareVersions is not null)
            {
                var generatedDiagnosisDefinitions = new List<IDiagnosisDefinition>();
                var firmwareVersion = firmwareVersions?.FirstOrDefault();
                if (firmwareVersion == null)
                {
                    return generatedDiagnosisDefinitions;
                }
                    if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
                    {
                        var diagnosisInstanceList = firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance;
                        foreach (var diagnosisInstance in diagnosisInstanceList)
                        {
                            // Single throws when the diagnosis Id matches no definition or more
                            // than one.
                            var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                            var componentData = allComponents.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                            // No instance data is passed, so no argument gets array flags or
                            // limitations. Numeric arguments keep the full range of their type as
                            // minimum and maximum.
                            var inputArguments =
                                GetInputOutputParameters(xmlDiagnosisDefinition.ArgumentList?.InputOutputDataDefinition, null);

                            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective validIndices)
                            {
                                if (validIndices.ValidIndex != null)
                                {
                                    foreach (var validIndex in validIndices.ValidIndex)
                                    {
                                        var fullComponentPath = new FullComponentPath(0, "System", xmlDiagnosisDefinition.ComponentId, componentData?.Name, validIndex.Index);
                                        generatedDiagnosisDefinitions.Add(new DiagnosisDefinition(
                                            fullComponentPath, xmlDiagnosisDefinition, xmlDiagnosisDefinition.Name,
                                            xmlDiagnosisDefinition.Description, diagnosisInstance.ToolGroupId,
                                            toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                            xmlDiagnosisDefinition.DataIdDiagLogSettings, xmlDiagnosisDefinition.DataIdErrorReaction,
                                            new DiagnosisIdentifier(id, xmlDiagnosisDefinition.Id, (ushort)validIndex.Index),
                                            new ComponentIdentifier(id, xmlDiagnosisDefinition.ComponentId, (ushort)validIndex.Index), inputArguments, SourceEnum));
                                    }
                                }
                            }
                            else
                            {
                                uint instances = 1;
                                if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linear)
                                {
                                    instances = linear.NumberOfInstances;
                                }
                                for (ushort indexer = 0; indexer < instances; indexer++)
                                {
                                    var fullComponentPath = new FullComponentPath(0, "System", xmlDiagnosisDefinition.ComponentId, componentData?.Name, indexer);
                                    generatedDiagnosisDefinitions.Add(new DiagnosisDefinition(
                                        fullComponentPath, xmlDiagnosisDefinition, xmlDiagnosisDefinition.Name,
                                        xmlDiagnosisDefinition.Description, diagnosisInstance.ToolGroupId,
                                        toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                        xmlDiagnosisDefinition.DataIdDiagLogSettings, xmlDiagnosisDefinition.DataIdErrorReaction,
                                        new DiagnosisIdentifier(id, xmlDiagnosisDefinition.Id, indexer),
                                        new ComponentIdentifier(id, xmlDiagnosisDefinition.ComponentId, indexer), inputArguments, SourceEnum));
                                }
                            }
                        }
                    }

                    // Moves to node number 1 for the first axis node.
                    id++;
                    // Topology.AxisNodeList must be non-null, as in the other walks.
                    for (uint axisId = 0; axisId < firmwareVersion.Topology.AxisNodeList.Length; axisId++)
                    {
                        if (firmwareVersion.Topology.AxisNodeList[axisId].DiagnosisList?.DiagnosisInstance != null)
                        {
                            var diagnosisInstanceList = firmwareVersion.Topology.AxisNodeList[axisId].DiagnosisList.DiagnosisInstance;
                            foreach (var diagnosisInstance in diagnosisInstanceList)
                            {
                                var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                                var componentData = allComponents.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                                var inputArguments =
                                    GetInputOutputParameters(xmlDiagnosisDefinition.ArgumentList?.InputOutputDataDefinition,
                                        null);

                                if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective validIndices)
                                {
                                    if (validIndices.ValidIndex != null)
                                    {
                                        foreach (var validIndex in validIndices.ValidIndex)
                                        {
                                            // The path and both identifiers use the node number
                                            // id, so the first axis node is 1.
                                            var fullComponentPath = new FullComponentPath((uint)id, "Axis", xmlDiagnosisDefinition.ComponentId, componentData?.Name, validIndex.Index);
                                            generatedDiagnosisDefinitions.Add(new DiagnosisDefinition(
                                                fullComponentPath, xmlDiagnosisDefinition, xmlDiagnosisDefinition.Name,
                                                xmlDiagnosisDefinition.Description, diagnosisInstance.ToolGroupId,
                                                toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                xmlDiagnosisDefinition.DataIdDiagLogSettings,
                                                xmlDiagnosisDefinition.DataIdErrorReaction,
                                                new DiagnosisIdentifier(id, xmlDiagnosisDefinition.Id,
                                                    (ushort)validIndex.Index),
                                                new ComponentIdentifier(id, xmlDiagnosisDefinition.ComponentId,
                                                    (ushort)validIndex.Index), inputArguments, SourceEnum));
                                        }
                                    }
                                }
                                else
                                {
                                    uint instances = 1;
                                    if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear linear)
                                    {
                                        instances = linear.NumberOfInstances;
                                    }
                                    for (ushort indexer = 0; indexer < instances; indexer++)
                                    {
                                        var fullComponentPath = new FullComponentPath((uint)id, "Axis", xmlDiagnosisDefinition.ComponentId, componentData?.Name, indexer);
                                        generatedDiagnosisDefinitions.Add(new DiagnosisDefinition(
                                            fullComponentPath, xmlDiagnosisDefinition, xmlDiagnosisDefinition.Name,
                                            xmlDiagnosisDefinition.Description, diagnosisInstance.ToolGroupId,
                                            toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                            xmlDiagnosisDefinition.DataIdDiagLogSettings,
                                            xmlDiagnosisDefinition.DataIdErrorReaction,
                                            new DiagnosisIdentifier(id, xmlDiagnosisDefinition.Id, indexer),
                                            new ComponentIdentifier(id, xmlDiagnosisDefinition.ComponentId, indexer),
                                            inputArguments, SourceEnum));
                                    }
                                }
                            }
                        }
                        // Counts every axis node so that numbering matches position.
                        id++;
                    }
                    return generatedDiagnosisDefinitions;
            }
            return null;
        }

        /// <summary>
        /// A data type counts as an enum when its Item is a simple type with a non-null
        /// EnumValueList. Simple types without that list go to ParseAllSimpleTypes instead, so no
        /// type lands in both lists. The result is null when the importer has no data types.
        /// </summary>
        private List<EnumDefinition> ParseAllEnums()
        {
            var dataTypes = _importer.GetDataTypes();

            if (dataTypes is not null)
            {
                var targetedEnumDefinitions = new List<EnumDefinition>();
                foreach (var item in dataTypes)
                {
                    if (item.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType item1)
                    {
                        if (item1.EnumValueList != null)
                        {
                            var enumEntries = new List<EnumEntry>();
                            // The definition is created before its entries because each EnumEntry
                            // takes the definition and the shared entry list as arguments. The
                            // entries are then appended to that same list object.
                            var enumDefinition = new EnumDefinition(enumEntries, item.Id, item.Name, item1.ByteSize, item1.ValueSigned, null, SourceEnum);
                            foreach (var item2 in item1.EnumValueList)
                            {
                                enumEntries.Add(new EnumEntry(item2.Id, item2.Name, enumEntries, enumDefinition));
                            }

                            targetedEnumDefinitions.Add(enumDefinition);
                        }
                    }
                }

                return targetedEnumDefinitions;
            }

            return null;
        }

        /// <summary>
        /// Collects simple types that have no enum value list. Each gets its CLR type from its name
        /// through GetTypeByDeviceXmlDataTypeName, so a type named UINT16 gets ushort. A name
        /// outside that table gets typeof(EnumEntry).
        /// </summary>
        private IReadOnlyList<DataTypeDefinition> ParseAllSimpleTypes()
        {
            var dataTypes = _importer.GetDataTypes();

            if (dataTypes is not null)
            {
                var targetedSimpleTypesDefinitions = new List<DataTypeDefinition>();
                foreach (var item in dataTypes)
                {
                    if (item.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType input)
                    {
                        if (input.EnumValueList == null)
                        {
                            targetedSimpleTypesDefinitions.Add(new DataTypeDefinition(item.Id, item.Name, GetTypeByDeviceXmlDataTypeName(item.Name), input.ByteSize, input.ValueSigned, null, _fileSourceEnum));
                        }
                    }
                }
                return targetedSimpleTypesDefinitions;
            }
            return null;
        }

        /// <summary>
        /// Builds union types. Their members are chosen from freshly parsed simple and enum types,
        /// never from other unions. With no UnionDataTypes list every simple and enum type is a
        /// member; otherwise only types whose Name matches a listed name, so [UINT16, FLOAT32]
        /// gives two members. The default is the first member named DefaultUnionDataTypeName, or
        /// null.
        /// </summary>
        private IReadOnlyList<UnionDefinition> ParseAllUnions()
        {
            // These are new objects from a second parse, separate from SimpleTypesList and
            // EnumsList, although they are built from the same data.
            List<DataTypeDefinition> allPossibleTypes = ParseAllSimpleTypes()?.ToList() ?? new List<DataTypeDefinition>();
            allPossibleTypes.AddRange(ParseAllEnums() ?? new List<EnumDefinition>());

            var xmlTypeDefinitions = _importer.GetDataTypes();
            if (xmlTypeDefinitions is not null)
            {
                var unionDefinitions = new List<UnionDefinition>();

                foreach (var dataTypeDefinition in xmlTypeDefinitions)
                {
                    if (dataTypeDefinition.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType unionType)
                    {
                        
                        IEnumerable<DataTypeDefinition> possibleDefinitions = allPossibleTypes.ToList();
                        if (unionType.UnionDataTypes == null)
                        {
                            possibleDefinitions = allPossibleTypes.ToList();
                        }
                        if (unionType.UnionDataTypes != null)
                        {
                            // Only name equality links a listed member to a type. A listed name
                            // without a matching simple or enum type is dropped without notice.
                            possibleDefinitions =
                                allPossibleTypes
                                    .Where(x => unionType.UnionDataTypes.Any(y => y.Name.Equals(x.Name))).ToList();
                        }

                        // When the default name matches no member, the union is created with a
                        // null default.
                        unionDefinitions.Add(new UnionDefinition(dataTypeDefinition.Id, dataTypeDefinition.Name,
                            possibleDefinitions.FirstOrDefault(x => x.Name == unionType.DefaultUnionDataTypeName),
                            possibleDefinitions, _fileSourceEnum));
                    }
                }

                return unionDefinitions;
            }

            return null;
        }

        /// <summary>
        /// Null entries in the importer list are skipped. Each group becomes a wrapper pairing its
        /// numeric Id with its Name; GetReInitGroup later matches on that name.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllReInitGroups()
        {
            var dataTypes = _importer.GetReInitGroups();

            if (dataTypes is not null)
            {
                var targetedReInitGroupDefinitions = new List<KeyValueFileInfoWrapper<uint, string>>();
                foreach (var item in dataTypes)
                {
                    if (item != null)
                    {
                        targetedReInitGroupDefinitions.Add(new KeyValueFileInfoWrapper<uint, string>(item.Id,item.Name, SourceEnum));
                    }
                }
                return targetedReInitGroupDefinitions;
            }
            return null;
        }

        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllDataStorages()
        {
            // Same shape as the reinit groups: importer entries become Id/Name wrappers, skipping
            // nulls, and the result is null when the section is absent.
            var dataStorages = _importer.GetDataStorages();

            if (dataStorages is not null)
            {
                var targetedDataStorageDefinitions = new List<KeyValueFileInfoWrapper<uint, string>>();
                foreach (var item in dataStorages)
                {
                    if (item != null)
                    {
                        targetedDataStorageDefinitions.Add(new KeyValueFileInfoWrapper<uint, string>(item.Id,item.Name, SourceEnum));
                    }
                }
                return targetedDataStorageDefinitions;
            }
            return null;
        }

        /// <summary>
        /// Each quantity keeps its Id, Name, Symbol and all its units in file order. Units are
        /// later looked up by symbol, or the first one is used, so this order decides the fallback
        /// unit. item.PhysicalUnitDefinition must be non-null, because the inner loop enumerates
        /// it.
        /// </summary>
        private IReadOnlyList<PhysicalQuantity> ParseAllPhysicalQuantities()
        {
            var physicalQuantities = _importer.GetPhysicalQuantites();

            if (physicalQuantities is not null)
            {
                var targetedPhysicalQuantityDefinitions = new List<PhysicalQuantity>();
                foreach (var item in physicalQuantities)
                {
                    if (item != null)
                    {
                        var unitsEntries = new List<PhysicalUnitDefinition>();
                        foreach (var unit in item.PhysicalUnitDefinition)
                        {
                            unitsEntries.Add(new PhysicalUnitDefinition(unit.Id, unit.Name, unit.Symbol));
                        }
                        targetedPhysicalQuantityDefinitions.Add(new PhysicalQuantity(item.Id, item.Name, item.Symbol, unitsEntries, SourceEnum));
                    }
                }
                return targetedPhysicalQuantityDefinitions;
            }
            return null;
        }

        /// <summary>
        /// Tool groups become Id/Name wrappers. The method and diagnosis builds read tool group
        /// names straight from the importer, not from this list.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllToolGroups()
        {
            var dataStorages = _importer.GetToolGroups();

            if (dataStorages is not null)
            {
                var targetedDataStorageDefinitions = new List<KeyValueFileInfoWrapper<uint, string>>();
                foreach (var item in dataStorages)
                {
                    if (item != null)
                    {
                        targetedDataStorageDefinitions.Add(new KeyValueFileInfoWrapper<uint, string>(item.Id,item.Name, SourceEnum));
                    }
                }
                return targetedDataStorageDefinitions;
            }
            return null;
        }

        /// <summary>
        /// Roles become Id/Name wrappers. GetLowestReadRole and GetLowestWriteRole match access
        /// entries against these Keys and fall back to the smallest Key.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllRoles()
        {
            var dataStorages = _importer.GetRoles();

            if (dataStorages != null)
            {
                var targetedDataStorageDefinitions = new List<KeyValueFileInfoWrapper<uint, string>>();
                foreach (var item in dataStorages)
                {
                    if (item != null)
                    {
                        targetedDataStorageDefinitions.Add(new KeyValueFileInfoWrapper<uint, string>(item.Id, item.Name, SourceEnum));
                    }
                }
                return targetedDataStorageDefinitions;
            }
            return null;
        }

        /// <summary>
        /// Dispatches each XML association by name to one of four builders. Names that match none
        /// of them are ignored, and builders that return null add nothing. The record set builders
        /// receive the data items and physical quantities. TypesDictionary is read separately for
        /// each association, which merges and sorts the type lists again each time.
        /// </summary>
        private IReadOnlyList<Association> ParseAllAssociations()
        {
            var associations = new List<Association>();
            var xmlAssociations = _importer.GetAssociations();
            if (xmlAssociations != null)
            {
                foreach (var xmlAssociation in xmlAssociations)
                {
                    if (xmlAssociation.AssociationName == RecordSetTransitionsDescriptionInterpreterBase.AssociationName)
                    {
                        var association = RecordSetTransitionsDescriptionInterpreterXSD0_11.CreateAssociation(
                            xmlAssociation, TypesDictionary, _importer.GetDataItems(),
                            PhysicalQuantities, SourceEnum);
                        if (association != null)
                        {
                            associations.Add(association);
                        }
                    }
                    else if (xmlAssociation.AssociationName == RecordSetsDescriptionInterpreterBase.AssociationName)
                    {
                        // Passing MethodDefinitions makes the first association read also run the
                        // method parse.
                        var association = RecordSetsDescriptionInterpreterXSD0_11.CreateAssociation(xmlAssociation,
                            TypesDictionary, MethodDefinitions, _importer.GetDataItems(), PhysicalQuantities,
                            SourceEnum);
                        if (association != null)
                        {
                            associations.Add(association);
                        }
                    }
                    else if (xmlAssociation.AssociationName == RecordSetGroupsDescriptionInterpreterBase.AssociationName)
                    {
                        var association =
                            RecordSetGroupsDescriptionInterpreterXSD0_11.CreateAssociation(xmlAssociation,
                                TypesDictionary, SourceEnum);
                        if (association != null)
                        {
                            associations.Add(association);
                        }
                    }
                    else if (xmlAssociation.AssociationName == TraceSignalCommonListDescriptionInterpreterBase.AssociationName)
                    {
                        var association =
                            TraceSignalCommonListDescriptionInterpreterXSD0_11.CreateAssociation(xmlAssociation, SourceEnum);
                        if (association != null)
                        {
                            associations.Add(association);
                        }
                    }
                }

                return associations;
            }

            return null;
        }


        /// <summary>
        /// Maps the base type names of the XML to CLR types. The match is exact and case-sensitive.
        /// CHAR maps to string, and the BITnn names share the unsigned type of the same width. Any
        /// other name falls back to typeof(EnumEntry). A simple type with such a name is a plain
        /// DataTypeDefinition, not an EnumDefinition, so the single-parameter builder returns null
        /// for it and the caller logs a parse error.
        /// </summary>
        public static Type GetTypeByDeviceXmlDataTypeName(string name)
        {
            switch (name)
            {
                case "BOOL": return typeof(bool);
                case "CHAR": return typeof(string);
                case "UINT08": return typeof(byte);
                case "SINT08": return typeof(sbyte);
                case "UINT16": return typeof(ushort);
                case "SINT16": return typeof(short);
                case "UINT32": return typeof(uint);
                case "SINT32": return typeof(int);
                case "UINT64": return typeof(ulong);
                case "SINT64": return typeof(long);
                case "BIT08": return typeof(byte);
                case "BIT16": return typeof(ushort);
                case "BIT32": return typeof(uint);
                case "BIT64": return typeof(ulong);
                case "FLOAT32": return typeof(float);
                case "FLOAT64": return typeof(double);
                default: return typeof(EnumEntry);
            }
        }

        /// <summary>
        /// Builds method or diagnosis variables from their definitions. Each variable gets its
        /// type, looked up by name, plus array layout and limitations from the instance data with
        /// the same IndexNumber. It also gets the type's extreme and default values and a physical
        /// quantity matched by symbol. A null definition list gives an empty list. SingleOrDefault
        /// throws if two instance entries share an IndexNumber.
        /// </summary>
        private List<IMethodVarDefinition> GetInputOutputParameters(InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList)
        {
            var targetMethodVars = new List<IMethodVarDefinition>();
            if (inputOutputDataDefinitionList != null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    var isArray = false;
                    var isIndependendArray = false;
                    string arraySizeDataName = null;
                    uint? arrayFixedSize = null;

                    var typeName = inputOutputDataDefinition.DataTypeName;
                    // CHAR data is looked up as UINT08, so it becomes a byte variable, not a
                    // string. If TypesDictionary has no type named UINT08, the type stays null.
                    if (typeName == "CHAR")
                    {
                        typeName = "UINT08";
                    }
                    var type = TypesDictionary.FirstOrDefault(x => x.Name == typeName);

                    var onWire = inputOutputDataList == null
                        ? null
                        : inputOutputDataList.SingleOrDefault(x =>
                            x.IndexNumber == inputOutputDataDefinition.IndexNumber);

                    // A fixed Array entry sets the size, and a SizeBinding entry names the data
                    // that holds the size. Later entries overwrite earlier ones, and both flags
                    // can end up true if both kinds are present.
                    if (onWire?.ArrayDefinition != null && onWire.ArrayDefinition.Length > 0)
                    {
                        foreach (var arrayDefinition in onWire.ArrayDefinition)
                        {
                            if (arrayDefinition.Item is ArrayDefinitionArray arrayDefinitionItem)
                            {
                                isArray = true;
                                arrayFixedSize = arrayDefinitionItem.Size;
                            }
                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding arratySizeBinding)
                            {
                                isArray = true;
                                isIndependendArray = true;
                                arraySizeDataName = arratySizeBinding.DataName;
                            }
                        }
                    }

                    // With an unresolved type all three stay null. For enum and union types the
                    // helpers also return null, while bool gets only a default of false.
                    object minValue = type == null ? null : MinValueOfTypeDefinition(type);
                    object maxValue = type == null ? null : MaxValueOfTypeDefinition(type);
                    object defaultValue = type == null ? null : DefaultValueOfTypeDefinition(type);


                    // The unit is simply the first unit of the quantity, because this path has no
                    // instance-level unit symbol to match against.
                    var physicalQuantity =
                        PhysicalQuantities?.FirstOrDefault(x =>
                            Equals(x.Symbol, inputOutputDataDefinition.PhysicalQuantity));
                    var physicalUnitDefinition =
                        physicalQuantity?.UnitDefinitions?.FirstOrDefault();

                    IEnumerable<object> enumPossibilities = null;
                    // Enum variables start with every entry allowed, and a limitation below may
                    // narrow that.
                    if (type is EnumDefinition enumDefinition)
                    {
                        enumPossibilities = enumDefinition.EnumPossibilities.ToArray();
                    }

                    // Limitations are applied in order. For enums each one replaces the allowed
                    // set, so the last limitation wins. For other types a value area's Min and Max
                    // text is cleaned and parsed, and text that does not parse keeps the previous
                    // bound. MinValue 0x10 on a UINT16 becomes 16.
                    if (onWire?.Limitation != null)
                    {
                        if (onWire?.Limitation?.Length > 0)
                        {
                            foreach (Limitation i in onWire.Limitation)
                            {
                                if (type is EnumDefinition enumDefinition1)
                                {
                                    enumPossibilities = EnumEntryLegalPossibilities(i, enumDefinition1);
                                }
                                else if (i.Item is LimitationLimitValueArea limitationLimitValueArea)
                                {
                                    if (limitationLimitValueArea.MinValue != null)
                                    {
                                        var nmbr = StringCleanup(limitationLimitValueArea.MinValue);
                                        minValue = ParseValue(type, nmbr, minValue);
                                    }

                                    if (limitationLimitValueArea.MaxValue != null)
                                    {
                                        var nmbr = StringCleanup(limitationLimitValueArea.MaxValue);
                                        maxValue = ParseValue(type, nmbr, maxValue);
                                    }
                                }
                            }
                        }
                    }

                    // The physical quantity is looked up again by the same symbol, giving the same
                    // result as the lookup above.
                    targetMethodVars.Add(new MethodVarDefinition(type, inputOutputDataDefinition.Name,
                        inputOutputDataDefinition.IndexNumber,
                        inputOutputDataDefinition.Description,
                        PhysicalQuantities?.FirstOrDefault(x =>
                            Equals(x.Symbol, inputOutputDataDefinition.PhysicalQuantity)), isArray,
                        isIndependendArray, arraySizeDataName, arrayFixedSize, minValue, maxValue, defaultValue,
                        physicalUnitDefinition,
                        null, null, enumPossibilities));
                }
            }

            return targetMethodVars;
        }

        /// <summary>
        /// Turns one data instance at one index into parameters. Non-array data, and every string,
        /// gives one parameter. A string's ArraySize is its length, not an element count. Other
        /// data with ArraySize above 1 gives one parameter per element. ArraySize 4 on UINT16 data
        /// gives four parameters with list indexes 0 to 3, each marked as a list item. A null
        /// result is recorded in ParseErrors.
        /// </summary>
        private List<IParameterInfo> GetGenericVarObjectsByComponentData(FullComponentPath textualComponentPath,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition dataDefinition, DataInstance dataInstance, ushort axisId, ushort indexer)
        {
            //Generating a list of parameters to return to calling code. It is a multi list since there can be correlated arrays inside a datainstance.
            var generatedVarObjects = new List<IParameterInfo>();

            // The type is found by the definition's DataTypeName. This reads TypesDictionary,
            // which merges and sorts again on every call.
            var type = TypesDictionary.FirstOrDefault(x => x.Name == dataDefinition.DataTypeName);
            var isString = type?.Type == typeof(string);

            if (!(dataInstance.ArraySizeSpecified && dataInstance.ArraySize > 1) || isString)
            {
                var varObject = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance, axisId, indexer, type, isString);
                if (varObject != null)
                {
                    generatedVarObjects.Add(varObject);
                }
                else
                {
                    // The message names the path and P followed by node number, data id and
                    // instance index. Node 1, data id 42, index 0 reads as P1.42.0.
                    ParseErrors.Add($"Parameter in component: {textualComponentPath}, P{axisId}.{dataInstance.Id}.{indexer}: {dataDefinition.Name}, with type {type.Name}, could not be created");
                }
            }
            else
            {
                // Each element passes its own index as listIndexer.
                // DefaultValueArrayIndexInterpretation uses it to pick that element's default out
                // of a braced list.
                for (ushort i = 0; i < dataInstance.ArraySize; i++)
                {
                    var varObject = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance,
                        axisId, indexer, type, false, i, true);
                    if (varObject != null)
                    {
                        generatedVarObjects.Add(varObject);
                    }
                    else
                    {
                        ParseErrors.Add($"Parameter in component: {textualComponentPath}, P{axisId}.{dataInstance.Id}.{indexer}: {dataDefinition.Name}, with type {type.Name}, could not be created");
                    }
                }
            }

            return generatedVarObjects;
        }


        /// <summary>
        /// Takes the first access entry with DataRightId 1 and returns the role whose Key equals
        /// its RoleId. When no entry exists or its RoleId is not a known role, it returns the role
        /// with the smallest Key. With role Keys 1, 2 and 3 and an entry naming role 3 the result
        /// is role 3; without an entry it is role 1. Null or empty Roles give null.
        /// </summary>
        private KeyValueFileInfoWrapper<uint,string> GetLowestReadRole(DataInstance dataInstance)
        {
            var topUserRole = Roles?.FirstOrDefault(x =>
                x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 1)?.RoleId);
            if (topUserRole == null)
            {
                topUserRole = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }
            return topUserRole;
        }
        /// <summary>
        /// Same lookup as GetLowestReadRole, but for the first access entry with DataRightId 2,
        /// with the same fallback to the smallest role Key.
        /// </summary>
        private KeyValueFileInfoWrapper<uint, string> GetLowestWriteRole(DataInstance dataInstance)
        {
            var topInstallerRole = Roles?.FirstOrDefault(x =>
                x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 2)?.RoleId);
            if (topInstallerRole == null)
            {
                topInstallerRole = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }
            return topInstallerRole;
        }

        /// <summary>
        /// Builds one parameter by branching on the CLR type: bool, string, the ten numeric types
        /// through CreateNumericVar, enum and union. Any other type returns null, which the caller
        /// logs. The unit here must match the instance unit symbol exactly. Only CreateNumericVar
        /// falls back to the quantity's first unit.
        /// </summary>
        private IParameterInfo GetGenericVarObjectsByComponentData(FullComponentPath textualComponentPath, ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData, DataInstance dataInstance, ushort axisId, ushort indexer, DataTypeDefinition type, bool isString = false, ushort? listIndexer = null, bool isListItem = false)
        {
            var physicalQuantity = PhysicalQuantities?.FirstOrDefault(x => Equals(x.Symbol, componentData.PhysicalQuantitySymbol));
            var physicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            if (type.Type == typeof(bool))
            {
                // The default text is picked per element and parsed with bool.TryParse, which
                // accepts only true or false in any letter case. Any other text leaves the default
                // at false. The cast cannot fail, because the bool branch always yields a boxed
                // bool.
                StringTryParseTo(type, DefaultValueArrayIndexInterpretation(dataInstance.DefaultValue, listIndexer), NumberType.Decimal, out object valueBool);
                var valueBool2 = (bool) valueBool;
                return new ParameterInfo<bool>(
                    type, textualComponentPath, componentData.Name, valueBool2,
                    false,
                    true,
                    physicalUnitDefinition,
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
                    null, null, null, null,
                    null,
                    SourceEnum);
            }
            else if (type.Type == typeof(string))
            {
                // Only the single-parameter path reaches here with isString true. String data
                // never takes the per-element branch, so every string type gets a value here.
                if (isString)
                {
                    // Turns a character list into one string, then strips one outer pair of single
                    // quotes and then one of double quotes. With ArraySize 8, {'h','i','\0'}
                    // yields the quoted text "hi" and then hi. A null interpretation becomes an
                    // empty string.
                    var defaultValue = StringDefaultValueInterpretation(dataInstance.DefaultValue, dataInstance.ArraySize) ?? string.Empty;
                    if (defaultValue.StartsWith("'") && defaultValue.EndsWith("'"))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    if (defaultValue.StartsWith("\"") && defaultValue.EndsWith("\""))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    // Cuts at the first two-character text of backslash and zero, as written in
                    // the file, not at a NUL character. The text ab\0cd becomes ab.
                    if (defaultValue.Contains("\\0"))
                    {
                        defaultValue = defaultValue.Substring(0, defaultValue.IndexOf("\\0", StringComparison.Ordinal));
                    }
                    // The string parameter also receives ArraySize as its last argument, the
                    // maximum length that bounded the interpretation.
                    return new ParameterInfo<string>(type, textualComponentPath, componentData.Name, defaultValue,
                        null, null, physicalUnitDefinition, physicalQuantity, null, dataInstance.ToolGroupId,
                        componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance),
                        GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description,
                        CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                         new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                        GetReInitGroup(componentData), null, null, null, null, null, SourceEnum, dataInstance.ArraySize);
                }
                return null;
            }
            else if (type.Type == typeof(byte))
            {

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
            else if (type.Type == typeof(EnumEntry) && type is EnumDefinition definition)
            {
                // Enum defaults use the whole DefaultValue text, not a per-element piece. The text
                // must equal an entry name exactly; otherwise the default is null.
                StringTryParseTo(type, dataInstance.DefaultValue, NumberType.Decimal, out object value);
                var v = (EnumEntry)value;

                // The allowed entries follow the instance limitation: a value area, an explicit
                // list, or all entries when there is none.
                IEnumerable<EnumEntry> legalPoss = EnumEntryLegalPossibilities(dataInstance?.Limitation, definition);

                return new ParameterInfo<EnumEntry>(type, textualComponentPath, componentData.Name, v, null, null,
                    physicalUnitDefinition, physicalQuantity, null, dataInstance.ToolGroupId,
                    componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance),
                    GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, definition, null, dataInstance),
                     new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum, 0, legalPoss);
            }
            else if (type.Type == typeof(UnionDefinition))
            {
                // Unions get no default, minimum or maximum. The union definition goes into the
                // identifier so that each member type can be reached from it.
                var unionDefinition = (UnionDefinition)type;
                return new ParameterInfo<object>(type, textualComponentPath, componentData.Name, null, null, null,
                    physicalUnitDefinition, physicalQuantity, null, dataInstance.ToolGroupId,
                    componentData.IsReadable, componentData.IsWriteable, GetLowestReadRole(dataInstance),
                    GetLowestWriteRole(dataInstance), dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, unionDefinition, dataInstance),
                     new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }

            return null;
        }

        /// <summary>
        /// Builds one numeric parameter. It starts from the type's zero, minimum and maximum and
        /// replaces each with parsed text where that text parses. The default text is the element
        /// picked for listIndexer. The unit is the instance symbol's unit, or the quantity's first
        /// unit. Each alternative unit gets its own default and limits, falling back to the main
        /// values.
        /// </summary>
        private IParameterInfo CreateNumericVar<TType>(DataTypeDefinition typeDefinition, ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData, DataInstance dataInstance, FullComponentPath fullComponentPath, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem)
        {
            var defaultValue = DefaultValueOfTypeDefinition(typeDefinition);
            var minValue = MinValueOfTypeDefinition(typeDefinition);
            var maxValue = MaxValueOfTypeDefinition(typeDefinition);
            var defaultValueString = StringCleanup(DefaultValueArrayIndexInterpretation(dataInstance.DefaultValue, listIndexer));


            var physicalQuantity = PhysicalQuantities?.FirstOrDefault(x =>
                Equals(x.Symbol, componentData.PhysicalQuantitySymbol));
            var physicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x =>
                Equals(x.Symbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            if (physicalUnitDefinition == null)
            {
                physicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault();
            }

            // ParseValue keeps the type's zero when the text does not parse. For a UINT08, 0x1F
            // gives 31, while abc is cleaned down to nothing and leaves 0.
            defaultValue = ParseValue(typeDefinition, defaultValueString, defaultValue);

            // Only a value area limitation changes the bounds. Its Min and Max are parsed as the
            // same type as the default.
            if (dataInstance.Limitation?.Item != null)
            {
                if (dataInstance.Limitation.Item is LimitationLimitValueArea limitationLimitValueArea)
                {
                    if (limitationLimitValueArea.MinValue != null)
                    {
                        var nmbr = StringCleanup(limitationLimitValueArea.MinValue);
                        minValue = ParseValue(typeDefinition, nmbr, minValue);
                    }

                    if (limitationLimitValueArea.MaxValue != null)
                    {
                        var nmbr = StringCleanup(limitationLimitValueArea.MaxValue);
                        maxValue = ParseValue(typeDefinition, nmbr, maxValue);
                    }
                }
            }

            var alternativeValueExtremaPerUnitList = new List<ValueExtremaPerUnit<TType>>();
            if (dataInstance.PhysicalUnit?.AlternativePhysicalUnitList != null)
            {
                // A missing alternative value cleans to null text, which does not parse, so that
                // value falls back to the main default, minimum or maximum. The cast to TType
                // works because ParseValue produces values of the type definition's own CLR type.
                foreach (var alternativePhysicalUnit in dataInstance.PhysicalUnit?.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                {
                    var alternativeDefaultValue = (TType)(ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue));
                    var alternativeMinValue = (TType)(ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), minValue));
                    var alternativeMaxValue = (TType)(ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), maxValue));

                    // The alternative unit is matched by symbol within the same physical quantity,
                    // and is null when the symbol is unknown.
                    var alternativeExtremaUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x =>
                        Equals(x.Symbol, alternativePhysicalUnit.PhysicalUnitSymbol));
                    alternativeValueExtremaPerUnitList.Add(
                        new ValueExtremaPerUnit<TType>(alternativeDefaultValue,
                            alternativeMinValue, alternativeMaxValue, alternativeExtremaUnitDefinition));
                }
            }
            // NumericVarFactory casts the boxed values back. The caller chose TType from the same
            // Type, so they match.
            return NumericVarFactory<TType>(typeDefinition, componentData, dataInstance, defaultValue, minValue, maxValue, physicalUnitDefinition, physicalQuantity, alternativeValueExtremaPerUnitList, fullComponentPath, axisId, indexer, listIndexer, isListItem);
        }

        /// <summary>
        /// Picks one element from a braced default list for an array element. Without a
        /// listIndexer, or when the text is not in braces, the text is returned unchanged. Unquoted
        /// lists are split on commas and the chosen piece is trimmed, so {10, 20} gives 20 for
        /// index 1. Quoted lists first rejoin comma characters that the split broke apart.
        /// </summary>
        private string DefaultValueArrayIndexInterpretation(string dataInstanceDefaultValue, ushort? listIndexerValue)
        {
            if (dataInstanceDefaultValue != null && listIndexerValue.HasValue)
            {
                dataInstanceDefaultValue = dataInstanceDefaultValue.Trim();
                // Braces are checked on the trimmed text, so spaces before or after them do not
                // stop the list from being read.
                if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '{') && Equals(dataInstanceDefaultValue.LastOrDefault(), '}'))
                {
                    dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(1, dataInstanceDefaultValue.Length - 2);
                    // The split is on every comma, including one that is itself a quoted
                    // character. The merge step below repairs that case.
                    var valueArray = dataInstanceDefaultValue.Split(new string[] { "," }, StringSplitOptions.None);

                    if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') && Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                    {
                        var newValueArray = new List<string>();
                        for (var i = 0; i < valueArray.Length; i++)
                        {
                            // The pieces "'" and "'" that follow each other come from the literal
                            // ',' and are merged back into one element. The pair may also end the
                            // list. For {'a',',','b'}, the split gives 'a',
                            // ', ', 'b', and the merged list is 'a', ',', 'b'.
                            if (valueArray.Length > i + 1 && valueArray[i] == "'" && valueArray[i + 1] == "'")
                            {
                                newValueArray.Add("','");
                                i++;
                            }
                            else
                            {
                                newValueArray.Add(valueArray[i]);
                            }
                        }

                        // An index past the end picks the last element, so index 5 on a
                        // three-element list returns element 2.
                        var arrayIndex = Math.Min(listIndexerValue.Value, newValueArray.Count - 1);
                        var resultValue = newValueArray[arrayIndex].Trim();
                        return "'" + resultValue + "'";
                    }
                    // Same clamp for unquoted lists: {10, 20} with index 7 gives 20.
                    var arrayIndexNormal = Math.Min(listIndexerValue.Value, valueArray.Length -1);
                    var resultValueNormal = valueArray[arrayIndexNormal].Trim();
                    return resultValueNormal;
                }
            }
            return dataInstanceDefaultValue;
        }

        /// <summary>
        /// Builds a string default from a quoted character list or a single quoted character and
        /// returns it wrapped in double quotes for the caller to strip. stringSize counts bytes and
        /// keeps one byte free, so with size 3 the list {'a','b','c'} gives "ab". Text that is
        /// neither form is returned trimmed, and null stays null.
        /// </summary>
        private string StringDefaultValueInterpretation(string dataInstanceDefaultValue, uint stringSize)
        {
            if (dataInstanceDefaultValue != null)
            {
                dataInstanceDefaultValue = dataInstanceDefaultValue.Trim();
                if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '{') && Equals(dataInstanceDefaultValue.LastOrDefault(), '}'))
                {
                    dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(1, dataInstanceDefaultValue.Length - 2);
                    var valueArray = dataInstanceDefaultValue.Split(new string[] { "," }, StringSplitOptions.None);
                    // A braced list whose contents do not start and end with a single quote is
                    // returned without its braces.
                    if (Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') && Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                    {
                        var newValueArray = new List<string>();
                        for (var i = 0; i < valueArray.Length; i++)
                        {
                            if (valueArray.Length > i + 1 && valueArray[i] == "'" && valueArray[i + 1] == "'")
                            {
                                newValueArray.Add("','");
                                i++;
                            }
                            else
                            {
                                newValueArray.Add(valueArray[i]);
                            }
                        }

                        var resultValue = string.Empty;
                        var elementIndex = 0;
                        for (var i = 0; i + 1 < stringSize && elementIndex < newValueArray.Count;)
                        {
                            // The loop ends when the list runs out. With ArraySize 6, the list
                            // {'a','b'} yields "ab".
                            var strValue = newValueArray[Math.Min(elementIndex++, newValueArray.Count - 1)]?.Trim();
                            // Only quoted pieces of at least three characters are added. Other
                            // pieces add nothing, yet still use up their byte length below.
                            if (strValue?.Length >= 3 && Equals(strValue?.FirstOrDefault(), '\'') && Equals(strValue?.LastOrDefault(), '\''))
                            {
                                strValue = strValue?.Substring(1, strValue.Length - 2);
                                // A quoted backslash-zero element ends the string, so nothing
                                // after it is used.
                                if (strValue == @"\0")
                                {
                                    break;
                                }
                                // Escape pairs are kept as written, with the backslash still in
                                // the result, so they take two characters of the output and two
                                // bytes of the budget.
                                if (strValue == @"\'")
                                {
                                    resultValue += strValue;
                                }
                                else if (strValue == "\\\"")
                                {
                                    resultValue += strValue;
                                }
                                else if (strValue == @"\'")
                                {
                                    resultValue += strValue;
                                }
                                else if (strValue == @"\\")
                                {
                                    resultValue += strValue;
                                }
                                else if (strValue?.Length == 1)
                                {
                                    resultValue += strValue;
                                }
                                else
                                {
                                    // A quoted piece of more than one character that is not one of
                                    // these escapes ends the parse. The list text without braces
                                    // is then returned.
                                    return dataInstanceDefaultValue;
                                }
                            }
                            // The budget counts UTF-8 bytes, so a character such as é uses two
                            // bytes.
                            i +=  System.Text.Encoding.UTF8.GetByteCount(strValue);
                        }
                        return "\"" + resultValue + "\"";
                    }
                    return dataInstanceDefaultValue;
                }

                // A single quoted value such as 'x' is not split. It is appended once, so with
                // ArraySize 4 the text 'x' yields "x".
                if (dataInstanceDefaultValue.Length >= 3 && Equals(dataInstanceDefaultValue.FirstOrDefault(), '\'') && Equals(dataInstanceDefaultValue.LastOrDefault(), '\''))
                {
                    var strValue = dataInstanceDefaultValue.Substring(1, dataInstanceDefaultValue.Length - 2);
                    var resultValue = string.Empty;
                    // The break at the end of the body means this loop runs at most once. A
                    // stringSize of 1 or less skips it and gives an empty quoted string.
                    for (var i = 0; i + 1 < stringSize;)
                    {
                        if (strValue == @"\0")
                        {
                            break;
                        }
                        if (strValue == @"\'")
                        {
                            resultValue += strValue;
                        }
                        else if (strValue == "\\\"")
                        {
                            resultValue += strValue;
                        }
                        else if (strValue == @"\'")
                        {
                            resultValue += strValue;
                        }
                        else if (strValue == @"\\")
                        {
                            resultValue += strValue;
                        }
                        else if (strValue?.Length == 1)
                        {
                            resultValue += strValue;
                        }
                        else
                        {
                            return dataInstanceDefaultValue;
                        }
                        i += System.Text.Encoding.UTF8.GetByteCount(strValue);
                        break;
                    }
                    return "\"" + resultValue + "\"";
                }
            }
            // Reached for null, unquoted text, text with braces but no quotes handled above, and
            // single quoted text shorter than three characters. Everything but null comes back
            // trimmed.
            return dataInstanceDefaultValue;
        }

        /// <summary>
        /// Returns the parsed value, or oldValue when parsing fails or yields null, so callers can
        /// chain bounds from defaults. For a uint type, (Hexadecimal, FF) gives 255. An enum name
        /// that matches no entry parses as success with null, so the old value stays.
        /// </summary>
        public static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            if (StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out object tmp))
            {
                if (tmp != null)
                {
                    oldValue = tmp;
                }
            }
            return oldValue;
        }

        /// <summary>
        /// Works out which enum entries are allowed. A value area keeps entries whose Index lies
        /// between the entries named MinValue and MaxValue, both included; a missing or unknown
        /// name uses the lowest or highest Index. An enum value list keeps the named entries in
        /// list order and skips unknown names. No limitation keeps all entries.
        /// </summary>
        private IEnumerable<EnumEntry> EnumEntryLegalPossibilities(Limitation limitation, EnumDefinition enumDefinition)
        {
            List<EnumEntry> enumPossibilities = new List<EnumEntry>();
            if (limitation != null && limitation.Item != null &&
                limitation.Item is LimitationLimitValueArea limitationLimitValueArea)
            {
                // Min and Max throw on an enum with no entries, but only when a value area
                // limitation is present.
                int minIndex = enumDefinition.EnumPossibilities.Min(x => x.Index);
                int maxIndex = enumDefinition.EnumPossibilities.Max(x => x.Index);

                if (limitationLimitValueArea.MinValue != null)
                {
                    // Names must match exactly, and SingleOrDefault throws if two entries share a
                    // name.
                    var minEnum = enumDefinition.EnumPossibilities.SingleOrDefault(x =>
                        x.Name.Equals(limitationLimitValueArea.MinValue));
                    if (minEnum != null)
                    {
                        minIndex = minEnum.Index;
                    }
                }
                if (limitationLimitValueArea.MaxValue != null)
                {
                    var maxEnum = enumDefinition.EnumPossibilities.SingleOrDefault(x =>
                        x.Name.Equals(limitationLimitValueArea.MaxValue));
                    if (maxEnum != null)
                    {
                        maxIndex = maxEnum.Index;
                    }
                }

                foreach (var i1 in enumDefinition.EnumPossibilities)
                {
                    // Both ends are included. With A=0, B=1, C=2 and D=3, min B and max C give B
                    // and C. If the min Index is above the max Index, the result is empty.
                    if (i1.Index >= minIndex && !(i1.Index > maxIndex))
                    {
                        enumPossibilities.Add(i1);
                    }
                }
            }
            else if (limitation != null && limitation.Item != null &&
                     limitation.Item is LimitationLimitEnumValueList limitationLimitEnumValueList)
            {
                if (limitationLimitEnumValueList.ValidEnumValue != null)
                {
                    foreach (var validEnumValue in limitationLimitEnumValueList.ValidEnumValue)
                    {
                        var enumEntry = enumDefinition.EnumPossibilities.FirstOrDefault(x =>
                            Equals(x.Name, validEnumValue.Name));
                        if (enumEntry != null)
                        {
                            enumPossibilities.Add(enumEntry);
                        }
                    }
                }
            }
            else
            {
                foreach (var i1 in enumDefinition.EnumPossibilities)
                {
                    enumPossibilities.Add(i1);
                }
            }

            return enumPossibilities;
        }
        /// <summary>
        /// Creates the typed ParameterInfo for the numeric CLR type. Unboxing casts such as
        /// (byte)defaultValue need the boxed value to be exactly that type. That holds because the
        /// defaults, bounds and parsed values all come from the same type definition. The list cast
        /// through object succeeds only when TType matches Type, which CreateNumericVar's caller
        /// ensures.
        /// </summary>
        private IParameterInfo NumericVarFactory<TType>(DataTypeDefinition typeDefinition, ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData, DataInstance dataInstance, object defaultValue, object minimumValue, object maximumValue, PhysicalUnitDefinition extremaUnitDefinition, PhysicalQuantity physicalQuantity, List<ValueExtremaPerUnit<TType>> alternativeValueExtremaPerUnitList, FullComponentPath fullComponentPath, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem)
        {
            if (typeDefinition.Type == typeof(byte))
            {
                return new ParameterInfo<byte>(typeDefinition, fullComponentPath,
                    componentData.Name, (byte)defaultValue,
                    (byte)minimumValue,
                    (byte)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<byte>>)(object)alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition,axisId, indexer, listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(sbyte))
            {
                return new ParameterInfo<sbyte>(typeDefinition, fullComponentPath,
                    componentData.Name, (sbyte)defaultValue,
                    (sbyte)minimumValue, (sbyte)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<sbyte>>)(object)alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition,axisId, indexer, listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else  if (typeDefinition.Type == typeof(short))
            {
                return new ParameterInfo<short>(typeDefinition, fullComponentPath,
                    componentData.Name, (short)defaultValue,
                    (short)minimumValue,
                    (short)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<short>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(ushort))
            {
                return new ParameterInfo<ushort>(typeDefinition, fullComponentPath,
                    componentData.Name, (ushort)defaultValue,
                    (ushort)minimumValue, (ushort)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<ushort>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition, axisId, indexer,listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(int))
            {
                return new ParameterInfo<int>(typeDefinition, fullComponentPath,
                    componentData.Name, (int)defaultValue,
                    (int)minimumValue,
                    (int)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<int>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition, axisId, indexer,listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(uint))
            {
                return new ParameterInfo<uint>(typeDefinition, fullComponentPath,
                    componentData.Name, (uint)defaultValue,
                    (uint)minimumValue,
                    (uint)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<uint>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition,axisId, indexer,  listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(long))
            {
                return new ParameterInfo<long>(typeDefinition, fullComponentPath,
                    componentData.Name, (long)defaultValue,
                    (long)minimumValue,
                    (long)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<long>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition, axisId, indexer,  listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(ulong))
            {
                return new ParameterInfo<ulong>(typeDefinition, fullComponentPath,
                    componentData.Name, (ulong)defaultValue,
                    (ulong)minimumValue, (ulong)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<ulong>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(float))
            {
                return new ParameterInfo<float>(typeDefinition, fullComponentPath,
                    componentData.Name, (float)defaultValue,
                    (float)minimumValue,
                    (float)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<float>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition,axisId, indexer,  listIndexer, isListItem, null, null,
                        dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            else if (typeDefinition.Type == typeof(double))
            {
                return new ParameterInfo<double>(typeDefinition, fullComponentPath,
                    componentData.Name, (double)defaultValue,
                    (double)minimumValue,
                    (double)maximumValue, extremaUnitDefinition,
                    physicalQuantity, (List<ValueExtremaPerUnit<double>>)(object)
                        alternativeValueExtremaPerUnitList,
                    dataInstance.ToolGroupId, componentData.IsReadable, componentData.IsWriteable,
                    GetLowestReadRole(dataInstance), GetLowestWriteRole(dataInstance),
                    dataInstance.DataStorageId, componentData.Description,
                    CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance), new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    GetReInitGroup(componentData), null, null, null, null, null, SourceEnum);
            }
            return null;
        }

        /// <summary>
        /// Matches on the group name, the wrapper's Value, against the definition's
        /// ReInitGroupName. The result is null when nothing matches or when the file has no reinit
        /// groups.
        /// </summary>
        private KeyValueFileInfoWrapper<uint,string> GetReInitGroup(ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData)
        {
            var reInitGroup = ReInitGroups?.FirstOrDefault(x => x.Value == componentData.ReInitGroupName);
            return reInitGroup;
        }

        /// <summary>
        /// A null listIndexer becomes 0. Only list items get an array identifier, which carries
        /// ArraySize narrowed to ushort, so sizes above 65535 wrap.
        /// </summary>
        private static ParameterIdentifier CreateParameterIdentifier(DataTypeDefinition dataTypeDefinition, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem, EnumDefinition enumDefinition, UnionDefinition unionDefinition, DataInstance dataInstance)
        {
            return new ParameterIdentifier(dataTypeDefinition, axisId, dataInstance.Id, indexer, listIndexer.GetValueOrDefault(), enumDefinition, unionDefinition, ((isListItem) ? new ParameterArrayIdentifier(dataTypeDefinition, axisId, dataInstance.Id, indexer, (ushort) dataInstance.ArraySize, enumDefinition, unionDefinition): null));
        }

        /// <summary>
        /// Trims the text and sorts it by prefix. A 0x or 0X prefix gives Hexadecimal, with every
        /// character other than hex digits and dots removed from the rest. Anything else gives
        /// Decimal, keeping digits, minus signs, dots, e and E. Example: 0x1F becomes (Hexadecimal,
        /// 1F), and 12.5 mm becomes (Decimal, 12.5). Null gives null text, which never parses.
        /// </summary>
        private KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal,null);
            }
            input = input.Trim();
            if (input.ToLower().StartsWith("0x")) 
            {
                return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, System.Text.RegularExpressions.Regex.Replace(input.Substring(2), @"[^.0-9A-Fa-f]", string.Empty));
            }
            return new KeyValuePair<NumberType, string>(NumberType.Decimal, System.Text.RegularExpressions.Regex.Replace(input, @"[^-.0-9eE]", string.Empty));
        }

        /// <summary>
        /// Tells StringTryParseTo whether to use the hexadecimal style or the general number style.
        /// </summary>
        public enum NumberType
        {
            Decimal,
            Hexadecimal
        }

        /// <summary>
        /// Returns zero boxed as exactly the requested numeric type, because NumericVarFactory
        /// unboxes with exact casts. Bool gives false and string gives an empty string. Enum, union
        /// and any other type give null.
        /// </summary>
        public static object DefaultValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(bool))
            {
                return false;
            }
            else if (type.Type == typeof(byte))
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
                return (int)0;
            }
            else if (type.Type == typeof(uint))
            {
                return (uint)0;
            }
            else if (type.Type == typeof(long))
            {
                return (long)0;
            }
            else if (type.Type == typeof(ulong))
            {
                return (ulong)0;
            }
            else if (type.Type == typeof(float))
            {
                return (float)0;
            }
            else if (type.Type == typeof(double))
            {
                return (double)0;
            }
            else if (type.Type == typeof(string))
            {
                return string.Empty;
            }
            return null;
        }
        /// <summary>
        /// Largest value of each numeric type, boxed as that type. Bool, string, enum and union
        /// give null, so those variables have no upper bound.
        /// </summary>
        public static object MaxValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(byte))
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
            return null;
        }
        /// <summary>
        /// Smallest value of each numeric type. For float and double this is the most negative
        /// finite value, not the smallest positive one. Non-numeric types give null.
        /// </summary>
        public static object MinValueOfTypeDefinition(IDataTypeDefinition type)
        {
            if (type.Type == typeof(byte))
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
            return null;
        }

        /// <summary>
        /// Parses text as the CLR type of the definition, always with the invariant culture.
        /// Integer types use the hex style for Hexadecimal text and the general number style for
        /// Decimal text. Floating types reject hexadecimal text. Enums look up an entry by name.
        /// Any other type gives null and false.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType,
            out object value)
        {
            if (type.Type == typeof(bool))
            {
                // On failure bool.TryParse sets the result to false, so value is always a boxed
                // bool.
                var success = bool.TryParse(text, out var result);
                value = result;
                return success;
            }
            else if (type.Type == typeof(byte))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = byte.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = byte.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(sbyte))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    // The hexadecimal style reads the raw bit pattern, so for signed types FF
                    // gives sbyte -1 and not an overflow.
                    success = sbyte.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = sbyte.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(short))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = short.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = short.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(ushort))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = ushort.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = ushort.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(int))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = int.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = int.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(uint))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = uint.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = uint.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(long))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = long.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = long.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(ulong))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    success = ulong.TryParse(text, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }
                else
                {
                    success = ulong.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(float))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Floating point parsing has no hexadecimal style, so hex text does not parse.
                    success = false;
                    value = default(float);
                }
                else
                {
                    success = float.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(double))
            {
                bool success;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Floating point parsing has no hexadecimal style, so hex text does not parse.
                    success = false;
                    value = default(double);
                }
                else
                {
                    success = double.TryParse(text, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result);
                    value = result;
                }

                return success;
            }
            else if (type.Type == typeof(EnumEntry) && type is EnumDefinition definition)
            {
                {
                    // Enum lookup always reports success, even when no entry has this exact name
                    // and value is null. Callers such as ParseValue treat the null as no value.
                    value = definition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(text));
                    return true;
                }
            }
            else
            {
                // String and union types are not parsed here; they get null and false, so
                // ParseValue keeps its old value for them.
                value = null;
                return false;
            }
        }
    }
}
