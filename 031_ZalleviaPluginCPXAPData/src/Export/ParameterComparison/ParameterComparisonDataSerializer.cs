// The serializer that DataSerializer and the bootstrapper name for the "OnlineParameterComparisonData" type;
// built like the EtherCAT startup parameter export beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Data.Export.ParameterComparison
{
    /// <summary>
    /// Reads the initial parameters of every device of the terminal online and writes their
    /// comparison entries as a binary <see cref="OnlineParameterComparisonData"/>. Deserialization is never offered.
    /// </summary>
    public class ParameterComparisonDataSerializer : IDataSerializerExt, INeedDeviceComponentConfigurationManager
    {
        private const string TypeName = "OnlineParameterComparisonData";
        private const string BinaryFormat = "binary, .NET binary serialization";

        private readonly Func<IApDevice, CancellationToken, Task<IResult>> _readInitialParametersAsync;
        private readonly Func<IApDevice, SerializableParameterComparisonEntry[]> _createParameterComparisonData;

        public ParameterComparisonDataSerializer(Func<IApDevice, CancellationToken, Task<IResult>> readInitialParametersAsync,
            Func<IApDevice, SerializableParameterComparisonEntry[]> createParameterComparisonData)
        {
            _readInitialParametersAsync = readInitialParametersAsync ?? throw new ArgumentNullException(nameof(readInitialParametersAsync));
            _createParameterComparisonData = createParameterComparisonData ?? throw new ArgumentNullException(nameof(createParameterComparisonData));
        }

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        public bool CanDeserialize(ApPluginType pluginType, SerializationDescriptor descriptor)
        {
            return false;
        }

        public bool CanSerialize(ApPluginType pluginType, SerializationDescriptor descriptor)
        {
            return descriptor != null && descriptor.TypeName == TypeName && (descriptor.Format == null || descriptor.Format == BinaryFormat);
        }

        public Task DeserializeAsync(ApPluginType pluginType, Stream dataStream, SerializationDescriptor descriptor, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException("Online parameter comparison data can not be deserialized.");
        }

        public string[] GetSupportedFormats(ApPluginType pluginType, string typeName = null)
        {
            return typeName == null || typeName == TypeName ? new[] { BinaryFormat } : new string[0];
        }

        public string[] GetSupportedTypes(ApPluginType pluginType, string format = null)
        {
            return format == null || format == BinaryFormat ? new[] { TypeName } : new string[0];
        }

        public async Task SerializeAsync(ApPluginType pluginType, string ipAddress, Stream dataStream, SerializationDescriptor descriptor,
            IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default)
        {
            if (descriptor == null)
                throw new ArgumentNullException(nameof(descriptor));
            if (!CanSerialize(pluginType, descriptor))
                throw new Exception("Serialization is not possible.");

            await TaskContext.ToThreadPool();

            var comparisonData = new OnlineParameterComparisonData();
            foreach (var dataPair in DeviceComponentConfigurationManager.Value.DeviceComponentMapping)
            {
                cancellationToken.ThrowIfCancellationRequested();

                // A device whose online read fails gets a failed result without data.
                var result = new Result<DeviceParameterComparisonData> { Successful = false };
                var readResult = await _readInitialParametersAsync(dataPair.Value, cancellationToken);
                if (readResult != null && readResult.Successful)
                {
                    result.Data = new DeviceParameterComparisonData
                    {
                        EngineeringComponentId = dataPair.Key.Id,
                        ParameterComparisonData = _createParameterComparisonData(dataPair.Value)
                    };
                    result.Successful = true;
                }

                comparisonData.Data.Add(result);
            }

            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, comparisonData);
                ms.Position = 0;
                ms.CopyTo(dataStream);
            }
        }
    }
}
