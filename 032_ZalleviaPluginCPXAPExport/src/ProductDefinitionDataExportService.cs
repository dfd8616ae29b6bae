/*
 * Gives export access to one device's product definition: the current variant's order code, its
 * channels, its diagnosis definitions and the raw APDD bytes. The channel and diagnosis sequences
 * are deferred, so each enumeration builds new wrapper objects from the device.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;

namespace Zallevia.Plugin.CPX_AP.Export
{
    internal class ProductDefinitionDataExportService : IProductDefinitionDataService
    {
        private IApDevice _device;

        /// <summary>
        /// Falls back to 0 when the device has no AP address.
        /// </summary>
        public ushort DeviceIdentification => _device.ApAddress ?? 0;

        public ProductDefinitionDataExportService(IApDevice device)
        {
            _device = device;
        }

        public string CurrentVariantOrderCode()
        {
            return _device.CurrentDeviceVariant.GetOrderCode();
        }

        public IEnumerable<IChannelData> GetChannelData()
        {
            // Each enumeration creates new ChannelExportData objects from the device's current
            // channels.
            return _device.GetChannels().Select(ch => new ChannelExportData(ch));
        }

        public IEnumerable<IDiagnosisData> GetDiagnosisData(CultureInfo culture)
        {
            // Wraps each diagnosis definition of the device's product definition as DiagnosisData.
            return _device.DeviceDataModel.ProductDefinition.GetDiagnosisDefinitions().Select(x => new DiagnosisData(x));
        }

        public byte[] GetProductDefinitionRawData()
        {
            // Returns the raw APDD bytes held by the device data model.
            return _device.DeviceDataModel.GetApddRawData();
        }

        public void Dispose()
        {
            _device = null;
        }
    }
}
