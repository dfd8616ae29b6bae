/*
 * Watchlist signal for one fixed channel of a device, found through the address of the static
 * Definition and shown as a percentage using the channel's input text.
 */
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class ProcessQualitySignal : ParsedProcessDataSignal
    {
        public static readonly ParsedProcessDataDefinition Definition = new ParsedProcessDataDefinition(
            new ParsedProcessDataAddress(2, 2, 0, 0),
            string.Empty,
            null
            );

        /// <summary>
        /// Reads the ChannelId segment of Definition's address as uint and looks that channel up on
        /// the device; the device's data model becomes the signal's model.
        /// </summary>
        public static ProcessQualitySignal Create(IApDevice device)
        {
            var channel = device.Channels.GetChannel(Definition.Address.GetSegmentAs<uint>("ChannelId"));
            return new ProcessQualitySignal(device.DeviceDataModel, channel);
        }

        /// <summary>
        /// The signal name is the channel group name of the channel's component address, which must
        /// be an APDDChannelComponentAddress or the cast throws InvalidCastException.
        /// </summary>
        private ProcessQualitySignal(IDataModel dataModel, IProcessDataChannel channel)
            : base(dataModel, channel, Definition, LocalizedTexts.CPX_AP_CtxParam_ModuleVacuum, ((APDDChannelComponentAddress)(channel.ChannelDefinition.ComponentAddress)).ChannelGroupName.Value)
        {
        }

        public override string BindableValueText
        {
            get { return Channel.BindableValueInText; }
        }

        /// <summary>
        /// A fixed unit replaces the base Unit, which would otherwise be null.
        /// </summary>
        public override string Unit
        {
            get { return "%"; }
        }
    }
}
