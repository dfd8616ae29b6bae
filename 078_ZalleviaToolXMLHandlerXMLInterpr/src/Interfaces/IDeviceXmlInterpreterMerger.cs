/*
 * Contract for merging three device XML sources (default, firmware and optional) into single
 * collections of data storages, diagnoses, enums, methods, parameters, physical quantities,
 * re-init groups, roles, simple and full types, and tool groups. For each source it exposes the
 * raw file text, a flag marking that the file could not be parsed, and a change event.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using System;
    using System.Collections.Generic;

    using XMLInterpreterBase.Data;

    public interface IDeviceXmlInterpreterMerger
    {
        event EventHandler DefaultDeviceXmlInterpreterChanged;

        event EventHandler FirmwareDeviceXmlInterpreterChanged;

        event EventHandler OptionalDeviceXmlInterpreterChanged;

        string DefaultDeviceXmlFileText { get; }

        bool DefaultDeviceXmlNotParsable { get; }

        string FirmwareDeviceXmlFileText { get; }

        bool FirmwareDeviceXmlNotParsable { get; }

        string OptionalDeviceXmlFileText { get; }

        bool OptionalDeviceXmlNotParsable { get; }

        /// <summary>
        /// Dispose is a plain member here: the interface does not extend IDisposable, so a using
        /// statement cannot take it.
        /// </summary>
        void Dispose();

        IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedDataStorages();

        IEnumerable<IDiagnosisDefinition> GetMergedDiagnosisDefinitions();

        IEnumerable<EnumDefinition> GetMergedEnums();

        IEnumerable<IMethodDefinition> GetMergedMethodDefinitions();

        IEnumerable<IParameterInfo> GetMergedParameterInfos();

        IReadOnlyList<IPhysicalQuantity> GetMergedPhysicalQuantities();

        IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedReInitGroups();

        IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedRoles();

        IReadOnlyList<DataTypeDefinition> GetMergedSimpleTypes();

        IReadOnlyList<KeyValueFileInfoWrapper<uint, string>> GetMergedToolGroups();

        IReadOnlyList<DataTypeDefinition> GetMergedTypes();
    }
}
