/*
 * Serves one device's parameters for export. It can look up a single parameter by id and instance,
 * or list all startup parameters, wrapping each as ParameterExportData. A startup parameter that
 * belongs to a channel is paired with that channel's export data, found by matching channel id and
 * channel instance in their component addresses. The startup sequence is deferred, so it is
 * rebuilt from the device's current parameters on each enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class ParameterExportService : IParameterDataService
    {
        private IApDevice _device;

        public ParameterExportService(IApDevice apDevice)
        {
            _device = apDevice;
        }

        /// <summary>
        /// Falls back to 0 when the device has no AP address.
        /// </summary>
        public ushort DeviceIdentification => _device.ApAddress ?? 0;

        public IParameterData GetParameter(uint id, uint instance)
        {
            // If several parameters share the id and instance, the first one wins.
            var parameter = _device.GetDeviceParameters().FirstOrDefault(p => p.GetId() == id && p.GetInstanceNumber() == instance);
            if (parameter is null)
            {
                // An unknown id and instance pair returns null rather than throwing.
                return null;
            }

            // No channel data is passed here, so a parameter found this way reports
            // IsChannelParameter as false even if it belongs to a channel.
            return new ParameterExportData(id, instance, parameter.Name.Value, parameter.GetParameterValueBytes(), parameter.ParameterDefinition.GetBitOffset(), parameter.DataTypeDefinition);
        }

        public IEnumerable<IParameterData> GetStartupParameters()
        {
            // The filter and conversion run only when the sequence is enumerated.
            return _device.GetDeviceParameters().Where(p => p.ParameterDefinition.GetIsStartupParameter()).Select(CreateParameterData);
        }
        private IParameterData CreateParameterData(Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter.IParameter parameter)
        {
            IChannelData channelData = null;
            if (parameter.IsChannelParameter())
            {
                // The cast expects an APDD channel parameter group address. Any other address type
                // throws InvalidCastException.
                var address = (APDDChannelParameterGroupComponentAddress)parameter.ComponentAddress;

                // Every channel's address is cast to an APDD channel address. First throws
                // InvalidOperationException when no channel matches both the id and the instance.
                var channel = _device.GetChannels().Where(ch => ((APDDChannelComponentAddress)ch.ComponentAddress).ChannelId == address.ChannelId).First(ch => ((APDDChannelComponentAddress)ch.ComponentAddress).ChannelInstance == address.ChannelInstance);
                channelData = new ChannelExportData(channel);
            }

            return new ParameterExportData(parameter.GetId(), parameter.GetInstanceNumber(), parameter.Name.Value, parameter.GetParameterValueBytes(), parameter.ParameterDefinition.GetBitOffset(), parameter.DataTypeDefinition, channelData);
        }

        public void Dispose()
        {
            _device = null;
        }
    }
}
