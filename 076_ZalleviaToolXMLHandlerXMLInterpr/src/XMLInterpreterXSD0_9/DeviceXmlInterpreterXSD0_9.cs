/*
 * Turns the text of a schema 0.9 device description into the interpreter model that
 * IDeviceXmlInterpreter exposes, reading everything through one importer built in the constructor.
 * Data types, enums, unions, tool groups, roles, physical quantities, data storages and re-init
 * groups are built in the constructor and sorted there. Parameters, methods, diagnoses and
 * associations are built on first read and then cached, because they depend on those lists. The
 * three topology builders walk each supported firmware version, first the system node and then
 * every axis node, number components with a running counter, and expand each instance into one
 * entry per selective or linear index. Parameter building resolves each item's type by name,
 * dispatches on its CLR type to build a typed ParameterInfo, and parses defaults and limits from
 * decimal or hex text, keeping the type's full range when parsing fails. Parameters that cannot be
 * built are recorded as text in ParseErrors rather than stopping the parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9
{
    /// <summary>
    /// Implements IDeviceXmlInterpreter for schema 0.9 documents. The constructor is internal, so
    /// instances are created from inside the same assembly, and a successfully constructed instance
    /// always has its eager lists assigned, though any of them may be null when the document lacks
    /// that section.
    /// </summary>
    public class DeviceXmlInterpreterXSD0_9 : IDeviceXmlInterpreter
    {
        /// <summary>
        /// These two names make up SupportedDeviceNames and act as the filter in the parameter,
        /// method and diagnosis builders: a firmware version whose device name is neither of them
        /// is skipped entirely and takes no component ids.
        /// </summary>
        private const string CmmtAsDeviceName = "CMMT-AS";
        private const string CmmtStDeviceName = "CMMT-ST";
        /// <summary>
        /// Reported as the single entry of ContainedFirmwareVersions; the shown code never compares
        /// it with the firmware versions listed in the document.
        /// </summary>
        private const string FirmwareVersion = "1.0.0.0";
        /// <summary>
        /// Returned by Version to identify the schema revision this interpreter reads.
        /// </summary>
        private const string XSDVersion = "0.9";

        /// <summary>
        /// Contains the source enum of the DeviceXml, if the xml is loaded from the device the enum is "Device" if it is loaded from
        /// disk the enum is "Disk"
        /// </summary>
        private readonly FileSourceEnum _fileSourceEnum;

        /// <summary>
        /// This gives access to every method, parameter, ... that is defined in the MotorController-Properties
        /// </summary>
        private XMLImporterXSD0_9 _importer;

        /// <summary>
        /// List of ComponentRootObjects in the current DeviceXml
        /// </summary>
        private List<IParameterInfo> _componentDataParameters;

        /// <summary>
        /// List of MethodRootObjects in the current DeviceXml
        /// </summary>
        private List<IMethodDefinition> _componentMethodDefinitions;

        /// <summary>
        /// List of DiagnosisRootObjects in the current DeviceXml
        /// </summary>
        private List<IDiagnosisDefinition> _componentDiagnosisDefinitions;

        /// <summary>
        /// List of Associations in the current DeviceXml
        /// </summary>
        private List<Association> _associations;

        /// <summary>
        /// The name of the file from which this DeviceXmlInterpreter was built
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// This list contains all items that didn't parse successfully
        /// </summary>
        private List<string> _parseErrors = new List<string>();

        /// <summary>
        /// Parses the whole text at once, so a constructed instance always holds a loaded importer.
        /// Every list assigned below is sorted by Id or Key once, here, and later lookups such as
        /// GetReInitGroup and the role fallbacks rely on that order.
        /// </summary>
        internal DeviceXmlInterpreterXSD0_9(string fileName, string text, FileSourceEnum fileSourceEnum, ISchemaValidator schemaValidator)
        {
            FileName = fileName;

            // Must be assigned before the Parse calls below, because each built item is stamped
            // through SourceEnum, which reads this field.
            _fileSourceEnum = fileSourceEnum;

            _importer = new XMLImporterXSD0_9();
            // The validator goes to the importer; its Exception is what the constructor forwards
            // if the importer marks the text as not parsable.
            _importer.LoadDeviceDataDefinitionFromString(text, schemaValidator);
            if (_importer.FileNotParsable)
            {
                // The exception carries the raw text, the source and the validator's exception, so
                // a caller can report why the document was rejected; no partially built
                // interpreter escapes.
                throw new DeviceXmlParseException(text, fileSourceEnum, schemaValidator.Exception);
            }

            // The null-conditional chain keeps a missing section as null rather than an empty
            // list, so consumers of these properties must handle null.
            EnumsList = ParseAllEnums()?.OrderBy(x => x.Id).ToList();
            SimpleTypesList = ParseAllSimpleTypes()?.OrderBy(x => x.Id).ToList();
            // Unions build their own copies of simple types and enums inside ParseAllUnions, so
            // this line does not depend on the two lines above having run.
            UnionsList = ParseAllUnions()?.OrderBy(x => x.Id).ToList();
            ToolGroups = ParseAllToolGroups()?.OrderBy(x => x.Key).ToList();
            // Roles must be ready before any parameter is built, because the lowest read and write
            // role lookups fall back to the smallest Key in this list.
            Roles = ParseAllRoles()?.OrderBy(x => x.Key).ToList();
            // Sorted by Id; the parameter and method builders search it by XmlSymbol with
            // FirstOrDefault, so with duplicate symbols the lowest Id wins.
            PhysicalQuantities = ParseAllPhysicalQuantities()?.OrderBy(x => x.Id).ToList();
            DataStorages = ParseAllDataStorages()?.OrderBy(x => x.Key).ToList();
            // ReInitGroups is read by GetReInitGroup for every parameter, so it has to be assigned
            // before ParameterInfos is first read.
            ReInitGroups = ParseAllReInitGroups()?.OrderBy(x => x.Key).ToList();
        }

        #region Interface implementation

        /// <summary>
        /// Rebuilt on every read: simple types, enums and unions are concatenated, null lists
        /// skipped, and the result sorted by Id into a new list. Name lookups in
        /// GetInputOutputParameters and in both GetGenericVarObjectsByComponentData overloads
        /// therefore rebuild and re-sort the whole list on each call.
        /// </summary>
        public IReadOnlyList<DataTypeDefinition> TypesDictionary
        {
            get
            {
                var typesDictionary = new List<DataTypeDefinition>();

                if (SimpleTypesList != null)
                {
                    typesDictionary.AddRange(SimpleTypesList);
                }

                if (EnumsList != null)
                {
                    typesDictionary.AddRange(EnumsList);
                }

                if (UnionsList != null)
                {
                    typesDictionary.AddRange(UnionsList);
                }

                // OrderBy is stable, so entries that share an Id keep the insertion order simple
                // type, enum, union.
                return typesDictionary.OrderBy(x => x.Id).ToList();
            }
        }

        public IReadOnlyList<EnumDefinition> EnumsList { get; }
        public IReadOnlyList<UnionDefinition> UnionsList { get; }

        /// <summary>
        /// A fresh list is made on each read, holding the two device names accepted by the firmware
        /// filter.
        /// </summary>
        public IReadOnlyList<string> SupportedDeviceNames
        {
            get { return new List<string> { CmmtAsDeviceName, CmmtStDeviceName }; }
        }

        /// <summary>
        /// Returns the one fixed constant regardless of which firmware versions the document lists.
        /// </summary>
        public IReadOnlyList<string> ContainedFirmwareVersions { get => new List<string>() { FirmwareVersion }; }
        public string Version { get => XSDVersion; }
        public IReadOnlyList<DataTypeDefinition> SimpleTypesList { get; }
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ToolGroups { get; }
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> Roles { get; }
        public IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> DataStorages { get; }
        /// <summary>
        /// Typed as List although ParseAllReInitGroups returns IReadOnlyList; the ToList call in
        /// the constructor supplies the concrete list.
        /// </summary>
        public List<KeyValueFileInfoWrapper<uint, string>> ReInitGroups { get; }

        /// <summary>
        /// Built on first read and cached in _associations. A null parse result is replaced by an
        /// empty list, so the parse runs at most once even when the document has no associations
        /// section.
        /// </summary>
        public IReadOnlyList<Association> Associations
        {
            get
            {
                if (_associations == null)
                {
                    // Parsing may read TypesDictionary, PhysicalQuantities and MethodDefinitions,
                    // so the first read of Associations can also trigger the lazy method parse.
                    var parsed = ParseAllAssociations();
                    _associations = parsed == null ? null : parsed.OrderBy(x => x.Id).ToList();
                    if (_associations == null)
                    {
                        // The empty list marks the parse as done; callers never see null from this
                        // property.
                        _associations = new List<Association>();
                    }
                }
                return _associations;
            }
        }

        public IReadOnlyList<PhysicalQuantity> PhysicalQuantities { get; }

        /// <summary>
        /// Parsed on first read and cached in _componentDataParameters, which is also when
        /// ParseErrors gets filled. When the document has no firmware versions the parse returns
        /// null, nothing is cached, and each later read parses again and returns null.
        /// </summary>
        public IEnumerable<IParameterInfo> ParameterInfos
        {
            get
            {
                if (_componentDataParameters == null)
                {
                    _componentDataParameters = ParseAllComponentDataParameters();
                }

                // Returns a deferred OrderBy over the cached list, so the sort runs again each
                // time the result is enumerated; the ordering of ParameterIdentifier decides the
                // sequence.
                return _componentDataParameters?.OrderBy(x => x.ParameterIdentifier);
            }
        }

        /// <summary>
        /// Same lazy pattern as ParameterInfos: parsed once, cached, and a null parse result is
        /// retried on the next read.
        /// </summary>
        public IEnumerable<IMethodDefinition> MethodDefinitions
        {
            get
            {
                if (_componentMethodDefinitions == null)
                {
                    _componentMethodDefinitions = ParseAllMethodDefinitions();
                }

                // Sorted by PathNumeric on each enumeration; the cached list itself keeps walk
                // order.
                return _componentMethodDefinitions?.OrderBy(x => x.PathNumeric);
            }
        }

        /// <summary>
        /// Same lazy pattern again; a null result from ParseAllDiagnosisDefinitions is not cached.
        /// </summary>
        public IEnumerable<IDiagnosisDefinition> DiagnosisDefinitions
        {
            get
            {
                if (_componentDiagnosisDefinitions == null)
                {
                    _componentDiagnosisDefinitions = ParseAllDiagnosisDefinitions();
                }

                // Sorted by PathNumeric on each enumeration of the returned sequence.
                return _componentDiagnosisDefinitions?.OrderBy(x => x.PathNumeric);
            }
        }

        /// <summary>
        /// This is a list of every unparsable item from the DeviceXml
        /// </summary>
        public List<string> ParseErrors => _parseErrors;

        /// <summary>
        /// Every item built by this class receives this value as its sourceEnum, so all parts of
        /// one interpreter share the same source.
        /// </summary>
        public FileSourceEnum SourceEnum => _fileSourceEnum;

        #endregion

        /// <summary>
        /// This does exactly what the method name claims: "It parses all component data parameters"
        /// </summary>
        private List<IParameterInfo> ParseAllComponentDataParameters()
        {
            // Walks every supported firmware version, the system node first and then each axis
            // node in array order. currentComponentId rises once after the system and once per
            // axis and is not reset between firmware versions. Example: two supported versions
            // with two axes each give the first system 0, its axes 1 and 2, the second system 3
            // and its axes 4 and 5.
            var firmwareVersions = _importer.GetFirmwareVersions();
            var dataItems = _importer.GetDataItems();
            var components = _importer.GetComponents();
            // Start with 0 for system and with one for each existing axis
            ushort currentComponentId = 0;
            // Without a firmware section the method returns null instead of an empty list, and the
            // ParameterInfos getter passes that null on.
            if (firmwareVersions != null)
            {
                var returnValue = new List<IParameterInfo>();
                foreach (var firmwareVersion in firmwareVersions)
                {
                    // Unsupported firmware versions are skipped before the counter moves, so they
                    // use up no component ids.
                    if (firmwareVersion.SupportedDevice.DeviceName != CmmtAsDeviceName && firmwareVersion.SupportedDevice.DeviceName != CmmtStDeviceName)
                    {
                        continue;
                    }

                    // Parse all parameters of the current system
                    if (firmwareVersion.Topology.SystemNode.DataList?.DataInstance != null)
                    {
                        // Each data instance refers to its data item by Id; the item supplies the
                        // name and type, the instance the defaults, limits and access.
                        foreach (var dataInstance in firmwareVersion.Topology.SystemNode.DataList.DataInstance)
                        {
                            // Single requires exactly one data item with the instance Id; a
                            // missing or duplicated definition throws and aborts the whole parse.
                            // The component lookup is lenient: an unknown ComponentId leaves the
                            // component name null in the path.
                            var currentComponentData = dataItems.Single(x => x.Id == dataInstance.Id);
                            var currentComponent = components.SingleOrDefault(x => x.Id == currentComponentData.ComponentId);
                            // If that componentData has suboccurrences create one for every suboccurrence and hand this to GetGenericVarObjectsByComponentData
                            if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                            {
                                // Selective instances yield one parameter set per listed index,
                                // using the index value itself. Example: valid indexes 2 and 5
                                // produce indexers 2 and 5 only, and a null index list produces
                                // nothing.
                                var validIndexes = ((InstanceDefinitionInstanceIndexSelective)dataInstance.InstanceDefinition.Item).ValidIndex;
                                if (validIndexes != null)
                                {
                                    foreach (var validIndex in validIndexes)
                                    {
                                        var fullComponentPath = new FullComponentPath(0, "System", currentComponentData.ComponentId, currentComponent?.Name, validIndex.Index);
                                        // The index is narrowed to ushort for the identifiers
                                        // while the textual path keeps the original value.
                                        returnValue.AddRange(GetGenericVarObjectsByComponentData(fullComponentPath, currentComponentData, dataInstance, currentComponentId, (ushort)validIndex.Index));
                                    }
                                }
                            }
                            else
                            {
                                // Without a linear definition the instance counts once with
                                // indexer 0; a linear definition with NumberOfInstances 3 gives
                                // indexers 0, 1 and 2, and one with 0 gives none.
                                uint amount = 1;
                                if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                {
                                    amount = ((InstanceDefinitionInstanceIndexLinear)dataInstance.InstanceDefinition.Item).NumberOfInstances;
                                }

                                for (ushort count = 0; count < amount; count++)
                                {
                                    // The textual path is always built with 0 and the literal
                                    // System here, while the identifiers below receive
                                    // currentComponentId.
                                    var fullComponentPath = new FullComponentPath(0, "System", currentComponentData.ComponentId, currentComponent?.Name, (uint)count);
                                    returnValue.AddRange(GetGenericVarObjectsByComponentData(fullComponentPath, currentComponentData, dataInstance, currentComponentId, count));
                                }
                            }
                        }
                    }

                    // Moves past the system node whether or not it had data, so the first axis
                    // always gets the next id.
                    currentComponentId++;

                    // Axis nodes repeat the system logic but use the current counter and the
                    // literal Axis in the textual path.
                    for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
                    {
                        if (firmwareVersion.Topology.AxisNodeList[i].DataList?.DataInstance != null)
                        {
                            foreach (var dataInstance in firmwareVersion.Topology.AxisNodeList[i].DataList.DataInstance)
                            {
                                // The same Single rule applies: each axis data instance must match
                                // exactly one data item.
                                var currentComponentData = dataItems.Single(x => x.Id == dataInstance.Id);
                                var currentComponent = components.SingleOrDefault(x => x.Id == currentComponentData.ComponentId);
                                // If that componentData has suboccurrences create one for every suboccurrence and hand this to GetGenericVarObjectsByComponentData
                                if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                                {
                                    var validIndexes = ((InstanceDefinitionInstanceIndexSelective)dataInstance.InstanceDefinition.Item).ValidIndex;
                                    if (validIndexes != null)
                                    {
                                        foreach (var validIndex in validIndexes)
                                        {
                                            // Axis paths carry the current counter as their first
                                            // element, so the first axis of the first firmware
                                            // version appears as component 1.
                                            var fullComponentPath = new FullComponentPath(currentComponentId, "Axis", currentComponentData.ComponentId, currentComponent?.Name, validIndex.Index);
                                            returnValue.AddRange(GetGenericVarObjectsByComponentData(fullComponentPath, currentComponentData, dataInstance, currentComponentId, (ushort)validIndex.Index));
                                        }
                                    }
                                }
                                else
                                {
                                    uint amount = 1;
                                    if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                    {
                                        amount = ((InstanceDefinitionInstanceIndexLinear)dataInstance.InstanceDefinition.Item).NumberOfInstances;
                                    }

                                    // The loop counter is a ushort compared against the uint
                                    // amount, giving indexers 0 up to amount minus one.
                                    for (ushort count = 0; count < amount; count++)
                                    {
                                        var fullComponentPath = new FullComponentPath(currentComponentId, "Axis", currentComponentData.ComponentId, currentComponent?.Name, (uint)count);
                                        returnValue.AddRange(GetGenericVarObjectsByComponentData(fullComponentPath, currentComponentData, dataInstance, currentComponentId, count));
                                    }
                                }
                            }
                        }

                        // Advances once per axis position even when that axis has no data
                        // instances, keeping ids aligned with AxisNodeList positions.
                        currentComponentId++;
                    }
                }

                // The list is in walk order: system entries first, then each axis in turn, per
                // firmware version.
                return returnValue;
            }

            return null;
        }

        /// <summary>
        /// Builds method definitions with the same firmware filter, node walk, component counter
        /// and index expansion as the parameter builder, but each expanded index yields exactly one
        /// MethodDefinition. A null firmware section yields null.
        /// </summary>
        private List<IMethodDefinition> ParseAllMethodDefinitions()
        {
            var firmwareVersions = _importer.GetFirmwareVersions();
            var methodItems = _importer.GetMethodItems();
            var components = _importer.GetComponents();
            // Tool group names come from the raw importer list, not the ToolGroups property; an
            // unknown ToolGroupId leaves the name null.
            var toolGroups = _importer.GetToolGroups();
            // Start with 0 for system and with one for each existing axis
            ushort currentComponentId = 0;
            if (firmwareVersions != null)
            {
                var returnValue = new List<IMethodDefinition>();
                foreach (var firmwareVersion in firmwareVersions)
                {
                    if (firmwareVersion.SupportedDevice.DeviceName != CmmtAsDeviceName && firmwareVersion.SupportedDevice.DeviceName != CmmtStDeviceName)
                    {
                        continue;
                    }

                    // Parse all methods of the current system
                    if (firmwareVersion.Topology.SystemNode.MethodList != null)
                    {
                        if (firmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
                        {
                            foreach (var methodInstance in firmwareVersion.Topology.SystemNode.MethodList.MethodInstance)
                            {
                                // Single demands exactly one matching method item per instance Id;
                                // the component lookup may come back null, giving a null component
                                // name.
                                var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                                var currentComponent = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                                // Only the first access entry is read. With no access list the
                                // chain yields null, which Convert.ToUInt32 turns into 0, so both
                                // ids become 0.
                                var roleIdRef = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.RoleId);
                                var dataRightIdRef = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.MethodRightId);
                                // Input and output parameters are built once per method instance,
                                // and the same two lists are handed to every expanded index below.
                                var inputParameters = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                                var outputParameters = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);
                                // If that component has suboccurrences create one for every suboccurrence and hand this to GetGenericVarObjectsByComponentData
                                if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                                {
                                    var validIndexes = ((InstanceDefinitionInstanceIndexSelective)methodInstance.InstanceDefinition.Item).ValidIndex;
                                    if (validIndexes != null)
                                    {
                                        foreach (var validIndex in validIndexes)
                                        {
                                            var colorAdornment = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, currentComponent?.Name, validIndex.Index);
                                            // The fourth constructor argument is null in every
                                            // method definition built here; MethodIdentifier and
                                            // ComponentIdentifier take the running counter plus
                                            // the narrowed index.
                                            returnValue.Add(new MethodDefinition(
                                                                colorAdornment,
                                                                xmlMethodDefinition,
                                                                xmlMethodDefinition.Name,
                                                                null,
                                                                methodInstance.ToolGroupId,
                                                                toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                                dataRightIdRef,
                                                                roleIdRef,
                                                                new MethodIdentifier(currentComponentId, xmlMethodDefinition.Id, (ushort)validIndex.Index),
                                                                new ComponentIdentifier(currentComponentId, xmlMethodDefinition.ComponentId, (ushort)validIndex.Index),
                                                                inputParameters,
                                                                outputParameters,
                                                                SourceEnum
                                                            ));
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-selective instances expand like data instances: one
                                    // entry by default, NumberOfInstances entries for a linear
                                    // definition.
                                    uint amount = 1;
                                    if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                    {
                                        amount = ((InstanceDefinitionInstanceIndexLinear)methodInstance.InstanceDefinition.Item).NumberOfInstances;
                                    }

                                    for (ushort count = 0; count < amount; count++)
                                    {
                                        var colorAdornment = new FullComponentPath(0, "System", xmlMethodDefinition.ComponentId, currentComponent?.Name, (uint)count);
                                        returnValue.Add(new MethodDefinition(
                                                            colorAdornment,
                                                            xmlMethodDefinition,
                                                            xmlMethodDefinition.Name,
                                                            null,
                                                            methodInstance.ToolGroupId,
                                                            toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                            dataRightIdRef,
                                                            roleIdRef,
                                                            new MethodIdentifier(currentComponentId, xmlMethodDefinition.Id, count),
                                                            new ComponentIdentifier(currentComponentId, xmlMethodDefinition.ComponentId, count),
                                                            inputParameters,
                                                            outputParameters,
                                                            SourceEnum
                                                        ));
                                    }
                                }
                            }
                        }
                    }

                    // Advances past the system node even if it has no method list, so axis
                    // numbering matches the parameter and diagnosis builders.
                    currentComponentId++;
                    for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
                    {
                        if (firmwareVersion.Topology.AxisNodeList[i].MethodList?.MethodInstance != null)
                        {
                            foreach (var methodInstance in firmwareVersion.Topology.AxisNodeList[i].MethodList.MethodInstance)
                            {
                                // Same lookups as for the system node: one method item must match,
                                // and the component may be missing.
                                var xmlMethodDefinition = methodItems.Single(x => x.Id == methodInstance.Id);
                                var currentComponent = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                                var roleIdRef = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.RoleId);
                                var dataRightIdRef = Convert.ToUInt32(methodInstance?.MethodAccessList?.FirstOrDefault()?.MethodRightId);
                                var inputParameters = GetInputOutputParameters(xmlMethodDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
                                var outputParameters = GetInputOutputParameters(xmlMethodDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);
                                // If that component has suboccurrences create one for every suboccurrence and hand this to GetGenericVarObjectsByComponentData
                                if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                                {
                                    var validIndexes = ((InstanceDefinitionInstanceIndexSelective)methodInstance.InstanceDefinition.Item).ValidIndex;
                                    if (validIndexes != null)
                                    foreach (var validIndex in validIndexes)
                                    {
                                        // Axis method paths use the current counter, and both
                                        // identifiers share it as their first value.
                                        var colorAdornment = new FullComponentPath(currentComponentId, "Axis", xmlMethodDefinition.ComponentId, currentComponent?.Name, validIndex.Index);
                                        returnValue.Add(new MethodDefinition(
                                                            colorAdornment,
                                                            xmlMethodDefinition,
                                                            xmlMethodDefinition.Name,
                                                            null,
                                                            methodInstance.ToolGroupId,
                                                            toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                            dataRightIdRef,
                                                            roleIdRef,
                                                            new MethodIdentifier(currentComponentId, xmlMethodDefinition.Id, (ushort)validIndex.Index),
                                                            new ComponentIdentifier(currentComponentId, xmlMethodDefinition.ComponentId, (ushort)validIndex.Index),
                                                            inputParameters,
                                                            outputParameters,
                                                            SourceEnum
                                                        ));
                                    }
                                }
                                else
                                {
                                    uint amount = 1;
                                    if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                    {
                                        amount = ((InstanceDefinitionInstanceIndexLinear)methodInstance.InstanceDefinition.Item).NumberOfInstances;
                                    }

                                    for (ushort count = 0; count < amount; count++)
                                    {
                                        var colorAdornment = new FullComponentPath(currentComponentId, "Axis", xmlMethodDefinition.ComponentId, currentComponent?.Name, (uint)count);
                                        returnValue.Add(new MethodDefinition(
                                                            colorAdornment,
                                                            xmlMethodDefinition,
                                                            xmlMethodDefinition.Name,
                                                            null,
                                                            methodInstance.ToolGroupId,
                                                            toolGroups.SingleOrDefault(x => x.Id == methodInstance.ToolGroupId)?.Name,
                                                            dataRightIdRef,
                                                            roleIdRef,
                                                            new MethodIdentifier(currentComponentId, xmlMethodDefinition.Id, count),
                                                            new ComponentIdentifier(currentComponentId, xmlMethodDefinition.ComponentId, count),
                                                            inputParameters,
                                                            outputParameters,
                                                            SourceEnum
                                                        ));
                                    }
                                }
                            }
                        }

                        // One step per axis position, with or without methods on that axis.
                        currentComponentId++;
                    }
                }

                // Like the other builders, returns an empty list when the firmware section exists
                // but no supported version has methods.
                return returnValue;
            }

            return null;
        }

        /// <summary>
        /// Same walk and numbering as the parameter and method builders, producing one
        /// DiagnosisDefinition per expanded index. Each gets an empty input array, and its
        /// log-settings and error-reaction data ids are copied from the diagnosis item.
        /// </summary>
        private List<IDiagnosisDefinition> ParseAllDiagnosisDefinitions()
        {
            var firmwareVersions = _importer.GetFirmwareVersions();
            var diagnosisItems = _importer.GetDiagnosisItems();
            var components = _importer.GetComponents();
            var toolGroups = _importer.GetToolGroups();
            // Start with 0 for system and with one for each existing axis
            ushort currentComponentId = 0;

            if (firmwareVersions != null)
            {
                var returnValue = new List<IDiagnosisDefinition>();
                foreach (var firmwareVersion in firmwareVersions)
                {
                    if (firmwareVersion.SupportedDevice.DeviceName != CmmtAsDeviceName && firmwareVersion.SupportedDevice.DeviceName != CmmtStDeviceName)
                    {
                        continue;
                    }

                    // Parse all diagnoses of the current system
                    if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
                    {
                        foreach (var diagnosisInstance in firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                        {
                            // Exactly one diagnosis item must match the instance Id, or Single
                            // throws and the parse stops.
                            var currentComponentData = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                            var currentComponent = components.SingleOrDefault(x => x.Id == currentComponentData.ComponentId);
                            // If that componentData has suboccurrences create one for every suboccurrence and hand this to GetGenericVarObjectsByComponentData
                            if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                            {
                                var validIndexes = ((InstanceDefinitionInstanceIndexSelective)diagnosisInstance.InstanceDefinition.Item).ValidIndex;
                                if (validIndexes != null)
                                foreach (var validIndex in validIndexes)
                                {
                                    var colorAdornment = new FullComponentPath(0, "System", currentComponentData.ComponentId, currentComponent?.Name, validIndex.Index);

                                    // Arguments match the linear branch below except for the
                                    // index, which comes from the selective list and is narrowed
                                    // to ushort for the identifiers.
                                    returnValue.Add(new DiagnosisDefinition(colorAdornment,
                                                                            currentComponentData,
                                                                            currentComponentData.Name,
                                                                            null,
                                                                            diagnosisInstance.ToolGroupId,
                                                                            toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                                            currentComponentData.DataIdDiagLogSettings,
                                                                            currentComponentData.DataIdErrorReaction,
                                                                            new DiagnosisIdentifier(currentComponentId, currentComponentData.Id, (ushort)validIndex.Index),
                                                                            new ComponentIdentifier(currentComponentId, currentComponentData.ComponentId, (ushort)validIndex.Index),
                                                                            inputParameters: new IMethodVarDefinition[0],
                                                                            sourceEnum: SourceEnum));
                                }
                            }
                            else
                            {
                                uint amount = 1;
                                if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                {
                                    amount = ((InstanceDefinitionInstanceIndexLinear)diagnosisInstance.InstanceDefinition.Item).NumberOfInstances;
                                }

                                for (ushort count = 0; count < amount; count++)
                                {
                                    var colorAdornment = new FullComponentPath(0, "System", currentComponentData.ComponentId, currentComponent?.Name, (uint)count);

                                    returnValue.Add(new DiagnosisDefinition(
                                                            colorAdornment,
                                                            currentComponentData,
                                                            currentComponentData.Name,
                                                            null,
                                                            diagnosisInstance.ToolGroupId,
                                                            toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                            currentComponentData.DataIdDiagLogSettings,
                                                            currentComponentData.DataIdErrorReaction,
                                                            new DiagnosisIdentifier(currentComponentId, currentComponentData.Id, count),
                                                            new ComponentIdentifier(currentComponentId, currentComponentData.ComponentId, count),
                                                            inputParameters: new IMethodVarDefinition[0],
                                                            sourceEnum: SourceEnum));
                                }
                            }
                        }
                    }

                    // Counter step after the system node, as in the other two builders.
                    currentComponentId++;
                    for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
                    {
                        if (firmwareVersion.Topology.AxisNodeList[i].DiagnosisList?.DiagnosisInstance != null)
                        {
                            foreach (var diagnosisInstance in firmwareVersion.Topology.AxisNodeList[i].DiagnosisList.DiagnosisInstance)
                            {
                                var currentComponentData = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                                var currentComponent = components.SingleOrDefault(x => x.Id == currentComponentData.ComponentId);
                                // If that componentData has suboccurrences create one for every suboccurrence and hand this to GetGenericVarObjectsByComponentData
                                if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective)
                                {
                                    var validIndexes = ((InstanceDefinitionInstanceIndexSelective)diagnosisInstance.InstanceDefinition.Item).ValidIndex;
                                    if (validIndexes != null)
                                    {
                                        foreach (var validIndex in validIndexes)
                                        {
                                            // Axis diagnosis paths carry the running counter so
                                            // they line up with the axis parameters and methods of
                                            // the same node.
                                            var colorAdornment = new FullComponentPath(currentComponentId, "Axis", currentComponentData.ComponentId, currentComponent?.Name, validIndex.Index);

                                            returnValue.Add(new DiagnosisDefinition(colorAdornment,
                                                                                    currentComponentData,
                                                                                    currentComponentData.Name,
                                                                                    null,
                                                                                    diagnosisInstance.ToolGroupId,
                                                                                    toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                                                    currentComponentData.DataIdDiagLogSettings,
                                                                                    currentComponentData.DataIdErrorReaction,
                                                                                    new DiagnosisIdentifier(currentComponentId, currentComponentData.Id, (ushort)validIndex.Index),
                                                                                    new ComponentIdentifier(currentComponentId, currentComponentData.ComponentId, (ushort)validIndex.Index),
                                                                                    inputParameters: new IMethodVarDefinition[0],
                                                                                    sourceEnum: SourceEnum));
                                        }
                                    }
                                }
                                else
                                {
                                    uint amount = 1;
                                    if (diagnosisInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexLinear)
                                    {
                                        amount = ((InstanceDefinitionInstanceIndexLinear)diagnosisInstance.InstanceDefinition.Item).NumberOfInstances;
                                    }

                                    for (ushort count = 0; count < amount; count++)
                                    {
                                        var colorAdornment = new FullComponentPath(currentComponentId, "Axis", currentComponentData.ComponentId, currentComponent?.Name, (uint)count);

                                        returnValue.Add(new DiagnosisDefinition(colorAdornment,
                                                                            currentComponentData,
                                                                            currentComponentData.Name,
                                                                            null,
                                                                            diagnosisInstance.ToolGroupId,
                                                                            toolGroups.SingleOrDefault(x => x.Id == diagnosisInstance.ToolGroupId)?.Name,
                                                                            currentComponentData.DataIdDiagLogSettings,
                                                                            currentComponentData.DataIdErrorReaction,
                                                                            new DiagnosisIdentifier(currentComponentId, currentComponentData.Id, count),
                                                                            new ComponentIdentifier(currentComponentId, currentComponentData.ComponentId, count),
                                                                            inputParameters: new IMethodVarDefinition[0],
                                                                            sourceEnum: SourceEnum));
                                    }
                                }
                            }
                        }

                        // One step per axis position, keeping the counter in step with the other
                        // builders.
                        currentComponentId++;
                    }
                }

                return returnValue;
            }

            return null;
        }

        /// <summary>
        /// An enum is a simple type that carries an enum value list; types without one become plain
        /// types in ParseAllSimpleTypes, so the two lists never share a data type. Returns null
        /// when the importer has no data types section.
        /// </summary>
        private List<EnumDefinition> ParseAllEnums()
        {
            var dataTypes = _importer.GetDataTypes();
            if (dataTypes != null)
            {
                var trees = new List<EnumDefinition>();
                foreach (var dataType in dataTypes)
                {
                    if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType
                        && simpleType.EnumValueList != null)
                    {
                        // The list is handed to the definition before it is filled; each entry
                        // keeps a reference to that same list and to the definition, so once the
                        // loop ends every entry sees all its sibling values.
                        var possibilities = new List<EnumEntry>();
                        var tree = new EnumDefinition(possibilities: possibilities,
                                                      id: dataType.Id,
                                                      name: dataType.Name,
                                                      byteSize: simpleType.ByteSize,
                                                      sign: simpleType.ValueSigned,
                                                      externalMappings: null,
                                                      sourceEnum: SourceEnum);
                        foreach (var enumValue in simpleType.EnumValueList)
                        {
                            // Entries keep document order, and the enum value Id becomes the Index
                            // that range limitations compare against later.
                            possibilities.Add(new EnumEntry(index: enumValue.Id, name: enumValue.Name, enumPossibilities: possibilities, tree: tree));
                        }

                        trees.Add(tree);
                    }
                }

                return trees;
            }

            return null;
        }

        /// <summary>
        /// Builds one DataTypeDefinition per simple type without enum values, mapping its name to a
        /// CLR type through GetTypeByDeviceXmlDataTypeName. Names outside that table map to
        /// EnumEntry, which the parameter builder handles only when the definition is an
        /// EnumDefinition.
        /// </summary>
        private IReadOnlyList<DataTypeDefinition> ParseAllSimpleTypes()
        {
            var dataTypes = _importer.GetDataTypes();
            if (dataTypes != null)
            {
                var returnValue = new List<DataTypeDefinition>();
                foreach (var dataType in dataTypes)
                {
                    if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType)
                    {
                        if (simpleType.EnumValueList == null)
                        {
                            returnValue.Add(new DataTypeDefinition(id: dataType.Id,
                                                                    name: dataType.Name,
                                                                    type: GetTypeByDeviceXmlDataTypeName(dataType.Name),
                                                                    byteSize: simpleType.ByteSize,
                                                                    sign: simpleType.ValueSigned,
                                                                    externalMappings: null,
                                                                    sourceEnum: _fileSourceEnum));
                        }
                    }
                }

                return returnValue;
            }

            return null;
        }

        /// <summary>
        /// Builds fresh copies of simple types and enums as candidate members, so union members are
        /// separate objects from the entries of SimpleTypesList and EnumsList. A candidate joins
        /// when its name equals any name in the union's data type list.
        /// </summary>
        private IReadOnlyList<UnionDefinition> ParseAllUnions()
        {
            var simpleAndEnumTyps = ParseAllSimpleTypes()?.ToList() ?? new List<DataTypeDefinition>();
            simpleAndEnumTyps.AddRange(ParseAllEnums() ?? new List<EnumDefinition>());
            var dataTypes = _importer.GetDataTypes();
            if (dataTypes != null)
            {
                var returnValue = new List<UnionDefinition>();
                foreach (var dataType in dataTypes)
                {
                    if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType unionType)
                    {
                        // This is a deferred query, evaluated anew each time it is enumerated,
                        // including by the default lookup below. Example: candidates UINT16 and
                        // SINT32 with a union listing SINT32 give one member, SINT32.
                        var validUnionTypeDefinitions = simpleAndEnumTyps.Where(x => unionType.UnionDataTypes.Any(y => y.Name.Equals(x.Name)));
                        // The default is the member whose name equals DefaultUnionDataTypeName, or
                        // null when no member has that name.
                        returnValue.Add(new UnionDefinition(id: dataType.Id,
                                                            name: dataType.Name,
                                                            defaultValue: validUnionTypeDefinitions.FirstOrDefault(x => x.Name == unionType.DefaultUnionDataTypeName),
                                                            unionDefinitions: validUnionTypeDefinitions,
                                                            sourceEnum: _fileSourceEnum));
                    }
                }

                return returnValue;
            }

            return null;
        }

        /// <summary>
        /// Each non-null group becomes a wrapper of Id and Name. GetReInitGroup matches by Name on
        /// the list sorted by Key, so with duplicate names the lowest Key wins.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllReInitGroups()
        {
            var reInitGroups = _importer.GetReInitGroups();
            if (reInitGroups != null)
            {
                var resultSet = new List<KeyValueFileInfoWrapper<uint, string>>();
                foreach (var reInitGroup in reInitGroups)
                {
                    if (reInitGroup != null)
                    {
                        resultSet.Add(new KeyValueFileInfoWrapper<uint, string>(reInitGroup.Id, reInitGroup.Name, SourceEnum));
                    }
                }

                return resultSet;
            }

            return null;
        }

        /// <summary>
        /// Same pattern as the other key and value sections: null entries are skipped and a missing
        /// section gives null.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllDataStorages()
        {
            var dataStorages = _importer.GetDataStorages();
            if (dataStorages != null)
            {
                var resultSet = new List<KeyValueFileInfoWrapper<uint, string>>();

                foreach (var dataStorage in dataStorages)
                {
                    if (dataStorage != null)
                    {
                        resultSet.Add(new KeyValueFileInfoWrapper<uint, string>(dataStorage.Id, dataStorage.Name, SourceEnum));
                    }
                }

                return resultSet;
            }

            return null;
        }

        /// <summary>
        /// Each non-null quantity is copied with its unit definitions in document order; the first
        /// unit is the fallback CreateNumericVar and GetInputOutputParameters use when no unit
        /// symbol matches.
        /// </summary>
        private IReadOnlyList<PhysicalQuantity> ParseAllPhysicalQuantities()
        {
            var physicalQuantities = _importer.GetPhysicalQuantites();
            if (physicalQuantities != null)
            {
                var resultSet = new List<PhysicalQuantity>();

                foreach (var physicalQuantity in physicalQuantities)
                {
                    if (physicalQuantity != null)
                    {
                        var unitDefinitions = new List<PhysicalUnitDefinition>();
                        // The unit list is iterated without a null check, so every quantity needs
                        // a unit list.
                        foreach (var physicalUnit in physicalQuantity.PhysicalUnitDefinition)
                        {
                            unitDefinitions.Add(new PhysicalUnitDefinition(physicalUnit.Id, physicalUnit.Name, physicalUnit.Symbol));
                        }

                        resultSet.Add(new PhysicalQuantity(physicalQuantity.Id, physicalQuantity.Name, physicalQuantity.Symbol, unitDefinitions, SourceEnum));
                    }
                }

                return resultSet;
            }

            return null;
        }

        /// <summary>
        /// Built from the same importer list that the method and diagnosis builders query directly
        /// for tool group names.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllToolGroups()
        {
            var toolGroups = _importer.GetToolGroups();
            if (toolGroups != null)
            {
                var resultSet = new List<KeyValueFileInfoWrapper<uint, string>>();
                foreach (var toolGroup in toolGroups)
                {
                    if (toolGroup != null)
                    {
                        resultSet.Add(new KeyValueFileInfoWrapper<uint, string>(toolGroup.Id, toolGroup.Name, SourceEnum));
                    }
                }

                return resultSet;
            }

            return null;
        }

        /// <summary>
        /// Sorted by Key in the constructor; GetLowestReadRole and GetLowestWriteRole use this list
        /// both for their match and for their smallest-Key fallback.
        /// </summary>
        private IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ParseAllRoles()
        {
            var roles = _importer.GetRoles();
            if (roles != null)
            {
                var resultSet = new List<KeyValueFileInfoWrapper<uint, string>>();
                foreach (var role in roles)
                {
                    if (role != null)
                    {
                        resultSet.Add(new KeyValueFileInfoWrapper<uint, string>(role.Id, role.Name, SourceEnum));
                    }
                }

                return resultSet;
            }
            return null;
        }

        /// <summary>
        /// Dispatches each association by name to the matching schema-specific factory; names
        /// outside the switch are ignored and a null factory result is dropped. The record-set case
        /// reads MethodDefinitions, so it triggers the lazy method parse, and each case rebuilds
        /// TypesDictionary.
        /// </summary>
        private IReadOnlyList<Association> ParseAllAssociations()
        {
            // The result list is created even when the section is missing, but null is returned
            // then, and the Associations getter swaps it for an empty list.
            var result = new List<Association>();
            var associations = _importer.GetAssociations();
            if (associations != null)
            {
                foreach (var xmlAssociationDefinition in associations)
                {
                    switch (xmlAssociationDefinition.AssociationName)
                    {
                        case Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations.RecordSetTransitionsDescriptionInterpreterBase.AssociationName:
                            // Transitions receive the raw data items from the importer, not the
                            // built parameters.
                            var transition = RecordSetTransitionsDescriptionInterpreterXSD0_9.CreateAssociation(xmlAssociationDefinition,
                                                                                    TypesDictionary,
                                                                                    _importer.GetDataItems(),
                                                                                    PhysicalQuantities,
                                                                                    SourceEnum);
                            if (transition != null)
                            {
                                result.Add(transition);
                            }
                            break;
                        case Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations.RecordSetsDescriptionInterpreterBase.AssociationName:
                            // Record sets receive the built method definitions, sorted by
                            // PathNumeric.
                            var recordSet = RecordSetsDescriptionInterpreterXSD0_9.CreateAssociation(xmlAssociationDefinition,
                                                                                                        TypesDictionary,
                                                                                                        MethodDefinitions,
                                                                                                        SourceEnum);
                            if (recordSet != null)
                            {
                                result.Add(recordSet);
                            }
                            break;
                        case Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations.RecordSetGroupsDescriptionInterpreterBase.AssociationName:
                            var recordSetGroup = RecordSetGroupsDescriptionInterpreterXSD0_9.CreateAssociation(xmlAssociationDefinition,
                                                                                                               TypesDictionary,
                                                                                                               SourceEnum);
                            if (recordSetGroup != null)
                            {
                                result.Add(recordSetGroup);
                            }
                            break;
                    }
                }

                // Results keep document order here and are sorted by Id in the Associations
                // getter.
                return result;
            }
            return null;
        }

        /// <summary>
        /// Returns the corresponding variable type that is describes by <paramref name="name"/>
        /// </summary>
        /// <param name="name">The name of the XML Definition type</param>
        /// <returns>The type that is described by <paramref name="name"/></returns>
        public static Type GetTypeByDeviceXmlDataTypeName(string name)
        {
            // Matching is exact and case-sensitive. CHAR maps to string, each BIT name shares the
            // CLR type of the unsigned integer of the same width, and any other name, including
            // enum type names, yields EnumEntry.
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
                default:
                    // This fallback is why a simple type with an unrecognised name carries the
                    // EnumEntry type without being an EnumDefinition.
                    return typeof(EnumEntry);
            }
        }

        /// <summary>
        /// Enables the full Inheritance logic. This means if <paramref name="isArray"/> is false but <paramref name="arraySize"/> is bigger than zero we use true
        /// </summary>
        /// <param name="isArray">true if ArraySize is an Array</param>
        /// <param name="arraySize">the size of ArraySize, could also mean that ArraySize is an Array</param>
        /// <returns>True if either <paramref name="isArray"/> is true or if <paramref name="arraySize"/> is greater than one. If none is true it returns false</returns>
        public static bool IsArrayCheck(bool isArray, uint arraySize)
        {
            // Callers pass ArraySizeSpecified as isArray, so an instance that specifies any size
            // counts as an array even at size 1. Examples: (false, 0) and (false, 1) give false,
            // (false, 4) gives true, (true, 1) gives true.
            if (isArray || arraySize > 1)
            {
                isArray = true;
            }

            return isArray;
        }

        /// <summary>
        /// This method tries to build IMethodIOParameters out of a list of input or output XML parameter definitions
        /// </summary>
        /// <param name="inputOutputDataDefinitionList"></param>
        /// <returns></returns>
        private List<IMethodVarDefinition> GetInputOutputParameters(InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList)
        {
            // Builds one MethodVarDefinition per entry of the method item's list, pairing it with
            // the instance data that has the same IndexNumber. A null list gives an empty result,
            // never null; a missing instance entry leaves array, limit and binding settings at
            // their defaults.
            var returnValue = new List<IMethodVarDefinition>();
            if (inputOutputDataDefinitionList != null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    bool isArray = false;
                    var binding = false;
                    string sizeDataId = null;
                    uint? size = null;
                    var typeName = inputOutputDataDefinition.DataTypeName;
                    // CHAR is looked up as UINT08, so character inputs and outputs become
                    // byte-typed definitions rather than the string type CHAR parameters get.
                    if (typeName == "CHAR")
                    {
                        typeName = "UINT08";
                    }

                    // The name must resolve: with no match typeDefinition is null and the Min, Max
                    // and Default helpers below dereference it.
                    var typeDefinition = TypesDictionary.FirstOrDefault(x => x.Name == typeName);
                    // SingleOrDefault throws if two instance entries share the same IndexNumber.
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        // With several array definitions, later ones overwrite size or sizeDataId;
                        // a binding sets isArray and binding but leaves any fixed size from an
                        // earlier entry in place.
                        foreach (var arrayDefinition in inputOutputData.ArrayDefinition)
                        {
                            if (arrayDefinition.Item is ArrayDefinitionArray)
                            {
                                isArray = true;
                                size = ((ArrayDefinitionArray)arrayDefinition.Item).Size;
                            }

                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding)
                            {
                                isArray = true;
                                binding = true;
                                sizeDataId = ((ArrayDefinitionArraySizeBinding)arrayDefinition.Item).DataName;
                            }
                        }
                    }

                    // Start from the type's full range and zero default; limits below only replace
                    // these when a value parses. For an enum type all three helpers return null.
                    var minimumValue = MinValueOfTypeDefinition(typeDefinition);
                    var maximumValue = MaxValueOfTypeDefinition(typeDefinition);
                    var defaultValue = DefaultValueOfTypeDefinition(typeDefinition);
                    // The default unit comes from the quantity matched by XmlSymbol, the same
                    // quantity that is handed on below.
                    var physicalQuantity = PhysicalQuantities?.FirstOrDefault(x => Equals(x.XmlSymbol, inputOutputDataDefinition.PhysicalQuantity));
                    // Takes the first unit of the quantity whose XmlSymbol equals the definition's
                    // quantity text; no match or no units gives null.
                    var defaultPhysicalQuantity = physicalQuantity?.UnitDefinitions?.FirstOrDefault();
                    IEnumerable<object> values = null;
                    if (typeDefinition is EnumDefinition def)
                    {
                        // Enum types start with every possibility as the allowed set, which a
                        // limitation may narrow below.
                        values = def.EnumPossibilities?.ToArray();
                    }

                    if (inputOutputData?.Limitation != null && inputOutputData?.Limitation.Length > 0)
                    {
                        // With several limitations the enum set is recomputed from scratch each
                        // time and the last wins, while numeric minimum and maximum take each
                        // parsed value in turn.
                        foreach (var limitation in inputOutputData.Limitation)
                        {
                            if (typeDefinition is EnumDefinition enumDefinition)
                            {
                                // For enums every limitation goes through
                                // EnumEntryLegalPossibilities, even a value area, which is matched
                                // there by entry name.
                                values = EnumEntryLegalPossibilities(limitation, enumDefinition);
                            }
                            else if (limitation.Item is LimitationLimitValueArea)
                            {
                                if (((LimitationLimitValueArea)limitation.Item).MinValue != null)
                                {
                                    // Limits in hex (0x...) and decimal are both accepted. When
                                    // parsing fails, the full type range is kept, because the
                                    // value is replaced only on success.
                                    var cleanedDefaultValue = StringCleanup(((LimitationLimitValueArea)limitation.Item).MinValue);
                                    minimumValue = ParseValue(typeDefinition, cleanedDefaultValue, minimumValue);
                                }

                                if (((LimitationLimitValueArea)limitation.Item).MaxValue != null)
                                {
                                    var cleanedDefaultValue = StringCleanup(((LimitationLimitValueArea)limitation.Item).MaxValue);
                                    maximumValue = ParseValue(typeDefinition, cleanedDefaultValue, maximumValue);
                                }
                            }
                        }
                    }

                    // The quantity argument repeats the XmlSymbol lookup that produced
                    // physicalQuantity, so both resolve to the same entry.
                    returnValue.Add(new MethodVarDefinition(
                        typeDefinition,
                        inputOutputDataDefinition.Name,
                        inputOutputDataDefinition.IndexNumber,
                        inputOutputDataDefinition.Description,
                        PhysicalQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol, inputOutputDataDefinition.PhysicalQuantity)),
                        isArray,
                        binding,
                        sizeDataId,
                        size,
                        minimumValue,
                        maximumValue,
                        defaultValue,
                        defaultPhysicalQuantity,
                        null,
                        null,
                        values));
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Resolves the data item's type by name and returns the parameters for one instance index.
        /// Non-array data gives one entry, a string array one string parameter, and any other array
        /// one element parameter per position. Null results are not added; a formatted message goes
        /// into _parseErrors instead, which is why ParseErrors fills only once ParameterInfos is
        /// read.
        /// </summary>
        private List<IParameterInfo> GetGenericVarObjectsByComponentData(FullComponentPath textualComponentPath, ZalleviaMotorcontrollerDescriptionCommonDataDefinition dataDefinition, DataInstance dataInstance, ushort axisId, ushort indexer)
        {
            var listResult = new List<IParameterInfo>();
            // A type name matching nothing leaves type null, and the next line then throws.
            var type = TypesDictionary.FirstOrDefault(x => x.Name == dataDefinition.DataTypeName);
            // For strings the array size is the string length, so isArray here means one string
            // parameter. Example: a CHAR instance with ArraySize 16 yields one string parameter of
            // size 16, not sixteen single parameters.
            var isArray = type.Type == typeof(string) && IsArrayCheck(dataInstance.ArraySizeSpecified, dataInstance.ArraySize);
            // Non-arrays and string arrays take the single-entry branch; every other array falls
            // through to the element loop.
            if (!IsArrayCheck(dataInstance.ArraySizeSpecified, dataInstance.ArraySize) || isArray)
            {
                var varObject = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance, axisId, indexer, type, isArray);
                if (varObject != null)
                {
                    listResult.Add(varObject);
                }
                else
                {
                    // Example: a parameter on component 1 with data id 42 at index 0 is reported
                    // as P1.42.0 after the textual path, followed by its name and type name.
                    _parseErrors.Add(string.Format("Parameter in component: {0}, P{1}.{2}.{3}: {4}, with type {5}, could not be created", textualComponentPath, axisId, dataInstance.Id, indexer, dataDefinition.Name, type.Name));
                }
            }
            else
            {
                // Each element passes its position as listIndexer and marks itself a list item,
                // which gives its identifier an array description covering the whole size.
                // Example: ArraySize 3 yields elements 0, 1 and 2.
                for (ushort count = 0; count < dataInstance.ArraySize; count++)
                {
                    var varObject = GetGenericVarObjectsByComponentData(textualComponentPath, dataDefinition, dataInstance, axisId, indexer, type, false, count, true);
                    if (varObject != null)
                    {
                        listResult.Add(varObject);
                    }
                    else
                    {
                        _parseErrors.Add(string.Format("Parameter in component: {0}, P{1}.{2}.{3}: {4}, with type {5}, could not be created", textualComponentPath, axisId, dataInstance.Id, indexer, dataDefinition.Name, type.Name));
                    }
                }
            }

            return listResult;
        }

        /// <summary>
        /// Picks the role referenced by the first access entry whose DataRightId is 1. With no such
        /// entry, or a RoleId naming no known role, the role with the smallest Key is used. An
        /// empty Roles list gives null, since the predicate holding Min is never run on an empty
        /// sequence.
        /// </summary>
        private KeyValueFileInfoWrapper<uint, string> GetLowestReadRole(DataInstance dataInstance)
        {
            // A missing access list makes the right-hand side null, which equals no role Key, so
            // the fallback below applies.
            var lowestRole = Roles?.FirstOrDefault(x => x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 1)?.RoleId);
            if (lowestRole == null)
            {
                // Min is computed again for each role checked; with Roles sorted by Key the first
                // role already matches.
                lowestRole = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }

            return lowestRole;
        }

        /// <summary>
        /// Same rule as GetLowestReadRole, but it matches access entries whose DataRightId is 2.
        /// </summary>
        private KeyValueFileInfoWrapper<uint, string> GetLowestWriteRole(DataInstance dataInstance)
        {
            var lowestRole = Roles?.FirstOrDefault(x => x?.Key == dataInstance?.DataAccessList?.FirstOrDefault(y => y.DataRightId == 2)?.RoleId);
            if (lowestRole == null)
            {
                lowestRole = Roles?.FirstOrDefault(x => x.Key == Roles.Min(y => y.Key));
            }

            return lowestRole;
        }

        /// <summary>
        /// Dispatches on the CLR type of the resolved definition: bool, string, the ten numeric
        /// types, enums and unions each get a typed ParameterInfo, and any other type returns null
        /// so the caller logs a parse error. Numeric types go through CreateNumericVar; the other
        /// branches build their ParameterInfo inline.
        /// </summary>
        private IParameterInfo GetGenericVarObjectsByComponentData(FullComponentPath textualComponentPath, ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData, DataInstance dataInstance, ushort axisId, ushort indexer, DataTypeDefinition type, bool isString = false, ushort? listIndexer = null, bool isListItem = false)
        {
            // Unlike CreateNumericVar, this lookup has no fallback to the quantity's first unit:
            // without a matching unit symbol the unit is null.
            var unit = PhysicalQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol, componentData.PhysicalQuantitySymbol))?.UnitDefinitions?.FirstOrDefault(x => object.Equals(x.XmlSymbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            if (type.Type == typeof(bool))
            {
                // bool.TryParse accepts only true or false, ignoring case; any other text,
                // including 1 or null, leaves the out value false, so the cast below always
                // succeeds.
                StringTryParseTo(type, dataInstance.DefaultValue, NumberType.Decimal, out object resultDefaultValue);
                var value = (bool)resultDefaultValue;

                // Booleans always get false and true as their limits; the instance limitation is
                // not read here.
                return new ParameterInfo<bool>(
                    type,
                    textualComponentPath,
                    componentData.Name,
                    defaultValue: value,
                    minimumValue: false,
                    maximumValue: true,
                    unitDefinition: unit,
                    physicalQuantity: PhysicalQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol, componentData.PhysicalQuantitySymbol)),
                    alternativeValueExtremaPerUnitList: null,
                    toolGroupId: dataInstance.ToolGroupId,
                    isReadable: componentData.IsReadable,
                    isWriteable: componentData.IsWriteable,
                    lowestReadableRole: GetLowestReadRole(dataInstance),
                    lowestWriteableRole: GetLowestWriteRole(dataInstance),
                    dataStorageId: dataInstance.DataStorageId,
                    description: componentData.Description,
                    parameterIdentifier: CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                    componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                    reInitGroup: GetReInitGroup(componentData),
                    externalMappings: null,
                    sourceEnum: SourceEnum);

            }

            if (type.Type == typeof(string))
            {
                // Only the single-entry call from the list builder passes true; element calls from
                // the array loop pass false and reach the null return below.
                if (isString)
                {
                    // Strips one pair of single quotes, then one pair of double quotes, then cuts
                    // at the text backslash-zero. Example: 'AB\0\0' becomes AB, and a missing
                    // default becomes the empty string.
                    var defaultValue = dataInstance.DefaultValue ?? string.Empty;
                    if (defaultValue.StartsWith("'") && defaultValue.EndsWith("'"))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    if (defaultValue.StartsWith("\"") && defaultValue.EndsWith("\""))
                    {
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2);
                    }

                    // The verbatim literal is a backslash followed by the digit zero, not a NUL
                    // character, so it matches escape text written in the document.
                    if (defaultValue.Contains(@"\0"))
                    {
                        defaultValue = defaultValue.Substring(0, defaultValue.IndexOf(@"\0", StringComparison.Ordinal));
                    }

                    // Strings have no limits; size carries the instance's ArraySize.
                    return new ParameterInfo<string>(
                                            type,
                                            textualComponentPath,
                                            componentData.Name,
                                            defaultValue: defaultValue,
                                            minimumValue: null,
                                            maximumValue: null,
                                            unitDefinition: unit,
                                            physicalQuantity: PhysicalQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol, componentData.PhysicalQuantitySymbol)),
                                            alternativeValueExtremaPerUnitList: null,
                                            toolGroupId: dataInstance.ToolGroupId,
                                            isReadable: componentData.IsReadable,
                                            isWriteable: componentData.IsWriteable,
                                            lowestReadableRole: GetLowestReadRole(dataInstance),
                                            lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                            dataStorageId: dataInstance.DataStorageId,
                                            description: componentData.Description,
                                            parameterIdentifier: CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                            componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                            reInitGroup: GetReInitGroup(componentData),
                                            externalMappings: null,
                                            sourceEnum: SourceEnum,
                                            size: dataInstance.ArraySize);
                }

                return null;
            }

            // The numeric branches differ only in the type argument, which must equal type.Type,
            // because CreateNumericVar and NumericVarFactory unbox the boxed values to exactly
            // that type.
            if (type.Type == typeof(byte))
            {
                return CreateNumericVar<byte>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(sbyte))
            {
                return CreateNumericVar<sbyte>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(ushort))
            {
                return CreateNumericVar<ushort>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(short))
            {
                return CreateNumericVar<short>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(uint))
            {
                return CreateNumericVar<uint>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(int))
            {
                return CreateNumericVar<int>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(ulong))
            {
                return CreateNumericVar<ulong>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(long))
            {
                return CreateNumericVar<long>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(float))
            {
                return CreateNumericVar<float>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            if (type.Type == typeof(double))
            {
                return CreateNumericVar<double>(type, componentData, dataInstance, textualComponentPath, axisId, indexer, listIndexer, isListItem);
            }

            // This branch needs the definition itself to be an EnumDefinition; a simple type that
            // only mapped to EnumEntry falls through to the null return.
            if (type.Type == typeof(EnumEntry) && type is EnumDefinition enumDefinition)
            {
                // The default text is matched against entry names; an unknown or missing name
                // yields a null default rather than a failure.
                StringTryParseTo(type, dataInstance.DefaultValue, NumberType.Decimal, out object resultDefaultValue);

                var value = (EnumEntry)resultDefaultValue;
                // Allowed values come from the instance limitation: a value area by name, an
                // explicit list, or every entry when there is none.
                var values = EnumEntryLegalPossibilities(dataInstance?.Limitation, enumDefinition);
                return new ParameterInfo<EnumEntry>(
                                               type,
                                               textualComponentPath,
                                               componentData.Name,
                                               defaultValue: value,
                                               minimumValue: null,
                                               maximumValue: null,
                                               unitDefinition: unit,
                                               physicalQuantity: PhysicalQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol, componentData.PhysicalQuantitySymbol)),
                                               alternativeValueExtremaPerUnitList: null,
                                               toolGroupId: dataInstance.ToolGroupId,
                                               isReadable: componentData.IsReadable,
                                               isWriteable: componentData.IsWriteable,
                                               lowestReadableRole: GetLowestReadRole(dataInstance),
                                               lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                               dataStorageId: dataInstance.DataStorageId,
                                               description: componentData.Description,
                                               parameterIdentifier: CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, enumDefinition, null, dataInstance),
                                               componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                               reInitGroup: GetReInitGroup(componentData),
                                               externalMappings: null,
                                               sourceEnum: SourceEnum,
                                               values: values);
            }

            // Unions get no default and no limits here; the union definition is passed on to the
            // identifier.
            if (type.Type == typeof(UnionDefinition))
            {
                var union = (UnionDefinition)type;
                return new ParameterInfo<object>(
                                               type,
                                               textualComponentPath,
                                               componentData.Name,
                                               defaultValue: null,
                                               minimumValue: null,
                                               maximumValue: null,
                                               unitDefinition: unit,
                                               physicalQuantity: PhysicalQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol, componentData.PhysicalQuantitySymbol)),
                                               alternativeValueExtremaPerUnitList: null,
                                               toolGroupId: dataInstance.ToolGroupId,
                                               isReadable: componentData.IsReadable,
                                               isWriteable: componentData.IsWriteable,
                                               lowestReadableRole: GetLowestReadRole(dataInstance),
                                               lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                               dataStorageId: dataInstance.DataStorageId,
                                               description: componentData.Description,
                                               parameterIdentifier: CreateParameterIdentifier(type, axisId, indexer, listIndexer, isListItem, null, union, dataInstance),
                                               componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                               reInitGroup: GetReInitGroup(componentData),
                                               externalMappings: null,
                                               sourceEnum: SourceEnum);
            }

            // Reached for types outside the dispatch, such as a non-enum definition carrying the
            // EnumEntry type; the caller logs it.
            return null;
        }

        /// <summary>
        /// This uses the information provided in <paramref name="componentData"/> and <paramref name="dataInstance"/> to create a variable of type <typeparamref name="TType"/>.
        /// It tries to make a meaningful interpretation of all inheritance behaviour that the file provides.
        /// </summary>
        /// <param name="typeDefinition"></param>
        /// <param name="componentData"></param>
        /// <param name="dataInstance"></param>
        /// <param name="textualComponentPath"></param>
        /// <param name="axisId"></param>
        /// <param name="indexer"></param>
        /// <typeparam name="TType"></typeparam>
        /// <returns></returns>
        private IParameterInfo CreateNumericVar<TType>(DataTypeDefinition typeDefinition, ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData, DataInstance dataInstance, FullComponentPath textualComponentPath, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem)
        {
            // First try to get the given information in the DeviceXml instance to the matching PhysicalQuantity, this may be null
            var physicalQuantity = PhysicalQuantities?.FirstOrDefault(x => object.Equals(x.XmlSymbol, componentData.PhysicalQuantitySymbol));
            // The unit named by the instance wins; otherwise the quantity's first unit is used,
            // and with no matching quantity the unit stays null.
            var unitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => object.Equals(x.XmlSymbol, dataInstance.PhysicalUnit?.PhysicalUnitSymbol)) ?? physicalQuantity?.UnitDefinitions?.FirstOrDefault();

            // These start as the type's zero and full range, each boxed as exactly the type's CLR
            // type, and are replaced only by a successful parse.
            object defaultValue = DefaultValueOfTypeDefinition(typeDefinition);
            object minimumValue = MinValueOfTypeDefinition(typeDefinition);
            object maximumValue = MaxValueOfTypeDefinition(typeDefinition);

            // Prep for alternativeValueExtremaPerUnitList
            var alternativeValueExtremaPerUnitList = new List<ValueExtremaPerUnit<TType>>();

            // First the default value, this is always there
            var cleanedDefaultValue = StringCleanup(dataInstance.DefaultValue);
            // Example: a UINT16 default of 0x0A is cleaned to hexadecimal 0A and parses to 10; a
            // default of 12 mm is cleaned to 12.
            defaultValue = ParseValue(typeDefinition, cleanedDefaultValue, defaultValue);

            // Only a value-area limitation sets bounds; other limitation kinds leave the full
            // range of the type.
            if (dataInstance.Limitation?.Item != null && dataInstance.Limitation.Item is LimitationLimitValueArea)
            {
                if (((LimitationLimitValueArea)dataInstance.Limitation.Item).MinValue != null)
                {
                    var cleanedMinValue = StringCleanup(((LimitationLimitValueArea)dataInstance.Limitation.Item).MinValue);
                    minimumValue = ParseValue(typeDefinition, cleanedMinValue, minimumValue);
                }

                if (((LimitationLimitValueArea)dataInstance.Limitation.Item).MaxValue != null)
                {
                    var cleanedMaxValue = StringCleanup(((LimitationLimitValueArea)dataInstance.Limitation.Item).MaxValue);
                    maximumValue = ParseValue(typeDefinition, cleanedMaxValue, maximumValue);
                }
            }

            // Alternative PhysicalUnits AREN'T specified in the docu, be warned
            if (dataInstance.PhysicalUnit?.AlternativePhysicalUnitList != null)
            {
                // Each alternative unit falls back to the main default, minimum and maximum for
                // any value it omits or that fails to parse. Example: an alternative unit with
                // only MaxValue 500 keeps the main default and minimum.
                foreach (var alternativePhysicalUnit in dataInstance.PhysicalUnit?.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                {
                    // The casts unbox to TType and rely on both the fallback and the parse result
                    // being boxed as exactly type.Type.
                    var alternativeDefaultValue = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), (TType)defaultValue);
                    var alternativeMinimumValue = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), (TType)minimumValue);
                    var alternativeMaximumValue = (TType)ParseValue(typeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), (TType)maximumValue);

                    // An alternative symbol unknown to the quantity leaves that entry's unit null,
                    // but the entry is still added.
                    var alternativePhysicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => object.Equals(x.XmlSymbol, alternativePhysicalUnit.PhysicalUnitSymbol));
                    alternativeValueExtremaPerUnitList.Add(new ValueExtremaPerUnit<TType>(alternativeDefaultValue, alternativeMinimumValue, alternativeMaximumValue, alternativePhysicalUnitDefinition));
                }
            }

            return NumericVarFactory<TType>(typeDefinition, componentData, dataInstance, defaultValue, minimumValue, maximumValue, unitDefinition, physicalQuantity, alternativeValueExtremaPerUnitList, textualComponentPath, axisId, indexer, listIndexer, isListItem);
        }

        /// <summary>
        /// This parses the parameters <paramref name="defaultValueString"/> to the type that corresponds to the newly created value of <paramref name="typeDefinition"/>
        /// </summary>
        /// <param name="typeDefinition">The type defining the type of the returned value</param>
        /// <param name="defaultValueString">The parameter that is to be parsed to the type of type definition</param>
        /// <param name="oldValue">The old value, which is returned if the parsing of <paramref name="defaultValueString"/> fails</param>
        /// <returns>Either <paramref name="oldValue"/> or the new parsed value</returns>
        public static object ParseValue(IDataTypeDefinition typeDefinition, KeyValuePair<NumberType, string> defaultValueString, object oldValue)
        {
            // Returns the parsed value only when parsing succeeds and yields non-null; the null
            // check covers the enum branch of StringTryParseTo, which reports success even when no
            // name matches. Example: hex FF for an sbyte gives -1, while hex text for a float
            // never parses and keeps oldValue.
            if (StringTryParseTo(typeDefinition, defaultValueString.Value, defaultValueString.Key, out object defaultValue))
            {
                if (defaultValue != null)
                {
                    oldValue = defaultValue;
                }
            }

            return oldValue;
        }

        /// <summary>
        /// Narrows an enum's entries by a limitation. A value area names its bounds by entry name
        /// and keeps entries whose Index lies between them, inclusive; a missing or unknown bound
        /// stays at the enum's own lowest or highest Index. A valid-value list keeps named entries
        /// in list order, dropping unknown names. Anything else returns all entries.
        /// </summary>
        private IEnumerable<EnumEntry> EnumEntryLegalPossibilities(Limitation limitation, EnumDefinition enumDefinition)
        {
            var enumValues = new List<EnumEntry>();
            if (limitation != null && limitation.Item != null && limitation.Item is LimitationLimitValueArea)
            {
                var limitationLimitValueArea = (LimitationLimitValueArea)limitation.Item;
                // Example: entries Off 0, Low 1, Mid 2 and High 3 with MinValue Low and MaxValue
                // Mid give Low and Mid; with only MaxValue Low they give Off and Low.
                var enumMinValue = (int)enumDefinition.EnumPossibilities.Min(x => x.Index);
                var enumMaxValue = (int)enumDefinition.EnumPossibilities.Max(x => x.Index);
                if (limitationLimitValueArea.MinValue != null)
                {
                    // SingleOrDefault throws if two entries share the bound's name.
                    var val = enumDefinition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(limitationLimitValueArea.MinValue));
                    if (val != null)
                    {
                        enumMinValue = (int)val.Index;
                    }
                }

                if (limitationLimitValueArea.MaxValue != null)
                {
                    var val = enumDefinition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(limitationLimitValueArea.MaxValue));
                    if (val != null)
                    {
                        enumMaxValue = (int)val.Index;
                    }
                }

                foreach (var possibility in enumDefinition.EnumPossibilities)
                {
                    if ((possibility.Index >= enumMinValue) && (possibility.Index <= enumMaxValue))
                    {
                        enumValues.Add(possibility);
                    }
                }
            }
            else if (limitation != null && limitation.Item != null && limitation.Item is LimitationLimitEnumValueList)
            {
                var limitationLimitEnumValueList = (LimitationLimitEnumValueList)limitation.Item;
                if (limitationLimitEnumValueList.ValidEnumValue != null)
                {
                    // A name listed twice is added twice, since each listed name is looked up on
                    // its own.
                    foreach (var validEnumValue in limitationLimitEnumValueList.ValidEnumValue)
                    {
                        var val = enumDefinition.EnumPossibilities.FirstOrDefault(x => object.Equals(x.Name, validEnumValue.Name));
                        if (val != null)
                        {
                            enumValues.Add(val);
                        }
                    }
                }
            }
            else
            {
                // A null limitation, a null item or another limitation kind all end here with a
                // copy of every possibility.
                foreach (var possibility in enumDefinition.EnumPossibilities)
                {
                    enumValues.Add(possibility);
                }
            }

            return enumValues;
        }

        /// <summary>
        /// Turns the boxed values from CreateNumericVar into a typed ParameterInfo for the ten
        /// numeric CLR types; other types return null. Each cast unboxes, so the boxed value must
        /// be exactly the target type: a uint boxed where an int is expected would throw.
        /// </summary>
        private IParameterInfo NumericVarFactory<TType>(DataTypeDefinition typeDefinition, ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData, DataInstance dataInstance, object defaultValue, object minimumValue, object maximumValue, PhysicalUnitDefinition extremaUnitDefinition, PhysicalQuantity physicalQuantity, List<ValueExtremaPerUnit<TType>> alternativeValueExtremaPerUnitList, FullComponentPath textualComponentPath, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem)
        {
            if (typeDefinition.Type == typeof(byte))
            {
                // Casting the list through object lets the generic list pass as its concrete byte
                // form; TType is byte on this path, so the cast holds at run time.
                return new ParameterInfo<byte>(
                                        typeDefinition,
                                        textualComponentPath,
                                        componentData.Name,
                                        defaultValue: (byte)defaultValue,
                                        minimumValue: (byte)minimumValue,
                                        maximumValue: (byte)maximumValue,
                                        unitDefinition: extremaUnitDefinition,
                                        physicalQuantity: physicalQuantity,
                                        alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<byte>>)(object)alternativeValueExtremaPerUnitList,
                                        toolGroupId: dataInstance.ToolGroupId,
                                        isReadable: componentData.IsReadable,
                                        isWriteable: componentData.IsWriteable,
                                        lowestReadableRole: GetLowestReadRole(dataInstance),
                                        lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                        dataStorageId: dataInstance.DataStorageId,
                                        description: componentData.Description,
                                        parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                        componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                        reInitGroup: GetReInitGroup(componentData),
                                        externalMappings: null,
                                        sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(sbyte))
            {
                return new ParameterInfo<sbyte>(
                                       typeDefinition,
                                       textualComponentPath,
                                       componentData.Name,
                                       defaultValue: (sbyte)defaultValue,
                                       minimumValue: (sbyte)minimumValue,
                                       maximumValue: (sbyte)maximumValue,
                                       unitDefinition: extremaUnitDefinition,
                                       physicalQuantity: physicalQuantity,
                                       alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<sbyte>>)(object)alternativeValueExtremaPerUnitList,
                                       toolGroupId: dataInstance.ToolGroupId,
                                       isReadable: componentData.IsReadable,
                                       isWriteable: componentData.IsWriteable,
                                       lowestReadableRole: GetLowestReadRole(dataInstance),
                                       lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                       dataStorageId: dataInstance.DataStorageId,
                                       description: componentData.Description,
                                       parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                       componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                       reInitGroup: GetReInitGroup(componentData),
                                       externalMappings: null,
                                       sourceEnum: SourceEnum);
            }

            // short is tested before ushort here, the reverse of the caller, but each test is an
            // exact type match, so the order does not change the result.
            if (typeDefinition.Type == typeof(short))
            {
                return new ParameterInfo<short>(
                                       typeDefinition,
                                       textualComponentPath,
                                       componentData.Name,
                                       defaultValue: (short)defaultValue,
                                       minimumValue: (short)minimumValue,
                                       maximumValue: (short)maximumValue,
                                       unitDefinition: extremaUnitDefinition,
                                       physicalQuantity: physicalQuantity,
                                       alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<short>>)(object)alternativeValueExtremaPerUnitList,
                                       toolGroupId: dataInstance.ToolGroupId,
                                       isReadable: componentData.IsReadable,
                                       isWriteable: componentData.IsWriteable,
                                       lowestReadableRole: GetLowestReadRole(dataInstance),
                                       lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                       dataStorageId: dataInstance.DataStorageId,
                                       description: componentData.Description,
                                       parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                       componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                       reInitGroup: GetReInitGroup(componentData),
                                       externalMappings: null,
                                       sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(ushort))
            {
                return new ParameterInfo<ushort>(
                                       typeDefinition,
                                       textualComponentPath,
                                       componentData.Name,
                                       defaultValue: (ushort)defaultValue,
                                       minimumValue: (ushort)minimumValue,
                                       maximumValue: (ushort)maximumValue,
                                       unitDefinition: extremaUnitDefinition,
                                       physicalQuantity: physicalQuantity,
                                       alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<ushort>>)(object)alternativeValueExtremaPerUnitList,
                                       toolGroupId: dataInstance.ToolGroupId,
                                       isReadable: componentData.IsReadable,
                                       isWriteable: componentData.IsWriteable,
                                       lowestReadableRole: GetLowestReadRole(dataInstance),
                                       lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                       dataStorageId: dataInstance.DataStorageId,
                                       description: componentData.Description,
                                       parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                       componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                       reInitGroup: GetReInitGroup(componentData),
                                       externalMappings: null,
                                       sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(int))
            {
                return new ParameterInfo<int>(
                                       typeDefinition,
                                       textualComponentPath,
                                       componentData.Name,
                                       defaultValue: (int)defaultValue,
                                       minimumValue: (int)minimumValue,
                                       maximumValue: (int)maximumValue,
                                       unitDefinition: extremaUnitDefinition,
                                       physicalQuantity: physicalQuantity,
                                       alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<int>>)(object)alternativeValueExtremaPerUnitList,
                                       toolGroupId: dataInstance.ToolGroupId,
                                       isReadable: componentData.IsReadable,
                                       isWriteable: componentData.IsWriteable,
                                       lowestReadableRole: GetLowestReadRole(dataInstance),
                                       lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                       dataStorageId: dataInstance.DataStorageId,
                                       description: componentData.Description,
                                       parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                       componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                       reInitGroup: GetReInitGroup(componentData),
                                       externalMappings: null,
                                       sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(uint))
            {
                return new ParameterInfo<uint>(
                                       typeDefinition,
                                       textualComponentPath,
                                       componentData.Name,
                                       defaultValue: (uint)defaultValue,
                                       minimumValue: (uint)minimumValue,
                                       maximumValue: (uint)maximumValue,
                                       unitDefinition: extremaUnitDefinition,
                                       physicalQuantity: physicalQuantity,
                                       alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<uint>>)(object)alternativeValueExtremaPerUnitList,
                                       toolGroupId: dataInstance.ToolGroupId,
                                       isReadable: componentData.IsReadable,
                                       isWriteable: componentData.IsWriteable,
                                       lowestReadableRole: GetLowestReadRole(dataInstance),
                                       lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                       dataStorageId: dataInstance.DataStorageId,
                                       description: componentData.Description,
                                       parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                       componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                       reInitGroup: GetReInitGroup(componentData),
                                       externalMappings: null,
                                       sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(long))
            {
                return new ParameterInfo<long>(
                                       typeDefinition,
                                       textualComponentPath,
                                       componentData.Name,
                                       defaultValue: (long)defaultValue,
                                       minimumValue: (long)minimumValue,
                                       maximumValue: (long)maximumValue,
                                       unitDefinition: extremaUnitDefinition,
                                       physicalQuantity: physicalQuantity,
                                       alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<long>>)(object)alternativeValueExtremaPerUnitList,
                                       toolGroupId: dataInstance.ToolGroupId,
                                       isReadable: componentData.IsReadable,
                                       isWriteable: componentData.IsWriteable,
                                       lowestReadableRole: GetLowestReadRole(dataInstance),
                                       lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                       dataStorageId: dataInstance.DataStorageId,
                                       description: componentData.Description,
                                       parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                       componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                       reInitGroup: GetReInitGroup(componentData),
                                       externalMappings: null,
                                       sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(ulong))
            {
                return new ParameterInfo<ulong>(
                                       typeDefinition,
                                       textualComponentPath,
                                       componentData.Name,
                                       defaultValue: (ulong)defaultValue,
                                       minimumValue: (ulong)minimumValue,
                                       maximumValue: (ulong)maximumValue,
                                       unitDefinition: extremaUnitDefinition,
                                       physicalQuantity: physicalQuantity,
                                       alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<ulong>>)(object)alternativeValueExtremaPerUnitList,
                                       toolGroupId: dataInstance.ToolGroupId,
                                       isReadable: componentData.IsReadable,
                                       isWriteable: componentData.IsWriteable,
                                       lowestReadableRole: GetLowestReadRole(dataInstance),
                                       lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                       dataStorageId: dataInstance.DataStorageId,
                                       description: componentData.Description,
                                       parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                       componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                       reInitGroup: GetReInitGroup(componentData),
                                       externalMappings: null,
                                       sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(float))
            {
                return new ParameterInfo<float>(
                                         typeDefinition,
                                         textualComponentPath,
                                         componentData.Name,
                                         defaultValue: (float)defaultValue,
                                         minimumValue: (float)minimumValue,
                                         maximumValue: (float)maximumValue,
                                         unitDefinition: extremaUnitDefinition,
                                         physicalQuantity: physicalQuantity,
                                         alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<float>>)(object)alternativeValueExtremaPerUnitList,
                                         toolGroupId: dataInstance.ToolGroupId,
                                         isReadable: componentData.IsReadable,
                                         isWriteable: componentData.IsWriteable,
                                         lowestReadableRole: GetLowestReadRole(dataInstance),
                                         lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                         dataStorageId: dataInstance.DataStorageId,
                                         description: componentData.Description,
                                         parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                         componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                         reInitGroup: GetReInitGroup(componentData),
                                         externalMappings: null,
                                         sourceEnum: SourceEnum);
            }

            if (typeDefinition.Type == typeof(double))
            {
                return new ParameterInfo<double>(
                                         typeDefinition,
                                         textualComponentPath,
                                         componentData.Name,
                                         defaultValue: (double)defaultValue,
                                         minimumValue: (double)minimumValue,
                                         maximumValue: (double)maximumValue,
                                         unitDefinition: extremaUnitDefinition,
                                         physicalQuantity: physicalQuantity,
                                         alternativeValueExtremaPerUnitList: (List<ValueExtremaPerUnit<double>>)(object)alternativeValueExtremaPerUnitList,
                                         toolGroupId: dataInstance.ToolGroupId,
                                         isReadable: componentData.IsReadable,
                                         isWriteable: componentData.IsWriteable,
                                         lowestReadableRole: GetLowestReadRole(dataInstance),
                                         lowestWriteableRole: GetLowestWriteRole(dataInstance),
                                         dataStorageId: dataInstance.DataStorageId,
                                         description: componentData.Description,
                                         parameterIdentifier: CreateParameterIdentifier(typeDefinition, axisId, indexer, listIndexer, isListItem, null, null, dataInstance),
                                         componentIdentifier: new ComponentIdentifier(axisId, componentData.ComponentId, indexer),
                                         reInitGroup: GetReInitGroup(componentData),
                                         externalMappings: null,
                                         sourceEnum: SourceEnum);
            }

            return null;
        }

        /// <summary>
        /// Matches by group name against each wrapper's Value; a parameter without a re-init group
        /// name, or with an unknown one, gets null.
        /// </summary>
        private KeyValueFileInfoWrapper<uint, string> GetReInitGroup(ZalleviaMotorcontrollerDescriptionCommonDataDefinition componentData)
        {
            return ReInitGroups?.FirstOrDefault(x => x.Value == componentData.ReInitGroupName);
        }

        /// <summary>
        /// This creates a <see cref="ParameterIdentifier"/>
        /// </summary>
        /// <param name="dataTypeDefinition">The value of this is given to the ParameterIdentifier</param>
        /// <param name="axisId">The value of this is given to the ParameterIdentifier</param>
        /// <param name="indexer">The value of this is given to the ParameterIdentifier</param>
        /// <param name="listIndexer">The value of this is given to the ParameterIdentifier</param>
        /// <param name="isListItem">This decides if an array description is given to the ParameterIdentifier or null</param>
        /// <param name="enumDefinition">The value of this is given to the ParameterIdentifier</param>
        /// <param name="unionDefinition">The value of this is given to the ParameterIdentifier</param>
        /// <param name="dataInstance">The dataInstance has the information to fill dataId and size</param>
        /// <returns>Returns a <see cref="ParameterIdentifier"/> that contains all the given information</returns>
        private static ParameterIdentifier CreateParameterIdentifier(DataTypeDefinition dataTypeDefinition, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem, EnumDefinition enumDefinition, UnionDefinition unionDefinition, DataInstance dataInstance)
        {
            // A null listIndexer becomes 0. For list items the array identifier carries the whole
            // ArraySize narrowed to ushort, so every element of one array shares the same array
            // description.
            return new ParameterIdentifier(dataTypeDefinition, axisId, dataInstance.Id, indexer, listIndexer.GetValueOrDefault(), enumDefinition, unionDefinition, isListItem ? new ParameterArrayIdentifier(dataTypeDefinition, axisId, dataInstance.Id, indexer, (ushort)dataInstance.ArraySize, enumDefinition, unionDefinition) : null);
        }

        /// <summary>
        /// Cleans up the number in <paramref name="input"/> of all non decimal characters and returns it paired with the <seealso cref="NumberType"/> that was found
        /// </summary>
        /// <param name="input">The number with prefixes, etc.</param>
        /// <returns>Returns a tupel where the clean number is paired with the <seealso cref="NumberType"/> that was found</returns>
        private KeyValuePair<NumberType, string> StringCleanup(string input)
        {
            // A null input gives decimal with null text, which every parse rejects, so callers
            // keep their fallback value.
            if (input == null)
            {
                return new KeyValuePair<NumberType, string>(NumberType.Decimal, null);
            }
            else
            {
                input = input.Trim();
                // The 0x prefix is detected case-insensitively after trimming; the rest keeps only
                // hex digits and dots. Example: a padded 0x1F becomes Hexadecimal with 1F.
                if (input.ToLower().StartsWith("0x"))
                {
                    return new KeyValuePair<NumberType, string>(NumberType.Hexadecimal, Regex.Replace(input.Substring(2), @"[^.0-9A-Fa-f]", string.Empty));
                }
                else
                {
                    // Decimal text keeps digits, minus, dot and e or E and drops everything else,
                    // such as separators and unit text. Example: -1,500.5 rpm becomes -1500.5.
                    return new KeyValuePair<NumberType, string>(NumberType.Decimal, Regex.Replace(input, @"[^-.0-9eE]", string.Empty));
                }
            }
        }

        /// <summary>
        /// Gives you the potential default value of the type specified by <paramref name="type"/>
        /// </summary>
        /// <param name="type">The type defines which default value you get</param>
        /// <returns>Either an object which is the default value the type is initialized to or null if the type has no default value</returns>
        public static object DefaultValueOfTypeDefinition(IDataTypeDefinition type)
        {
            // Returns a zero boxed as exactly the requested CLR type so later unboxing casts
            // match; string gives the empty string, and enum, union or other types give null. A
            // null type argument throws on the first check.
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
                return 0U;
            }

            if (type.Type == typeof(long))
            {
                return 0L;
            }

            if (type.Type == typeof(ulong))
            {
                return 0UL;
            }

            if (type.Type == typeof(float))
            {
                return 0F;
            }

            if (type.Type == typeof(double))
            {
                return 0D;
            }

            if (type.Type == typeof(string))
            {
                return string.Empty;
            }

            return null;
        }

        /// <summary>
        /// Gives you the maximum value of the type specified by <paramref name="type"/>
        /// </summary>
        /// <param name="type">The type defines which maximum value you get</param>
        /// <returns>Either an object which is the maximum value the type can be or null if the type has no default value</returns>
        public static object MaxValueOfTypeDefinition(IDataTypeDefinition type)
        {
            // Upper bound of the CLR type, kept until a limitation parses; float and double use
            // their largest finite values. Types without a numeric range, bool and string
            // included, give null.
            if (type.Type == typeof(byte))
            {
                return (byte)255;
            }

            if (type.Type == typeof(sbyte))
            {
                return (sbyte)127;
            }

            if (type.Type == typeof(short))
            {
                return (short)32767;
            }

            if (type.Type == typeof(ushort))
            {
                return (ushort)65535;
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
        /// Gives you the minimum value of the type specified by <paramref name="type"/>
        /// </summary>
        /// <param name="type">The type defines which minimum value you get</param>
        /// <returns>Either an object which is the minimum value the type can be or null if the type has no default value</returns>
        public static object MinValueOfTypeDefinition(IDataTypeDefinition type)
        {
            // Lower bound counterpart; for float and double this is the most negative finite
            // value, not the smallest positive one.
            if (type.Type == typeof(byte))
            {
                return (byte)0;
            }

            if (type.Type == typeof(sbyte))
            {
                return (sbyte)-128;
            }

            if (type.Type == typeof(short))
            {
                return (short)-32768;
            }

            if (type.Type == typeof(ushort))
            {
                return (ushort)0;
            }

            if (type.Type == typeof(int))
            {
                return int.MinValue;
            }

            if (type.Type == typeof(uint))
            {
                return 0U;
            }

            if (type.Type == typeof(long))
            {
                return long.MinValue;
            }

            if (type.Type == typeof(ulong))
            {
                return 0UL;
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

        /// <summary>
        /// Parses text into a value boxed as the definition's CLR type. Integer types read hex text
        /// with HexNumber and decimal text with NumberStyles.Any, both in the invariant culture, so
        /// a dot is always the decimal separator. On failure the value is the type's zero and false
        /// is returned; other types give null and false.
        /// </summary>
        private static bool StringTryParseTo(IDataTypeDefinition type, string text, NumberType numberType, out object value)
        {
            if (type.Type == typeof(bool))
            {
                // bool ignores numberType entirely.
                var result = bool.TryParse(text, out var internalValue);
                value = internalValue;
                return result;
            }

            if (type.Type == typeof(byte))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    // HexNumber expects bare hex digits, which is why StringCleanup strips the 0x
                    // prefix; a dot kept by the cleanup makes the parse fail.
                    result = byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    // NumberStyles.Any also accepts a sign and an exponent, which StringCleanup
                    // keeps for decimal text.
                    result = byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(sbyte))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = sbyte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    result = sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(short))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Hex text is read as the raw bit pattern, so FFFF gives -1 for short.
                    result = short.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    result = short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(ushort))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    result = ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(int))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    result = int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(uint))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Example: hex 10 gives 16, and decimal 1e3 gives 1000 because the exponent is
                    // allowed.
                    result = uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    result = uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(long))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    result = long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(ulong))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    result = ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }
                else
                {
                    result = ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(float))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Floating point parsing has no hexadecimal style, so hex text does not parse.
                    result = false;
                    // The zero keeps the out value typed as float; ParseValue discards it because
                    // the result is false.
                    value = 0f;
                }
                else
                {
                    result = float.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(double))
            {
                bool result;
                if (numberType == NumberType.Hexadecimal)
                {
                    // Floating point parsing has no hexadecimal style, so hex text does not parse.
                    result = false;
                    value = 0d;
                }
                else
                {
                    result = double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var internalValue);
                    value = internalValue;
                }

                return result;
            }

            if (type.Type == typeof(EnumEntry) && type is EnumDefinition enumDefinition)
            {
                // Matches the text against entry names exactly; no match gives a null value but
                // still reports true, and ParseValue treats that null as no value.
                value = enumDefinition.EnumPossibilities.SingleOrDefault(x => x.Name.Equals(text));
                return true;
            }

            // Unions and any other types are not parsed from text, so callers keep their fallback.
            value = null;
            return false;
        }

        /// <summary>
        /// Tells StringTryParseTo which number style to use; StringCleanup chooses it from the
        /// presence of a 0x prefix.
        /// </summary>
        public enum NumberType
        {
            Decimal = 0,
            Hexadecimal = 1,
        }
    }
}
