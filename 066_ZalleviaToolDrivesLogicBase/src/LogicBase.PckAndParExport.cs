/*
 * Builds parameter exports for the device, either as a bare PAR file or as a PCK package that
 * bundles the PAR bytes with the internal tool-parameter CSV bytes. Both methods gather the same
 * inputs, pass them to ParExporter, and report the parameters it could not export through an out
 * array.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.LogicBase.Exporters;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        protected enum SubDeviceComparisonResult
        {
            ConnectionProcessComplete,
            ProceedConnect,
            WriteToDevice,
            ReadFromDevice,
            // The connect process names the completed comparison Finished
            Finished = ConnectionProcessComplete,
        }

        public byte[] GetPckExport(Func<IEnumerable<IToolParameter>> getDeviceParametersFunc, out IToolParameter[] notExportedParameters)
        {
            var parExporter = new ParExporter();

            var firmwareVersion = GetDefaultDeviceXmlFirmwareVersion() ?? "1.0.0.0";
            var typeCode = ExportTypeCode;
            var partNumber = ExportPartNumber;
            // The as cast gives null when the unit value is not an EnumEntry, and that null is
            // passed on to the exporter.
            var activeUserUnit = ActiveUserUnit.ObjectValue as EnumEntry;
            // A null callback makes the export use the logic's own data list, fetched with
            // GetDataList(true).
            var deviceParameters = getDeviceParametersFunc != null ? getDeviceParametersFunc() : GetDataList(true);

            parExporter.GetExportBytes(typeCode, partNumber, firmwareVersion, activeUserUnit, deviceParameters,
                out byte[] parFileBytes, out IToolParameter[] notExportedParams);

            var tpmFileBytes = GetInternalParametersDeviceCsvFileBytes();
            var pckExporter = new PckExporter11();
            // Each package entry holds a section name, the firmware version, a path label and that
            // section's bytes.
            var bytes = pckExporter.GeneratePckFileBytes(
                    firmwareVersion,
                    typeCode,
                    new List<Tuple<string, string, string, byte[]>>
                    {
                        Tuple.Create("PARAMETERS", firmwareVersion, "PARAM_PATH", parFileBytes),
                        Tuple.Create("TOOLPARAMETERS", firmwareVersion, "TOOLPARAM_PATH", tpmFileBytes),
                    }
                );

            // Only the PAR export fills this list; the tool-parameter CSV adds nothing to it.
            notExportedParameters = notExportedParams;

            // The null-conditional makes the method return null when the PCK exporter yields null.
            return bytes?.ToArray();
        }

        public byte[] GetParExport(Func<IEnumerable<IToolParameter>> getDeviceParametersFunc, out IToolParameter[] notExportedParameters)
        {
            var parExporter = new ParExporter();

            var firmwareVersion = GetDefaultDeviceXmlFirmwareVersion() ?? "1.0.0.0";
            var typeCode = ExportTypeCode;
            var partNumber = ExportPartNumber;
            var activeUserUnit = ActiveUserUnit.ObjectValue as EnumEntry;
            var deviceParameters = getDeviceParametersFunc != null ? getDeviceParametersFunc() : GetDataList(true);

            parExporter.GetExportBytes(typeCode, partNumber, firmwareVersion, activeUserUnit, deviceParameters,
                out byte[] parFileBytes, out IToolParameter[] notExportedParams);

            notExportedParameters = notExportedParams;

            // Returns the raw PAR bytes without any package wrapping.
            return parFileBytes;
        }
    }
}
