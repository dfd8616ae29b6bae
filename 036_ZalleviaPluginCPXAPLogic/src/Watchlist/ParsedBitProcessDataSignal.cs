/*
 * Exposes single bits of a vacuum device's process data as watchlist signals. Five static
 * definitions name bits 0 to 4 at channel group 1, channel 1, instance 0. Create finds the device
 * channel named by a definition's ChannelId segment and wraps it. Each read of BindableValueText
 * copies the channel's current raw value into a BitArray and takes the bit the definition names.
 * It then returns the definition's text for a set or a clear bit.
 */
using System.Collections;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class ParsedBitProcessDataSignal : ParsedProcessDataSignal
    {
        /// <summary>
        /// Only the ChannelId segment is used for the lookup; the group and instance segments are
        /// not consulted. For every definition below this is channel 1.
        /// </summary>
        public static ParsedBitProcessDataSignal Create(IApDevice device, ParsedBitProcessDataDefinition definition)
        {
            var channel = device.Channels.GetChannel(definition.Address.GetSegmentAs<uint>(ParsedProcessDataAddress.ChannelIdKey));

            return new ParsedBitProcessDataSignal(device.DeviceDataModel, channel, definition);
        }

        /// <summary>
        /// All five definitions share channel group 1, channel 1 and instance 0. They differ only
        /// in the last segment, which is the bit read, 0 through 4.
        /// </summary>
        public static ParsedBitProcessDataDefinition StatusOutADefinition = new ParsedBitProcessDataDefinition(new ParsedProcessDataAddress(1, 1, 0, 0),
            LocalizedTexts.CPX_AP_Vacuum_OutA);

        public static ParsedBitProcessDataDefinition StatusOutBDefinition = new ParsedBitProcessDataDefinition(new ParsedProcessDataAddress(1, 1, 0, 1),
            LocalizedTexts.CPX_AP_Vacuum_OutB);

        public static ParsedBitProcessDataDefinition DropOffDefinition = new ParsedBitProcessDataDefinition(new ParsedProcessDataAddress(1, 1, 0, 2),
            LocalizedTexts.CPX_AP_Vacuum_EjectorPulse);

        public static ParsedBitProcessDataDefinition TeachInRunningDefinition = new ParsedBitProcessDataDefinition(new ParsedProcessDataAddress(1, 1, 0, 3),
            LocalizedTexts.CPX_AP_Vacuum_StatusTeachIn);

        /// <summary>
        /// Unlike the others, this bit shows its own texts for set and clear instead of the default
        /// "True" and "False".
        /// </summary>
        public static ParsedBitProcessDataDefinition FeedbackPermanentStorageDefinition = new ParsedBitProcessDataDefinition(new ParsedProcessDataAddress(1, 1, 0, 4),
            LocalizedTexts.CPX_AP_Vacuum_Save_permanent, LocalizedTexts.CPX_AP_Vacuum_Save_permanent_success, LocalizedTexts.CPX_AP_Vacuum_Save_permanent_default);
        
        /// <summary>
        /// The constructor is private, so instances come only from Create. The group name passed to
        /// the base is always the localized vacuum module text, and the data type is always a bit
        /// type.
        /// </summary>
        private ParsedBitProcessDataSignal(IDataModel dataModel, IProcessDataChannel channel, ParsedBitProcessDataDefinition definition) 
            : base(dataModel, channel, definition, LocalizedTexts.CPX_AP_CtxParam_ModuleVacuum)
        {
            ParsedBitProcessDataDefinition = definition;
            DataTypeDefinition = new BitDataTypeDefinition();
        }

        /// <summary>
        /// Evaluated again on every get, with no caching, so it follows the channel's latest value.
        /// </summary>
        public override string BindableValueText => ExtractBit() ? ParsedBitProcessDataDefinition.ValueDisplayTextIfTrue : ParsedBitProcessDataDefinition.ValueDisplayTextIfFalse;

        public override IDataTypeDefinition DataTypeDefinition { get; }

        public ParsedBitProcessDataDefinition ParsedBitProcessDataDefinition { get; }

        /// <summary>
        /// Output channels read ValueOut and all others read ValueIn. BitArray.Get throws
        /// ArgumentOutOfRangeException when Bit is not below the array length, for example bit 4 on
        /// an empty value.
        /// </summary>
        private bool ExtractBit()
        {
            var bits = new BitArray(Channel.ChannelDefinition.Direction == ChannelDirection.Out ? Channel.ValueOut : Channel.ValueIn);
            return bits.Get((int) ParsedBitProcessDataDefinition.Bit);
        }
    }
}
