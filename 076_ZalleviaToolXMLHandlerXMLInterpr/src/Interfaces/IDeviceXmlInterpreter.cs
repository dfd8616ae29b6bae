/*
 * Exposes what an interpreter of one device XML file provides. This covers associations,
 * parameter, diagnosis and method definitions, and data types, enums, unions and physical
 * quantities. It also gives id-to-name lists for data storages, reinit groups, roles and tool
 * groups, as well as file name, version, supported device names, contained firmware versions and
 * the file source.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces
{
    public interface IDeviceXmlInterpreter
    {
        IReadOnlyList<Association> Associations { get; }
        IEnumerable<IParameterInfo> ParameterInfos { get; }
        IEnumerable<IDiagnosisDefinition> DiagnosisDefinitions { get; }
        IEnumerable<IMethodDefinition> MethodDefinitions { get; }
        IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> DataStorages { get; }
        IReadOnlyList<EnumDefinition> EnumsList { get; }
        /// <summary>
        /// ParseErrors and ReInitGroups are typed as List, so callers can add or remove entries,
        /// unlike the read-only lists here.
        /// </summary>
        List<string> ParseErrors { get; }
        IReadOnlyList<PhysicalQuantity> PhysicalQuantities { get; }
        List<KeyValueFileInfoWrapper<uint, string>> ReInitGroups { get; }
        IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> Roles { get; }
        IReadOnlyList<DataTypeDefinition> SimpleTypesList { get; }
        FileSourceEnum SourceEnum { get; }
        IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> ToolGroups { get; }
        IReadOnlyList<DataTypeDefinition> TypesDictionary { get; }
        IReadOnlyList<UnionDefinition> UnionsList { get; }
        IReadOnlyList<string> SupportedDeviceNames { get; }
        IReadOnlyList<string> ContainedFirmwareVersions { get; }
        string Version { get; }
        string FileName { get; }
    }
}
