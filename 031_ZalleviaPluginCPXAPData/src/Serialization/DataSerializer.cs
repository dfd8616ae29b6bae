/*
 * Routes serialization requests for a plugin type either to one of three injected sub-serializers
 * or to a Rockwell L5X export. CanSerialize and CanDeserialize ask the parameter comparison and
 * EtherCAT startup serializers first. They then test the L5X format and type strings against the
 * merged lists from GetSupportedFormats and GetSupportedTypes, and finally ask the device
 * description serializer. Those lists combine the sub-serializers' entries with the export formats
 * and types reported for the order code of each engineering component, so ComponentManager and
 * EngineeringProductDataProvider must be assigned before any of these queries runs. SerializeAsync
 * checks the plugin type and CanSerialize, then dispatches on the descriptor's type name or
 * format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Common.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Export;
using Zallevia.Plugin.CPX_AP.Data.Export.CodesysEtherCatStartupParameterization;
using Zallevia.Plugin.CPX_AP.Data.Export.ParameterComparison;
using Zallevia.Plugin.CPX_AP.Data.Export.Apdds;

namespace Zallevia.Plugin.CPX_AP.Data.Serialization
{
    public class DataSerializer :
            IDataSerializerExt, INeedMessenger, INeedComponentManager, INeedEngineeringProductDataProvider,
            INeedServiceProvider, INeedRockwellExportService, INeedRockwellParamManager
    {
        /// <summary>
        /// Each sub-serializer is reached through .Value at every use, in both the capability
        /// queries and the serialize calls.
        /// </summary>
        private readonly ILazyRequest<CodesysEtherCatStartupParameterExportDataSerializer> _codesysEtherCatStartupParameterDataSerializer;
        private readonly ILazyRequest<ParameterComparisonDataSerializer> _parameterComparisonDataSerializer;
        private readonly ILazyRequest<ApddDataSerializer> _apddDataSerializer;

        public DataSerializer(
                ILazyRequest<CodesysEtherCatStartupParameterExportDataSerializer> codesysEtherCatStartupParameterDataSerializer,
                ILazyRequest<ParameterComparisonDataSerializer> parameterComparisonDataSerializer,
                ILazyRequest<ApddDataSerializer> apddDataSerializer)
        {
            if (codesysEtherCatStartupParameterDataSerializer == null)
                throw new ArgumentNullException(nameof(codesysEtherCatStartupParameterDataSerializer));

            if (parameterComparisonDataSerializer == null)
                throw new ArgumentNullException(nameof(parameterComparisonDataSerializer));

            if (apddDataSerializer == null)
                throw new ArgumentNullException(nameof(apddDataSerializer));

            _codesysEtherCatStartupParameterDataSerializer = codesysEtherCatStartupParameterDataSerializer;
            _parameterComparisonDataSerializer = parameterComparisonDataSerializer;
            _apddDataSerializer = apddDataSerializer;
        }

        /// <summary>
        /// Public settable dependencies that the constructor does not check; the format and type
        /// queries and the L5X export dereference them directly.
        /// </summary>
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }
        public IMessenger Messenger { get; set; }
        public ILazyRequest<Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider> ServiceProvider { get; set; }
        public IRockwellExportService RockwellExportService { get; set; }
        public IRockwellParamManager RockwellParamManager { get; set; }

        public bool CanDeserialize(ApPluginType pluginType, SerializationDescriptor descriptor = null)
        {
            // Either serializer claiming the descriptor ends the check with true; a null
            // descriptor is passed to them as is.
            if (_parameterComparisonDataSerializer.Value.CanDeserialize(pluginType, descriptor) ||
                    _codesysEtherCatStartupParameterDataSerializer.Value.CanDeserialize(pluginType, descriptor))
                return true;

            // For the L5X format, the result depends on whether any source lists that exact string
            // for the descriptor's type name (an empty string when there is none). A false here
            // returns at once, so the device description serializer is not asked.
            if (descriptor?.Format == "l5x, Rockwell L5X")
                return GetSupportedFormats(pluginType, descriptor?.TypeName ?? "").Contains("l5x, Rockwell L5X");

            // Same pattern keyed on the type name: the answer comes from the merged type list for
            // the descriptor's format, and a miss returns false without reaching the device
            // description check.
            if (descriptor?.TypeName == "L5XDeviceDataExport")
                return GetSupportedTypes(pluginType, descriptor?.Format ?? "").Contains("L5XDeviceDataExport");

            if (_apddDataSerializer.Value.CanDeserialize(descriptor))
                return true;

            return false;
        }

        public bool CanSerialize(ApPluginType pluginType, SerializationDescriptor descriptor = null)
        {
            if (_parameterComparisonDataSerializer.Value.CanSerialize(pluginType, descriptor) ||
                    _codesysEtherCatStartupParameterDataSerializer.Value.CanSerialize(pluginType, descriptor))
                return true;

            if (descriptor?.Format == "l5x, Rockwell L5X")
                return GetSupportedFormats(pluginType, descriptor?.TypeName ?? "").Contains("l5x, Rockwell L5X");

            if (descriptor?.TypeName == "L5XDeviceDataExport")
                return GetSupportedTypes(pluginType, descriptor?.Format ?? "").Contains("L5XDeviceDataExport");

            if (_apddDataSerializer.Value.CanSerialize(descriptor))
                return true;

            return false;
        }

        /// <summary>
        /// Concatenates formats from the EtherCAT and comparison serializers, from each engineering
        /// component's order code and from the device description serializer, then removes
        /// duplicates. For example, if two components report the same L5X format, it appears once.
        /// </summary>
        public string[] GetSupportedFormats(ApPluginType pluginType, string typeName)
        {
            List<string> formats = new List<string>();

            formats.AddRange(_codesysEtherCatStartupParameterDataSerializer.Value.GetSupportedFormats(pluginType, typeName));
            formats.AddRange(_parameterComparisonDataSerializer.Value.GetSupportedFormats(pluginType, typeName));

            // An empty component list adds nothing; a null manager, component or provider throws
            // NullReferenceException here.
            foreach (IEngineeringComponent component in ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items)
                formats.AddRange(EngineeringProductDataProvider.Value.GetSupportedExportFormats(component.Product.OrderCode));

            formats.AddRange(_apddDataSerializer.Value.GetSupportedFormats(typeName));

            return formats.Distinct().ToArray();
        }

        /// <summary>
        /// Mirrors GetSupportedFormats for type names. The format is passed to the sub-serializers,
        /// but the product data provider is queried only by order code.
        /// </summary>
        public string[] GetSupportedTypes(ApPluginType pluginType, string format = null)
        {
            List<string> types = new List<string>();

            types.AddRange(_codesysEtherCatStartupParameterDataSerializer.Value.GetSupportedTypes(pluginType, format));
            types.AddRange(_parameterComparisonDataSerializer.Value.GetSupportedTypes(pluginType, format));

            foreach (IEngineeringComponent component in ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items)
                types.AddRange(EngineeringProductDataProvider.Value.GetSupportedExportTypes(component.Product.OrderCode));

            types.AddRange(_apddDataSerializer.Value.GetSupportedTypes(format));

            return types.Distinct().ToArray();
        }

        /// <summary>
        /// Of the serializers above only the device description data one reads data back.
        /// </summary>
        public Task DeserializeAsync(ApPluginType pluginType, Stream dataStream, SerializationDescriptor descriptor,
                                            IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The general check runs first, so a descriptor accepted only by the comparison,
            // EtherCAT or L5X paths passes it and then reaches the final throw below.
            if (!CanDeserialize(pluginType, descriptor))
                throw new Exception("Deserialization is not possible.");

            if (_apddDataSerializer.Value.CanDeserialize(descriptor))
                return _apddDataSerializer.Value.DeserializeAsync(dataStream, descriptor, progress, cancellationToken);

            throw new Exception("Deserialization of type: " + descriptor?.TypeName + ", from format: " + descriptor?.Format + " is not supported");
        }

        public async Task SerializeAsync(ApPluginType pluginType, string ipAddress, Stream dataStream, SerializationDescriptor descriptor = null,
                                            IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Plugin types other than AP_I, AP_A, AP_E and VTUX are rejected before the descriptor
            // is examined.
            if (pluginType != ApPluginType.AP_I && pluginType != ApPluginType.AP_A && pluginType != ApPluginType.AP_E &&
                    pluginType != ApPluginType.VTUX)
                throw new Exception("Feature is only supported for CPX-AP-I and CPX-AP-A and VTUX devices yet");

            if (!CanSerialize(pluginType, descriptor))
                throw new Exception("Serialization is not possible.");

            await TaskContext.ToThreadPool();

            // Dispatch order: the comparison type name takes precedence over the L5X format, which
            // takes precedence over the EtherCAT and device description type names. For example,
            // TypeName "ApddData" with Format "l5x, Rockwell L5X" goes to the L5X export.
            if (descriptor.TypeName == "OnlineParameterComparisonData")
                await _parameterComparisonDataSerializer.Value.SerializeAsync(pluginType, ipAddress, dataStream,
                        descriptor, progress, cancellationToken);
            else if (descriptor.Format == "l5x, Rockwell L5X")
                await SerializeRockwellL5XAsync(dataStream, descriptor, progress);
            else if (descriptor.TypeName == "EcStartupParameterDataExport")
                await _codesysEtherCatStartupParameterDataSerializer.Value.SerializeAsync(pluginType, ipAddress, dataStream, descriptor, progress, cancellationToken);
            else if (descriptor.TypeName == "ApddData")
                await _apddDataSerializer.Value.SerializeAsync(dataStream, descriptor, progress, cancellationToken);
            else
                throw new Exception("Serialization of type: " + descriptor.TypeName + ", to format: " + descriptor.Format + " is not supported");
        }

        /// <summary>
        /// Exports the whole current component to dataStream with the options held by
        /// RockwellParamManager, reporting 0 percent before and 100 percent after. The descriptor
        /// must be non-null because the final message reads its Format.
        /// </summary>
        private async Task SerializeRockwellL5XAsync(Stream dataStream, SerializationDescriptor descriptor = null, IProgress<SerializationProgress> progress = null)
        {
            IComponent component = this.ComponentManager.Value.ComponentDataService.Component;
            string mainComponentName = component.Name.Value;

            progress?.Report(new SerializationProgress
            {
                Percent = 0,
                Message = string.Format("Serializing component: {0} ...", component.Name)
            });

            IResult result = await RockwellExportService.Export(dataStream, RockwellParamManager.RockwellOptions);

            // A failed result becomes an exception carrying its message, so the 100 percent report
            // is skipped.
            if (!result.Successful)
                throw new Exception(result.Message.ToString());

            progress?.Report(new SerializationProgress
            {
                Percent = 100,
                Message = "Finished export: " + descriptor.Format + " of component: " + mainComponentName
            });
        }
    }
}
