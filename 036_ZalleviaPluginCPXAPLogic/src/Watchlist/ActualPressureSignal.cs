/*
 * Exposes a device's actual vacuum pressure process-data channel as a watch-list signal whose unit
 * text and channel scaling follow a device parameter. Create finds the channel through the
 * ChannelId segment of the static Definition address and reads the unit parameter by its number.
 * The constructor sets the channel factor from the parameter's current enum index and then
 * subscribes to the parameter's changes. Each change raises Unit again and recomputes the factor,
 * and disposal removes the subscription.
 */
using System.ComponentModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class ActualPressureSignal : ParsedProcessDataSignal
    {
        /// <summary>
        /// Shared by every instance; Create reads the channel id from this definition's address.
        /// </summary>
        public static readonly ParsedProcessDataDefinition Definition =
            new ParsedProcessDataDefinition(new ParsedProcessDataAddress(0, 0, 0, 0),
                                            LocalizedTexts.CPX_AP_Vacuum_Actual_Pressure);

        private const int PressureUnitParameter = 20251;
        private readonly IParameter _unitParameter;


        public static ActualPressureSignal Create(IApDevice device)
        {
            var processDataChannel = device.Channels.GetChannel(Definition.Address.GetSegmentAs<uint>("ChannelId"));
            var unitParameter = device.GetDeviceParameter(PressureUnitParameter);

            return new ActualPressureSignal(device.DeviceDataModel, processDataChannel, unitParameter);
        }

        private ActualPressureSignal(IDataModel dataModel, IProcessDataChannel channel, IParameter unitParameter) : base(dataModel, channel, Definition,
                                                                                                                                    LocalizedTexts.CPX_AP_CtxParam_ModuleVacuum)
        {
            _unitParameter = unitParameter;

            // The factor is set before subscribing, so values are scaled from the start and not
            // only after the first unit change.
            SetActualPressureUnitFactor();
            _unitParameter.PropertyChanged += UnitParameter_PropertyChanged;
        }

        public override string BindableValueText => Channel.BindableValueInText;
        public override string Unit => _unitParameter.BindableValueText;

        /// <summary>
        /// Any property change on the parameter triggers this, whatever property it names.
        /// </summary>
        private void UnitParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(Unit));
            SetActualPressureUnitFactor();
        }

        /// <summary>
        /// Maps the unit parameter's enum index to Channel.Factor: 0 gives 100, 1 gives 10, 2 gives
        /// 1000 and 3 gives 1. Any other index leaves the previous factor in place. ObjectValue
        /// must be an EnumEntry, or the cast throws.
        /// </summary>
        private void SetActualPressureUnitFactor()
        {
            if (((EnumEntry)_unitParameter.ObjectValue).Index == 0)
            {
                Channel.Factor = 100.0f;
            }

            if (((EnumEntry)_unitParameter.ObjectValue).Index == 1)
            {
                Channel.Factor = 10.0f;
            }

            if (((EnumEntry)_unitParameter.ObjectValue).Index == 2)
            {
                Channel.Factor = 1000.0f;
            }

            if (((EnumEntry)_unitParameter.ObjectValue).Index == 3)
            {
                Channel.Factor = 1.0f;
            }
        }

        /// <summary>
        /// Unsubscribing stops later unit changes from calling into this disposed signal.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _unitParameter.PropertyChanged -= UnitParameter_PropertyChanged;
        }
    }
}
